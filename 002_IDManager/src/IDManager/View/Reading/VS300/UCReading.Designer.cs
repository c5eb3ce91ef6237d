using System;
using System.Drawing;
using System.Windows.Forms;

namespace IDManager.View.Reading.VS300
{
    public partial class UCReading : IUCReading
    {

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnMonitor = new System.Windows.Forms.Button();
            this.grpBoxReading = new System.Windows.Forms.GroupBox();
            this._radTrigger = new System.Windows.Forms.RadioButton();
            this._radContinuous = new System.Windows.Forms.RadioButton();
            this._radSelfInduction = new System.Windows.Forms.RadioButton();
            this._chkShowPic = new System.Windows.Forms.CheckBox();
            this._chkBoxSaveImage = new System.Windows.Forms.CheckBox();
            this._btnOpenDir = new System.Windows.Forms.Button();
            this.pnlDetail = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this._grpAuto = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this.TargetValue = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this.expMax = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this.expMin = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this.GainMax = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this.GainMin = new IDManager.ZComponent.MatchCustomNumericUpDown();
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucLiveviewToolBar1 = new IDManager.Midware.UImageViewer.UCLiveviewToolBar();
            this.ucLiveViewer1 = new IDManager.Midware.UImageViewer.UCLiveViewer();
            this._tabResult = new System.Windows.Forms.TabControl();
            this._pageReadResult = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this._cusChineseOutput = new IDManager.ZComponent.CustomComboBox();
            this._chkReadErr = new System.Windows.Forms.CheckBox();
            this._groupBoxReadErrorCode = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._lbErrorHex = new System.Windows.Forms.Label();
            this._tbErrorAscii = new IDManager.ZComponent.LimitedTextBox();
            this._lbErrorAscii = new System.Windows.Forms.Label();
            this._tbErrorHex = new IDManager.ZComponent.LimitedTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this._chk16k = new System.Windows.Forms.CheckBox();
            this._chkCode49 = new System.Windows.Forms.CheckBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this._chkWebSiteCode = new System.Windows.Forms.CheckBox();
            this._chkCodeOne = new System.Windows.Forms.CheckBox();
            this._chkDot = new System.Windows.Forms.CheckBox();
            this._chkGridMax = new System.Windows.Forms.CheckBox();
            this._chkHan = new System.Windows.Forms.CheckBox();
            this._chkMaxiCode = new System.Windows.Forms.CheckBox();
            this._chkAztec = new System.Windows.Forms.CheckBox();
            this._chkCodeDm = new System.Windows.Forms.CheckBox();
            this._chkCodeQr = new System.Windows.Forms.CheckBox();
            this._chkCodaF = new System.Windows.Forms.CheckBox();
            this._chkCodaA = new System.Windows.Forms.CheckBox();
            this._chkComposite = new System.Windows.Forms.CheckBox();
            this._chkMicPdf = new System.Windows.Forms.CheckBox();
            this._chkPdf417 = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this._chkIssn = new System.Windows.Forms.CheckBox();
            this._chkChinaPost = new System.Windows.Forms.CheckBox();
            this._chkTrio = new System.Windows.Forms.CheckBox();
            this._chk39 = new System.Windows.Forms.CheckBox();
            this._chkIata = new System.Windows.Forms.CheckBox();
            this._chkGs1Stacked = new System.Windows.Forms.CheckBox();
            this._chkUpcE5 = new System.Windows.Forms.CheckBox();
            this._chkUpcE2 = new System.Windows.Forms.CheckBox();
            this._chkGs1Limited = new System.Windows.Forms.CheckBox();
            this._chkGs1Omnidirectional = new System.Windows.Forms.CheckBox();
            this._chkMSI = new System.Windows.Forms.CheckBox();
            this._chkEJN13 = new System.Windows.Forms.CheckBox();
            this._chkISBN = new System.Windows.Forms.CheckBox();
            this._chkEJN8 = new System.Windows.Forms.CheckBox();
            this._chkUpcE1 = new System.Windows.Forms.CheckBox();
            this._chkUpcE0 = new System.Windows.Forms.CheckBox();
            this._chk39Ascll = new System.Windows.Forms.CheckBox();
            this._chkUpcA = new System.Windows.Forms.CheckBox();
            this._chkCode128 = new System.Windows.Forms.CheckBox();
            this._chkIsbt128 = new System.Windows.Forms.CheckBox();
            this._chkGs1 = new System.Windows.Forms.CheckBox();
            this._chkCode11 = new System.Windows.Forms.CheckBox();
            this._chkMax25 = new System.Windows.Forms.CheckBox();
            this._chkItf14 = new System.Windows.Forms.CheckBox();
            this._chkCode93 = new System.Windows.Forms.CheckBox();
            this._chkNec25 = new System.Windows.Forms.CheckBox();
            this._chkItf25 = new System.Windows.Forms.CheckBox();
            this._chkCode32 = new System.Windows.Forms.CheckBox();
            this._chkCodabar = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this._cusType = new IDManager.ZComponent.CustomComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this._chkAllSelected = new System.Windows.Forms.CheckBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this._chk2DCode = new System.Windows.Forms.CheckBox();
            this._chk1DCode = new System.Windows.Forms.CheckBox();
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
            this.label7 = new System.Windows.Forms.Label();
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
            this.grpBoxReading.SuspendLayout();
            this.pnlDetail.SuspendLayout();
            this.panel3.SuspendLayout();
            this._grpAuto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TargetValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expMin)).BeginInit();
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
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel14.SuspendLayout();
            this._groupBoxReadErrorCode.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tabPage1.SuspendLayout();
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
            this.btnMonitor.Click += new System.EventHandler(this.btnMonitor_Click);
            this.btnMonitor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnMonitor_KeyDown);
            // 
            // grpBoxReading
            // 
            this.grpBoxReading.Controls.Add(this._radTrigger);
            this.grpBoxReading.Controls.Add(this._radContinuous);
            this.grpBoxReading.Controls.Add(this._radSelfInduction);
            this.grpBoxReading.Location = new System.Drawing.Point(8, 74);
            this.grpBoxReading.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpBoxReading.Name = "grpBoxReading";
            this.grpBoxReading.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpBoxReading.Size = new System.Drawing.Size(79, 88);
            this.grpBoxReading.TabIndex = 8;
            this.grpBoxReading.TabStop = false;
            this.grpBoxReading.Text = "模式";
            // 
            // _radTrigger
            // 
            this._radTrigger.AutoSize = true;
            this._radTrigger.Location = new System.Drawing.Point(6, 62);
            this._radTrigger.Name = "_radTrigger";
            this._radTrigger.Size = new System.Drawing.Size(47, 16);
            this._radTrigger.TabIndex = 41;
            this._radTrigger.TabStop = true;
            this._radTrigger.Text = "按键";
            this._radTrigger.UseVisualStyleBackColor = true;
            // 
            // _radContinuous
            // 
            this._radContinuous.AutoSize = true;
            this._radContinuous.Location = new System.Drawing.Point(6, 41);
            this._radContinuous.Name = "_radContinuous";
            this._radContinuous.Size = new System.Drawing.Size(59, 16);
            this._radContinuous.TabIndex = 40;
            this._radContinuous.TabStop = true;
            this._radContinuous.Text = "连续扫";
            this._radContinuous.UseVisualStyleBackColor = true;
            // 
            // _radSelfInduction
            // 
            this._radSelfInduction.AutoSize = true;
            this._radSelfInduction.Location = new System.Drawing.Point(6, 19);
            this._radSelfInduction.Name = "_radSelfInduction";
            this._radSelfInduction.Size = new System.Drawing.Size(59, 16);
            this._radSelfInduction.TabIndex = 39;
            this._radSelfInduction.TabStop = true;
            this._radSelfInduction.Text = "自感应";
            this._radSelfInduction.UseVisualStyleBackColor = true;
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
            this._grpAuto.Controls.Add(this.TargetValue);
            this._grpAuto.Controls.Add(this.expMax);
            this._grpAuto.Controls.Add(this.expMin);
            this._grpAuto.Controls.Add(this.GainMax);
            this._grpAuto.Controls.Add(this.GainMin);
            this._grpAuto.Controls.Add(this.label10);
            this._grpAuto.Controls.Add(this.label9);
            this._grpAuto.Controls.Add(this.label8);
            this._grpAuto.Location = new System.Drawing.Point(1, 0);
            this._grpAuto.Name = "_grpAuto";
            this._grpAuto.Size = new System.Drawing.Size(176, 88);
            this._grpAuto.TabIndex = 0;
            this._grpAuto.TabStop = false;
            // 
            // TargetValue
            // 
            this.TargetValue.EnabledExtra = true;
            this.TargetValue.Location = new System.Drawing.Point(60, 65);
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
            // expMax
            // 
            this.expMax.EnabledExtra = true;
            this.expMax.Location = new System.Drawing.Point(124, 40);
            this.expMax.Margin = new System.Windows.Forms.Padding(2);
            this.expMax.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.expMax.Name = "expMax";
            this.expMax.Size = new System.Drawing.Size(45, 21);
            this.expMax.SlowWheel = true;
            this.expMax.TabIndex = 6;
            this.expMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.expMax.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.expMax.ValueChanged += new System.EventHandler(this.expMax_ValueChanged);
            // 
            // expMin
            // 
            this.expMin.EnabledExtra = true;
            this.expMin.Location = new System.Drawing.Point(63, 40);
            this.expMin.Margin = new System.Windows.Forms.Padding(2);
            this.expMin.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.expMin.Name = "expMin";
            this.expMin.Size = new System.Drawing.Size(45, 21);
            this.expMin.SlowWheel = true;
            this.expMin.TabIndex = 5;
            this.expMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.expMin.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.expMin.ValueChanged += new System.EventHandler(this.expMin_ValueChanged);
            // 
            // GainMax
            // 
            this.GainMax.EnabledExtra = true;
            this.GainMax.Location = new System.Drawing.Point(124, 15);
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
            this.GainMin.Location = new System.Drawing.Point(63, 15);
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
            this.label10.Location = new System.Drawing.Point(6, 73);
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
            this.label3.Text = "模式设置";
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
            this.tabControl1.Controls.Add(this.tabPage2);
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
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(638, 216);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "码制设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.panel11, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel10, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.81481F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85.18519F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(638, 216);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.panel14);
            this.panel11.Controls.Add(this.panel13);
            this.panel11.Controls.Add(this.panel12);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(3, 34);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(632, 179);
            this.panel11.TabIndex = 2;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this._cusChineseOutput);
            this.panel14.Controls.Add(this._chkReadErr);
            this.panel14.Controls.Add(this._groupBoxReadErrorCode);
            this.panel14.Controls.Add(this.label24);
            this.panel14.Controls.Add(this._chk16k);
            this.panel14.Controls.Add(this._chkCode49);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel14.Location = new System.Drawing.Point(517, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(163, 179);
            this.panel14.TabIndex = 40;
            // 
            // _cusChineseOutput
            // 
            this._cusChineseOutput.FormattingEnabled = true;
            this._cusChineseOutput.Items.AddRange(new object[] {
            "txt输出",
            "word输出",
            "关闭输出"});
            this._cusChineseOutput.Location = new System.Drawing.Point(65, 98);
            this._cusChineseOutput.Name = "_cusChineseOutput";
            this._cusChineseOutput.ReadOnly = false;
            this._cusChineseOutput.Size = new System.Drawing.Size(70, 20);
            this._cusChineseOutput.TabIndex = 34;
            this._cusChineseOutput.SelectedIndexChanged += new System.EventHandler(this._cusChineseOutput_SelectedIndexChanged);
            // 
            // _chkReadErr
            // 
            this._chkReadErr.AutoSize = true;
            this._chkReadErr.Location = new System.Drawing.Point(6, 5);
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
            this._groupBoxReadErrorCode.Location = new System.Drawing.Point(3, 25);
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
            this._tbErrorAscii.Limit = ZComponent.LimitType.Ascii;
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
            this._tbErrorHex.Limit = ZComponent.LimitType.Hex;
            this._tbErrorHex.Location = new System.Drawing.Point(65, 41);
            this._tbErrorHex.Name = "_tbErrorHex";
            this._tbErrorHex.Size = new System.Drawing.Size(84, 21);
            this._tbErrorHex.TabIndex = 3;
            this._tbErrorHex.TextChanged += new System.EventHandler(this._tbErrorHex_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 104);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 35;
            this.label24.Text = "中文输出";
            // 
            // _chk16k
            // 
            this._chk16k.AutoSize = true;
            this._chk16k.Location = new System.Drawing.Point(11, 133);
            this._chk16k.Name = "_chk16k";
            this._chk16k.Size = new System.Drawing.Size(72, 16);
            this._chk16k.TabIndex = 4;
            this._chk16k.Text = "code 16k";
            this._chk16k.UseVisualStyleBackColor = true;
            this._chk16k.Visible = false;
            // 
            // _chkCode49
            // 
            this._chkCode49.AutoSize = true;
            this._chkCode49.Location = new System.Drawing.Point(11, 155);
            this._chkCode49.Name = "_chkCode49";
            this._chkCode49.Size = new System.Drawing.Size(66, 16);
            this._chkCode49.TabIndex = 5;
            this._chkCode49.Text = "code 49";
            this._chkCode49.UseVisualStyleBackColor = true;
            this._chkCode49.Visible = false;
            // 
            // panel13
            // 
            this.panel13.AutoScroll = true;
            this.panel13.Controls.Add(this._chkWebSiteCode);
            this.panel13.Controls.Add(this._chkCodeOne);
            this.panel13.Controls.Add(this._chkDot);
            this.panel13.Controls.Add(this._chkGridMax);
            this.panel13.Controls.Add(this._chkHan);
            this.panel13.Controls.Add(this._chkMaxiCode);
            this.panel13.Controls.Add(this._chkAztec);
            this.panel13.Controls.Add(this._chkCodeDm);
            this.panel13.Controls.Add(this._chkCodeQr);
            this.panel13.Controls.Add(this._chkCodaF);
            this.panel13.Controls.Add(this._chkCodaA);
            this.panel13.Controls.Add(this._chkComposite);
            this.panel13.Controls.Add(this._chkMicPdf);
            this.panel13.Controls.Add(this._chkPdf417);
            this.panel13.Controls.Add(this.label27);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel13.Location = new System.Drawing.Point(253, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(264, 179);
            this.panel13.TabIndex = 39;
            // 
            // _chkWebSiteCode
            // 
            this._chkWebSiteCode.AutoSize = true;
            this._chkWebSiteCode.Location = new System.Drawing.Point(165, 113);
            this._chkWebSiteCode.Name = "_chkWebSiteCode";
            this._chkWebSiteCode.Size = new System.Drawing.Size(60, 16);
            this._chkWebSiteCode.TabIndex = 15;
            this._chkWebSiteCode.Tag = "0";
            this._chkWebSiteCode.Text = "网址码";
            this._chkWebSiteCode.UseVisualStyleBackColor = true;
            // 
            // _chkCodeOne
            // 
            this._chkCodeOne.AutoSize = true;
            this._chkCodeOne.Location = new System.Drawing.Point(165, 135);
            this._chkCodeOne.Name = "_chkCodeOne";
            this._chkCodeOne.Size = new System.Drawing.Size(72, 16);
            this._chkCodeOne.TabIndex = 15;
            this._chkCodeOne.Text = "Code one";
            this._chkCodeOne.UseVisualStyleBackColor = true;
            this._chkCodeOne.Visible = false;
            // 
            // _chkDot
            // 
            this._chkDot.AutoSize = true;
            this._chkDot.Location = new System.Drawing.Point(25, 113);
            this._chkDot.Name = "_chkDot";
            this._chkDot.Size = new System.Drawing.Size(72, 16);
            this._chkDot.TabIndex = 14;
            this._chkDot.Text = "Dot code";
            this._chkDot.UseVisualStyleBackColor = true;
            // 
            // _chkGridMax
            // 
            this._chkGridMax.AutoSize = true;
            this._chkGridMax.Location = new System.Drawing.Point(25, 135);
            this._chkGridMax.Name = "_chkGridMax";
            this._chkGridMax.Size = new System.Drawing.Size(90, 16);
            this._chkGridMax.TabIndex = 13;
            this._chkGridMax.Text = "Grid Matrix";
            this._chkGridMax.UseVisualStyleBackColor = true;
            // 
            // _chkHan
            // 
            this._chkHan.AutoSize = true;
            this._chkHan.Location = new System.Drawing.Point(165, 47);
            this._chkHan.Name = "_chkHan";
            this._chkHan.Size = new System.Drawing.Size(66, 16);
            this._chkHan.TabIndex = 12;
            this._chkHan.Text = "Han Xin";
            this._chkHan.UseVisualStyleBackColor = true;
            // 
            // _chkMaxiCode
            // 
            this._chkMaxiCode.AutoSize = true;
            this._chkMaxiCode.Location = new System.Drawing.Point(25, 91);
            this._chkMaxiCode.Name = "_chkMaxiCode";
            this._chkMaxiCode.Size = new System.Drawing.Size(48, 16);
            this._chkMaxiCode.TabIndex = 11;
            this._chkMaxiCode.Text = "Maxi";
            this._chkMaxiCode.UseVisualStyleBackColor = true;
            // 
            // _chkAztec
            // 
            this._chkAztec.AutoSize = true;
            this._chkAztec.Location = new System.Drawing.Point(165, 91);
            this._chkAztec.Name = "_chkAztec";
            this._chkAztec.Size = new System.Drawing.Size(54, 16);
            this._chkAztec.TabIndex = 10;
            this._chkAztec.Text = "Aztec";
            this._chkAztec.UseVisualStyleBackColor = true;
            // 
            // _chkCodeDm
            // 
            this._chkCodeDm.AutoSize = true;
            this._chkCodeDm.Location = new System.Drawing.Point(165, 25);
            this._chkCodeDm.Name = "_chkCodeDm";
            this._chkCodeDm.Size = new System.Drawing.Size(36, 16);
            this._chkCodeDm.TabIndex = 9;
            this._chkCodeDm.Text = "DM";
            this._chkCodeDm.UseVisualStyleBackColor = true;
            // 
            // _chkCodeQr
            // 
            this._chkCodeQr.AutoSize = true;
            this._chkCodeQr.Location = new System.Drawing.Point(165, 3);
            this._chkCodeQr.Name = "_chkCodeQr";
            this._chkCodeQr.Size = new System.Drawing.Size(36, 16);
            this._chkCodeQr.TabIndex = 8;
            this._chkCodeQr.Text = "Qr";
            this._chkCodeQr.UseVisualStyleBackColor = true;
            // 
            // _chkCodaF
            // 
            this._chkCodaF.AutoSize = true;
            this._chkCodaF.Location = new System.Drawing.Point(165, 68);
            this._chkCodaF.Name = "_chkCodaF";
            this._chkCodaF.Size = new System.Drawing.Size(90, 16);
            this._chkCodaF.TabIndex = 7;
            this._chkCodaF.Text = "Codablock F";
            this._chkCodaF.UseVisualStyleBackColor = true;
            // 
            // _chkCodaA
            // 
            this._chkCodaA.AutoSize = true;
            this._chkCodaA.Location = new System.Drawing.Point(25, 69);
            this._chkCodaA.Name = "_chkCodaA";
            this._chkCodaA.Size = new System.Drawing.Size(90, 16);
            this._chkCodaA.TabIndex = 6;
            this._chkCodaA.Text = "Codablock A";
            this._chkCodaA.UseVisualStyleBackColor = true;
            // 
            // _chkComposite
            // 
            this._chkComposite.AutoSize = true;
            this._chkComposite.Location = new System.Drawing.Point(25, 47);
            this._chkComposite.Name = "_chkComposite";
            this._chkComposite.Size = new System.Drawing.Size(138, 16);
            this._chkComposite.TabIndex = 3;
            this._chkComposite.Text = "Gs1 Composite Codes";
            this._chkComposite.UseVisualStyleBackColor = true;
            // 
            // _chkMicPdf
            // 
            this._chkMicPdf.AutoSize = true;
            this._chkMicPdf.Location = new System.Drawing.Point(25, 25);
            this._chkMicPdf.Name = "_chkMicPdf";
            this._chkMicPdf.Size = new System.Drawing.Size(72, 16);
            this._chkMicPdf.TabIndex = 2;
            this._chkMicPdf.Text = "MicroPDF";
            this._chkMicPdf.UseVisualStyleBackColor = true;
            // 
            // _chkPdf417
            // 
            this._chkPdf417.AutoSize = true;
            this._chkPdf417.Location = new System.Drawing.Point(25, 3);
            this._chkPdf417.Name = "_chkPdf417";
            this._chkPdf417.Size = new System.Drawing.Size(60, 16);
            this._chkPdf417.TabIndex = 1;
            this._chkPdf417.Text = "PDF417";
            this._chkPdf417.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label27.Location = new System.Drawing.Point(10, 104);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(245, 12);
            this.label27.TabIndex = 40;
            this.label27.Text = "----------------------------------------";
            // 
            // panel12
            // 
            this.panel12.AutoScroll = true;
            this.panel12.AutoScrollMinSize = new System.Drawing.Size(2, 2);
            this.panel12.Controls.Add(this._chkIssn);
            this.panel12.Controls.Add(this._chkChinaPost);
            this.panel12.Controls.Add(this._chkTrio);
            this.panel12.Controls.Add(this._chk39);
            this.panel12.Controls.Add(this._chkIata);
            this.panel12.Controls.Add(this._chkGs1Stacked);
            this.panel12.Controls.Add(this._chkUpcE5);
            this.panel12.Controls.Add(this._chkUpcE2);
            this.panel12.Controls.Add(this._chkGs1Limited);
            this.panel12.Controls.Add(this._chkGs1Omnidirectional);
            this.panel12.Controls.Add(this._chkMSI);
            this.panel12.Controls.Add(this._chkEJN13);
            this.panel12.Controls.Add(this._chkISBN);
            this.panel12.Controls.Add(this._chkEJN8);
            this.panel12.Controls.Add(this._chkUpcE1);
            this.panel12.Controls.Add(this._chkUpcE0);
            this.panel12.Controls.Add(this._chk39Ascll);
            this.panel12.Controls.Add(this._chkUpcA);
            this.panel12.Controls.Add(this._chkCode128);
            this.panel12.Controls.Add(this._chkIsbt128);
            this.panel12.Controls.Add(this._chkGs1);
            this.panel12.Controls.Add(this._chkCode11);
            this.panel12.Controls.Add(this._chkMax25);
            this.panel12.Controls.Add(this._chkItf14);
            this.panel12.Controls.Add(this._chkCode93);
            this.panel12.Controls.Add(this._chkNec25);
            this.panel12.Controls.Add(this._chkItf25);
            this.panel12.Controls.Add(this._chkCode32);
            this.panel12.Controls.Add(this._chkCodabar);
            this.panel12.Controls.Add(this.label26);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(253, 179);
            this.panel12.TabIndex = 1;
            // 
            // _chkIssn
            // 
            this._chkIssn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkIssn.AutoSize = true;
            this._chkIssn.Location = new System.Drawing.Point(152, 289);
            this._chkIssn.Name = "_chkIssn";
            this._chkIssn.Size = new System.Drawing.Size(48, 16);
            this._chkIssn.TabIndex = 34;
            this._chkIssn.Text = "Issn";
            this._chkIssn.UseVisualStyleBackColor = true;
            // 
            // _chkChinaPost
            // 
            this._chkChinaPost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkChinaPost.AutoSize = true;
            this._chkChinaPost.Location = new System.Drawing.Point(152, 267);
            this._chkChinaPost.Name = "_chkChinaPost";
            this._chkChinaPost.Size = new System.Drawing.Size(84, 16);
            this._chkChinaPost.TabIndex = 33;
            this._chkChinaPost.Text = "China post";
            this._chkChinaPost.UseVisualStyleBackColor = true;
            // 
            // _chkTrio
            // 
            this._chkTrio.AutoSize = true;
            this._chkTrio.Location = new System.Drawing.Point(3, 289);
            this._chkTrio.Name = "_chkTrio";
            this._chkTrio.Size = new System.Drawing.Size(72, 16);
            this._chkTrio.TabIndex = 30;
            this._chkTrio.Text = "Trioptic";
            this._chkTrio.UseVisualStyleBackColor = true;
            // 
            // _chk39
            // 
            this._chk39.AutoSize = true;
            this._chk39.Location = new System.Drawing.Point(3, 91);
            this._chk39.Name = "_chk39";
            this._chk39.Size = new System.Drawing.Size(114, 16);
            this._chk39.TabIndex = 1;
            this._chk39.Tag = "8";
            this._chk39.Text = "Code 39 regular";
            this._chk39.UseVisualStyleBackColor = true;
            // 
            // _chkIata
            // 
            this._chkIata.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkIata.AutoSize = true;
            this._chkIata.Location = new System.Drawing.Point(3, 113);
            this._chkIata.Name = "_chkIata";
            this._chkIata.Size = new System.Drawing.Size(90, 16);
            this._chkIata.TabIndex = 28;
            this._chkIata.Text = "IATA 2 of 5";
            this._chkIata.UseVisualStyleBackColor = true;
            // 
            // _chkGs1Stacked
            // 
            this._chkGs1Stacked.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkGs1Stacked.AutoSize = true;
            this._chkGs1Stacked.Location = new System.Drawing.Point(152, 69);
            this._chkGs1Stacked.Name = "_chkGs1Stacked";
            this._chkGs1Stacked.Size = new System.Drawing.Size(84, 16);
            this._chkGs1Stacked.TabIndex = 24;
            this._chkGs1Stacked.Text = "RSS-Expand";
            this._chkGs1Stacked.UseVisualStyleBackColor = true;
            // 
            // _chkUpcE5
            // 
            this._chkUpcE5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkUpcE5.AutoSize = true;
            this._chkUpcE5.Location = new System.Drawing.Point(3, 311);
            this._chkUpcE5.Name = "_chkUpcE5";
            this._chkUpcE5.Size = new System.Drawing.Size(60, 16);
            this._chkUpcE5.TabIndex = 23;
            this._chkUpcE5.Text = "UPC-E5";
            this._chkUpcE5.UseVisualStyleBackColor = true;
            // 
            // _chkUpcE2
            // 
            this._chkUpcE2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkUpcE2.AutoSize = true;
            this._chkUpcE2.Location = new System.Drawing.Point(151, 311);
            this._chkUpcE2.Name = "_chkUpcE2";
            this._chkUpcE2.Size = new System.Drawing.Size(60, 16);
            this._chkUpcE2.TabIndex = 22;
            this._chkUpcE2.Text = "UPC-E2";
            this._chkUpcE2.UseVisualStyleBackColor = true;
            // 
            // _chkGs1Limited
            // 
            this._chkGs1Limited.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkGs1Limited.AutoSize = true;
            this._chkGs1Limited.Location = new System.Drawing.Point(152, 91);
            this._chkGs1Limited.Name = "_chkGs1Limited";
            this._chkGs1Limited.Size = new System.Drawing.Size(90, 16);
            this._chkGs1Limited.TabIndex = 21;
            this._chkGs1Limited.Text = "GS1 Limited";
            this._chkGs1Limited.UseVisualStyleBackColor = true;
            // 
            // _chkGs1Omnidirectional
            // 
            this._chkGs1Omnidirectional.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkGs1Omnidirectional.AutoSize = true;
            this._chkGs1Omnidirectional.Location = new System.Drawing.Point(152, 113);
            this._chkGs1Omnidirectional.Name = "_chkGs1Omnidirectional";
            this._chkGs1Omnidirectional.Size = new System.Drawing.Size(78, 16);
            this._chkGs1Omnidirectional.TabIndex = 20;
            this._chkGs1Omnidirectional.Text = "GS1-RSS14";
            this._chkGs1Omnidirectional.UseVisualStyleBackColor = true;
            // 
            // _chkMSI
            // 
            this._chkMSI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkMSI.AutoSize = true;
            this._chkMSI.Location = new System.Drawing.Point(152, 157);
            this._chkMSI.Name = "_chkMSI";
            this._chkMSI.Size = new System.Drawing.Size(42, 16);
            this._chkMSI.TabIndex = 19;
            this._chkMSI.Text = "MSI";
            this._chkMSI.UseVisualStyleBackColor = true;
            // 
            // _chkEJN13
            // 
            this._chkEJN13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkEJN13.AutoSize = true;
            this._chkEJN13.Location = new System.Drawing.Point(3, 69);
            this._chkEJN13.Name = "_chkEJN13";
            this._chkEJN13.Size = new System.Drawing.Size(84, 16);
            this._chkEJN13.TabIndex = 18;
            this._chkEJN13.Text = "EAN/JAN-13";
            this._chkEJN13.UseVisualStyleBackColor = true;
            // 
            // _chkISBN
            // 
            this._chkISBN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkISBN.AutoSize = true;
            this._chkISBN.Location = new System.Drawing.Point(152, 223);
            this._chkISBN.Name = "_chkISBN";
            this._chkISBN.Size = new System.Drawing.Size(72, 16);
            this._chkISBN.TabIndex = 17;
            this._chkISBN.Text = "ISBN ENA";
            this._chkISBN.UseVisualStyleBackColor = true;
            // 
            // _chkEJN8
            // 
            this._chkEJN8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkEJN8.AutoSize = true;
            this._chkEJN8.Location = new System.Drawing.Point(152, 135);
            this._chkEJN8.Name = "_chkEJN8";
            this._chkEJN8.Size = new System.Drawing.Size(78, 16);
            this._chkEJN8.TabIndex = 16;
            this._chkEJN8.Text = "ENA/JAN-8";
            this._chkEJN8.UseVisualStyleBackColor = true;
            // 
            // _chkUpcE1
            // 
            this._chkUpcE1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkUpcE1.AutoSize = true;
            this._chkUpcE1.Location = new System.Drawing.Point(152, 179);
            this._chkUpcE1.Name = "_chkUpcE1";
            this._chkUpcE1.Size = new System.Drawing.Size(60, 16);
            this._chkUpcE1.TabIndex = 15;
            this._chkUpcE1.Text = "UPC-E1";
            this._chkUpcE1.UseVisualStyleBackColor = true;
            // 
            // _chkUpcE0
            // 
            this._chkUpcE0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkUpcE0.AutoSize = true;
            this._chkUpcE0.Location = new System.Drawing.Point(152, 25);
            this._chkUpcE0.Name = "_chkUpcE0";
            this._chkUpcE0.Size = new System.Drawing.Size(60, 16);
            this._chkUpcE0.TabIndex = 14;
            this._chkUpcE0.Text = "UPC-E0";
            this._chkUpcE0.UseVisualStyleBackColor = true;
            // 
            // _chk39Ascll
            // 
            this._chk39Ascll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chk39Ascll.AutoSize = true;
            this._chk39Ascll.Location = new System.Drawing.Point(3, 223);
            this._chk39Ascll.Name = "_chk39Ascll";
            this._chk39Ascll.Size = new System.Drawing.Size(96, 16);
            this._chk39Ascll.TabIndex = 3;
            this._chk39Ascll.Text = "Code39 ASCLL";
            this._chk39Ascll.UseVisualStyleBackColor = true;
            // 
            // _chkUpcA
            // 
            this._chkUpcA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkUpcA.AutoSize = true;
            this._chkUpcA.Location = new System.Drawing.Point(152, 5);
            this._chkUpcA.Name = "_chkUpcA";
            this._chkUpcA.Size = new System.Drawing.Size(54, 16);
            this._chkUpcA.TabIndex = 13;
            this._chkUpcA.Text = "UPC-A";
            this._chkUpcA.UseVisualStyleBackColor = true;
            // 
            // _chkCode128
            // 
            this._chkCode128.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkCode128.AutoSize = true;
            this._chkCode128.Location = new System.Drawing.Point(152, 47);
            this._chkCode128.Name = "_chkCode128";
            this._chkCode128.Size = new System.Drawing.Size(72, 16);
            this._chkCode128.TabIndex = 12;
            this._chkCode128.Text = "Code 128";
            this._chkCode128.UseVisualStyleBackColor = true;
            // 
            // _chkIsbt128
            // 
            this._chkIsbt128.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkIsbt128.AutoSize = true;
            this._chkIsbt128.Location = new System.Drawing.Point(3, 245);
            this._chkIsbt128.Name = "_chkIsbt128";
            this._chkIsbt128.Size = new System.Drawing.Size(72, 16);
            this._chkIsbt128.TabIndex = 11;
            this._chkIsbt128.Text = "ISBT 128";
            this._chkIsbt128.UseVisualStyleBackColor = true;
            // 
            // _chkGs1
            // 
            this._chkGs1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkGs1.AutoSize = true;
            this._chkGs1.Location = new System.Drawing.Point(3, 267);
            this._chkGs1.Name = "_chkGs1";
            this._chkGs1.Size = new System.Drawing.Size(66, 16);
            this._chkGs1.TabIndex = 10;
            this._chkGs1.Text = "GS1-128";
            this._chkGs1.UseVisualStyleBackColor = true;
            // 
            // _chkCode11
            // 
            this._chkCode11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkCode11.AutoSize = true;
            this._chkCode11.Location = new System.Drawing.Point(3, 25);
            this._chkCode11.Name = "_chkCode11";
            this._chkCode11.Size = new System.Drawing.Size(66, 16);
            this._chkCode11.TabIndex = 9;
            this._chkCode11.Text = "Code 11";
            this._chkCode11.UseVisualStyleBackColor = true;
            // 
            // _chkMax25
            // 
            this._chkMax25.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkMax25.AutoSize = true;
            this._chkMax25.Location = new System.Drawing.Point(3, 135);
            this._chkMax25.Name = "_chkMax25";
            this._chkMax25.Size = new System.Drawing.Size(96, 16);
            this._chkMax25.TabIndex = 1;
            this._chkMax25.Text = "Matrix 2of 5";
            this._chkMax25.UseVisualStyleBackColor = true;
            // 
            // _chkItf14
            // 
            this._chkItf14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkItf14.AutoSize = true;
            this._chkItf14.Location = new System.Drawing.Point(3, 157);
            this._chkItf14.Name = "_chkItf14";
            this._chkItf14.Size = new System.Drawing.Size(60, 16);
            this._chkItf14.TabIndex = 6;
            this._chkItf14.Text = "ITF-14";
            this._chkItf14.UseVisualStyleBackColor = true;
            // 
            // _chkCode93
            // 
            this._chkCode93.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkCode93.AutoSize = true;
            this._chkCode93.Location = new System.Drawing.Point(3, 179);
            this._chkCode93.Name = "_chkCode93";
            this._chkCode93.Size = new System.Drawing.Size(66, 16);
            this._chkCode93.TabIndex = 7;
            this._chkCode93.Text = "Code 93";
            this._chkCode93.UseVisualStyleBackColor = true;
            // 
            // _chkNec25
            // 
            this._chkNec25.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkNec25.AutoSize = true;
            this._chkNec25.Location = new System.Drawing.Point(3, 201);
            this._chkNec25.Name = "_chkNec25";
            this._chkNec25.Size = new System.Drawing.Size(84, 16);
            this._chkNec25.TabIndex = 2;
            this._chkNec25.Text = "Nec 2 of 5";
            this._chkNec25.UseVisualStyleBackColor = true;
            // 
            // _chkItf25
            // 
            this._chkItf25.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkItf25.AutoSize = true;
            this._chkItf25.Location = new System.Drawing.Point(3, 47);
            this._chkItf25.Name = "_chkItf25";
            this._chkItf25.Size = new System.Drawing.Size(132, 16);
            this._chkItf25.TabIndex = 5;
            this._chkItf25.Text = "Interleaved 2 of 5";
            this._chkItf25.UseVisualStyleBackColor = true;
            // 
            // _chkCode32
            // 
            this._chkCode32.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkCode32.AutoSize = true;
            this._chkCode32.Location = new System.Drawing.Point(152, 245);
            this._chkCode32.Name = "_chkCode32";
            this._chkCode32.Size = new System.Drawing.Size(66, 16);
            this._chkCode32.TabIndex = 4;
            this._chkCode32.Text = "Code 32";
            this._chkCode32.UseVisualStyleBackColor = true;
            // 
            // _chkCodabar
            // 
            this._chkCodabar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._chkCodabar.AutoSize = true;
            this._chkCodabar.Location = new System.Drawing.Point(3, 5);
            this._chkCodabar.Name = "_chkCodabar";
            this._chkCodabar.Size = new System.Drawing.Size(66, 16);
            this._chkCodabar.TabIndex = 0;
            this._chkCodabar.Text = "Codabar";
            this._chkCodabar.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label26.Location = new System.Drawing.Point(6, 214);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(227, 12);
            this.label26.TabIndex = 39;
            this.label26.Text = "-------------------------------------";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this._cusType);
            this.panel10.Controls.Add(this.label25);
            this.panel10.Controls.Add(this._chkAllSelected);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(3, 3);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(632, 25);
            this.panel10.TabIndex = 1;
            // 
            // _cusType
            // 
            this._cusType.FormattingEnabled = true;
            this._cusType.Items.AddRange(new object[] {
            "一维码",
            "二维码"});
            this._cusType.Location = new System.Drawing.Point(43, 3);
            this._cusType.Name = "_cusType";
            this._cusType.ReadOnly = false;
            this._cusType.Size = new System.Drawing.Size(66, 20);
            this._cusType.TabIndex = 1;
            this._cusType.SelectedIndexChanged += new System.EventHandler(this.customComboBox1_SelectedIndexChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 7);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(29, 12);
            this.label25.TabIndex = 0;
            this.label25.Text = "类型";
            // 
            // _chkAllSelected
            // 
            this._chkAllSelected.AutoSize = true;
            this._chkAllSelected.Location = new System.Drawing.Point(152, 6);
            this._chkAllSelected.Name = "_chkAllSelected";
            this._chkAllSelected.Size = new System.Drawing.Size(48, 16);
            this._chkAllSelected.TabIndex = 11;
            this._chkAllSelected.Tag = "0";
            this._chkAllSelected.Text = "全选";
            this._chkAllSelected.UseVisualStyleBackColor = true;
            this._chkAllSelected.CheckedChanged += new System.EventHandler(this._chkAllSelected_CheckedChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this._chk2DCode);
            this.tabPage1.Controls.Add(this._chk1DCode);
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
            // _chk2DCode
            // 
            this._chk2DCode.AutoSize = true;
            this._chk2DCode.Checked = true;
            this._chk2DCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this._chk2DCode.Location = new System.Drawing.Point(3, 140);
            this._chk2DCode.Name = "_chk2DCode";
            this._chk2DCode.Size = new System.Drawing.Size(60, 16);
            this._chk2DCode.TabIndex = 14;
            this._chk2DCode.Tag = "0";
            this._chk2DCode.Text = "二维码";
            this._chk2DCode.UseVisualStyleBackColor = true;
            // 
            // _chk1DCode
            // 
            this._chk1DCode.AutoSize = true;
            this._chk1DCode.Checked = true;
            this._chk1DCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this._chk1DCode.Location = new System.Drawing.Point(3, 118);
            this._chk1DCode.Name = "_chk1DCode";
            this._chk1DCode.Size = new System.Drawing.Size(60, 16);
            this._chk1DCode.TabIndex = 13;
            this._chk1DCode.Tag = "0";
            this._chk1DCode.Text = "一维码";
            this._chk1DCode.UseVisualStyleBackColor = true;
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
            this.numericTextBox6.Limit = ZComponent.LimitType.Digit;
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
            this.numericTextBox5.Limit = ZComponent.LimitType.Digit;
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
            this.numericTextBox4.Limit = ZComponent.LimitType.Digit;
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
            this.numericTextBox3.Limit = ZComponent.LimitType.Digit;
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
            this._tbHostHeadHex.Limit = ZComponent.LimitType.Hex;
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
            this._tbHostHeadAscii.Limit = ZComponent.LimitType.Ascii;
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
            this._tbHostTermAscii.Limit = ZComponent.LimitType.Ascii;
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
            this._tbHostTermHex.Limit = ZComponent.LimitType.Hex;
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
            this.panel5.Controls.Add(this.label7);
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
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label7.Location = new System.Drawing.Point(0, 762);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(281, 36);
            this.label7.TabIndex = 38;
            this.label7.Text = "若读码器有多种颜色的照明，当修改自动曝光值\r\n\r\n不生效时，请从终端发送命令进行配置或者升级固件";
            // 
            // _chkSwiAimer
            // 
            this._chkSwiAimer.AutoSize = true;
            this._chkSwiAimer.Location = new System.Drawing.Point(45, 358);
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
            this._numDecodeTime.Limit = ZComponent.LimitType.Digit;
            this._numDecodeTime.Location = new System.Drawing.Point(83, 14);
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
            this._numDecodeTime.Size = new System.Drawing.Size(84, 21);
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
            this.label17.Location = new System.Drawing.Point(10, 356);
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
            this._numNoReadTime.Limit = ZComponent.LimitType.Digit;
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
            this.grpBoxReading.ResumeLayout(false);
            this.grpBoxReading.PerformLayout();
            this.pnlDetail.ResumeLayout(false);
            this.pnlDetail.PerformLayout();
            this.panel3.ResumeLayout(false);
            this._grpAuto.ResumeLayout(false);
            this._grpAuto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TargetValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expMin)).EndInit();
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
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this._groupBoxReadErrorCode.ResumeLayout(false);
            this._groupBoxReadErrorCode.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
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
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
