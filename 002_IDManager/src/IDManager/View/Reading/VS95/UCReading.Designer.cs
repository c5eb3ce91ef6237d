namespace IDManager.View.Reading.VS95
{
	public partial class UCReading : IUCReading
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnMonitor = new System.Windows.Forms.Button();
			this.btnReadRate = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.ucReadTest1 = new IDManager.View.Reading.VS95.UCReadTest();
			this.grpBoxReading = new System.Windows.Forms.GroupBox();
			this.radioBtnContinuous = new System.Windows.Forms.RadioButton();
			this.radioBtnTrigger = new System.Windows.Forms.RadioButton();
			this._chkBoxSaveImage = new System.Windows.Forms.CheckBox();
			this._btnOpenDir = new System.Windows.Forms.Button();
			this.pnlDetail = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this._grpAuto = new IDManager.ZComponent.DoubleBufferedGroupBox();
			this._GainMax = new IDManager.ZComponent.NumericTextBox();
			this._GainMin = new IDManager.ZComponent.NumericTextBox();
			this._expMax = new IDManager.ZComponent.NumericTextBox();
			this._expMin = new IDManager.ZComponent.NumericTextBox();
			this._TargetValue = new IDManager.ZComponent.NumericTextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cbxImage = new System.Windows.Forms.ComboBox();
			this._grpBoxSensorSize = new IDManager.ZComponent.DoubleBufferedGroupBox();
			this._numDropGain = new IDManager.ZComponent.MatchCustomNumericUpDown();
			this._numDropExposure = new IDManager.ZComponent.MatchCustomNumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ctxMenuCodeConsole = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._clearLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabLayoutMain = new System.Windows.Forms.TableLayoutPanel();
			this.tabLayoutRight = new System.Windows.Forms.TableLayoutPanel();
			this.tabLayoutPicture = new System.Windows.Forms.TableLayoutPanel();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.trackBar2 = new System.Windows.Forms.TrackBar();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.ucLiveViewer1 = new IDManager.Midware.UImageViewer.UCLiveViewer();
			this.ucLiveviewToolBar1 = new IDManager.Midware.UImageViewer.UCLiveviewToolBar();
			this._tabResult = new System.Windows.Forms.TabControl();
			this._pageReadResult = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this._chkErrRead = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this._numReDecodeTime = new IDManager.ZComponent.NumericTextBox();
			this._numDecodeTime = new IDManager.ZComponent.NumericTextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this._groupBoxReadErrorCode = new IDManager.ZComponent.DoubleBufferedGroupBox();
			this._lbErrorHex = new System.Windows.Forms.Label();
			this._tbErrorAscii = new IDManager.ZComponent.LimitedTextBox();
			this._lbErrorAscii = new System.Windows.Forms.Label();
			this._tbErrorHex = new IDManager.ZComponent.LimitedTextBox();
			this._chkVer = new System.Windows.Forms.CheckBox();
			this._chk39 = new System.Windows.Forms.CheckBox();
			this._chkAllSelected = new System.Windows.Forms.CheckBox();
			this._chkQr = new System.Windows.Forms.CheckBox();
			this._chk93 = new System.Windows.Forms.CheckBox();
			this._chkEan = new System.Windows.Forms.CheckBox();
			this._chkUPC = new System.Windows.Forms.CheckBox();
			this._chk2of5 = new System.Windows.Forms.CheckBox();
			this._chkPdf = new System.Windows.Forms.CheckBox();
			this._chk128 = new System.Windows.Forms.CheckBox();
			this._chkDm = new System.Windows.Forms.CheckBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.panel6 = new System.Windows.Forms.Panel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.panel8 = new System.Windows.Forms.Panel();
			this.numericTextBox6 = new IDManager.ZComponent.NumericTextBox();
			this.numericTextBox5 = new IDManager.ZComponent.NumericTextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.numericTextBox4 = new IDManager.ZComponent.NumericTextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.numericTextBox3 = new IDManager.ZComponent.NumericTextBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this._groupBoxTerm = new IDManager.ZComponent.DoubleBufferedGroupBox();
			this._lbHostTermHex = new System.Windows.Forms.Label();
			this._panelTerminator = new System.Windows.Forms.Panel();
			this._rbTermEtx = new System.Windows.Forms.RadioButton();
			this._rbTermSelf = new System.Windows.Forms.RadioButton();
			this._rbTermCrLf = new System.Windows.Forms.RadioButton();
			this._rbTermCr = new System.Windows.Forms.RadioButton();
			this._tbHostTermAscii = new IDManager.ZComponent.LimitedTextBox();
			this._lbHostTermAscii = new System.Windows.Forms.Label();
			this._tbHostTermHex = new IDManager.ZComponent.LimitedTextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this._chkAxis = new System.Windows.Forms.CheckBox();
			this._groupBoxHeader = new IDManager.ZComponent.DoubleBufferedGroupBox();
			this._lbHostHeadHex = new System.Windows.Forms.Label();
			this._lbHostHeadAscii = new System.Windows.Forms.Label();
			this._tbHostHeadHex = new IDManager.ZComponent.LimitedTextBox();
			this._tbHostHeadAscii = new IDManager.ZComponent.LimitedTextBox();
			this._panelHeader = new System.Windows.Forms.Panel();
			this._rbHeadStx = new System.Windows.Forms.RadioButton();
			this._rbHeadSelf = new System.Windows.Forms.RadioButton();
			this._rbHeadEsc = new System.Windows.Forms.RadioButton();
			this._rbHeadNone = new System.Windows.Forms.RadioButton();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this._textBoxTestData = new System.Windows.Forms.TextBox();
			this.tabLayoutLeft = new System.Windows.Forms.TableLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this._togSwiAimer = new DevExpress.XtraEditors.ToggleSwitch();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this._togSwiLed = new DevExpress.XtraEditors.ToggleSwitch();
			this._grpSerial = new IDManager.ZComponent.DoubleBufferedGroupBox();
			this._cusStopBit = new IDManager.ZComponent.CustomComboBox();
			this._cusParityBit = new IDManager.ZComponent.CustomComboBox();
			this._cusDataBit = new IDManager.ZComponent.CustomComboBox();
			this._cusBaudRate = new IDManager.ZComponent.CustomComboBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this._chkSerEnable = new System.Windows.Forms.CheckBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this._groupBoxTriggerOff = new IDManager.ZComponent.DoubleBufferedGroupBox();
			this._lbTriggerOffHex = new System.Windows.Forms.Label();
			this._lbTriggerOffAscii = new System.Windows.Forms.Label();
			this._tbTriggerOffHex = new IDManager.ZComponent.LimitedTextBox();
			this._tbTriggerOffAscii = new IDManager.ZComponent.LimitedTextBox();
			this._groupBoxTriggerOn = new IDManager.ZComponent.DoubleBufferedGroupBox();
			this._lbTriggerOnHex = new System.Windows.Forms.Label();
			this._lbTriggerOnAscii = new System.Windows.Forms.Label();
			this._tbTriggerOnHex = new IDManager.ZComponent.LimitedTextBox();
			this._tbTriggerOnAscii = new IDManager.ZComponent.LimitedTextBox();
			this._numNoReadTime = new IDManager.ZComponent.NumericTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxTCPReturn = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxSPort = new System.Windows.Forms.TextBox();
			this.checkBoxServer = new System.Windows.Forms.CheckBox();
			this._cusPicNum = new IDManager.ZComponent.MatchCustomNumericUpDown();
			this.groupBoxTCP = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.textBoxCPort = new System.Windows.Forms.TextBox();
			this.textBoxIP = new System.Windows.Forms.TextBox();
			this.checkBoxClient = new System.Windows.Forms.CheckBox();
			this.tabControl.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.grpBoxReading.SuspendLayout();
			this.pnlDetail.SuspendLayout();
			this.panel3.SuspendLayout();
			this._grpAuto.SuspendLayout();
			this._grpBoxSensorSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this._numDropGain).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._numDropExposure).BeginInit();
			this.ctxMenuCodeConsole.SuspendLayout();
			this.tabLayoutMain.SuspendLayout();
			this.tabLayoutRight.SuspendLayout();
			this.tabLayoutPicture.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucLiveViewer1)).BeginInit();
			this._tabResult.SuspendLayout();
			this._pageReadResult.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this._groupBoxReadErrorCode.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.panel6.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel7.SuspendLayout();
			this._groupBoxTerm.SuspendLayout();
			this._panelTerminator.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this._groupBoxHeader.SuspendLayout();
			this._panelHeader.SuspendLayout();
			this.tabLayoutLeft.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this._togSwiAimer.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._togSwiLed.Properties).BeginInit();
			this._grpSerial.SuspendLayout();
			this.panel4.SuspendLayout();
			this._groupBoxTriggerOff.SuspendLayout();
			this._groupBoxTriggerOn.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this._cusPicNum).BeginInit();
			this.groupBoxTCP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnMonitor
			// 
			this.btnMonitor.Enabled = false;
			this.btnMonitor.Location = new System.Drawing.Point(3, 3);
			this.btnMonitor.Name = "btnMonitor";
			this.btnMonitor.Size = new System.Drawing.Size(86, 33);
			this.btnMonitor.TabIndex = 0;
			this.btnMonitor.Text = "图像";
			this.btnMonitor.UseVisualStyleBackColor = true;
			this.btnMonitor.Click += new System.EventHandler(this.btnMonitor_Click);
			// 
			// btnReadRate
			// 
			this.btnReadRate.Location = new System.Drawing.Point(8, 382);
			this.btnReadRate.Name = "btnReadRate";
			this.btnReadRate.Size = new System.Drawing.Size(105, 33);
			this.btnReadRate.TabIndex = 0;
			this.btnReadRate.Text = "读取率测试";
			this.btnReadRate.UseVisualStyleBackColor = true;
			this.btnReadRate.Click += new System.EventHandler(this.btnReadRate_Click);
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPage2);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(3, 556);
			this.tabControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(287, 255);
			this.tabControl.TabIndex = 7;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.ucReadTest1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabPage2.Size = new System.Drawing.Size(279, 229);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "读取率";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// ucReadTest1
			// 
			this.ucReadTest1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucReadTest1.Location = new System.Drawing.Point(3, 2);
			this.ucReadTest1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ucReadTest1.Name = "ucReadTest1";
			this.ucReadTest1.Size = new System.Drawing.Size(273, 225);
			this.ucReadTest1.TabIndex = 0;
			// 
			// grpBoxReading
			// 
			this.grpBoxReading.Controls.Add(this.radioBtnContinuous);
			this.grpBoxReading.Controls.Add(this.radioBtnTrigger);
			this.grpBoxReading.Location = new System.Drawing.Point(7, 72);
			this.grpBoxReading.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.grpBoxReading.Name = "grpBoxReading";
			this.grpBoxReading.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.grpBoxReading.Size = new System.Drawing.Size(80, 79);
			this.grpBoxReading.TabIndex = 8;
			this.grpBoxReading.TabStop = false;
			this.grpBoxReading.Text = "扫描模式";
			// 
			// radioBtnContinuous
			// 
			this.radioBtnContinuous.AutoSize = true;
			this.radioBtnContinuous.Location = new System.Drawing.Point(21, 31);
			this.radioBtnContinuous.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.radioBtnContinuous.Name = "radioBtnContinuous";
			this.radioBtnContinuous.Size = new System.Drawing.Size(47, 16);
			this.radioBtnContinuous.TabIndex = 1;
			this.radioBtnContinuous.Text = "连续";
			this.radioBtnContinuous.UseVisualStyleBackColor = true;
			this.radioBtnContinuous.CheckedChanged += new System.EventHandler(this.radioBtnContinuous_CheckedChanged);
			// 
			// radioBtnTrigger
			// 
			this.radioBtnTrigger.AutoSize = true;
			this.radioBtnTrigger.Location = new System.Drawing.Point(21, 51);
			this.radioBtnTrigger.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.radioBtnTrigger.Name = "radioBtnTrigger";
			this.radioBtnTrigger.Size = new System.Drawing.Size(47, 16);
			this.radioBtnTrigger.TabIndex = 0;
			this.radioBtnTrigger.Text = "触发";
			this.radioBtnTrigger.UseVisualStyleBackColor = true;
			this.radioBtnTrigger.CheckedChanged += new System.EventHandler(this.radioBtnTrigger_CheckedChanged);
			// 
			// _chkBoxSaveImage
			// 
			this._chkBoxSaveImage.AutoSize = true;
			this._chkBoxSaveImage.Location = new System.Drawing.Point(135, 332);
			this._chkBoxSaveImage.Name = "_chkBoxSaveImage";
			this._chkBoxSaveImage.Size = new System.Drawing.Size(72, 16);
			this._chkBoxSaveImage.TabIndex = 16;
			this._chkBoxSaveImage.Text = "保存图片";
			this._chkBoxSaveImage.UseVisualStyleBackColor = true;
			this._chkBoxSaveImage.CheckedChanged += new System.EventHandler(this._chkBoxSaveImage_CheckedChanged);
			// 
			// _btnOpenDir
			// 
			this._btnOpenDir.Location = new System.Drawing.Point(135, 358);
			this._btnOpenDir.Name = "_btnOpenDir";
			this._btnOpenDir.Size = new System.Drawing.Size(75, 23);
			this._btnOpenDir.TabIndex = 17;
			this._btnOpenDir.Text = "保存目录";
			this._btnOpenDir.UseVisualStyleBackColor = true;
			this._btnOpenDir.Click += new System.EventHandler(this._btnOpenDir_Click);
			// 
			// pnlDetail
			// 
			this.pnlDetail.Controls.Add(this.panel3);
			this.pnlDetail.Controls.Add(this.label3);
			this.pnlDetail.Controls.Add(this.cbxImage);
			this.pnlDetail.Location = new System.Drawing.Point(4, 187);
			this.pnlDetail.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.pnlDetail.Name = "pnlDetail";
			this.pnlDetail.Size = new System.Drawing.Size(188, 130);
			this.pnlDetail.TabIndex = 12;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this._grpAuto);
			this.panel3.Location = new System.Drawing.Point(3, 33);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(182, 94);
			this.panel3.TabIndex = 12;
			// 
			// _grpAuto
			// 
			this._grpAuto.Controls.Add(this._GainMax);
			this._grpAuto.Controls.Add(this._GainMin);
			this._grpAuto.Controls.Add(this._expMax);
			this._grpAuto.Controls.Add(this._expMin);
			this._grpAuto.Controls.Add(this._TargetValue);
			this._grpAuto.Controls.Add(this.label10);
			this._grpAuto.Controls.Add(this.label9);
			this._grpAuto.Controls.Add(this.label8);
			this._grpAuto.Location = new System.Drawing.Point(1, 0);
			this._grpAuto.Name = "_grpAuto";
			this._grpAuto.Size = new System.Drawing.Size(176, 94);
			this._grpAuto.TabIndex = 0;
			this._grpAuto.TabStop = false;
			// 
			// _GainMax
			// 
			this._GainMax.AllowMinus = true;
			this._GainMax.AppName = "";
			this._GainMax.DecimalPlaces = 0;
			this._GainMax.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._GainMax.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this._GainMax.Limit = IDManager.ZComponent.LimitType.Int;
			this._GainMax.Location = new System.Drawing.Point(121, 14);
			this._GainMax.Maximum = new decimal(new int[] {
			16,
			0,
			0,
			0});
			this._GainMax.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this._GainMax.Name = "_GainMax";
			this._GainMax.Size = new System.Drawing.Size(46, 21);
			this._GainMax.TabIndex = 32;
			this._GainMax.Text = "0";
			this._GainMax.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this._GainMax.TextChanged += new System.EventHandler(this._GainMax_TextChanged);
			// 
			// _GainMin
			// 
			this._GainMin.AllowMinus = true;
			this._GainMin.AppName = "";
			this._GainMin.DecimalPlaces = 0;
			this._GainMin.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._GainMin.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this._GainMin.Limit = IDManager.ZComponent.LimitType.Int;
			this._GainMin.Location = new System.Drawing.Point(62, 14);
			this._GainMin.Maximum = new decimal(new int[] {
			16,
			0,
			0,
			0});
			this._GainMin.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this._GainMin.Name = "_GainMin";
			this._GainMin.Size = new System.Drawing.Size(46, 21);
			this._GainMin.TabIndex = 31;
			this._GainMin.Text = "0";
			this._GainMin.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this._GainMin.TextChanged += new System.EventHandler(this._GainMin_TextChanged);
			// 
			// _expMax
			// 
			this._expMax.AllowMinus = true;
			this._expMax.AppName = "";
			this._expMax.DecimalPlaces = 0;
			this._expMax.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._expMax.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this._expMax.Limit = IDManager.ZComponent.LimitType.Int;
			this._expMax.Location = new System.Drawing.Point(121, 40);
			this._expMax.Maximum = new decimal(new int[] {
			9600,
			0,
			0,
			0});
			this._expMax.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this._expMax.Name = "_expMax";
			this._expMax.Size = new System.Drawing.Size(46, 21);
			this._expMax.TabIndex = 31;
			this._expMax.Text = "0";
			this._expMax.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this._expMax.TextChanged += new System.EventHandler(this._expMax_TextChanged);
			// 
			// _expMin
			// 
			this._expMin.AllowMinus = true;
			this._expMin.AppName = "";
			this._expMin.DecimalPlaces = 0;
			this._expMin.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._expMin.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this._expMin.Limit = IDManager.ZComponent.LimitType.Int;
			this._expMin.Location = new System.Drawing.Point(62, 40);
			this._expMin.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this._expMin.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this._expMin.Name = "_expMin";
			this._expMin.Size = new System.Drawing.Size(46, 21);
			this._expMin.TabIndex = 30;
			this._expMin.Text = "0";
			this._expMin.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this._expMin.TextChanged += new System.EventHandler(this._expMin_TextChanged);
			// 
			// _TargetValue
			// 
			this._TargetValue.AllowMinus = true;
			this._TargetValue.AppName = "";
			this._TargetValue.DecimalPlaces = 0;
			this._TargetValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._TargetValue.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this._TargetValue.Limit = IDManager.ZComponent.LimitType.Int;
			this._TargetValue.Location = new System.Drawing.Point(62, 67);
			this._TargetValue.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this._TargetValue.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this._TargetValue.Name = "_TargetValue";
			this._TargetValue.Size = new System.Drawing.Size(83, 21);
			this._TargetValue.TabIndex = 29;
			this._TargetValue.Text = "0";
			this._TargetValue.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this._TargetValue.TextChanged += new System.EventHandler(this._TargetValue_TextChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 70);
			this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(41, 12);
			this.label10.TabIndex = 3;
			this.label10.Text = "亮度值";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 43);
			this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(53, 12);
			this.label9.TabIndex = 2;
			this.label9.Text = "曝光设置";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 17);
			this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(53, 12);
			this.label8.TabIndex = 1;
			this.label8.Text = "增益设置";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 6);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 11;
			this.label3.Text = "图像设置";
			// 
			// cbxImage
			// 
			this.cbxImage.FormattingEnabled = true;
			this.cbxImage.Location = new System.Drawing.Point(56, 6);
			this.cbxImage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.cbxImage.Name = "cbxImage";
			this.cbxImage.Size = new System.Drawing.Size(89, 20);
			this.cbxImage.TabIndex = 10;
			this.cbxImage.SelectedIndexChanged += new System.EventHandler(this.cbxImage_SelectedIndexChanged);
			// 
			// _grpBoxSensorSize
			// 
			this._grpBoxSensorSize.Controls.Add(this._numDropGain);
			this._grpBoxSensorSize.Controls.Add(this._numDropExposure);
			this._grpBoxSensorSize.Controls.Add(this.label4);
			this._grpBoxSensorSize.Controls.Add(this.label2);
			this._grpBoxSensorSize.Location = new System.Drawing.Point(0, 0);
			this._grpBoxSensorSize.Margin = new System.Windows.Forms.Padding(2);
			this._grpBoxSensorSize.Name = "_grpBoxSensorSize";
			this._grpBoxSensorSize.Padding = new System.Windows.Forms.Padding(2);
			this._grpBoxSensorSize.Size = new System.Drawing.Size(141, 55);
			this._grpBoxSensorSize.TabIndex = 17;
			this._grpBoxSensorSize.TabStop = false;
			// 
			// _numDropGain
			// 
			this._numDropGain.EnabledExtra = true;
			this._numDropGain.Location = new System.Drawing.Point(51, 3);
			this._numDropGain.Margin = new System.Windows.Forms.Padding(2);
			this._numDropGain.Maximum = new decimal(new int[] {
			9999,
			0,
			0,
			0});
			this._numDropGain.Name = "_numDropGain";
			this._numDropGain.Size = new System.Drawing.Size(87, 21);
			this._numDropGain.SlowWheel = true;
			this._numDropGain.TabIndex = 3;
			this._numDropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this._numDropGain.Value = new decimal(new int[] {
			4,
			0,
			0,
			0});
			// 
			// _numDropExposure
			// 
			this._numDropExposure.EnabledExtra = true;
			this._numDropExposure.Location = new System.Drawing.Point(51, 26);
			this._numDropExposure.Margin = new System.Windows.Forms.Padding(2);
			this._numDropExposure.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this._numDropExposure.Name = "_numDropExposure";
			this._numDropExposure.Size = new System.Drawing.Size(87, 21);
			this._numDropExposure.SlowWheel = true;
			this._numDropExposure.TabIndex = 3;
			this._numDropExposure.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this._numDropExposure.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 28);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(29, 12);
			this.label4.TabIndex = 1;
			this.label4.Text = "曝光";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(4, 7);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = "增益";
			// 
			// ctxMenuCodeConsole
			// 
			this.ctxMenuCodeConsole.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.ctxMenuCodeConsole.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._clearLogToolStripMenuItem});
			this.ctxMenuCodeConsole.Name = "contextMenuStrip1";
			this.ctxMenuCodeConsole.Size = new System.Drawing.Size(149, 26);
			// 
			// _clearLogToolStripMenuItem
			// 
			this._clearLogToolStripMenuItem.Name = "_clearLogToolStripMenuItem";
			this._clearLogToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this._clearLogToolStripMenuItem.Text = "清空解码记录";
			// 
			// tabLayoutMain
			// 
			this.tabLayoutMain.ColumnCount = 2;
			this.tabLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 299F));
			this.tabLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tabLayoutMain.Controls.Add(this.tabLayoutRight, 1, 0);
			this.tabLayoutMain.Controls.Add(this.tabLayoutLeft, 0, 0);
			this.tabLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabLayoutMain.Location = new System.Drawing.Point(0, 0);
			this.tabLayoutMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabLayoutMain.Name = "tabLayoutMain";
			this.tabLayoutMain.RowCount = 1;
			this.tabLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tabLayoutMain.Size = new System.Drawing.Size(1335, 817);
			this.tabLayoutMain.TabIndex = 16;
			// 
			// tabLayoutRight
			// 
			this.tabLayoutRight.ColumnCount = 1;
			this.tabLayoutRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tabLayoutRight.Controls.Add(this.tabLayoutPicture, 0, 0);
			this.tabLayoutRight.Controls.Add(this._tabResult, 0, 1);
			this.tabLayoutRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabLayoutRight.Location = new System.Drawing.Point(302, 2);
			this.tabLayoutRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabLayoutRight.Name = "tabLayoutRight";
			this.tabLayoutRight.RowCount = 3;
			this.tabLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 64.43058F));
			this.tabLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35.56942F));
			this.tabLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tabLayoutRight.Size = new System.Drawing.Size(1030, 813);
			this.tabLayoutRight.TabIndex = 0;
			// 
			// tabLayoutPicture
			// 
			this.tabLayoutPicture.ColumnCount = 2;
			this.tabLayoutPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tabLayoutPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tabLayoutPicture.Controls.Add(this.trackBar1, 0, 1);
			this.tabLayoutPicture.Controls.Add(this.trackBar2, 1, 0);
			this.tabLayoutPicture.Controls.Add(this.tableLayoutPanel1, 0, 0);
			this.tabLayoutPicture.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabLayoutPicture.Location = new System.Drawing.Point(3, 2);
			this.tabLayoutPicture.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabLayoutPicture.Name = "tabLayoutPicture";
			this.tabLayoutPicture.RowCount = 2;
			this.tabLayoutPicture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tabLayoutPicture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tabLayoutPicture.Size = new System.Drawing.Size(1024, 514);
			this.tabLayoutPicture.TabIndex = 16;
			// 
			// trackBar1
			// 
			this.trackBar1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.trackBar1.Enabled = false;
			this.trackBar1.Location = new System.Drawing.Point(383, 508);
			this.trackBar1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.trackBar1.Maximum = 1000;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(225, 4);
			this.trackBar1.TabIndex = 16;
			this.trackBar1.TickFrequency = 50;
			this.trackBar1.Visible = false;
			// 
			// trackBar2
			// 
			this.trackBar2.Dock = System.Windows.Forms.DockStyle.Right;
			this.trackBar2.Enabled = false;
			this.trackBar2.Location = new System.Drawing.Point(994, 2);
			this.trackBar2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.trackBar2.Maximum = 15;
			this.trackBar2.Minimum = 1;
			this.trackBar2.Name = "trackBar2";
			this.trackBar2.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackBar2.Size = new System.Drawing.Size(27, 502);
			this.trackBar2.TabIndex = 17;
			this.trackBar2.Value = 1;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.ucLiveViewer1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.ucLiveviewToolBar1, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(985, 500);
			this.tableLayoutPanel1.TabIndex = 18;
			// 
			// ucLiveViewer1
			// 
			this.ucLiveViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucLiveViewer1.DrawMask = false;
			this.ucLiveViewer1.IsFit = false;
			this.ucLiveViewer1.IsScale = false;
			this.ucLiveViewer1.Location = new System.Drawing.Point(3, 28);
			this.ucLiveViewer1.Name = "ucLiveViewer1";
			this.ucLiveViewer1.SensorSize = new System.Drawing.Size(0, 0);
			this.ucLiveViewer1.ShowCodeIdx = false;
			this.ucLiveViewer1.ShowDetectROI = false;
			this.ucLiveViewer1.ShowROI = true;
			this.ucLiveViewer1.ShowROIId = true;
			this.ucLiveViewer1.Size = new System.Drawing.Size(979, 469);
			this.ucLiveViewer1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.ucLiveViewer1.TabIndex = 0;
			this.ucLiveViewer1.TabStop = false;
			// 
			// ucLiveviewToolBar1
			// 
			this.ucLiveviewToolBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucLiveviewToolBar1.Location = new System.Drawing.Point(3, 3);
			this.ucLiveviewToolBar1.Name = "ucLiveviewToolBar1";
			this.ucLiveviewToolBar1.Size = new System.Drawing.Size(979, 19);
			this.ucLiveviewToolBar1.TabIndex = 1;
			// 
			// _tabResult
			// 
			this._tabResult.Controls.Add(this._pageReadResult);
			this._tabResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tabResult.Location = new System.Drawing.Point(3, 521);
			this._tabResult.Name = "_tabResult";
			this._tabResult.SelectedIndex = 0;
			this._tabResult.Size = new System.Drawing.Size(1024, 280);
			this._tabResult.TabIndex = 18;
			// 
			// _pageReadResult
			// 
			this._pageReadResult.Controls.Add(this.tableLayoutPanel2);
			this._pageReadResult.Location = new System.Drawing.Point(4, 22);
			this._pageReadResult.Name = "_pageReadResult";
			this._pageReadResult.Padding = new System.Windows.Forms.Padding(3);
			this._pageReadResult.Size = new System.Drawing.Size(1016, 254);
			this._pageReadResult.TabIndex = 1;
			this._pageReadResult.Text = "读取结果";
			this._pageReadResult.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoScroll = true;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.45332F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.54668F));
			this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this._textBoxTestData, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 248F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(1010, 248);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.tabControl1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(361, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(646, 242);
			this.panel1.TabIndex = 1;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(646, 242);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.AutoScroll = true;
			this.tabPage1.Controls.Add(this._chkErrRead);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this._groupBoxReadErrorCode);
			this.tabPage1.Controls.Add(this._chkVer);
			this.tabPage1.Controls.Add(this._chk39);
			this.tabPage1.Controls.Add(this._chkAllSelected);
			this.tabPage1.Controls.Add(this._chkQr);
			this.tabPage1.Controls.Add(this._chk93);
			this.tabPage1.Controls.Add(this._chkEan);
			this.tabPage1.Controls.Add(this._chkUPC);
			this.tabPage1.Controls.Add(this._chk2of5);
			this.tabPage1.Controls.Add(this._chkPdf);
			this.tabPage1.Controls.Add(this._chk128);
			this.tabPage1.Controls.Add(this._chkDm);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(638, 216);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "码制设置";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// _chkErrRead
			// 
			this._chkErrRead.AutoSize = true;
			this._chkErrRead.Location = new System.Drawing.Point(237, 9);
			this._chkErrRead.Name = "_chkErrRead";
			this._chkErrRead.Size = new System.Drawing.Size(48, 16);
			this._chkErrRead.TabIndex = 25;
			this._chkErrRead.Text = "启用";
			this._chkErrRead.UseVisualStyleBackColor = true;
			this._chkErrRead.CheckedChanged += new System.EventHandler(this._chkErrRead_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this._numReDecodeTime);
			this.groupBox2.Controls.Add(this._numDecodeTime);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Location = new System.Drawing.Point(274, 80);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(173, 62);
			this.groupBox2.TabIndex = 12;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "解码时间限制";
			// 
			// _numReDecodeTime
			// 
			this._numReDecodeTime.AllowMinus = true;
			this._numReDecodeTime.AppName = "";
			this._numReDecodeTime.DecimalPlaces = 0;
			this._numReDecodeTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._numReDecodeTime.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this._numReDecodeTime.Limit = IDManager.ZComponent.LimitType.Int;
			this._numReDecodeTime.Location = new System.Drawing.Point(83, 39);
			this._numReDecodeTime.Maximum = new decimal(new int[] {
			999999,
			0,
			0,
			0});
			this._numReDecodeTime.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this._numReDecodeTime.Name = "_numReDecodeTime";
			this._numReDecodeTime.Size = new System.Drawing.Size(84, 21);
			this._numReDecodeTime.TabIndex = 23;
			this._numReDecodeTime.Text = "0";
			this._numReDecodeTime.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this._numReDecodeTime.ValueChanged += new System.EventHandler(this._numDecodeTime_ValueChanged);
			this._numReDecodeTime.TextChanged += new System.EventHandler(this._numReDecodeTime_TextChanged);
			// 
			// _numDecodeTime
			// 
			this._numDecodeTime.AllowMinus = true;
			this._numDecodeTime.AppName = "";
			this._numDecodeTime.DecimalPlaces = 0;
			this._numDecodeTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._numDecodeTime.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this._numDecodeTime.Limit = IDManager.ZComponent.LimitType.Int;
			this._numDecodeTime.Location = new System.Drawing.Point(83, 14);
			this._numDecodeTime.Maximum = new decimal(new int[] {
			999999,
			0,
			0,
			0});
			this._numDecodeTime.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this._numDecodeTime.Name = "_numDecodeTime";
			this._numDecodeTime.Size = new System.Drawing.Size(84, 21);
			this._numDecodeTime.TabIndex = 22;
			this._numDecodeTime.Text = "0";
			this._numDecodeTime.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this._numDecodeTime.ValueChanged += new System.EventHandler(this._numDecodeTime_ValueChanged);
			this._numDecodeTime.TextChanged += new System.EventHandler(this._numDecodeTime_TextChanged);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label15.Location = new System.Drawing.Point(6, 41);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(77, 12);
			this.label15.TabIndex = 2;
			this.label15.Text = "重读延时(ms)";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label14.Location = new System.Drawing.Point(6, 18);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(77, 12);
			this.label14.TabIndex = 1;
			this.label14.Text = "解码超时(ms)";
			// 
			// _groupBoxReadErrorCode
			// 
			this._groupBoxReadErrorCode.Controls.Add(this._lbErrorHex);
			this._groupBoxReadErrorCode.Controls.Add(this._tbErrorAscii);
			this._groupBoxReadErrorCode.Controls.Add(this._lbErrorAscii);
			this._groupBoxReadErrorCode.Controls.Add(this._tbErrorHex);
			this._groupBoxReadErrorCode.Location = new System.Drawing.Point(291, 9);
			this._groupBoxReadErrorCode.Name = "_groupBoxReadErrorCode";
			this._groupBoxReadErrorCode.Size = new System.Drawing.Size(157, 67);
			this._groupBoxReadErrorCode.TabIndex = 10;
			this._groupBoxReadErrorCode.TabStop = false;
			this._groupBoxReadErrorCode.Text = "读取错误(最多8字符)";
			// 
			// _lbErrorHex
			// 
			this._lbErrorHex.AutoSize = true;
			this._lbErrorHex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lbErrorHex.Location = new System.Drawing.Point(6, 43);
			this._lbErrorHex.Name = "_lbErrorHex";
			this._lbErrorHex.Size = new System.Drawing.Size(23, 12);
			this._lbErrorHex.TabIndex = 2;
			this._lbErrorHex.Text = "HEX";
			// 
			// _tbErrorAscii
			// 
			this._tbErrorAscii.AllowMinus = true;
			this._tbErrorAscii.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._tbErrorAscii.Limit = IDManager.ZComponent.LimitType.Undefined;
			this._tbErrorAscii.Location = new System.Drawing.Point(65, 16);
			this._tbErrorAscii.Name = "_tbErrorAscii";
			this._tbErrorAscii.Size = new System.Drawing.Size(84, 21);
			this._tbErrorAscii.TabIndex = 1;
			this._tbErrorAscii.TextChanged += new System.EventHandler(this._tbErrorAscii_TextChanged);
			// 
			// _lbErrorAscii
			// 
			this._lbErrorAscii.AutoSize = true;
			this._lbErrorAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lbErrorAscii.Location = new System.Drawing.Point(6, 18);
			this._lbErrorAscii.Name = "_lbErrorAscii";
			this._lbErrorAscii.Size = new System.Drawing.Size(35, 12);
			this._lbErrorAscii.TabIndex = 0;
			this._lbErrorAscii.Text = "ASCII";
			// 
			// _tbErrorHex
			// 
			this._tbErrorHex.AllowMinus = true;
			this._tbErrorHex.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._tbErrorHex.Limit = IDManager.ZComponent.LimitType.Hex;
			this._tbErrorHex.Location = new System.Drawing.Point(65, 41);
			this._tbErrorHex.Name = "_tbErrorHex";
			this._tbErrorHex.Size = new System.Drawing.Size(84, 21);
			this._tbErrorHex.TabIndex = 3;
			this._tbErrorHex.TextChanged += new System.EventHandler(this._tbErrorHex_TextChanged);
			// 
			// _chkVer
			// 
			this._chkVer.AutoSize = true;
			this._chkVer.Location = new System.Drawing.Point(138, 96);
			this._chkVer.Name = "_chkVer";
			this._chkVer.Size = new System.Drawing.Size(72, 16);
			this._chkVer.TabIndex = 10;
			this._chkVer.Tag = "10";
			this._chkVer.Text = "Vericode";
			this._chkVer.UseVisualStyleBackColor = true;
			this._chkVer.Visible = false;
			// 
			// _chk39
			// 
			this._chk39.AutoSize = true;
			this._chk39.Location = new System.Drawing.Point(3, 6);
			this._chk39.Name = "_chk39";
			this._chk39.Size = new System.Drawing.Size(66, 16);
			this._chk39.TabIndex = 1;
			this._chk39.Tag = "8";
			this._chk39.Text = "Code 39";
			this._chk39.UseVisualStyleBackColor = true;
			// 
			// _chkAllSelected
			// 
			this._chkAllSelected.AutoSize = true;
			this._chkAllSelected.Location = new System.Drawing.Point(3, 117);
			this._chkAllSelected.Name = "_chkAllSelected";
			this._chkAllSelected.Size = new System.Drawing.Size(48, 16);
			this._chkAllSelected.TabIndex = 11;
			this._chkAllSelected.Tag = "0";
			this._chkAllSelected.Text = "全选";
			this._chkAllSelected.UseVisualStyleBackColor = true;
			this._chkAllSelected.CheckedChanged += new System.EventHandler(this._chkAllSelected_CheckedChanged);
			// 
			// _chkQr
			// 
			this._chkQr.AutoSize = true;
			this._chkQr.Location = new System.Drawing.Point(138, 74);
			this._chkQr.Name = "_chkQr";
			this._chkQr.Size = new System.Drawing.Size(36, 16);
			this._chkQr.TabIndex = 8;
			this._chkQr.Tag = "4";
			this._chkQr.Text = "QR";
			this._chkQr.UseVisualStyleBackColor = true;
			// 
			// _chk93
			// 
			this._chk93.AutoSize = true;
			this._chk93.Location = new System.Drawing.Point(138, 52);
			this._chk93.Name = "_chk93";
			this._chk93.Size = new System.Drawing.Size(66, 16);
			this._chk93.TabIndex = 6;
			this._chk93.Tag = "5";
			this._chk93.Text = "Code 93";
			this._chk93.UseVisualStyleBackColor = true;
			// 
			// _chkEan
			// 
			this._chkEan.AutoSize = true;
			this._chkEan.Location = new System.Drawing.Point(138, 28);
			this._chkEan.Name = "_chkEan";
			this._chkEan.Size = new System.Drawing.Size(42, 16);
			this._chkEan.TabIndex = 4;
			this._chkEan.Tag = "7";
			this._chkEan.Text = "EAN";
			this._chkEan.UseVisualStyleBackColor = true;
			// 
			// _chkUPC
			// 
			this._chkUPC.Location = new System.Drawing.Point(3, 28);
			this._chkUPC.Name = "_chkUPC";
			this._chkUPC.Size = new System.Drawing.Size(42, 16);
			this._chkUPC.TabIndex = 3;
			this._chkUPC.Tag = "1";
			this._chkUPC.Text = "UPC";
			this._chkUPC.UseVisualStyleBackColor = true;
			// 
			// _chk2of5
			// 
			this._chk2of5.AutoSize = true;
			this._chk2of5.Location = new System.Drawing.Point(3, 52);
			this._chk2of5.Name = "_chk2of5";
			this._chk2of5.Size = new System.Drawing.Size(132, 16);
			this._chk2of5.TabIndex = 5;
			this._chk2of5.Tag = "6";
			this._chk2of5.Text = "Interleaved 2 of 5";
			this._chk2of5.UseVisualStyleBackColor = true;
			// 
			// _chkPdf
			// 
			this._chkPdf.AutoSize = true;
			this._chkPdf.Location = new System.Drawing.Point(3, 96);
			this._chkPdf.Name = "_chkPdf";
			this._chkPdf.Size = new System.Drawing.Size(66, 16);
			this._chkPdf.TabIndex = 9;
			this._chkPdf.Tag = "9";
			this._chkPdf.Text = "PDF 417";
			this._chkPdf.UseVisualStyleBackColor = true;
			// 
			// _chk128
			// 
			this._chk128.AutoSize = true;
			this._chk128.Location = new System.Drawing.Point(138, 3);
			this._chk128.Name = "_chk128";
			this._chk128.Size = new System.Drawing.Size(72, 16);
			this._chk128.TabIndex = 2;
			this._chk128.Tag = "2";
			this._chk128.Text = "Code 128";
			this._chk128.UseVisualStyleBackColor = true;
			// 
			// _chkDm
			// 
			this._chkDm.AutoSize = true;
			this._chkDm.Location = new System.Drawing.Point(3, 74);
			this._chkDm.Name = "_chkDm";
			this._chkDm.Size = new System.Drawing.Size(36, 16);
			this._chkDm.TabIndex = 7;
			this._chkDm.Tag = "3";
			this._chkDm.Text = "DM";
			this._chkDm.UseVisualStyleBackColor = true;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.panel6);
			this.tabPage3.Controls.Add(this.flowLayoutPanel1);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(638, 216);
			this.tabPage3.TabIndex = 1;
			this.tabPage3.Text = "数据编辑";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// panel6
			// 
			this.panel6.AutoScroll = true;
			this.panel6.Controls.Add(this.groupBox3);
			this.panel6.Controls.Add(this.checkBox1);
			this.panel6.Controls.Add(this._groupBoxTerm);
			this.panel6.Controls.Add(this.groupBox4);
			this.panel6.Controls.Add(this._groupBoxHeader);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(3, 3);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(632, 210);
			this.panel6.TabIndex = 0;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radioButton2);
			this.groupBox3.Controls.Add(this.radioButton1);
			this.groupBox3.Controls.Add(this.panel8);
			this.groupBox3.Controls.Add(this.panel7);
			this.groupBox3.Location = new System.Drawing.Point(286, 4);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(255, 134);
			this.groupBox3.TabIndex = 7;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "数据长度限制";
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Checked = true;
			this.radioButton2.Location = new System.Drawing.Point(6, 33);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(14, 13);
			this.radioButton2.TabIndex = 25;
			this.radioButton2.TabStop = true;
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(6, 80);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(14, 13);
			this.radioButton1.TabIndex = 24;
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.numericTextBox6);
			this.panel8.Controls.Add(this.numericTextBox5);
			this.panel8.Controls.Add(this.label20);
			this.panel8.Controls.Add(this.label21);
			this.panel8.Location = new System.Drawing.Point(47, 67);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(196, 56);
			this.panel8.TabIndex = 29;
			// 
			// numericTextBox6
			// 
			this.numericTextBox6.AllowMinus = true;
			this.numericTextBox6.AppName = "";
			this.numericTextBox6.DecimalPlaces = 0;
			this.numericTextBox6.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.numericTextBox6.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericTextBox6.Limit = IDManager.ZComponent.LimitType.Int;
			this.numericTextBox6.Location = new System.Drawing.Point(104, 31);
			this.numericTextBox6.Maximum = new decimal(new int[] {
			999999,
			0,
			0,
			0});
			this.numericTextBox6.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.numericTextBox6.Name = "numericTextBox6";
			this.numericTextBox6.Size = new System.Drawing.Size(84, 21);
			this.numericTextBox6.TabIndex = 27;
			this.numericTextBox6.Text = "0";
			this.numericTextBox6.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			// 
			// numericTextBox5
			// 
			this.numericTextBox5.AllowMinus = true;
			this.numericTextBox5.AppName = "";
			this.numericTextBox5.DecimalPlaces = 0;
			this.numericTextBox5.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.numericTextBox5.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericTextBox5.Limit = IDManager.ZComponent.LimitType.Int;
			this.numericTextBox5.Location = new System.Drawing.Point(104, 5);
			this.numericTextBox5.Maximum = new decimal(new int[] {
			999999,
			0,
			0,
			0});
			this.numericTextBox5.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.numericTextBox5.Name = "numericTextBox5";
			this.numericTextBox5.Size = new System.Drawing.Size(84, 21);
			this.numericTextBox5.TabIndex = 26;
			this.numericTextBox5.Text = "0";
			this.numericTextBox5.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label20.Location = new System.Drawing.Point(3, 10);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(101, 12);
			this.label20.TabIndex = 24;
			this.label20.Text = "数据输出最小长度";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label21.Location = new System.Drawing.Point(3, 34);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(101, 12);
			this.label21.TabIndex = 25;
			this.label21.Text = "数据输出最大长度";
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.numericTextBox4);
			this.panel7.Controls.Add(this.label18);
			this.panel7.Controls.Add(this.label19);
			this.panel7.Controls.Add(this.numericTextBox3);
			this.panel7.Location = new System.Drawing.Point(47, 12);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(196, 49);
			this.panel7.TabIndex = 28;
			// 
			// numericTextBox4
			// 
			this.numericTextBox4.AllowMinus = true;
			this.numericTextBox4.AppName = "";
			this.numericTextBox4.DecimalPlaces = 0;
			this.numericTextBox4.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.numericTextBox4.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericTextBox4.Limit = IDManager.ZComponent.LimitType.Int;
			this.numericTextBox4.Location = new System.Drawing.Point(98, 0);
			this.numericTextBox4.Maximum = new decimal(new int[] {
			999999,
			0,
			0,
			0});
			this.numericTextBox4.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.numericTextBox4.Name = "numericTextBox4";
			this.numericTextBox4.Size = new System.Drawing.Size(84, 21);
			this.numericTextBox4.TabIndex = 23;
			this.numericTextBox4.Text = "0";
			this.numericTextBox4.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label18.Location = new System.Drawing.Point(3, 3);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(89, 12);
			this.label18.TabIndex = 3;
			this.label18.Text = "数据输出起始位";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label19.Location = new System.Drawing.Point(3, 27);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(89, 12);
			this.label19.TabIndex = 4;
			this.label19.Text = "数据输出结束位";
			// 
			// numericTextBox3
			// 
			this.numericTextBox3.AllowMinus = true;
			this.numericTextBox3.AppName = "";
			this.numericTextBox3.DecimalPlaces = 0;
			this.numericTextBox3.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.numericTextBox3.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericTextBox3.Limit = IDManager.ZComponent.LimitType.Int;
			this.numericTextBox3.Location = new System.Drawing.Point(98, 23);
			this.numericTextBox3.Maximum = new decimal(new int[] {
			999999,
			0,
			0,
			0});
			this.numericTextBox3.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.numericTextBox3.Name = "numericTextBox3";
			this.numericTextBox3.Size = new System.Drawing.Size(84, 21);
			this.numericTextBox3.TabIndex = 22;
			this.numericTextBox3.Text = "0";
			this.numericTextBox3.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Location = new System.Drawing.Point(232, 6);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(48, 16);
			this.checkBox1.TabIndex = 6;
			this.checkBox1.Text = "启用";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// _groupBoxTerm
			// 
			this._groupBoxTerm.Controls.Add(this._lbHostTermHex);
			this._groupBoxTerm.Controls.Add(this._panelTerminator);
			this._groupBoxTerm.Controls.Add(this._tbHostTermAscii);
			this._groupBoxTerm.Controls.Add(this._lbHostTermAscii);
			this._groupBoxTerm.Controls.Add(this._tbHostTermHex);
			this._groupBoxTerm.Location = new System.Drawing.Point(8, 115);
			this._groupBoxTerm.Name = "_groupBoxTerm";
			this._groupBoxTerm.Size = new System.Drawing.Size(162, 102);
			this._groupBoxTerm.TabIndex = 9;
			this._groupBoxTerm.TabStop = false;
			this._groupBoxTerm.Text = "后缀";
			// 
			// _lbHostTermHex
			// 
			this._lbHostTermHex.AutoSize = true;
			this._lbHostTermHex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lbHostTermHex.Location = new System.Drawing.Point(7, 81);
			this._lbHostTermHex.Name = "_lbHostTermHex";
			this._lbHostTermHex.Size = new System.Drawing.Size(23, 12);
			this._lbHostTermHex.TabIndex = 3;
			this._lbHostTermHex.Text = "HEX";
			// 
			// _panelTerminator
			// 
			this._panelTerminator.Controls.Add(this._rbTermEtx);
			this._panelTerminator.Controls.Add(this._rbTermSelf);
			this._panelTerminator.Controls.Add(this._rbTermCrLf);
			this._panelTerminator.Controls.Add(this._rbTermCr);
			this._panelTerminator.Location = new System.Drawing.Point(6, 11);
			this._panelTerminator.Name = "_panelTerminator";
			this._panelTerminator.Size = new System.Drawing.Size(144, 39);
			this._panelTerminator.TabIndex = 0;
			// 
			// _rbTermEtx
			// 
			this._rbTermEtx.AutoSize = true;
			this._rbTermEtx.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._rbTermEtx.Location = new System.Drawing.Point(69, 3);
			this._rbTermEtx.Name = "_rbTermEtx";
			this._rbTermEtx.Size = new System.Drawing.Size(41, 16);
			this._rbTermEtx.TabIndex = 1;
			this._rbTermEtx.TabStop = true;
			this._rbTermEtx.Text = "ETX";
			this._rbTermEtx.UseVisualStyleBackColor = true;
			// 
			// _rbTermSelf
			// 
			this._rbTermSelf.AutoSize = true;
			this._rbTermSelf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._rbTermSelf.Location = new System.Drawing.Point(69, 21);
			this._rbTermSelf.Name = "_rbTermSelf";
			this._rbTermSelf.Size = new System.Drawing.Size(47, 16);
			this._rbTermSelf.TabIndex = 3;
			this._rbTermSelf.TabStop = true;
			this._rbTermSelf.Text = "设置";
			this._rbTermSelf.UseVisualStyleBackColor = true;
			// 
			// _rbTermCrLf
			// 
			this._rbTermCrLf.AutoSize = true;
			this._rbTermCrLf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._rbTermCrLf.Location = new System.Drawing.Point(3, 21);
			this._rbTermCrLf.Name = "_rbTermCrLf";
			this._rbTermCrLf.Size = new System.Drawing.Size(53, 16);
			this._rbTermCrLf.TabIndex = 2;
			this._rbTermCrLf.TabStop = true;
			this._rbTermCrLf.Text = "CR+LF";
			this._rbTermCrLf.UseVisualStyleBackColor = true;
			// 
			// _rbTermCr
			// 
			this._rbTermCr.AutoSize = true;
			this._rbTermCr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._rbTermCr.Location = new System.Drawing.Point(3, 3);
			this._rbTermCr.Name = "_rbTermCr";
			this._rbTermCr.Size = new System.Drawing.Size(35, 16);
			this._rbTermCr.TabIndex = 0;
			this._rbTermCr.TabStop = true;
			this._rbTermCr.Text = "CR";
			this._rbTermCr.UseVisualStyleBackColor = true;
			// 
			// _tbHostTermAscii
			// 
			this._tbHostTermAscii.AllowMinus = true;
			this._tbHostTermAscii.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._tbHostTermAscii.Limit = IDManager.ZComponent.LimitType.Undefined;
			this._tbHostTermAscii.Location = new System.Drawing.Point(47, 54);
			this._tbHostTermAscii.Name = "_tbHostTermAscii";
			this._tbHostTermAscii.Size = new System.Drawing.Size(102, 21);
			this._tbHostTermAscii.TabIndex = 2;
			this._tbHostTermAscii.TextChanged += new System.EventHandler(this._tbHostTermAscii_TextChanged);
			// 
			// _lbHostTermAscii
			// 
			this._lbHostTermAscii.AutoSize = true;
			this._lbHostTermAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lbHostTermAscii.Location = new System.Drawing.Point(7, 59);
			this._lbHostTermAscii.Name = "_lbHostTermAscii";
			this._lbHostTermAscii.Size = new System.Drawing.Size(35, 12);
			this._lbHostTermAscii.TabIndex = 1;
			this._lbHostTermAscii.Text = "ASCII";
			// 
			// _tbHostTermHex
			// 
			this._tbHostTermHex.AllowMinus = true;
			this._tbHostTermHex.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._tbHostTermHex.Limit = IDManager.ZComponent.LimitType.Hex;
			this._tbHostTermHex.Location = new System.Drawing.Point(47, 78);
			this._tbHostTermHex.Name = "_tbHostTermHex";
			this._tbHostTermHex.Size = new System.Drawing.Size(102, 21);
			this._tbHostTermHex.TabIndex = 4;
			this._tbHostTermHex.TextChanged += new System.EventHandler(this._tbHostTermHex_TextChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this._chkAxis);
			this.groupBox4.Location = new System.Drawing.Point(286, 144);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(243, 55);
			this.groupBox4.TabIndex = 10;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "坐标";
			// 
			// _chkAxis
			// 
			this._chkAxis.AutoSize = true;
			this._chkAxis.Location = new System.Drawing.Point(11, 24);
			this._chkAxis.Name = "_chkAxis";
			this._chkAxis.Size = new System.Drawing.Size(72, 16);
			this._chkAxis.TabIndex = 0;
			this._chkAxis.Text = "输出坐标";
			this._chkAxis.UseVisualStyleBackColor = true;
			// 
			// _groupBoxHeader
			// 
			this._groupBoxHeader.Controls.Add(this._lbHostHeadHex);
			this._groupBoxHeader.Controls.Add(this._lbHostHeadAscii);
			this._groupBoxHeader.Controls.Add(this._tbHostHeadHex);
			this._groupBoxHeader.Controls.Add(this._tbHostHeadAscii);
			this._groupBoxHeader.Controls.Add(this._panelHeader);
			this._groupBoxHeader.Location = new System.Drawing.Point(3, 0);
			this._groupBoxHeader.Name = "_groupBoxHeader";
			this._groupBoxHeader.Size = new System.Drawing.Size(167, 106);
			this._groupBoxHeader.TabIndex = 8;
			this._groupBoxHeader.TabStop = false;
			this._groupBoxHeader.Text = "前缀";
			// 
			// _lbHostHeadHex
			// 
			this._lbHostHeadHex.AutoSize = true;
			this._lbHostHeadHex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lbHostHeadHex.Location = new System.Drawing.Point(7, 81);
			this._lbHostHeadHex.Name = "_lbHostHeadHex";
			this._lbHostHeadHex.Size = new System.Drawing.Size(23, 12);
			this._lbHostHeadHex.TabIndex = 3;
			this._lbHostHeadHex.Text = "HEX";
			// 
			// _lbHostHeadAscii
			// 
			this._lbHostHeadAscii.AutoSize = true;
			this._lbHostHeadAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lbHostHeadAscii.Location = new System.Drawing.Point(6, 59);
			this._lbHostHeadAscii.Name = "_lbHostHeadAscii";
			this._lbHostHeadAscii.Size = new System.Drawing.Size(35, 12);
			this._lbHostHeadAscii.TabIndex = 1;
			this._lbHostHeadAscii.Text = "ASCII";
			// 
			// _tbHostHeadHex
			// 
			this._tbHostHeadHex.AllowMinus = true;
			this._tbHostHeadHex.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._tbHostHeadHex.Limit = IDManager.ZComponent.LimitType.Hex;
			this._tbHostHeadHex.Location = new System.Drawing.Point(47, 79);
			this._tbHostHeadHex.Name = "_tbHostHeadHex";
			this._tbHostHeadHex.Size = new System.Drawing.Size(102, 21);
			this._tbHostHeadHex.TabIndex = 4;
			this._tbHostHeadHex.TextChanged += new System.EventHandler(this._tbHostHeadHex_TextChanged);
			// 
			// _tbHostHeadAscii
			// 
			this._tbHostHeadAscii.AllowMinus = true;
			this._tbHostHeadAscii.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._tbHostHeadAscii.Limit = IDManager.ZComponent.LimitType.Undefined;
			this._tbHostHeadAscii.Location = new System.Drawing.Point(47, 56);
			this._tbHostHeadAscii.Name = "_tbHostHeadAscii";
			this._tbHostHeadAscii.Size = new System.Drawing.Size(102, 21);
			this._tbHostHeadAscii.TabIndex = 2;
			this._tbHostHeadAscii.TextChanged += new System.EventHandler(this._tbHostHeadAscii_TextChanged);
			// 
			// _panelHeader
			// 
			this._panelHeader.Controls.Add(this._rbHeadStx);
			this._panelHeader.Controls.Add(this._rbHeadSelf);
			this._panelHeader.Controls.Add(this._rbHeadEsc);
			this._panelHeader.Controls.Add(this._rbHeadNone);
			this._panelHeader.Location = new System.Drawing.Point(6, 14);
			this._panelHeader.Name = "_panelHeader";
			this._panelHeader.Size = new System.Drawing.Size(144, 39);
			this._panelHeader.TabIndex = 0;
			// 
			// _rbHeadStx
			// 
			this._rbHeadStx.AutoSize = true;
			this._rbHeadStx.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._rbHeadStx.Location = new System.Drawing.Point(69, 3);
			this._rbHeadStx.Name = "_rbHeadStx";
			this._rbHeadStx.Size = new System.Drawing.Size(41, 16);
			this._rbHeadStx.TabIndex = 1;
			this._rbHeadStx.TabStop = true;
			this._rbHeadStx.Text = "STX";
			this._rbHeadStx.UseVisualStyleBackColor = true;
			// 
			// _rbHeadSelf
			// 
			this._rbHeadSelf.AutoSize = true;
			this._rbHeadSelf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._rbHeadSelf.Location = new System.Drawing.Point(69, 21);
			this._rbHeadSelf.Name = "_rbHeadSelf";
			this._rbHeadSelf.Size = new System.Drawing.Size(47, 16);
			this._rbHeadSelf.TabIndex = 3;
			this._rbHeadSelf.TabStop = true;
			this._rbHeadSelf.Text = "设置";
			this._rbHeadSelf.UseVisualStyleBackColor = true;
			// 
			// _rbHeadEsc
			// 
			this._rbHeadEsc.AutoSize = true;
			this._rbHeadEsc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._rbHeadEsc.Location = new System.Drawing.Point(3, 21);
			this._rbHeadEsc.Name = "_rbHeadEsc";
			this._rbHeadEsc.Size = new System.Drawing.Size(41, 16);
			this._rbHeadEsc.TabIndex = 2;
			this._rbHeadEsc.TabStop = true;
			this._rbHeadEsc.Text = "ESC";
			this._rbHeadEsc.UseVisualStyleBackColor = true;
			// 
			// _rbHeadNone
			// 
			this._rbHeadNone.AutoSize = true;
			this._rbHeadNone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._rbHeadNone.Location = new System.Drawing.Point(3, 3);
			this._rbHeadNone.Name = "_rbHeadNone";
			this._rbHeadNone.Size = new System.Drawing.Size(35, 16);
			this._rbHeadNone.TabIndex = 0;
			this._rbHeadNone.TabStop = true;
			this._rbHeadNone.Text = "无";
			this._rbHeadNone.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(632, 210);
			this.flowLayoutPanel1.TabIndex = 11;
			// 
			// _textBoxTestData
			// 
			this._textBoxTestData.Dock = System.Windows.Forms.DockStyle.Fill;
			this._textBoxTestData.Location = new System.Drawing.Point(3, 3);
			this._textBoxTestData.MaxLength = 500;
			this._textBoxTestData.Multiline = true;
			this._textBoxTestData.Name = "_textBoxTestData";
			this._textBoxTestData.ReadOnly = true;
			this._textBoxTestData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this._textBoxTestData.ShortcutsEnabled = false;
			this._textBoxTestData.Size = new System.Drawing.Size(352, 242);
			this._textBoxTestData.TabIndex = 0;
			this._textBoxTestData.WordWrap = false;
			// 
			// tabLayoutLeft
			// 
			this.tabLayoutLeft.BackColor = System.Drawing.SystemColors.Control;
			this.tabLayoutLeft.ColumnCount = 1;
			this.tabLayoutLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 59.43114F));
			this.tabLayoutLeft.Controls.Add(this.tabControl, 0, 1);
			this.tabLayoutLeft.Controls.Add(this.panel2, 0, 0);
			this.tabLayoutLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabLayoutLeft.Location = new System.Drawing.Point(3, 2);
			this.tabLayoutLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabLayoutLeft.Name = "tabLayoutLeft";
			this.tabLayoutLeft.RowCount = 2;
			this.tabLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68.15385F));
			this.tabLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 31.84615F));
			this.tabLayoutLeft.Size = new System.Drawing.Size(293, 813);
			this.tabLayoutLeft.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel5);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(3, 2);
			this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(287, 550);
			this.panel2.TabIndex = 0;
			// 
			// panel5
			// 
			this.panel5.AutoScroll = true;
			this.panel5.Controls.Add(this._togSwiAimer);
			this.panel5.Controls.Add(this.label17);
			this.panel5.Controls.Add(this.label16);
			this.panel5.Controls.Add(this._togSwiLed);
			this.panel5.Controls.Add(this.btnMonitor);
			this.panel5.Controls.Add(this._grpSerial);
			this.panel5.Controls.Add(this._chkSerEnable);
			this.panel5.Controls.Add(this.panel4);
			this.panel5.Controls.Add(this.grpBoxReading);
			this.panel5.Controls.Add(this.groupBox1);
			this.panel5.Controls.Add(this._cusPicNum);
			this.panel5.Controls.Add(this.groupBoxTCP);
			this.panel5.Controls.Add(this.pnlDetail);
			this.panel5.Controls.Add(this._btnOpenDir);
			this.panel5.Controls.Add(this.btnReadRate);
			this.panel5.Controls.Add(this._chkBoxSaveImage);
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(287, 550);
			this.panel5.TabIndex = 25;
			// 
			// _togSwiAimer
			// 
			this._togSwiAimer.Location = new System.Drawing.Point(46, 354);
			this._togSwiAimer.Name = "_togSwiAimer";
			this._togSwiAimer.Properties.OffText = "";
			this._togSwiAimer.Properties.OnText = "";
			this._togSwiAimer.Properties.ShowText = false;
			this._togSwiAimer.Size = new System.Drawing.Size(56, 19);
			this._togSwiAimer.TabIndex = 28;
			this._togSwiAimer.Toggled += new System.EventHandler(this._togSwiAimer_Toggled);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(7, 358);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(29, 12);
			this.label17.TabIndex = 27;
			this.label17.Text = "瞄准";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(8, 331);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(29, 12);
			this.label16.TabIndex = 26;
			this.label16.Text = "照明";
			// 
			// _togSwiLed
			// 
			this._togSwiLed.Location = new System.Drawing.Point(47, 329);
			this._togSwiLed.Name = "_togSwiLed";
			this._togSwiLed.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
			this._togSwiLed.Properties.OffText = "";
			this._togSwiLed.Properties.OnText = "";
			this._togSwiLed.Properties.ShowText = false;
			this._togSwiLed.Size = new System.Drawing.Size(55, 19);
			this._togSwiLed.TabIndex = 25;
			this._togSwiLed.Toggled += new System.EventHandler(this._togSwiLed_Toggled);
			// 
			// _grpSerial
			// 
			this._grpSerial.Controls.Add(this._cusStopBit);
			this._grpSerial.Controls.Add(this._cusParityBit);
			this._grpSerial.Controls.Add(this._cusDataBit);
			this._grpSerial.Controls.Add(this._cusBaudRate);
			this._grpSerial.Controls.Add(this.label23);
			this._grpSerial.Controls.Add(this.label22);
			this._grpSerial.Controls.Add(this.label11);
			this._grpSerial.Controls.Add(this.label13);
			this._grpSerial.Location = new System.Drawing.Point(8, 701);
			this._grpSerial.Name = "_grpSerial";
			this._grpSerial.Size = new System.Drawing.Size(181, 153);
			this._grpSerial.TabIndex = 23;
			this._grpSerial.TabStop = false;
			this._grpSerial.Text = "串口参数";
			// 
			// _cusStopBit
			// 
			this._cusStopBit.FormattingEnabled = true;
			this._cusStopBit.Items.AddRange(new object[] {
			"1",
			"2"});
			this._cusStopBit.Location = new System.Drawing.Point(62, 125);
			this._cusStopBit.Name = "_cusStopBit";
			this._cusStopBit.ReadOnly = false;
			this._cusStopBit.Size = new System.Drawing.Size(90, 20);
			this._cusStopBit.TabIndex = 9;
			// 
			// _cusParityBit
			// 
			this._cusParityBit.FormattingEnabled = true;
			this._cusParityBit.Items.AddRange(new object[] {
			"无",
			"偶",
			"奇数同位"});
			this._cusParityBit.Location = new System.Drawing.Point(62, 93);
			this._cusParityBit.Name = "_cusParityBit";
			this._cusParityBit.ReadOnly = false;
			this._cusParityBit.Size = new System.Drawing.Size(90, 20);
			this._cusParityBit.TabIndex = 8;
			// 
			// _cusDataBit
			// 
			this._cusDataBit.FormattingEnabled = true;
			this._cusDataBit.Items.AddRange(new object[] {
			"7",
			"8"});
			this._cusDataBit.Location = new System.Drawing.Point(62, 58);
			this._cusDataBit.Name = "_cusDataBit";
			this._cusDataBit.ReadOnly = false;
			this._cusDataBit.Size = new System.Drawing.Size(90, 20);
			this._cusDataBit.TabIndex = 7;
			// 
			// _cusBaudRate
			// 
			this._cusBaudRate.FormattingEnabled = true;
			this._cusBaudRate.Items.AddRange(new object[] {
			"9600",
			"19200",
			"38400",
			"57600",
			"115200"});
			this._cusBaudRate.Location = new System.Drawing.Point(62, 24);
			this._cusBaudRate.Name = "_cusBaudRate";
			this._cusBaudRate.ReadOnly = false;
			this._cusBaudRate.Size = new System.Drawing.Size(90, 20);
			this._cusBaudRate.TabIndex = 6;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label23.Location = new System.Drawing.Point(10, 128);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(41, 12);
			this.label23.TabIndex = 5;
			this.label23.Text = "停止位";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label22.Location = new System.Drawing.Point(9, 93);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(41, 12);
			this.label22.TabIndex = 4;
			this.label22.Text = "奇偶性";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label11.Location = new System.Drawing.Point(8, 58);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(41, 12);
			this.label11.TabIndex = 2;
			this.label11.Text = "数据位";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label13.Location = new System.Drawing.Point(8, 27);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(41, 12);
			this.label13.TabIndex = 0;
			this.label13.Text = "波特率";
			// 
			// _chkSerEnable
			// 
			this._chkSerEnable.AutoSize = true;
			this._chkSerEnable.Location = new System.Drawing.Point(9, 678);
			this._chkSerEnable.Name = "_chkSerEnable";
			this._chkSerEnable.Size = new System.Drawing.Size(72, 16);
			this._chkSerEnable.TabIndex = 24;
			this._chkSerEnable.Text = "启用串口";
			this._chkSerEnable.UseVisualStyleBackColor = true;
			this._chkSerEnable.CheckedChanged += new System.EventHandler(this._chkSerEnable_CheckedChanged);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this._groupBoxTriggerOff);
			this.panel4.Controls.Add(this._groupBoxTriggerOn);
			this.panel4.Controls.Add(this._numNoReadTime);
			this.panel4.Controls.Add(this.label12);
			this.panel4.Location = new System.Drawing.Point(95, 3);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(169, 185);
			this.panel4.TabIndex = 20;
			this.panel4.Visible = false;
			// 
			// _groupBoxTriggerOff
			// 
			this._groupBoxTriggerOff.Controls.Add(this._lbTriggerOffHex);
			this._groupBoxTriggerOff.Controls.Add(this._lbTriggerOffAscii);
			this._groupBoxTriggerOff.Controls.Add(this._tbTriggerOffHex);
			this._groupBoxTriggerOff.Controls.Add(this._tbTriggerOffAscii);
			this._groupBoxTriggerOff.Location = new System.Drawing.Point(0, 109);
			this._groupBoxTriggerOff.Name = "_groupBoxTriggerOff";
			this._groupBoxTriggerOff.Size = new System.Drawing.Size(166, 70);
			this._groupBoxTriggerOff.TabIndex = 23;
			this._groupBoxTriggerOff.TabStop = false;
			this._groupBoxTriggerOff.Text = "触发Off命令(最多32字符)";
			// 
			// _lbTriggerOffHex
			// 
			this._lbTriggerOffHex.AutoSize = true;
			this._lbTriggerOffHex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lbTriggerOffHex.Location = new System.Drawing.Point(11, 52);
			this._lbTriggerOffHex.Name = "_lbTriggerOffHex";
			this._lbTriggerOffHex.Size = new System.Drawing.Size(23, 12);
			this._lbTriggerOffHex.TabIndex = 2;
			this._lbTriggerOffHex.Text = "HEX";
			// 
			// _lbTriggerOffAscii
			// 
			this._lbTriggerOffAscii.AutoSize = true;
			this._lbTriggerOffAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lbTriggerOffAscii.Location = new System.Drawing.Point(8, 27);
			this._lbTriggerOffAscii.Name = "_lbTriggerOffAscii";
			this._lbTriggerOffAscii.Size = new System.Drawing.Size(35, 12);
			this._lbTriggerOffAscii.TabIndex = 0;
			this._lbTriggerOffAscii.Text = "ASCII";
			// 
			// _tbTriggerOffHex
			// 
			this._tbTriggerOffHex.AllowMinus = true;
			this._tbTriggerOffHex.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._tbTriggerOffHex.Limit = IDManager.ZComponent.LimitType.Hex;
			this._tbTriggerOffHex.Location = new System.Drawing.Point(52, 46);
			this._tbTriggerOffHex.Name = "_tbTriggerOffHex";
			this._tbTriggerOffHex.Size = new System.Drawing.Size(102, 21);
			this._tbTriggerOffHex.TabIndex = 3;
			this._tbTriggerOffHex.TextChanged += new System.EventHandler(this._tbTriggerOffHex_TextChanged);
			// 
			// _tbTriggerOffAscii
			// 
			this._tbTriggerOffAscii.AllowMinus = true;
			this._tbTriggerOffAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._tbTriggerOffAscii.Limit = IDManager.ZComponent.LimitType.AscII;
			this._tbTriggerOffAscii.Location = new System.Drawing.Point(54, 18);
			this._tbTriggerOffAscii.Name = "_tbTriggerOffAscii";
			this._tbTriggerOffAscii.Size = new System.Drawing.Size(103, 21);
			this._tbTriggerOffAscii.TabIndex = 1;
			this._tbTriggerOffAscii.TextChanged += new System.EventHandler(this._tbTriggerOffAscii_TextChanged);
			// 
			// _groupBoxTriggerOn
			// 
			this._groupBoxTriggerOn.Controls.Add(this._lbTriggerOnHex);
			this._groupBoxTriggerOn.Controls.Add(this._lbTriggerOnAscii);
			this._groupBoxTriggerOn.Controls.Add(this._tbTriggerOnHex);
			this._groupBoxTriggerOn.Controls.Add(this._tbTriggerOnAscii);
			this._groupBoxTriggerOn.Location = new System.Drawing.Point(2, 33);
			this._groupBoxTriggerOn.Name = "_groupBoxTriggerOn";
			this._groupBoxTriggerOn.Size = new System.Drawing.Size(164, 74);
			this._groupBoxTriggerOn.TabIndex = 22;
			this._groupBoxTriggerOn.TabStop = false;
			this._groupBoxTriggerOn.Text = "触发On命令(最多32字符)";
			// 
			// _lbTriggerOnHex
			// 
			this._lbTriggerOnHex.AutoSize = true;
			this._lbTriggerOnHex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lbTriggerOnHex.Location = new System.Drawing.Point(12, 52);
			this._lbTriggerOnHex.Name = "_lbTriggerOnHex";
			this._lbTriggerOnHex.Size = new System.Drawing.Size(23, 12);
			this._lbTriggerOnHex.TabIndex = 2;
			this._lbTriggerOnHex.Text = "HEX";
			// 
			// _lbTriggerOnAscii
			// 
			this._lbTriggerOnAscii.AutoSize = true;
			this._lbTriggerOnAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lbTriggerOnAscii.Location = new System.Drawing.Point(6, 20);
			this._lbTriggerOnAscii.Name = "_lbTriggerOnAscii";
			this._lbTriggerOnAscii.Size = new System.Drawing.Size(35, 12);
			this._lbTriggerOnAscii.TabIndex = 0;
			this._lbTriggerOnAscii.Text = "ASCII";
			// 
			// _tbTriggerOnHex
			// 
			this._tbTriggerOnHex.AllowMinus = true;
			this._tbTriggerOnHex.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._tbTriggerOnHex.Limit = IDManager.ZComponent.LimitType.Hex;
			this._tbTriggerOnHex.Location = new System.Drawing.Point(50, 49);
			this._tbTriggerOnHex.Name = "_tbTriggerOnHex";
			this._tbTriggerOnHex.Size = new System.Drawing.Size(102, 21);
			this._tbTriggerOnHex.TabIndex = 3;
			this._tbTriggerOnHex.TextChanged += new System.EventHandler(this._tbTriggerOnHex_TextChanged);
			// 
			// _tbTriggerOnAscii
			// 
			this._tbTriggerOnAscii.AllowMinus = true;
			this._tbTriggerOnAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._tbTriggerOnAscii.Limit = IDManager.ZComponent.LimitType.AscII;
			this._tbTriggerOnAscii.Location = new System.Drawing.Point(52, 20);
			this._tbTriggerOnAscii.Name = "_tbTriggerOnAscii";
			this._tbTriggerOnAscii.Size = new System.Drawing.Size(100, 21);
			this._tbTriggerOnAscii.TabIndex = 1;
			this._tbTriggerOnAscii.TextChanged += new System.EventHandler(this._tbTriggerOnAscii_TextChanged);
			// 
			// _numNoReadTime
			// 
			this._numNoReadTime.AllowMinus = true;
			this._numNoReadTime.AppName = "";
			this._numNoReadTime.DecimalPlaces = 0;
			this._numNoReadTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._numNoReadTime.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this._numNoReadTime.Limit = IDManager.ZComponent.LimitType.Int;
			this._numNoReadTime.Location = new System.Drawing.Point(80, 6);
			this._numNoReadTime.Maximum = new decimal(new int[] {
			999999,
			0,
			0,
			0});
			this._numNoReadTime.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this._numNoReadTime.Name = "_numNoReadTime";
			this._numNoReadTime.Size = new System.Drawing.Size(84, 21);
			this._numNoReadTime.TabIndex = 21;
			this._numNoReadTime.Text = "0";
			this._numNoReadTime.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this._numNoReadTime.TextChanged += new System.EventHandler(this._numTriInterval_TextChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label12.Location = new System.Drawing.Point(4, 11);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(77, 12);
			this.label12.TabIndex = 4;
			this.label12.Text = "触发超时(ms)";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBoxTCPReturn);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.textBoxSPort);
			this.groupBox1.Controls.Add(this.checkBoxServer);
			this.groupBox1.Location = new System.Drawing.Point(10, 575);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(130, 87);
			this.groupBox1.TabIndex = 19;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "TCP服务端";
			// 
			// checkBoxTCPReturn
			// 
			this.checkBoxTCPReturn.AutoSize = true;
			this.checkBoxTCPReturn.Location = new System.Drawing.Point(9, 69);
			this.checkBoxTCPReturn.Name = "checkBoxTCPReturn";
			this.checkBoxTCPReturn.Size = new System.Drawing.Size(90, 16);
			this.checkBoxTCPReturn.TabIndex = 3;
			this.checkBoxTCPReturn.Text = "TCP原路返回";
			this.checkBoxTCPReturn.UseVisualStyleBackColor = true;
			this.checkBoxTCPReturn.CheckedChanged += new System.EventHandler(this.checkBoxTCPReturn_CheckedChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 45);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(53, 12);
			this.label7.TabIndex = 2;
			this.label7.Text = "本地端口";
			// 
			// textBoxSPort
			// 
			this.textBoxSPort.Location = new System.Drawing.Point(60, 42);
			this.textBoxSPort.Name = "textBoxSPort";
			this.textBoxSPort.Size = new System.Drawing.Size(63, 21);
			this.textBoxSPort.TabIndex = 1;
			this.textBoxSPort.TextChanged += new System.EventHandler(this.textBoxSPort_TextChanged);
			// 
			// checkBoxServer
			// 
			this.checkBoxServer.AutoSize = true;
			this.checkBoxServer.Location = new System.Drawing.Point(8, 20);
			this.checkBoxServer.Name = "checkBoxServer";
			this.checkBoxServer.Size = new System.Drawing.Size(84, 16);
			this.checkBoxServer.TabIndex = 0;
			this.checkBoxServer.Text = "启用服务端";
			this.checkBoxServer.UseVisualStyleBackColor = true;
			this.checkBoxServer.CheckedChanged += new System.EventHandler(this.checkBoxServer_CheckedChanged);
			// 
			// _cusPicNum
			// 
			this._cusPicNum.EnabledExtra = true;
			this._cusPicNum.Location = new System.Drawing.Point(203, 331);
			this._cusPicNum.Name = "_cusPicNum";
			this._cusPicNum.Size = new System.Drawing.Size(49, 21);
			this._cusPicNum.SlowWheel = true;
			this._cusPicNum.TabIndex = 21;
			this._cusPicNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this._cusPicNum.ValueChanged += new System.EventHandler(this._cusPicNum_ValueChanged);
			// 
			// groupBoxTCP
			// 
			this.groupBoxTCP.Controls.Add(this.label6);
			this.groupBoxTCP.Controls.Add(this.label5);
			this.groupBoxTCP.Controls.Add(this.label1);
			this.groupBoxTCP.Controls.Add(this.numericUpDown1);
			this.groupBoxTCP.Controls.Add(this.textBoxCPort);
			this.groupBoxTCP.Controls.Add(this.textBoxIP);
			this.groupBoxTCP.Controls.Add(this.checkBoxClient);
			this.groupBoxTCP.Location = new System.Drawing.Point(9, 471);
			this.groupBoxTCP.Name = "groupBoxTCP";
			this.groupBoxTCP.Size = new System.Drawing.Size(143, 90);
			this.groupBoxTCP.TabIndex = 18;
			this.groupBoxTCP.TabStop = false;
			this.groupBoxTCP.Text = "TCP客户端";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 104);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(113, 12);
			this.label6.TabIndex = 6;
			this.label6.Text = "输出结果缓冲区数量";
			this.label6.Visible = false;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(2, 72);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 12);
			this.label5.TabIndex = 5;
			this.label5.Text = "远程端口";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 45);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(17, 12);
			this.label1.TabIndex = 4;
			this.label1.Text = "IP";
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(25, 127);
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(98, 21);
			this.numericUpDown1.TabIndex = 3;
			this.numericUpDown1.Visible = false;
			// 
			// textBoxCPort
			// 
			this.textBoxCPort.Location = new System.Drawing.Point(61, 69);
			this.textBoxCPort.Name = "textBoxCPort";
			this.textBoxCPort.Size = new System.Drawing.Size(78, 21);
			this.textBoxCPort.TabIndex = 2;
			this.textBoxCPort.TextChanged += new System.EventHandler(this.textBoxCPort_TextChanged);
			// 
			// textBoxIP
			// 
			this.textBoxIP.Location = new System.Drawing.Point(46, 42);
			this.textBoxIP.Name = "textBoxIP";
			this.textBoxIP.Size = new System.Drawing.Size(93, 21);
			this.textBoxIP.TabIndex = 1;
			this.textBoxIP.TextChanged += new System.EventHandler(this.textBoxIP_TextChanged);
			// 
			// checkBoxClient
			// 
			this.checkBoxClient.AutoSize = true;
			this.checkBoxClient.Location = new System.Drawing.Point(19, 20);
			this.checkBoxClient.Name = "checkBoxClient";
			this.checkBoxClient.Size = new System.Drawing.Size(84, 16);
			this.checkBoxClient.TabIndex = 0;
			this.checkBoxClient.Text = "启用客户端";
			this.checkBoxClient.UseVisualStyleBackColor = true;
			this.checkBoxClient.CheckedChanged += new System.EventHandler(this.checkBoxClient_CheckedChanged);
			// 
			// UCReading
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.tabLayoutMain);
			this.Name = "UCReading";
			this.Size = new System.Drawing.Size(1335, 817);
			this.tabControl.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.grpBoxReading.ResumeLayout(false);
			this.grpBoxReading.PerformLayout();
			this.pnlDetail.ResumeLayout(false);
			this.pnlDetail.PerformLayout();
			this.panel3.ResumeLayout(false);
			this._grpAuto.ResumeLayout(false);
			this._grpAuto.PerformLayout();
			this._grpBoxSensorSize.ResumeLayout(false);
			this._grpBoxSensorSize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this._numDropGain).EndInit();
			((System.ComponentModel.ISupportInitialize)this._numDropExposure).EndInit();
			this.ctxMenuCodeConsole.ResumeLayout(false);
			this.tabLayoutMain.ResumeLayout(false);
			this.tabLayoutRight.ResumeLayout(false);
			this.tabLayoutPicture.ResumeLayout(false);
			this.tabLayoutPicture.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucLiveViewer1)).EndInit();
			this._tabResult.ResumeLayout(false);
			this._pageReadResult.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this._groupBoxReadErrorCode.ResumeLayout(false);
			this._groupBoxReadErrorCode.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this._groupBoxTerm.ResumeLayout(false);
			this._groupBoxTerm.PerformLayout();
			this._panelTerminator.ResumeLayout(false);
			this._panelTerminator.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this._groupBoxHeader.ResumeLayout(false);
			this._groupBoxHeader.PerformLayout();
			this._panelHeader.ResumeLayout(false);
			this._panelHeader.PerformLayout();
			this.tabLayoutLeft.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this._togSwiAimer.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this._togSwiLed.Properties).EndInit();
			this._grpSerial.ResumeLayout(false);
			this._grpSerial.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this._groupBoxTriggerOff.ResumeLayout(false);
			this._groupBoxTriggerOff.PerformLayout();
			this._groupBoxTriggerOn.ResumeLayout(false);
			this._groupBoxTriggerOn.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this._cusPicNum).EndInit();
			this.groupBoxTCP.ResumeLayout(false);
			this.groupBoxTCP.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
