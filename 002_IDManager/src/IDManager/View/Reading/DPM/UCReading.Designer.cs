using IDManager.ZComponent;

namespace IDManager.View.Reading.DPM
{
    partial class UCReading
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>

        #region Component Designer generated code


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnMonitor = new System.Windows.Forms.Button();
            this.grpBoxReading = new System.Windows.Forms.GroupBox();
            this._chkShowPic = new System.Windows.Forms.CheckBox();
            this._chkBoxSaveImage = new System.Windows.Forms.CheckBox();
            this._btnOpenDir = new System.Windows.Forms.Button();
            this.pnlDetail = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxImage = new System.Windows.Forms.ComboBox();
            this.TargetValue = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this.expMaxWhite = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this.expMinWhite = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this.GainMax = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this.GainMin = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucLiveviewToolBar1 = new IDManager.Midware.UImageViewer.UCLiveviewToolBar();
            this.ucLiveViewer1 = new IDManager.Midware.UImageViewer.UCLiveViewer();
            this._tabResult = new System.Windows.Forms.TabControl();
            this._pageReadResult = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this._chkReadErr = new System.Windows.Forms.CheckBox();
            this._groupBoxReadErrorCode = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._lbErrorHex = new System.Windows.Forms.Label();
            this._tbErrorAscii = new IDManager.ZComponent.LimitedTextBox();
            this._lbErrorAscii = new System.Windows.Forms.Label();
            this._tbErrorHex = new IDManager.ZComponent.LimitedTextBox();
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this._grpSerial = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._cusStopBit = new IDManager.ZComponent.CustomComboBox();
            this._cusParityBit = new IDManager.ZComponent.CustomComboBox();
            this._cusDataBit = new IDManager.ZComponent.CustomComboBox();
            this._cusBaudRate = new IDManager.ZComponent.CustomComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this._radSerial = new System.Windows.Forms.RadioButton();
            this._radUsbCom = new System.Windows.Forms.RadioButton();
            this._radUsbKeyboard = new System.Windows.Forms.RadioButton();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this._cusMada = new IDManager.ZComponent.CustomComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._cusLight1 = new IDManager.ZComponent.CustomComboBox();
            this._cusBuzzer = new IDManager.ZComponent.CustomComboBox();
            this._textBoxTestData = new System.Windows.Forms.TextBox();
            this.tabLayoutLeft = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.Bluepanel = new System.Windows.Forms.Panel();
            this._chkBlue = new System.Windows.Forms.CheckBox();
            this.expMaxBlue = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this.expMinBlue = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this.label29 = new System.Windows.Forms.Label();
            this.Redpanel = new System.Windows.Forms.Panel();
            this._chkRed = new System.Windows.Forms.CheckBox();
            this.expMaxRed = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this.expMinRed = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.WhitePanel = new System.Windows.Forms.Panel();
            this._chkWhite = new System.Windows.Forms.CheckBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this._cusLedColor = new IDManager.ZComponent.CustomComboBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this._chkSwiAimer = new System.Windows.Forms.CheckBox();
            this._chkSwiLed = new System.Windows.Forms.CheckBox();
            this._cusImgType = new IDManager.ZComponent.CustomComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._numDecodeTime = new IDManager.ZComponent.NumericTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this._numNoReadTime = new IDManager.ZComponent.NumericTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TargetValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expMaxWhite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expMinWhite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GainMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GainMin)).BeginInit();
            this._grpBoxSensorSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numDropGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numDropExposure)).BeginInit();
            this.ctxMenuCodeConsole.SuspendLayout();
            this.tabLayoutMain.SuspendLayout();
            this.tabLayoutRight.SuspendLayout();
            this.tabLayoutPicture.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucLiveViewer1)).BeginInit();
            this._tabResult.SuspendLayout();
            this._pageReadResult.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this._groupBoxReadErrorCode.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this._groupBoxHeader.SuspendLayout();
            this._panelHeader.SuspendLayout();
            this._groupBoxTerm.SuspendLayout();
            this._panelTerminator.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel9.SuspendLayout();
            this._grpSerial.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabLayoutLeft.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel10.SuspendLayout();
            this.Bluepanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expMaxBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expMinBlue)).BeginInit();
            this.Redpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expMaxRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expMinRed)).BeginInit();
            this.WhitePanel.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMonitor
            // 
            this.btnMonitor.Enabled = false;
            this.btnMonitor.Location = new System.Drawing.Point(7, 22);
            this.btnMonitor.Name = "btnMonitor";
            this.btnMonitor.Size = new System.Drawing.Size(86, 33);
            this.btnMonitor.TabIndex = 0;
            this.btnMonitor.Text = "触发";
            this.btnMonitor.UseVisualStyleBackColor = true;
            this.btnMonitor.BackColorChanged += new System.EventHandler(this.btnMonitor_BackColorChanged);
            this.btnMonitor.Click += new System.EventHandler(this.btnMonitor_Click);
            this.btnMonitor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnMonitor_KeyDown);
            // 
            // grpBoxReading
            // 
            this.grpBoxReading.Location = new System.Drawing.Point(185, 31);
            this.grpBoxReading.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpBoxReading.Name = "grpBoxReading";
            this.grpBoxReading.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpBoxReading.Size = new System.Drawing.Size(80, 24);
            this.grpBoxReading.TabIndex = 8;
            this.grpBoxReading.TabStop = false;
            this.grpBoxReading.Text = "扫描模式";
            this.grpBoxReading.Visible = false;
            // 
            // _chkShowPic
            // 
            this._chkShowPic.AutoSize = true;
            this._chkShowPic.Location = new System.Drawing.Point(107, 31);
            this._chkShowPic.Name = "_chkShowPic";
            this._chkShowPic.Size = new System.Drawing.Size(72, 16);
            this._chkShowPic.TabIndex = 34;
            this._chkShowPic.Text = "显示图片";
            this._chkShowPic.UseVisualStyleBackColor = true;
            this._chkShowPic.CheckedChanged += new System.EventHandler(this._chkShowPic_CheckedChanged);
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
            this._btnOpenDir.Location = new System.Drawing.Point(135, 377);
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
            this.pnlDetail.Location = new System.Drawing.Point(3, 155);
            this.pnlDetail.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(222, 170);
            this.pnlDetail.TabIndex = 12;
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(3, 28);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(216, 139);
            this.panel3.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "模式设置";
            // 
            // cbxImage
            // 
            this.cbxImage.FormattingEnabled = true;
            this.cbxImage.Location = new System.Drawing.Point(81, 3);
            this.cbxImage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbxImage.Name = "cbxImage";
            this.cbxImage.Size = new System.Drawing.Size(89, 20);
            this.cbxImage.TabIndex = 10;
            this.cbxImage.SelectedIndexChanged += new System.EventHandler(this.cbxImage_SelectedIndexChanged);
            // 
            // TargetValue
            // 
            this.TargetValue.EnabledExtra = true;
            this.TargetValue.Location = new System.Drawing.Point(78, 27);
            this.TargetValue.Margin = new System.Windows.Forms.Padding(2);
            this.TargetValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.TargetValue.Name = "TargetValue";
            this.TargetValue.Size = new System.Drawing.Size(87, 21);
            this.TargetValue.SlowWheel = true;
            this.TargetValue.TabIndex = 7;
            this.TargetValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TargetValue.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.TargetValue.ValueChanged += new System.EventHandler(this.TargetValue_ValueChanged);
            // 
            // expMaxWhite
            // 
            this.expMaxWhite.EnabledExtra = true;
            this.expMaxWhite.Location = new System.Drawing.Point(139, 18);
            this.expMaxWhite.Margin = new System.Windows.Forms.Padding(2);
            this.expMaxWhite.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.expMaxWhite.Name = "expMaxWhite";
            this.expMaxWhite.Size = new System.Drawing.Size(45, 21);
            this.expMaxWhite.SlowWheel = true;
            this.expMaxWhite.TabIndex = 6;
            this.expMaxWhite.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.expMaxWhite.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.expMaxWhite.ValueChanged += new System.EventHandler(this.expMax_ValueChanged);
            // 
            // expMinWhite
            // 
            this.expMinWhite.EnabledExtra = true;
            this.expMinWhite.Location = new System.Drawing.Point(78, 18);
            this.expMinWhite.Margin = new System.Windows.Forms.Padding(2);
            this.expMinWhite.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.expMinWhite.Name = "expMinWhite";
            this.expMinWhite.Size = new System.Drawing.Size(45, 21);
            this.expMinWhite.SlowWheel = true;
            this.expMinWhite.TabIndex = 5;
            this.expMinWhite.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.expMinWhite.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.expMinWhite.ValueChanged += new System.EventHandler(this.expMin_ValueChanged);
            // 
            // GainMax
            // 
            this.GainMax.EnabledExtra = true;
            this.GainMax.Location = new System.Drawing.Point(139, 3);
            this.GainMax.Margin = new System.Windows.Forms.Padding(2);
            this.GainMax.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.GainMax.Name = "GainMax";
            this.GainMax.Size = new System.Drawing.Size(43, 21);
            this.GainMax.SlowWheel = true;
            this.GainMax.TabIndex = 4;
            this.GainMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.GainMax.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.GainMax.ValueChanged += new System.EventHandler(this.GainMax_ValueChanged);
            // 
            // GainMin
            // 
            this.GainMin.EnabledExtra = true;
            this.GainMin.Location = new System.Drawing.Point(78, 3);
            this.GainMin.Margin = new System.Windows.Forms.Padding(2);
            this.GainMin.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.GainMin.Name = "GainMin";
            this.GainMin.Size = new System.Drawing.Size(45, 21);
            this.GainMin.SlowWheel = true;
            this.GainMin.TabIndex = 4;
            this.GainMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.GainMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 32);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 3;
            this.label10.Text = "亮度值";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 20);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "曝光值";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 5);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "增益设置";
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
            this.tabLayoutPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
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
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ucLiveviewToolBar1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucLiveViewer1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1010, 500);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // ucLiveviewToolBar1
            // 
            this.ucLiveviewToolBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLiveviewToolBar1.Location = new System.Drawing.Point(3, 3);
            this.ucLiveviewToolBar1.Name = "ucLiveviewToolBar1";
            this.ucLiveviewToolBar1.Size = new System.Drawing.Size(1004, 19);
            this.ucLiveviewToolBar1.TabIndex = 1;
            this.ucLiveviewToolBar1.Visible = false;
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
            this.ucLiveViewer1.Size = new System.Drawing.Size(1004, 469);
            this.ucLiveViewer1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ucLiveViewer1.TabIndex = 0;
            this.ucLiveViewer1.TabStop = false;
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
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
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
            this.tabPage1.Controls.Add(this._chkReadErr);
            this.tabPage1.Controls.Add(this._groupBoxReadErrorCode);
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
            // _chkReadErr
            // 
            this._chkReadErr.AutoSize = true;
            this._chkReadErr.Location = new System.Drawing.Point(248, 5);
            this._chkReadErr.Name = "_chkReadErr";
            this._chkReadErr.Size = new System.Drawing.Size(15, 14);
            this._chkReadErr.TabIndex = 12;
            this._chkReadErr.UseVisualStyleBackColor = true;
            // 
            // _groupBoxReadErrorCode
            // 
            this._groupBoxReadErrorCode.Controls.Add(this._lbErrorHex);
            this._groupBoxReadErrorCode.Controls.Add(this._tbErrorAscii);
            this._groupBoxReadErrorCode.Controls.Add(this._lbErrorAscii);
            this._groupBoxReadErrorCode.Controls.Add(this._tbErrorHex);
            this._groupBoxReadErrorCode.Location = new System.Drawing.Point(269, 6);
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
            this._tbErrorAscii.Limit = IDManager.ZComponent.LimitType.SignedWhole;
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
            this._chkAllSelected.Visible = false;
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
            this.panel6.Controls.Add(this._groupBoxHeader);
            this.panel6.Controls.Add(this._groupBoxTerm);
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
            this.groupBox3.Location = new System.Drawing.Point(282, 4);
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
            this.numericTextBox6.Limit = IDManager.ZComponent.LimitType.Whole;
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
            this.numericTextBox5.Limit = IDManager.ZComponent.LimitType.Whole;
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
            this.numericTextBox4.Limit = IDManager.ZComponent.LimitType.Whole;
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
            this.numericTextBox3.Limit = IDManager.ZComponent.LimitType.Whole;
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
            this.checkBox1.Location = new System.Drawing.Point(228, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(48, 16);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "启用";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // _groupBoxHeader
            // 
            this._groupBoxHeader.Controls.Add(this._lbHostHeadHex);
            this._groupBoxHeader.Controls.Add(this._lbHostHeadAscii);
            this._groupBoxHeader.Controls.Add(this._tbHostHeadHex);
            this._groupBoxHeader.Controls.Add(this._tbHostHeadAscii);
            this._groupBoxHeader.Controls.Add(this._panelHeader);
            this._groupBoxHeader.Location = new System.Drawing.Point(0, 4);
            this._groupBoxHeader.Name = "_groupBoxHeader";
            this._groupBoxHeader.Size = new System.Drawing.Size(167, 102);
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
            this._tbHostHeadAscii.Limit = IDManager.ZComponent.LimitType.SignedWhole;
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
            // _groupBoxTerm
            // 
            this._groupBoxTerm.Controls.Add(this._lbHostTermHex);
            this._groupBoxTerm.Controls.Add(this._panelTerminator);
            this._groupBoxTerm.Controls.Add(this._tbHostTermAscii);
            this._groupBoxTerm.Controls.Add(this._lbHostTermAscii);
            this._groupBoxTerm.Controls.Add(this._tbHostTermHex);
            this._groupBoxTerm.Location = new System.Drawing.Point(3, 108);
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
            this._tbHostTermAscii.Limit = IDManager.ZComponent.LimitType.SignedWhole;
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
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(632, 210);
            this.flowLayoutPanel1.TabIndex = 11;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panel9);
            this.tabPage4.Controls.Add(this._radSerial);
            this.tabPage4.Controls.Add(this._radUsbCom);
            this.tabPage4.Controls.Add(this._radUsbKeyboard);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(638, 216);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "接口配置";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this._grpSerial);
            this.panel9.Location = new System.Drawing.Point(162, 3);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(196, 198);
            this.panel9.TabIndex = 3;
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
            this._grpSerial.Location = new System.Drawing.Point(3, 11);
            this._grpSerial.Name = "_grpSerial";
            this._grpSerial.Size = new System.Drawing.Size(181, 153);
            this._grpSerial.TabIndex = 23;
            this._grpSerial.TabStop = false;
            this._grpSerial.Text = "RS232参数";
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
            "奇",
            "偶"});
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
            // _radSerial
            // 
            this._radSerial.AutoSize = true;
            this._radSerial.Enabled = false;
            this._radSerial.Location = new System.Drawing.Point(22, 80);
            this._radSerial.Name = "_radSerial";
            this._radSerial.Size = new System.Drawing.Size(53, 16);
            this._radSerial.TabIndex = 2;
            this._radSerial.Text = "RS232";
            this._radSerial.UseVisualStyleBackColor = true;
            this._radSerial.CheckedChanged += new System.EventHandler(this._rad_CheckedChanged);
            // 
            // _radUsbCom
            // 
            this._radUsbCom.AutoSize = true;
            this._radUsbCom.Location = new System.Drawing.Point(22, 49);
            this._radUsbCom.Name = "_radUsbCom";
            this._radUsbCom.Size = new System.Drawing.Size(89, 16);
            this._radUsbCom.TabIndex = 1;
            this._radUsbCom.Text = "USB CDC COM";
            this._radUsbCom.UseVisualStyleBackColor = true;
            this._radUsbCom.CheckedChanged += new System.EventHandler(this._rad_CheckedChanged);
            // 
            // _radUsbKeyboard
            // 
            this._radUsbKeyboard.AutoSize = true;
            this._radUsbKeyboard.Checked = true;
            this._radUsbKeyboard.Location = new System.Drawing.Point(22, 18);
            this._radUsbKeyboard.Name = "_radUsbKeyboard";
            this._radUsbKeyboard.Size = new System.Drawing.Size(65, 16);
            this._radUsbKeyboard.TabIndex = 0;
            this._radUsbKeyboard.TabStop = true;
            this._radUsbKeyboard.Text = "USB键盘";
            this._radUsbKeyboard.UseVisualStyleBackColor = true;
            this._radUsbKeyboard.CheckedChanged += new System.EventHandler(this._rad_CheckedChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this._cusMada);
            this.tabPage5.Controls.Add(this.label6);
            this.tabPage5.Controls.Add(this.label5);
            this.tabPage5.Controls.Add(this.label1);
            this.tabPage5.Controls.Add(this._cusLight1);
            this.tabPage5.Controls.Add(this._cusBuzzer);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(638, 216);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "指示";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // _cusMada
            // 
            this._cusMada.FormattingEnabled = true;
            this._cusMada.Items.AddRange(new object[] {
            "开",
            "关"});
            this._cusMada.Location = new System.Drawing.Point(87, 97);
            this._cusMada.Name = "_cusMada";
            this._cusMada.ReadOnly = false;
            this._cusMada.Size = new System.Drawing.Size(103, 20);
            this._cusMada.TabIndex = 5;
            this._cusMada.SelectedIndexChanged += new System.EventHandler(this._cusMada_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(29, 97);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "振动马达";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(29, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "指示灯";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "蜂鸣器";
            // 
            // _cusLight1
            // 
            this._cusLight1.FormattingEnabled = true;
            this._cusLight1.Items.AddRange(new object[] {
            "常亮",
            "解码亮",
            "解码灭",
            "常灭"});
            this._cusLight1.Location = new System.Drawing.Point(87, 58);
            this._cusLight1.Name = "_cusLight1";
            this._cusLight1.ReadOnly = false;
            this._cusLight1.Size = new System.Drawing.Size(103, 20);
            this._cusLight1.TabIndex = 1;
            this._cusLight1.SelectedIndexChanged += new System.EventHandler(this._cusLight1_SelectedIndexChanged);
            // 
            // _cusBuzzer
            // 
            this._cusBuzzer.FormattingEnabled = true;
            this._cusBuzzer.Items.AddRange(new object[] {
            "关",
            "低",
            "中",
            "高"});
            this._cusBuzzer.Location = new System.Drawing.Point(87, 22);
            this._cusBuzzer.Name = "_cusBuzzer";
            this._cusBuzzer.ReadOnly = false;
            this._cusBuzzer.Size = new System.Drawing.Size(103, 20);
            this._cusBuzzer.TabIndex = 0;
            this._cusBuzzer.SelectedIndexChanged += new System.EventHandler(this._cusBuzzer_SelectedIndexChanged);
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
            this.tabLayoutLeft.Controls.Add(this.panel2, 0, 0);
            this.tabLayoutLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabLayoutLeft.Location = new System.Drawing.Point(3, 2);
            this.tabLayoutLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabLayoutLeft.Name = "tabLayoutLeft";
            this.tabLayoutLeft.RowCount = 2;
            this.tabLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 98.64699F));
            this.tabLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.353014F));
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
            this.panel2.Size = new System.Drawing.Size(287, 798);
            this.panel2.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.Controls.Add(this.panel10);
            this.panel5.Controls.Add(this._chkShowPic);
            this.panel5.Controls.Add(this._chkSwiAimer);
            this.panel5.Controls.Add(this._chkSwiLed);
            this.panel5.Controls.Add(this._cusImgType);
            this.panel5.Controls.Add(this.label15);
            this.panel5.Controls.Add(this.groupBox2);
            this.panel5.Controls.Add(this.label17);
            this.panel5.Controls.Add(this.label16);
            this.panel5.Controls.Add(this.btnMonitor);
            this.panel5.Controls.Add(this.panel4);
            this.panel5.Controls.Add(this.grpBoxReading);
            this.panel5.Controls.Add(this.pnlDetail);
            this.panel5.Controls.Add(this._btnOpenDir);
            this.panel5.Controls.Add(this._chkBoxSaveImage);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(287, 798);
            this.panel5.TabIndex = 25;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.Bluepanel);
            this.panel10.Controls.Add(this.Redpanel);
            this.panel10.Controls.Add(this.WhitePanel);
            this.panel10.Controls.Add(this.panel12);
            this.panel10.Controls.Add(this.panel11);
            this.panel10.Location = new System.Drawing.Point(10, 547);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(197, 216);
            this.panel10.TabIndex = 38;
            // 
            // Bluepanel
            // 
            this.Bluepanel.Controls.Add(this._chkBlue);
            this.Bluepanel.Controls.Add(this.expMaxBlue);
            this.Bluepanel.Controls.Add(this.expMinBlue);
            this.Bluepanel.Controls.Add(this.label29);
            this.Bluepanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Bluepanel.Location = new System.Drawing.Point(0, 172);
            this.Bluepanel.Name = "Bluepanel";
            this.Bluepanel.Size = new System.Drawing.Size(197, 43);
            this.Bluepanel.TabIndex = 4;
            // 
            // _chkBlue
            // 
            this._chkBlue.AutoSize = true;
            this._chkBlue.Location = new System.Drawing.Point(9, 0);
            this._chkBlue.Name = "_chkBlue";
            this._chkBlue.Size = new System.Drawing.Size(36, 16);
            this._chkBlue.TabIndex = 10;
            this._chkBlue.Text = "开";
            this._chkBlue.UseVisualStyleBackColor = true;
            this._chkBlue.CheckedChanged += new System.EventHandler(this._chkBlue_CheckedChanged);
            // 
            // expMaxBlue
            // 
            this.expMaxBlue.EnabledExtra = true;
            this.expMaxBlue.Location = new System.Drawing.Point(137, 17);
            this.expMaxBlue.Margin = new System.Windows.Forms.Padding(2);
            this.expMaxBlue.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.expMaxBlue.Name = "expMaxBlue";
            this.expMaxBlue.Size = new System.Drawing.Size(45, 21);
            this.expMaxBlue.SlowWheel = true;
            this.expMaxBlue.TabIndex = 9;
            this.expMaxBlue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.expMaxBlue.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.expMaxBlue.ValueChanged += new System.EventHandler(this.expMax_ValueChanged);
            // 
            // expMinBlue
            // 
            this.expMinBlue.EnabledExtra = true;
            this.expMinBlue.Location = new System.Drawing.Point(78, 17);
            this.expMinBlue.Margin = new System.Windows.Forms.Padding(2);
            this.expMinBlue.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.expMinBlue.Name = "expMinBlue";
            this.expMinBlue.Size = new System.Drawing.Size(45, 21);
            this.expMinBlue.SlowWheel = true;
            this.expMinBlue.TabIndex = 8;
            this.expMinBlue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.expMinBlue.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.expMinBlue.ValueChanged += new System.EventHandler(this.expMin_ValueChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(7, 19);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 12);
            this.label29.TabIndex = 4;
            this.label29.Text = "曝光值";
            // 
            // Redpanel
            // 
            this.Redpanel.Controls.Add(this._chkRed);
            this.Redpanel.Controls.Add(this.expMaxRed);
            this.Redpanel.Controls.Add(this.expMinRed);
            this.Redpanel.Controls.Add(this.label28);
            this.Redpanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Redpanel.Location = new System.Drawing.Point(0, 127);
            this.Redpanel.Name = "Redpanel";
            this.Redpanel.Size = new System.Drawing.Size(197, 45);
            this.Redpanel.TabIndex = 3;
            // 
            // _chkRed
            // 
            this._chkRed.AutoSize = true;
            this._chkRed.Location = new System.Drawing.Point(9, 3);
            this._chkRed.Name = "_chkRed";
            this._chkRed.Size = new System.Drawing.Size(36, 16);
            this._chkRed.TabIndex = 11;
            this._chkRed.Text = "开";
            this._chkRed.UseVisualStyleBackColor = true;
            this._chkRed.CheckedChanged += new System.EventHandler(this._chkRed_CheckedChanged);
            // 
            // expMaxRed
            // 
            this.expMaxRed.EnabledExtra = true;
            this.expMaxRed.Location = new System.Drawing.Point(137, 20);
            this.expMaxRed.Margin = new System.Windows.Forms.Padding(2);
            this.expMaxRed.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.expMaxRed.Name = "expMaxRed";
            this.expMaxRed.Size = new System.Drawing.Size(45, 21);
            this.expMaxRed.SlowWheel = true;
            this.expMaxRed.TabIndex = 7;
            this.expMaxRed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.expMaxRed.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.expMaxRed.ValueChanged += new System.EventHandler(this.expMax_ValueChanged);
            // 
            // expMinRed
            // 
            this.expMinRed.EnabledExtra = true;
            this.expMinRed.Location = new System.Drawing.Point(78, 20);
            this.expMinRed.Margin = new System.Windows.Forms.Padding(2);
            this.expMinRed.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.expMinRed.Name = "expMinRed";
            this.expMinRed.Size = new System.Drawing.Size(45, 21);
            this.expMinRed.SlowWheel = true;
            this.expMinRed.TabIndex = 6;
            this.expMinRed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.expMinRed.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.expMinRed.ValueChanged += new System.EventHandler(this.expMin_ValueChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 22);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 12);
            this.label28.TabIndex = 3;
            this.label28.Text = "曝光值";
            // 
            // WhitePanel
            // 
            this.WhitePanel.Controls.Add(this._chkWhite);
            this.WhitePanel.Controls.Add(this.expMaxWhite);
            this.WhitePanel.Controls.Add(this.label9);
            this.WhitePanel.Controls.Add(this.expMinWhite);
            this.WhitePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.WhitePanel.Location = new System.Drawing.Point(0, 77);
            this.WhitePanel.Name = "WhitePanel";
            this.WhitePanel.Size = new System.Drawing.Size(197, 50);
            this.WhitePanel.TabIndex = 2;
            // 
            // _chkWhite
            // 
            this._chkWhite.AutoSize = true;
            this._chkWhite.Location = new System.Drawing.Point(9, 2);
            this._chkWhite.Name = "_chkWhite";
            this._chkWhite.Size = new System.Drawing.Size(36, 16);
            this._chkWhite.TabIndex = 12;
            this._chkWhite.Text = "开";
            this._chkWhite.UseVisualStyleBackColor = true;
            this._chkWhite.CheckedChanged += new System.EventHandler(this._chkWhite_CheckedChanged);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label27);
            this.panel12.Controls.Add(this._cusLedColor);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 52);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(197, 25);
            this.panel12.TabIndex = 1;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(9, 6);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 12);
            this.label27.TabIndex = 4;
            this.label27.Text = "灯光设置";
            // 
            // _cusLedColor
            // 
            this._cusLedColor.FormattingEnabled = true;
            this._cusLedColor.Items.AddRange(new object[] {
            "白光",
            "红光",
            "蓝光"});
            this._cusLedColor.Location = new System.Drawing.Point(78, 2);
            this._cusLedColor.Name = "_cusLedColor";
            this._cusLedColor.ReadOnly = false;
            this._cusLedColor.Size = new System.Drawing.Size(70, 20);
            this._cusLedColor.TabIndex = 30;
            this._cusLedColor.SelectedIndexChanged += new System.EventHandler(this._cusLedColor_SelectedIndexChanged);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.TargetValue);
            this.panel11.Controls.Add(this.label8);
            this.panel11.Controls.Add(this.label10);
            this.panel11.Controls.Add(this.GainMax);
            this.panel11.Controls.Add(this.GainMin);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(197, 52);
            this.panel11.TabIndex = 0;
            // 
            // _chkSwiAimer
            // 
            this._chkSwiAimer.AutoSize = true;
            this._chkSwiAimer.Location = new System.Drawing.Point(46, 352);
            this._chkSwiAimer.Name = "_chkSwiAimer";
            this._chkSwiAimer.Size = new System.Drawing.Size(36, 16);
            this._chkSwiAimer.TabIndex = 37;
            this._chkSwiAimer.Text = "开";
            this._chkSwiAimer.UseVisualStyleBackColor = true;
            this._chkSwiAimer.CheckedChanged += new System.EventHandler(this._radSwiAimer_CheckedChanged);
            // 
            // _chkSwiLed
            // 
            this._chkSwiLed.AutoSize = true;
            this._chkSwiLed.Location = new System.Drawing.Point(46, 330);
            this._chkSwiLed.Name = "_chkSwiLed";
            this._chkSwiLed.Size = new System.Drawing.Size(36, 16);
            this._chkSwiLed.TabIndex = 36;
            this._chkSwiLed.Text = "开";
            this._chkSwiLed.UseVisualStyleBackColor = true;
            this._chkSwiLed.CheckedChanged += new System.EventHandler(this._radSwiLed_CheckedChanged);
            // 
            // _cusImgType
            // 
            this._cusImgType.FormattingEnabled = true;
            this._cusImgType.Items.AddRange(new object[] {
            "BMP",
            "JPG"});
            this._cusImgType.Location = new System.Drawing.Point(190, 353);
            this._cusImgType.Name = "_cusImgType";
            this._cusImgType.ReadOnly = false;
            this._cusImgType.Size = new System.Drawing.Size(70, 20);
            this._cusImgType.TabIndex = 33;
            this._cusImgType.SelectedIndexChanged += new System.EventHandler(this._cusImgType_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(126, 356);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 32;
            this.label15.Text = "图片类型";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._numDecodeTime);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Location = new System.Drawing.Point(93, 81);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(173, 42);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "解码时间限制";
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
            this._numDecodeTime.Limit = IDManager.ZComponent.LimitType.Whole;
            this._numDecodeTime.Location = new System.Drawing.Point(89, 15);
            this._numDecodeTime.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this._numDecodeTime.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._numDecodeTime.Name = "_numDecodeTime";
            this._numDecodeTime.Size = new System.Drawing.Size(78, 21);
            this._numDecodeTime.TabIndex = 22;
            this._numDecodeTime.Text = "100";
            this._numDecodeTime.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._numDecodeTime.ValueChanged += new System.EventHandler(this._numDecodeTime_ValueChanged);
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
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 353);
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
            // panel4
            // 
            this.panel4.Controls.Add(this._numNoReadTime);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Location = new System.Drawing.Point(93, 129);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(173, 23);
            this.panel4.TabIndex = 20;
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
            this._numNoReadTime.Limit = IDManager.ZComponent.LimitType.Whole;
            this._numNoReadTime.Location = new System.Drawing.Point(89, 0);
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
            this._numNoReadTime.Size = new System.Drawing.Size(78, 21);
            this._numNoReadTime.TabIndex = 21;
            this._numNoReadTime.Text = "0";
            this._numNoReadTime.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._numNoReadTime.TextChanged += new System.EventHandler(this._numNoReadTime_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label12.Location = new System.Drawing.Point(5, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "触发超时(ms)";
            // 
            // UCReading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tabLayoutMain);
            this.Name = "UCReading";
            this.Size = new System.Drawing.Size(1335, 817);
            this.pnlDetail.ResumeLayout(false);
            this.pnlDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TargetValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expMaxWhite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expMinWhite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GainMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GainMin)).EndInit();
            this._grpBoxSensorSize.ResumeLayout(false);
            this._grpBoxSensorSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numDropGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numDropExposure)).EndInit();
            this.ctxMenuCodeConsole.ResumeLayout(false);
            this.tabLayoutMain.ResumeLayout(false);
            this.tabLayoutRight.ResumeLayout(false);
            this.tabLayoutPicture.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucLiveViewer1)).EndInit();
            this._tabResult.ResumeLayout(false);
            this._pageReadResult.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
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
            this._groupBoxHeader.ResumeLayout(false);
            this._groupBoxHeader.PerformLayout();
            this._panelHeader.ResumeLayout(false);
            this._panelHeader.PerformLayout();
            this._groupBoxTerm.ResumeLayout(false);
            this._groupBoxTerm.PerformLayout();
            this._panelTerminator.ResumeLayout(false);
            this._panelTerminator.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panel9.ResumeLayout(false);
            this._grpSerial.ResumeLayout(false);
            this._grpSerial.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabLayoutLeft.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.Bluepanel.ResumeLayout(false);
            this.Bluepanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expMaxBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expMinBlue)).EndInit();
            this.Redpanel.ResumeLayout(false);
            this.Redpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expMaxRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expMinRed)).EndInit();
            this.WhitePanel.ResumeLayout(false);
            this.WhitePanel.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
