namespace IDManager.View.RS232
{
    partial class UCRS232
    {
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this._panelDetail = new System.Windows.Forms.Panel();
            this._groupBoxHostSettings = new IDManager.ZComponent.DoubleBufferedGroupBox();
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
            this._groupBoxHostProtcol = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._rbHostProtocolAckNak = new System.Windows.Forms.RadioButton();
            this._rbHostProtocolPassRetry = new System.Windows.Forms.RadioButton();
            this._rbHostProtocolNone = new System.Windows.Forms.RadioButton();
            this._labelBlank = new System.Windows.Forms.Label();
            this._groupBoxStopbits = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._rbStopbits2 = new System.Windows.Forms.RadioButton();
            this._rbStopbits1 = new System.Windows.Forms.RadioButton();
            this._groupBoxBaudRate = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this._groupBoxParity = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._rbParityOdd = new System.Windows.Forms.RadioButton();
            this._rbParityEven = new System.Windows.Forms.RadioButton();
            this._rbParityNone = new System.Windows.Forms.RadioButton();
            this._groupBoxDataLength = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._rbDataLen8 = new System.Windows.Forms.RadioButton();
            this._rbDataLen7 = new System.Windows.Forms.RadioButton();
            this._panelDetail.SuspendLayout();
            this._groupBoxHostSettings.SuspendLayout();
            this._groupBoxTerm.SuspendLayout();
            this._panelTerminator.SuspendLayout();
            this._groupBoxHeader.SuspendLayout();
            this._panelHeader.SuspendLayout();
            this._groupBoxHostProtcol.SuspendLayout();
            this._groupBoxStopbits.SuspendLayout();
            this._groupBoxBaudRate.SuspendLayout();
            this._groupBoxParity.SuspendLayout();
            this._groupBoxDataLength.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelDetail
            // 
            this._panelDetail.Controls.Add(this._groupBoxHostSettings);
            this._panelDetail.Controls.Add(this._labelBlank);
            this._panelDetail.Location = new System.Drawing.Point(4, 101);
            this._panelDetail.Name = "_panelDetail";
            this._panelDetail.Size = new System.Drawing.Size(408, 513);
            this._panelDetail.TabIndex = 4;
            // 
            // _groupBoxHostSettings
            // 
            this._groupBoxHostSettings.Controls.Add(this._groupBoxTerm);
            this._groupBoxHostSettings.Controls.Add(this._groupBoxHeader);
            this._groupBoxHostSettings.Controls.Add(this._groupBoxHostProtcol);
            this._groupBoxHostSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this._groupBoxHostSettings.Location = new System.Drawing.Point(0, 5);
            this._groupBoxHostSettings.Name = "_groupBoxHostSettings";
            this._groupBoxHostSettings.Size = new System.Drawing.Size(408, 193);
            this._groupBoxHostSettings.TabIndex = 2;
            this._groupBoxHostSettings.TabStop = false;
            this._groupBoxHostSettings.Text = "主机设置";
            // 
            // _groupBoxTerm
            // 
            this._groupBoxTerm.Controls.Add(this._lbHostTermHex);
            this._groupBoxTerm.Controls.Add(this._panelTerminator);
            this._groupBoxTerm.Controls.Add(this._tbHostTermAscii);
            this._groupBoxTerm.Controls.Add(this._lbHostTermAscii);
            this._groupBoxTerm.Controls.Add(this._tbHostTermHex);
            this._groupBoxTerm.Location = new System.Drawing.Point(213, 67);
            this._groupBoxTerm.Name = "_groupBoxTerm";
            this._groupBoxTerm.Size = new System.Drawing.Size(183, 110);
            this._groupBoxTerm.TabIndex = 2;
            this._groupBoxTerm.TabStop = false;
            this._groupBoxTerm.Text = "后缀";
            // 
            // _lbHostTermHex
            // 
            this._lbHostTermHex.AutoSize = true;
            this._lbHostTermHex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbHostTermHex.Location = new System.Drawing.Point(21, 81);
            this._lbHostTermHex.Name = "_lbHostTermHex";
            this._lbHostTermHex.Size = new System.Drawing.Size(32, 14);
            this._lbHostTermHex.TabIndex = 3;
            this._lbHostTermHex.Text = "HEX";
            // 
            // _panelTerminator
            // 
            this._panelTerminator.Controls.Add(this._rbTermEtx);
            this._panelTerminator.Controls.Add(this._rbTermSelf);
            this._panelTerminator.Controls.Add(this._rbTermCrLf);
            this._panelTerminator.Controls.Add(this._rbTermCr);
            this._panelTerminator.Location = new System.Drawing.Point(20, 15);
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
            this._rbTermEtx.Size = new System.Drawing.Size(49, 18);
            this._rbTermEtx.TabIndex = 1;
            this._rbTermEtx.TabStop = true;
            this._rbTermEtx.Text = "ETX";
            this._rbTermEtx.UseVisualStyleBackColor = true;
            this._rbTermEtx.CheckedChanged += new System.EventHandler(this.TerminatorSetting_CheckedChanged);
            // 
            // _rbTermSelf
            // 
            this._rbTermSelf.AutoSize = true;
            this._rbTermSelf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbTermSelf.Location = new System.Drawing.Point(69, 21);
            this._rbTermSelf.Name = "_rbTermSelf";
            this._rbTermSelf.Size = new System.Drawing.Size(53, 18);
            this._rbTermSelf.TabIndex = 3;
            this._rbTermSelf.TabStop = true;
            this._rbTermSelf.Text = "设置";
            this._rbTermSelf.UseVisualStyleBackColor = true;
            this._rbTermSelf.CheckedChanged += new System.EventHandler(this.TerminatorSetting_CheckedChanged);
            // 
            // _rbTermCrLf
            // 
            this._rbTermCrLf.AutoSize = true;
            this._rbTermCrLf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbTermCrLf.Location = new System.Drawing.Point(3, 21);
            this._rbTermCrLf.Name = "_rbTermCrLf";
            this._rbTermCrLf.Size = new System.Drawing.Size(66, 18);
            this._rbTermCrLf.TabIndex = 2;
            this._rbTermCrLf.TabStop = true;
            this._rbTermCrLf.Text = "CR+LF";
            this._rbTermCrLf.UseVisualStyleBackColor = true;
            this._rbTermCrLf.CheckedChanged += new System.EventHandler(this.TerminatorSetting_CheckedChanged);
            // 
            // _rbTermCr
            // 
            this._rbTermCr.AutoSize = true;
            this._rbTermCr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbTermCr.Location = new System.Drawing.Point(3, 3);
            this._rbTermCr.Name = "_rbTermCr";
            this._rbTermCr.Size = new System.Drawing.Size(43, 18);
            this._rbTermCr.TabIndex = 0;
            this._rbTermCr.TabStop = true;
            this._rbTermCr.Text = "CR";
            this._rbTermCr.UseVisualStyleBackColor = true;
            this._rbTermCr.CheckedChanged += new System.EventHandler(this.TerminatorSetting_CheckedChanged);
            // 
            // _tbHostTermAscii
            // 
            this._tbHostTermAscii.AllowMinus = true;
            this._tbHostTermAscii.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._tbHostTermAscii.Limit = IDManager.ZComponent.LimitType.HexAndSpace;
            this._tbHostTermAscii.Location = new System.Drawing.Point(60, 56);
            this._tbHostTermAscii.Name = "_tbHostTermAscii";
            this._tbHostTermAscii.Size = new System.Drawing.Size(102, 21);
            this._tbHostTermAscii.TabIndex = 2;
            this._tbHostTermAscii.TextChanged += new System.EventHandler(this._tbHostTermAscii_TextChanged);
            this._tbHostTermAscii.Validating += new System.ComponentModel.CancelEventHandler(this.FormatTerminater_Validating);
            // 
            // _lbHostTermAscii
            // 
            this._lbHostTermAscii.AutoSize = true;
            this._lbHostTermAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbHostTermAscii.Location = new System.Drawing.Point(21, 59);
            this._lbHostTermAscii.Name = "_lbHostTermAscii";
            this._lbHostTermAscii.Size = new System.Drawing.Size(39, 14);
            this._lbHostTermAscii.TabIndex = 1;
            this._lbHostTermAscii.Text = "ASCII";
            // 
            // _tbHostTermHex
            // 
            this._tbHostTermHex.AllowMinus = true;
            this._tbHostTermHex.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._tbHostTermHex.Limit = IDManager.ZComponent.LimitType.Hex;
            this._tbHostTermHex.Location = new System.Drawing.Point(60, 78);
            this._tbHostTermHex.Name = "_tbHostTermHex";
            this._tbHostTermHex.Size = new System.Drawing.Size(102, 21);
            this._tbHostTermHex.TabIndex = 4;
            this._tbHostTermHex.TextChanged += new System.EventHandler(this._tbHostTermHex_TextChanged);
            this._tbHostTermHex.Validating += new System.ComponentModel.CancelEventHandler(this.FormatTerminater_Validating);
            // 
            // _groupBoxHeader
            // 
            this._groupBoxHeader.Controls.Add(this._lbHostHeadHex);
            this._groupBoxHeader.Controls.Add(this._lbHostHeadAscii);
            this._groupBoxHeader.Controls.Add(this._tbHostHeadHex);
            this._groupBoxHeader.Controls.Add(this._tbHostHeadAscii);
            this._groupBoxHeader.Controls.Add(this._panelHeader);
            this._groupBoxHeader.Location = new System.Drawing.Point(8, 67);
            this._groupBoxHeader.Name = "_groupBoxHeader";
            this._groupBoxHeader.Size = new System.Drawing.Size(183, 110);
            this._groupBoxHeader.TabIndex = 1;
            this._groupBoxHeader.TabStop = false;
            this._groupBoxHeader.Text = "前缀";
            // 
            // _lbHostHeadHex
            // 
            this._lbHostHeadHex.AutoSize = true;
            this._lbHostHeadHex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbHostHeadHex.Location = new System.Drawing.Point(23, 81);
            this._lbHostHeadHex.Name = "_lbHostHeadHex";
            this._lbHostHeadHex.Size = new System.Drawing.Size(32, 14);
            this._lbHostHeadHex.TabIndex = 3;
            this._lbHostHeadHex.Text = "HEX";
            // 
            // _lbHostHeadAscii
            // 
            this._lbHostHeadAscii.AutoSize = true;
            this._lbHostHeadAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbHostHeadAscii.Location = new System.Drawing.Point(23, 59);
            this._lbHostHeadAscii.Name = "_lbHostHeadAscii";
            this._lbHostHeadAscii.Size = new System.Drawing.Size(39, 14);
            this._lbHostHeadAscii.TabIndex = 1;
            this._lbHostHeadAscii.Text = "ASCII";
            // 
            // _tbHostHeadHex
            // 
            this._tbHostHeadHex.AllowMinus = true;
            this._tbHostHeadHex.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._tbHostHeadHex.Limit = IDManager.ZComponent.LimitType.Hex;
            this._tbHostHeadHex.Location = new System.Drawing.Point(62, 78);
            this._tbHostHeadHex.Name = "_tbHostHeadHex";
            this._tbHostHeadHex.Size = new System.Drawing.Size(102, 21);
            this._tbHostHeadHex.TabIndex = 4;
            this._tbHostHeadHex.TextChanged += new System.EventHandler(this._tbHostHeadrHex_TextChanged);
            this._tbHostHeadHex.Validating += new System.ComponentModel.CancelEventHandler(this.FormatHeader_Validating);
            // 
            // _tbHostHeadAscii
            // 
            this._tbHostHeadAscii.AllowMinus = true;
            this._tbHostHeadAscii.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._tbHostHeadAscii.Limit = IDManager.ZComponent.LimitType.HexAndSpace;
            this._tbHostHeadAscii.Location = new System.Drawing.Point(62, 56);
            this._tbHostHeadAscii.Name = "_tbHostHeadAscii";
            this._tbHostHeadAscii.Size = new System.Drawing.Size(102, 21);
            this._tbHostHeadAscii.TabIndex = 2;
            this._tbHostHeadAscii.TextChanged += new System.EventHandler(this._tbHostHeadrAscii_TextChanged);
            this._tbHostHeadAscii.Validating += new System.ComponentModel.CancelEventHandler(this.FormatHeader_Validating);
            // 
            // _panelHeader
            // 
            this._panelHeader.Controls.Add(this._rbHeadStx);
            this._panelHeader.Controls.Add(this._rbHeadSelf);
            this._panelHeader.Controls.Add(this._rbHeadEsc);
            this._panelHeader.Controls.Add(this._rbHeadNone);
            this._panelHeader.Location = new System.Drawing.Point(22, 15);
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
            this._rbHeadStx.Size = new System.Drawing.Size(49, 18);
            this._rbHeadStx.TabIndex = 1;
            this._rbHeadStx.TabStop = true;
            this._rbHeadStx.Text = "STX";
            this._rbHeadStx.UseVisualStyleBackColor = true;
            this._rbHeadStx.CheckedChanged += new System.EventHandler(this.HeaderSetting_CheckedChanged);
            // 
            // _rbHeadSelf
            // 
            this._rbHeadSelf.AutoSize = true;
            this._rbHeadSelf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbHeadSelf.Location = new System.Drawing.Point(69, 21);
            this._rbHeadSelf.Name = "_rbHeadSelf";
            this._rbHeadSelf.Size = new System.Drawing.Size(53, 18);
            this._rbHeadSelf.TabIndex = 3;
            this._rbHeadSelf.TabStop = true;
            this._rbHeadSelf.Text = "设置";
            this._rbHeadSelf.UseVisualStyleBackColor = true;
            this._rbHeadSelf.CheckedChanged += new System.EventHandler(this.HeaderSetting_CheckedChanged);
            // 
            // _rbHeadEsc
            // 
            this._rbHeadEsc.AutoSize = true;
            this._rbHeadEsc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbHeadEsc.Location = new System.Drawing.Point(3, 21);
            this._rbHeadEsc.Name = "_rbHeadEsc";
            this._rbHeadEsc.Size = new System.Drawing.Size(50, 18);
            this._rbHeadEsc.TabIndex = 2;
            this._rbHeadEsc.TabStop = true;
            this._rbHeadEsc.Text = "ESC";
            this._rbHeadEsc.UseVisualStyleBackColor = true;
            this._rbHeadEsc.CheckedChanged += new System.EventHandler(this.HeaderSetting_CheckedChanged);
            // 
            // _rbHeadNone
            // 
            this._rbHeadNone.AutoSize = true;
            this._rbHeadNone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbHeadNone.Location = new System.Drawing.Point(3, 3);
            this._rbHeadNone.Name = "_rbHeadNone";
            this._rbHeadNone.Size = new System.Drawing.Size(39, 18);
            this._rbHeadNone.TabIndex = 0;
            this._rbHeadNone.TabStop = true;
            this._rbHeadNone.Text = "无";
            this._rbHeadNone.UseVisualStyleBackColor = true;
            this._rbHeadNone.CheckedChanged += new System.EventHandler(this.HeaderSetting_CheckedChanged);
            // 
            // _groupBoxHostProtcol
            // 
            this._groupBoxHostProtcol.Controls.Add(this._rbHostProtocolAckNak);
            this._groupBoxHostProtcol.Controls.Add(this._rbHostProtocolPassRetry);
            this._groupBoxHostProtcol.Controls.Add(this._rbHostProtocolNone);
            this._groupBoxHostProtcol.Enabled = false;
            this._groupBoxHostProtcol.Location = new System.Drawing.Point(8, 18);
            this._groupBoxHostProtcol.Name = "_groupBoxHostProtcol";
            this._groupBoxHostProtcol.Size = new System.Drawing.Size(388, 43);
            this._groupBoxHostProtcol.TabIndex = 0;
            this._groupBoxHostProtcol.TabStop = false;
            // 
            // _rbHostProtocolAckNak
            // 
            this._rbHostProtocolAckNak.AutoSize = true;
            this._rbHostProtocolAckNak.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbHostProtocolAckNak.Location = new System.Drawing.Point(264, 18);
            this._rbHostProtocolAckNak.Name = "_rbHostProtocolAckNak";
            this._rbHostProtocolAckNak.Size = new System.Drawing.Size(14, 13);
            this._rbHostProtocolAckNak.TabIndex = 2;
            this._rbHostProtocolAckNak.TabStop = true;
            this._rbHostProtocolAckNak.UseVisualStyleBackColor = true;
            // 
            // _rbHostProtocolPassRetry
            // 
            this._rbHostProtocolPassRetry.AutoSize = true;
            this._rbHostProtocolPassRetry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbHostProtocolPassRetry.Location = new System.Drawing.Point(135, 18);
            this._rbHostProtocolPassRetry.Name = "_rbHostProtocolPassRetry";
            this._rbHostProtocolPassRetry.Size = new System.Drawing.Size(14, 13);
            this._rbHostProtocolPassRetry.TabIndex = 1;
            this._rbHostProtocolPassRetry.TabStop = true;
            this._rbHostProtocolPassRetry.UseVisualStyleBackColor = true;
            // 
            // _rbHostProtocolNone
            // 
            this._rbHostProtocolNone.AutoSize = true;
            this._rbHostProtocolNone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbHostProtocolNone.Location = new System.Drawing.Point(9, 18);
            this._rbHostProtocolNone.Name = "_rbHostProtocolNone";
            this._rbHostProtocolNone.Size = new System.Drawing.Size(14, 13);
            this._rbHostProtocolNone.TabIndex = 0;
            this._rbHostProtocolNone.TabStop = true;
            this._rbHostProtocolNone.UseVisualStyleBackColor = true;
            // 
            // _labelBlank
            // 
            this._labelBlank.Dock = System.Windows.Forms.DockStyle.Top;
            this._labelBlank.Location = new System.Drawing.Point(0, 0);
            this._labelBlank.Name = "_labelBlank";
            this._labelBlank.Size = new System.Drawing.Size(408, 5);
            this._labelBlank.TabIndex = 1;
            // 
            // _groupBoxStopbits
            // 
            this._groupBoxStopbits.Controls.Add(this._rbStopbits2);
            this._groupBoxStopbits.Controls.Add(this._rbStopbits1);
            this._groupBoxStopbits.Location = new System.Drawing.Point(406, 4);
            this._groupBoxStopbits.Name = "_groupBoxStopbits";
            this._groupBoxStopbits.Size = new System.Drawing.Size(100, 91);
            this._groupBoxStopbits.TabIndex = 3;
            this._groupBoxStopbits.TabStop = false;
            this._groupBoxStopbits.Text = "停止位";
            // 
            // _rbStopbits2
            // 
            this._rbStopbits2.AutoSize = true;
            this._rbStopbits2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbStopbits2.Location = new System.Drawing.Point(6, 56);
            this._rbStopbits2.Name = "_rbStopbits2";
            this._rbStopbits2.Size = new System.Drawing.Size(14, 13);
            this._rbStopbits2.TabIndex = 1;
            this._rbStopbits2.TabStop = true;
            this._rbStopbits2.UseVisualStyleBackColor = true;
            this._rbStopbits2.CheckedChanged += new System.EventHandler(this.Stopbits_CheckedChanged);
            // 
            // _rbStopbits1
            // 
            this._rbStopbits1.AutoSize = true;
            this._rbStopbits1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbStopbits1.Location = new System.Drawing.Point(6, 30);
            this._rbStopbits1.Name = "_rbStopbits1";
            this._rbStopbits1.Size = new System.Drawing.Size(14, 13);
            this._rbStopbits1.TabIndex = 0;
            this._rbStopbits1.TabStop = true;
            this._rbStopbits1.UseVisualStyleBackColor = true;
            this._rbStopbits1.CheckedChanged += new System.EventHandler(this.Stopbits_CheckedChanged);
            // 
            // _groupBoxBaudRate
            // 
            this._groupBoxBaudRate.Controls.Add(this._comboBoxBaudRate);
            this._groupBoxBaudRate.Location = new System.Drawing.Point(4, 4);
            this._groupBoxBaudRate.Name = "_groupBoxBaudRate";
            this._groupBoxBaudRate.Size = new System.Drawing.Size(184, 91);
            this._groupBoxBaudRate.TabIndex = 0;
            this._groupBoxBaudRate.TabStop = false;
            this._groupBoxBaudRate.Text = "波特率";
            // 
            // _comboBoxBaudRate
            // 
            this._comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxBaudRate.FormattingEnabled = true;
            this._comboBoxBaudRate.Location = new System.Drawing.Point(6, 39);
            this._comboBoxBaudRate.Name = "_comboBoxBaudRate";
            this._comboBoxBaudRate.Size = new System.Drawing.Size(167, 21);
            this._comboBoxBaudRate.TabIndex = 0;
            this._comboBoxBaudRate.SelectedIndexChanged += new System.EventHandler(this._comboBoxBaudRate_SelectedIndexChanged);
            // 
            // _groupBoxParity
            // 
            this._groupBoxParity.Controls.Add(this._rbParityOdd);
            this._groupBoxParity.Controls.Add(this._rbParityEven);
            this._groupBoxParity.Controls.Add(this._rbParityNone);
            this._groupBoxParity.Location = new System.Drawing.Point(300, 4);
            this._groupBoxParity.Name = "_groupBoxParity";
            this._groupBoxParity.Size = new System.Drawing.Size(100, 91);
            this._groupBoxParity.TabIndex = 2;
            this._groupBoxParity.TabStop = false;
            this._groupBoxParity.Text = "校验位";
            // 
            // _rbParityOdd
            // 
            this._rbParityOdd.AutoSize = true;
            this._rbParityOdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbParityOdd.Location = new System.Drawing.Point(6, 65);
            this._rbParityOdd.Name = "_rbParityOdd";
            this._rbParityOdd.Size = new System.Drawing.Size(14, 13);
            this._rbParityOdd.TabIndex = 2;
            this._rbParityOdd.TabStop = true;
            this._rbParityOdd.UseVisualStyleBackColor = true;
            this._rbParityOdd.CheckedChanged += new System.EventHandler(this.Parity_CheckedChanged);
            // 
            // _rbParityEven
            // 
            this._rbParityEven.AutoSize = true;
            this._rbParityEven.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbParityEven.Location = new System.Drawing.Point(6, 43);
            this._rbParityEven.Name = "_rbParityEven";
            this._rbParityEven.Size = new System.Drawing.Size(14, 13);
            this._rbParityEven.TabIndex = 1;
            this._rbParityEven.TabStop = true;
            this._rbParityEven.UseVisualStyleBackColor = true;
            this._rbParityEven.CheckedChanged += new System.EventHandler(this.Parity_CheckedChanged);
            // 
            // _rbParityNone
            // 
            this._rbParityNone.AutoSize = true;
            this._rbParityNone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbParityNone.Location = new System.Drawing.Point(6, 21);
            this._rbParityNone.Name = "_rbParityNone";
            this._rbParityNone.Size = new System.Drawing.Size(14, 13);
            this._rbParityNone.TabIndex = 0;
            this._rbParityNone.TabStop = true;
            this._rbParityNone.UseVisualStyleBackColor = true;
            this._rbParityNone.CheckedChanged += new System.EventHandler(this.Parity_CheckedChanged);
            // 
            // _groupBoxDataLength
            // 
            this._groupBoxDataLength.Controls.Add(this._rbDataLen8);
            this._groupBoxDataLength.Controls.Add(this._rbDataLen7);
            this._groupBoxDataLength.Location = new System.Drawing.Point(194, 4);
            this._groupBoxDataLength.Name = "_groupBoxDataLength";
            this._groupBoxDataLength.Size = new System.Drawing.Size(100, 91);
            this._groupBoxDataLength.TabIndex = 1;
            this._groupBoxDataLength.TabStop = false;
            this._groupBoxDataLength.Text = "数据长度";
            // 
            // _rbDataLen8
            // 
            this._rbDataLen8.AutoSize = true;
            this._rbDataLen8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbDataLen8.Location = new System.Drawing.Point(6, 56);
            this._rbDataLen8.Name = "_rbDataLen8";
            this._rbDataLen8.Size = new System.Drawing.Size(14, 13);
            this._rbDataLen8.TabIndex = 1;
            this._rbDataLen8.TabStop = true;
            this._rbDataLen8.UseVisualStyleBackColor = true;
            this._rbDataLen8.CheckedChanged += new System.EventHandler(this.DataLength_CheckedChanged);
            // 
            // _rbDataLen7
            // 
            this._rbDataLen7.AutoSize = true;
            this._rbDataLen7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbDataLen7.Location = new System.Drawing.Point(6, 30);
            this._rbDataLen7.Name = "_rbDataLen7";
            this._rbDataLen7.Size = new System.Drawing.Size(14, 13);
            this._rbDataLen7.TabIndex = 0;
            this._rbDataLen7.TabStop = true;
            this._rbDataLen7.UseVisualStyleBackColor = true;
            this._rbDataLen7.CheckedChanged += new System.EventHandler(this.DataLength_CheckedChanged);
            // 
            // UCRS232
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._panelDetail);
            this.Controls.Add(this._groupBoxStopbits);
            this.Controls.Add(this._groupBoxBaudRate);
            this.Controls.Add(this._groupBoxParity);
            this.Controls.Add(this._groupBoxDataLength);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.Name = "UCRS232";
            this.Size = new System.Drawing.Size(640, 617);
            this._panelDetail.ResumeLayout(false);
            this._groupBoxHostSettings.ResumeLayout(false);
            this._groupBoxTerm.ResumeLayout(false);
            this._groupBoxTerm.PerformLayout();
            this._panelTerminator.ResumeLayout(false);
            this._panelTerminator.PerformLayout();
            this._groupBoxHeader.ResumeLayout(false);
            this._groupBoxHeader.PerformLayout();
            this._panelHeader.ResumeLayout(false);
            this._panelHeader.PerformLayout();
            this._groupBoxHostProtcol.ResumeLayout(false);
            this._groupBoxHostProtcol.PerformLayout();
            this._groupBoxStopbits.ResumeLayout(false);
            this._groupBoxStopbits.PerformLayout();
            this._groupBoxBaudRate.ResumeLayout(false);
            this._groupBoxParity.ResumeLayout(false);
            this._groupBoxParity.PerformLayout();
            this._groupBoxDataLength.ResumeLayout(false);
            this._groupBoxDataLength.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxStopbits;
        private System.Windows.Forms.RadioButton _rbStopbits2;
        private System.Windows.Forms.RadioButton _rbStopbits1;

        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxBaudRate;
        private System.Windows.Forms.ComboBox _comboBoxBaudRate;

        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxDataLength;
        private System.Windows.Forms.RadioButton _rbDataLen8;
        private System.Windows.Forms.RadioButton _rbDataLen7;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxParity;
        private System.Windows.Forms.RadioButton _rbParityOdd;
        private System.Windows.Forms.RadioButton _rbParityEven;
        private System.Windows.Forms.RadioButton _rbParityNone;
        private System.Windows.Forms.Panel _panelDetail;
        private System.Windows.Forms.Label _labelBlank;
        public IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxHostSettings;
    
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxTerm;
        private System.Windows.Forms.Label _lbHostTermHex;
        private System.Windows.Forms.Panel _panelTerminator;
        private System.Windows.Forms.RadioButton _rbTermEtx;
        private System.Windows.Forms.RadioButton _rbTermSelf;
        private System.Windows.Forms.RadioButton _rbTermCrLf;
        private System.Windows.Forms.RadioButton _rbTermCr;
        private IDManager.ZComponent.LimitedTextBox _tbHostTermAscii;
        private System.Windows.Forms.Label _lbHostTermAscii;
        private IDManager.ZComponent.LimitedTextBox _tbHostTermHex;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxHeader;
        private System.Windows.Forms.Label _lbHostHeadHex;
        private System.Windows.Forms.Label _lbHostHeadAscii;
        private IDManager.ZComponent.LimitedTextBox _tbHostHeadHex;
        private IDManager.ZComponent.LimitedTextBox _tbHostHeadAscii;
        private System.Windows.Forms.Panel _panelHeader;
        private System.Windows.Forms.RadioButton _rbHeadStx;
        private System.Windows.Forms.RadioButton _rbHeadSelf;
        private System.Windows.Forms.RadioButton _rbHeadEsc;
        private System.Windows.Forms.RadioButton _rbHeadNone;

        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxHostProtcol;
        private System.Windows.Forms.RadioButton _rbHostProtocolAckNak;
        private System.Windows.Forms.RadioButton _rbHostProtocolPassRetry;
        private System.Windows.Forms.RadioButton _rbHostProtocolNone;
    }
}
