namespace IDManager.View.Bank.Code
{
    partial class UCCodeDetail
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this._PanelGS1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._nTxtGS1_Ratio = new IDManager.ZComponent.NumericTextBox();
            this._nTxtGS1_Max = new IDManager.ZComponent.NumericTextBox();
            this._nTxtGS1_Min = new IDManager.ZComponent.NumericTextBox();
            this._chkGS1_Limited = new System.Windows.Forms.CheckBox();
            this._chkGS1_ExpStacked = new System.Windows.Forms.CheckBox();
            this._chkGS1_Expanded = new System.Windows.Forms.CheckBox();
            this._chkGS1_Stacked = new System.Windows.Forms.CheckBox();
            this._chkGS1_Omni = new System.Windows.Forms.CheckBox();
            this._PanelCode39 = new System.Windows.Forms.Panel();
            this._chk39_TranStartStop = new System.Windows.Forms.CheckBox();
            this._chk39_EnValidation = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this._chk39_Ascii = new System.Windows.Forms.CheckBox();
            this._chk39_ReadTrioptic = new System.Windows.Forms.CheckBox();
            this._chk39_TransValidation = new System.Windows.Forms.CheckBox();
            this._PanelITF = new System.Windows.Forms.Panel();
            this._chkITF_EnValidation = new System.Windows.Forms.CheckBox();
            this._chkITF_TransValidation = new System.Windows.Forms.CheckBox();
            this._PanelPDF417 = new System.Windows.Forms.Panel();
            this._chkMicroPDF = new System.Windows.Forms.CheckBox();
            this._chkPDF417 = new System.Windows.Forms.CheckBox();
            this._PanelUpcEanJan = new System.Windows.Forms.Panel();
            this._cbxUpc_AOutputBits = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this._chkUpc_Add0 = new System.Windows.Forms.CheckBox();
            this._chkUpc_GTIN = new System.Windows.Forms.CheckBox();
            this._chkUpc_Read5 = new System.Windows.Forms.CheckBox();
            this._chkUpc_Ignore = new System.Windows.Forms.CheckBox();
            this._chkUpc_Read2 = new System.Windows.Forms.CheckBox();
            this._PanelGS128 = new System.Windows.Forms.Panel();
            this._chkGS1128_ReadUCC = new System.Windows.Forms.CheckBox();
            this._PanelRedundance = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this._txtRedundance = new IDManager.ZComponent.NumericTextBox();
            this._PanelPostal = new System.Windows.Forms.Panel();
            this._chkPostal_IMB = new System.Windows.Forms.CheckBox();
            this._chkPostal_JapanPostal = new System.Windows.Forms.CheckBox();
            this._PanelPharm = new System.Windows.Forms.Panel();
            this._cbxParamaBinary = new System.Windows.Forms.ComboBox();
            this._cbxParama_Direction = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this._txtQZRatio = new IDManager.ZComponent.NumericTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this._PanelDotCode = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this._txtDot_ColMax = new IDManager.ZComponent.NumericTextBox();
            this._txtDot_RowMax = new IDManager.ZComponent.NumericTextBox();
            this._txtDot_ColMin = new IDManager.ZComponent.NumericTextBox();
            this._txtDot_RowMin = new IDManager.ZComponent.NumericTextBox();
            this.label29 = new System.Windows.Forms.Label();
            this._PanelRatio = new System.Windows.Forms.Panel();
            this._chkCodabar_TransValidation = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this._chkCodabar_EnVaildation = new System.Windows.Forms.CheckBox();
            this._cbxCodabar_Validation = new System.Windows.Forms.ComboBox();
            this._cbxCodabar_StartStop = new System.Windows.Forms.ComboBox();
            this._PanelCodeBar = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this._PanelGS1.SuspendLayout();
            this._PanelCode39.SuspendLayout();
            this._PanelITF.SuspendLayout();
            this._PanelPDF417.SuspendLayout();
            this._PanelUpcEanJan.SuspendLayout();
            this._PanelGS128.SuspendLayout();
            this._PanelRedundance.SuspendLayout();
            this._PanelPostal.SuspendLayout();
            this._PanelPharm.SuspendLayout();
            this._PanelDotCode.SuspendLayout();
            this._PanelRatio.SuspendLayout();
            this._PanelCodeBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // _PanelGS1
            // 
            this._PanelGS1.Controls.Add(this.label6);
            this._PanelGS1.Controls.Add(this.label5);
            this._PanelGS1.Controls.Add(this.label3);
            this._PanelGS1.Controls.Add(this.label2);
            this._PanelGS1.Controls.Add(this._nTxtGS1_Ratio);
            this._PanelGS1.Controls.Add(this._nTxtGS1_Max);
            this._PanelGS1.Controls.Add(this._nTxtGS1_Min);
            this._PanelGS1.Controls.Add(this._chkGS1_Limited);
            this._PanelGS1.Controls.Add(this._chkGS1_ExpStacked);
            this._PanelGS1.Controls.Add(this._chkGS1_Expanded);
            this._PanelGS1.Controls.Add(this._chkGS1_Stacked);
            this._PanelGS1.Controls.Add(this._chkGS1_Omni);
            this._PanelGS1.Dock = System.Windows.Forms.DockStyle.Top;
            this._PanelGS1.Location = new System.Drawing.Point(0, 37);
            this._PanelGS1.Name = "_PanelGS1";
            this._PanelGS1.Size = new System.Drawing.Size(374, 177);
            this._PanelGS1.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(156, 131);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "最大";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(31, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "最小";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(239, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "GS1 DataBar Expanded Stacked层数(2至11)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "Limited右空间倍率(0至11)";
            // 
            // _nTxtGS1_Ratio
            // 
            this._nTxtGS1_Ratio.AllowMinus = true;
            this._nTxtGS1_Ratio.AppName = "";
            this._nTxtGS1_Ratio.DecimalPlaces = 0;
            this._nTxtGS1_Ratio.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._nTxtGS1_Ratio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nTxtGS1_Ratio.Limit = IDManager.ZComponent.LimitType.正整数;
            this._nTxtGS1_Ratio.Location = new System.Drawing.Point(191, 152);
            this._nTxtGS1_Ratio.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._nTxtGS1_Ratio.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._nTxtGS1_Ratio.Name = "_nTxtGS1_Ratio";
            this._nTxtGS1_Ratio.Size = new System.Drawing.Size(72, 21);
            this._nTxtGS1_Ratio.TabIndex = 2;
            this._nTxtGS1_Ratio.Text = "0";
            this._nTxtGS1_Ratio.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // _nTxtGS1_Max
            // 
            this._nTxtGS1_Max.AllowMinus = true;
            this._nTxtGS1_Max.AppName = "";
            this._nTxtGS1_Max.DecimalPlaces = 0;
            this._nTxtGS1_Max.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._nTxtGS1_Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nTxtGS1_Max.Limit = IDManager.ZComponent.LimitType.正整数;
            this._nTxtGS1_Max.Location = new System.Drawing.Point(191, 128);
            this._nTxtGS1_Max.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._nTxtGS1_Max.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._nTxtGS1_Max.Name = "_nTxtGS1_Max";
            this._nTxtGS1_Max.Size = new System.Drawing.Size(72, 21);
            this._nTxtGS1_Max.TabIndex = 2;
            this._nTxtGS1_Max.Text = "0";
            this._nTxtGS1_Max.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // _nTxtGS1_Min
            // 
            this._nTxtGS1_Min.AllowMinus = true;
            this._nTxtGS1_Min.AppName = "";
            this._nTxtGS1_Min.DecimalPlaces = 0;
            this._nTxtGS1_Min.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._nTxtGS1_Min.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nTxtGS1_Min.Limit = IDManager.ZComponent.LimitType.正整数;
            this._nTxtGS1_Min.Location = new System.Drawing.Point(82, 128);
            this._nTxtGS1_Min.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._nTxtGS1_Min.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._nTxtGS1_Min.Name = "_nTxtGS1_Min";
            this._nTxtGS1_Min.Size = new System.Drawing.Size(72, 21);
            this._nTxtGS1_Min.TabIndex = 2;
            this._nTxtGS1_Min.Text = "0";
            this._nTxtGS1_Min.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // _chkGS1_Limited
            // 
            this._chkGS1_Limited.AutoSize = true;
            this._chkGS1_Limited.Location = new System.Drawing.Point(31, 50);
            this._chkGS1_Limited.Name = "_chkGS1_Limited";
            this._chkGS1_Limited.Size = new System.Drawing.Size(138, 16);
            this._chkGS1_Limited.TabIndex = 0;
            this._chkGS1_Limited.Text = "GS1 DataBar Limited";
            this._chkGS1_Limited.UseVisualStyleBackColor = true;
            // 
            // _chkGS1_ExpStacked
            // 
            this._chkGS1_ExpStacked.AutoSize = true;
            this._chkGS1_ExpStacked.Location = new System.Drawing.Point(31, 94);
            this._chkGS1_ExpStacked.Name = "_chkGS1_ExpStacked";
            this._chkGS1_ExpStacked.Size = new System.Drawing.Size(192, 16);
            this._chkGS1_ExpStacked.TabIndex = 0;
            this._chkGS1_ExpStacked.Text = "GS1 DataBar Expanded Stacked";
            this._chkGS1_ExpStacked.UseVisualStyleBackColor = true;
            // 
            // _chkGS1_Expanded
            // 
            this._chkGS1_Expanded.AutoSize = true;
            this._chkGS1_Expanded.Location = new System.Drawing.Point(31, 72);
            this._chkGS1_Expanded.Name = "_chkGS1_Expanded";
            this._chkGS1_Expanded.Size = new System.Drawing.Size(144, 16);
            this._chkGS1_Expanded.TabIndex = 0;
            this._chkGS1_Expanded.Text = "GS1 DataBar Expanded";
            this._chkGS1_Expanded.UseVisualStyleBackColor = true;
            // 
            // _chkGS1_Stacked
            // 
            this._chkGS1_Stacked.AutoSize = true;
            this._chkGS1_Stacked.Location = new System.Drawing.Point(31, 28);
            this._chkGS1_Stacked.Name = "_chkGS1_Stacked";
            this._chkGS1_Stacked.Size = new System.Drawing.Size(138, 16);
            this._chkGS1_Stacked.TabIndex = 0;
            this._chkGS1_Stacked.Text = "GS1 DataBar Stacked";
            this._chkGS1_Stacked.UseVisualStyleBackColor = true;
            // 
            // _chkGS1_Omni
            // 
            this._chkGS1_Omni.AutoSize = true;
            this._chkGS1_Omni.Location = new System.Drawing.Point(31, 6);
            this._chkGS1_Omni.Name = "_chkGS1_Omni";
            this._chkGS1_Omni.Size = new System.Drawing.Size(186, 16);
            this._chkGS1_Omni.TabIndex = 0;
            this._chkGS1_Omni.Text = "GS1 DataBar Omnidirectional";
            this._chkGS1_Omni.UseVisualStyleBackColor = true;
            // 
            // _PanelCode39
            // 
            this._PanelCode39.Controls.Add(this._chk39_TranStartStop);
            this._PanelCode39.Controls.Add(this._chk39_EnValidation);
            this._PanelCode39.Controls.Add(this.label9);
            this._PanelCode39.Controls.Add(this._chk39_Ascii);
            this._PanelCode39.Controls.Add(this._chk39_ReadTrioptic);
            this._PanelCode39.Controls.Add(this._chk39_TransValidation);
            this._PanelCode39.Dock = System.Windows.Forms.DockStyle.Top;
            this._PanelCode39.Location = new System.Drawing.Point(0, 214);
            this._PanelCode39.Name = "_PanelCode39";
            this._PanelCode39.Size = new System.Drawing.Size(374, 116);
            this._PanelCode39.TabIndex = 0;
            // 
            // _chk39_TranStartStop
            // 
            this._chk39_TranStartStop.AutoSize = true;
            this._chk39_TranStartStop.Location = new System.Drawing.Point(31, 6);
            this._chk39_TranStartStop.Name = "_chk39_TranStartStop";
            this._chk39_TranStartStop.Size = new System.Drawing.Size(96, 16);
            this._chk39_TranStartStop.TabIndex = 0;
            this._chk39_TranStartStop.Text = "发送起止字符";
            this._chk39_TranStartStop.UseVisualStyleBackColor = true;
            // 
            // _chk39_EnValidation
            // 
            this._chk39_EnValidation.AutoSize = true;
            this._chk39_EnValidation.Location = new System.Drawing.Point(31, 28);
            this._chk39_EnValidation.Name = "_chk39_EnValidation";
            this._chk39_EnValidation.Size = new System.Drawing.Size(156, 16);
            this._chk39_EnValidation.TabIndex = 0;
            this._chk39_EnValidation.Text = "检验校验位(Modulus 43)";
            this._chk39_EnValidation.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(143, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(125, 12);
            this.label9.TabIndex = 3;
            this.label9.Text = "位数固定包含起止字符";
            // 
            // _chk39_Ascii
            // 
            this._chk39_Ascii.AutoSize = true;
            this._chk39_Ascii.Location = new System.Drawing.Point(31, 94);
            this._chk39_Ascii.Name = "_chk39_Ascii";
            this._chk39_Ascii.Size = new System.Drawing.Size(90, 16);
            this._chk39_Ascii.TabIndex = 0;
            this._chk39_Ascii.Text = "全ASCII转换";
            this._chk39_Ascii.UseVisualStyleBackColor = true;
            // 
            // _chk39_ReadTrioptic
            // 
            this._chk39_ReadTrioptic.AutoSize = true;
            this._chk39_ReadTrioptic.Location = new System.Drawing.Point(31, 72);
            this._chk39_ReadTrioptic.Name = "_chk39_ReadTrioptic";
            this._chk39_ReadTrioptic.Size = new System.Drawing.Size(96, 16);
            this._chk39_ReadTrioptic.TabIndex = 0;
            this._chk39_ReadTrioptic.Text = "读取Trioptic";
            this._chk39_ReadTrioptic.UseVisualStyleBackColor = true;
            // 
            // _chk39_TransValidation
            // 
            this._chk39_TransValidation.AutoSize = true;
            this._chk39_TransValidation.Location = new System.Drawing.Point(31, 50);
            this._chk39_TransValidation.Name = "_chk39_TransValidation";
            this._chk39_TransValidation.Size = new System.Drawing.Size(84, 16);
            this._chk39_TransValidation.TabIndex = 0;
            this._chk39_TransValidation.Text = "发送校验位";
            this._chk39_TransValidation.UseVisualStyleBackColor = true;
            // 
            // _PanelITF
            // 
            this._PanelITF.Controls.Add(this._chkITF_EnValidation);
            this._PanelITF.Controls.Add(this._chkITF_TransValidation);
            this._PanelITF.Dock = System.Windows.Forms.DockStyle.Top;
            this._PanelITF.Location = new System.Drawing.Point(0, 330);
            this._PanelITF.Name = "_PanelITF";
            this._PanelITF.Size = new System.Drawing.Size(374, 50);
            this._PanelITF.TabIndex = 0;
            // 
            // _chkITF_EnValidation
            // 
            this._chkITF_EnValidation.AutoSize = true;
            this._chkITF_EnValidation.Location = new System.Drawing.Point(31, 6);
            this._chkITF_EnValidation.Name = "_chkITF_EnValidation";
            this._chkITF_EnValidation.Size = new System.Drawing.Size(204, 16);
            this._chkITF_EnValidation.TabIndex = 0;
            this._chkITF_EnValidation.Text = "检查校验位(Modulus10/Weight 3)";
            this._chkITF_EnValidation.UseVisualStyleBackColor = true;
            // 
            // _chkITF_TransValidation
            // 
            this._chkITF_TransValidation.AutoSize = true;
            this._chkITF_TransValidation.Location = new System.Drawing.Point(31, 28);
            this._chkITF_TransValidation.Name = "_chkITF_TransValidation";
            this._chkITF_TransValidation.Size = new System.Drawing.Size(84, 16);
            this._chkITF_TransValidation.TabIndex = 0;
            this._chkITF_TransValidation.Text = "发送校验位";
            this._chkITF_TransValidation.UseVisualStyleBackColor = true;
            // 
            // _PanelPDF417
            // 
            this._PanelPDF417.Controls.Add(this._chkMicroPDF);
            this._PanelPDF417.Controls.Add(this._chkPDF417);
            this._PanelPDF417.Dock = System.Windows.Forms.DockStyle.Top;
            this._PanelPDF417.Location = new System.Drawing.Point(0, 0);
            this._PanelPDF417.Name = "_PanelPDF417";
            this._PanelPDF417.Size = new System.Drawing.Size(374, 37);
            this._PanelPDF417.TabIndex = 0;
            // 
            // _chkMicroPDF
            // 
            this._chkMicroPDF.AutoSize = true;
            this._chkMicroPDF.Location = new System.Drawing.Point(124, 14);
            this._chkMicroPDF.Name = "_chkMicroPDF";
            this._chkMicroPDF.Size = new System.Drawing.Size(114, 16);
            this._chkMicroPDF.TabIndex = 1;
            this._chkMicroPDF.Text = "读取MicroPDF417";
            this._chkMicroPDF.UseVisualStyleBackColor = true;
            // 
            // _chkPDF417
            // 
            this._chkPDF417.AutoSize = true;
            this._chkPDF417.Location = new System.Drawing.Point(31, 14);
            this._chkPDF417.Name = "_chkPDF417";
            this._chkPDF417.Size = new System.Drawing.Size(84, 16);
            this._chkPDF417.TabIndex = 0;
            this._chkPDF417.Text = "读取PDF417";
            this._chkPDF417.UseVisualStyleBackColor = true;
            // 
            // _PanelUpcEanJan
            // 
            this._PanelUpcEanJan.Controls.Add(this._cbxUpc_AOutputBits);
            this._PanelUpcEanJan.Controls.Add(this.label18);
            this._PanelUpcEanJan.Controls.Add(this._chkUpc_Add0);
            this._PanelUpcEanJan.Controls.Add(this._chkUpc_GTIN);
            this._PanelUpcEanJan.Controls.Add(this._chkUpc_Read5);
            this._PanelUpcEanJan.Controls.Add(this._chkUpc_Ignore);
            this._PanelUpcEanJan.Controls.Add(this._chkUpc_Read2);
            this._PanelUpcEanJan.Dock = System.Windows.Forms.DockStyle.Top;
            this._PanelUpcEanJan.Location = new System.Drawing.Point(0, 481);
            this._PanelUpcEanJan.Name = "_PanelUpcEanJan";
            this._PanelUpcEanJan.Size = new System.Drawing.Size(374, 140);
            this._PanelUpcEanJan.TabIndex = 1;
            // 
            // _cbxUpc_AOutputBits
            // 
            this._cbxUpc_AOutputBits.FormattingEnabled = true;
            this._cbxUpc_AOutputBits.Items.AddRange(new object[] {
            "12",
            "13"});
            this._cbxUpc_AOutputBits.Location = new System.Drawing.Point(188, 6);
            this._cbxUpc_AOutputBits.Name = "_cbxUpc_AOutputBits";
            this._cbxUpc_AOutputBits.Size = new System.Drawing.Size(121, 20);
            this._cbxUpc_AOutputBits.TabIndex = 5;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(29, 14);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 12);
            this.label18.TabIndex = 4;
            this.label18.Text = "UPC-A输出位数";
            // 
            // _chkUpc_Add0
            // 
            this._chkUpc_Add0.AutoSize = true;
            this._chkUpc_Add0.Location = new System.Drawing.Point(28, 30);
            this._chkUpc_Add0.Name = "_chkUpc_Add0";
            this._chkUpc_Add0.Size = new System.Drawing.Size(156, 16);
            this._chkUpc_Add0.TabIndex = 0;
            this._chkUpc_Add0.Text = "向UPC-E添加系统码“0”";
            this._chkUpc_Add0.UseVisualStyleBackColor = true;
            // 
            // _chkUpc_GTIN
            // 
            this._chkUpc_GTIN.AutoSize = true;
            this._chkUpc_GTIN.Location = new System.Drawing.Point(28, 118);
            this._chkUpc_GTIN.Name = "_chkUpc_GTIN";
            this._chkUpc_GTIN.Size = new System.Drawing.Size(96, 16);
            this._chkUpc_GTIN.TabIndex = 0;
            this._chkUpc_GTIN.Text = "GTIN 14 输出";
            this._chkUpc_GTIN.UseVisualStyleBackColor = true;
            // 
            // _chkUpc_Read5
            // 
            this._chkUpc_Read5.AutoSize = true;
            this._chkUpc_Read5.Location = new System.Drawing.Point(28, 74);
            this._chkUpc_Read5.Name = "_chkUpc_Read5";
            this._chkUpc_Read5.Size = new System.Drawing.Size(90, 16);
            this._chkUpc_Read5.TabIndex = 0;
            this._chkUpc_Read5.Text = "读取5位补码";
            this._chkUpc_Read5.UseVisualStyleBackColor = true;
            // 
            // _chkUpc_Ignore
            // 
            this._chkUpc_Ignore.AutoSize = true;
            this._chkUpc_Ignore.Location = new System.Drawing.Point(28, 96);
            this._chkUpc_Ignore.Name = "_chkUpc_Ignore";
            this._chkUpc_Ignore.Size = new System.Drawing.Size(102, 16);
            this._chkUpc_Ignore.TabIndex = 0;
            this._chkUpc_Ignore.Text = "忽略无补码UPC";
            this._chkUpc_Ignore.UseVisualStyleBackColor = true;
            // 
            // _chkUpc_Read2
            // 
            this._chkUpc_Read2.AutoSize = true;
            this._chkUpc_Read2.Location = new System.Drawing.Point(28, 52);
            this._chkUpc_Read2.Name = "_chkUpc_Read2";
            this._chkUpc_Read2.Size = new System.Drawing.Size(90, 16);
            this._chkUpc_Read2.TabIndex = 0;
            this._chkUpc_Read2.Text = "读取2位补码";
            this._chkUpc_Read2.UseVisualStyleBackColor = true;
            // 
            // _PanelGS128
            // 
            this._PanelGS128.Controls.Add(this._chkGS1128_ReadUCC);
            this._PanelGS128.Dock = System.Windows.Forms.DockStyle.Top;
            this._PanelGS128.Location = new System.Drawing.Point(0, 621);
            this._PanelGS128.Name = "_PanelGS128";
            this._PanelGS128.Size = new System.Drawing.Size(374, 26);
            this._PanelGS128.TabIndex = 1;
            // 
            // _chkGS1128_ReadUCC
            // 
            this._chkGS1128_ReadUCC.AutoSize = true;
            this._chkGS1128_ReadUCC.Location = new System.Drawing.Point(28, 10);
            this._chkGS1128_ReadUCC.Name = "_chkGS1128_ReadUCC";
            this._chkGS1128_ReadUCC.Size = new System.Drawing.Size(168, 16);
            this._chkGS1128_ReadUCC.TabIndex = 0;
            this._chkGS1128_ReadUCC.Text = "读取GS1 128(UCC/EAN-128)";
            this._chkGS1128_ReadUCC.UseVisualStyleBackColor = true;
            // 
            // _PanelRedundance
            // 
            this._PanelRedundance.Controls.Add(this.label23);
            this._PanelRedundance.Controls.Add(this._txtRedundance);
            this._PanelRedundance.Dock = System.Windows.Forms.DockStyle.Top;
            this._PanelRedundance.Location = new System.Drawing.Point(0, 647);
            this._PanelRedundance.Name = "_PanelRedundance";
            this._PanelRedundance.Size = new System.Drawing.Size(374, 34);
            this._PanelRedundance.TabIndex = 1;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(26, 12);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(113, 12);
            this.label23.TabIndex = 3;
            this.label23.Text = "解码一致次数(2至8)";
            // 
            // _txtRedundance
            // 
            this._txtRedundance.AllowMinus = true;
            this._txtRedundance.AppName = "";
            this._txtRedundance.DecimalPlaces = 0;
            this._txtRedundance.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._txtRedundance.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._txtRedundance.Limit = IDManager.ZComponent.LimitType.正整数;
            this._txtRedundance.Location = new System.Drawing.Point(191, 7);
            this._txtRedundance.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._txtRedundance.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._txtRedundance.Name = "_txtRedundance";
            this._txtRedundance.Size = new System.Drawing.Size(72, 21);
            this._txtRedundance.TabIndex = 2;
            this._txtRedundance.Text = "0";
            this._txtRedundance.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // _PanelPostal
            // 
            this._PanelPostal.Controls.Add(this._chkPostal_IMB);
            this._PanelPostal.Controls.Add(this._chkPostal_JapanPostal);
            this._PanelPostal.Dock = System.Windows.Forms.DockStyle.Top;
            this._PanelPostal.Location = new System.Drawing.Point(0, 681);
            this._PanelPostal.Name = "_PanelJapan";
            this._PanelPostal.Size = new System.Drawing.Size(374, 47);
            this._PanelPostal.TabIndex = 2;
            // 
            // _chkPostal_IMB
            // 
            this._chkPostal_IMB.AutoSize = true;
            this._chkPostal_IMB.Location = new System.Drawing.Point(28, 6);
            this._chkPostal_IMB.Name = "_chkJapan_IMB";
            this._chkPostal_IMB.Size = new System.Drawing.Size(192, 16);
            this._chkPostal_IMB.TabIndex = 0;
            this._chkPostal_IMB.Text = "读取Intelligent Mail Barcode";
            this._chkPostal_IMB.UseVisualStyleBackColor = true;
            // 
            // _chkPostal_JapanPostal
            // 
            this._chkPostal_JapanPostal.AutoSize = true;
            this._chkPostal_JapanPostal.Location = new System.Drawing.Point(28, 28);
            this._chkPostal_JapanPostal.Name = "_chkJapan_JapanPostal";
            this._chkPostal_JapanPostal.Size = new System.Drawing.Size(108, 16);
            this._chkPostal_JapanPostal.TabIndex = 0;
            this._chkPostal_JapanPostal.Text = "读取日本邮政码";
            this._chkPostal_JapanPostal.UseVisualStyleBackColor = true;
            // 
            // _PanelPharm
            // 
            this._PanelPharm.Controls.Add(this._cbxParamaBinary);
            this._PanelPharm.Controls.Add(this._cbxParama_Direction);
            this._PanelPharm.Controls.Add(this.label1);
            this._PanelPharm.Controls.Add(this.label26);
            this._PanelPharm.Dock = System.Windows.Forms.DockStyle.Top;
            this._PanelPharm.Location = new System.Drawing.Point(0, 728);
            this._PanelPharm.Name = "_PanelPharm";
            this._PanelPharm.Size = new System.Drawing.Size(374, 61);
            this._PanelPharm.TabIndex = 2;
            // 
            // _cbxParamaBinary
            // 
            this._cbxParamaBinary.FormattingEnabled = true;
            this._cbxParamaBinary.Items.AddRange(new object[] {
            "禁用",
            "启用"});
            this._cbxParamaBinary.Location = new System.Drawing.Point(170, 32);
            this._cbxParamaBinary.Name = "_cbxParamaBinary";
            this._cbxParamaBinary.Size = new System.Drawing.Size(121, 20);
            this._cbxParamaBinary.TabIndex = 5;
            // 
            // _cbxParama_Direction
            // 
            this._cbxParama_Direction.FormattingEnabled = true;
            this._cbxParama_Direction.Items.AddRange(new object[] {
            "左->右",
            "右->左",
            "上->下",
            "下->上"});
            this._cbxParama_Direction.Location = new System.Drawing.Point(170, 9);
            this._cbxParama_Direction.Name = "_cbxParama_Direction";
            this._cbxParama_Direction.Size = new System.Drawing.Size(121, 20);
            this._cbxParama_Direction.TabIndex = 5;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(20, 35);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(101, 12);
            this.label26.TabIndex = 4;
            this.label26.Text = "以二进制格式输出";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(26, 9);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(101, 12);
            this.label28.TabIndex = 4;
            this.label28.Text = "空白区倍率(1-11)";
            // 
            // _txtQZRatio
            // 
            this._txtQZRatio.AllowMinus = true;
            this._txtQZRatio.AppName = "";
            this._txtQZRatio.DecimalPlaces = 0;
            this._txtQZRatio.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._txtQZRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._txtQZRatio.Limit = IDManager.ZComponent.LimitType.正整数;
            this._txtQZRatio.Location = new System.Drawing.Point(191, 6);
            this._txtQZRatio.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._txtQZRatio.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._txtQZRatio.Name = "_txtQZRatio";
            this._txtQZRatio.Size = new System.Drawing.Size(72, 21);
            this._txtQZRatio.TabIndex = 2;
            this._txtQZRatio.Text = "0";
            this._txtQZRatio.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(18, 12);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(71, 12);
            this.label25.TabIndex = 4;
            this.label25.Text = "行数(5-124)";
            // 
            // _PanelDotCode
            // 
            this._PanelDotCode.Controls.Add(this.label31);
            this._PanelDotCode.Controls.Add(this.label32);
            this._PanelDotCode.Controls.Add(this.label30);
            this._PanelDotCode.Controls.Add(this.label33);
            this._PanelDotCode.Controls.Add(this._txtDot_ColMax);
            this._PanelDotCode.Controls.Add(this._txtDot_RowMax);
            this._PanelDotCode.Controls.Add(this._txtDot_ColMin);
            this._PanelDotCode.Controls.Add(this._txtDot_RowMin);
            this._PanelDotCode.Controls.Add(this.label29);
            this._PanelDotCode.Controls.Add(this.label25);
            this._PanelDotCode.Dock = System.Windows.Forms.DockStyle.Top;
            this._PanelDotCode.Location = new System.Drawing.Point(0, 789);
            this._PanelDotCode.Name = "_PanelDotCode";
            this._PanelDotCode.Size = new System.Drawing.Size(374, 73);
            this._PanelDotCode.TabIndex = 3;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(229, 43);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(29, 12);
            this.label31.TabIndex = 7;
            this.label31.Text = "最大";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(228, 12);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(29, 12);
            this.label32.TabIndex = 7;
            this.label32.Text = "最大";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(121, 43);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(29, 12);
            this.label30.TabIndex = 8;
            this.label30.Text = "最小";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(120, 12);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(29, 12);
            this.label33.TabIndex = 8;
            this.label33.Text = "最小";
            // 
            // _txtDot_ColMax
            // 
            this._txtDot_ColMax.AllowMinus = true;
            this._txtDot_ColMax.AppName = "";
            this._txtDot_ColMax.DecimalPlaces = 0;
            this._txtDot_ColMax.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._txtDot_ColMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._txtDot_ColMax.Limit = IDManager.ZComponent.LimitType.正整数;
            this._txtDot_ColMax.Location = new System.Drawing.Point(264, 40);
            this._txtDot_ColMax.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._txtDot_ColMax.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._txtDot_ColMax.Name = "_txtDot_ColMax";
            this._txtDot_ColMax.Size = new System.Drawing.Size(72, 21);
            this._txtDot_ColMax.TabIndex = 5;
            this._txtDot_ColMax.Text = "0";
            this._txtDot_ColMax.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // _txtDot_RowMax
            // 
            this._txtDot_RowMax.AllowMinus = true;
            this._txtDot_RowMax.AppName = "";
            this._txtDot_RowMax.DecimalPlaces = 0;
            this._txtDot_RowMax.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._txtDot_RowMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._txtDot_RowMax.Limit = IDManager.ZComponent.LimitType.正整数;
            this._txtDot_RowMax.Location = new System.Drawing.Point(263, 9);
            this._txtDot_RowMax.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._txtDot_RowMax.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._txtDot_RowMax.Name = "_txtDot_RowMax";
            this._txtDot_RowMax.Size = new System.Drawing.Size(72, 21);
            this._txtDot_RowMax.TabIndex = 5;
            this._txtDot_RowMax.Text = "0";
            this._txtDot_RowMax.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // _txtDot_ColMin
            // 
            this._txtDot_ColMin.AllowMinus = true;
            this._txtDot_ColMin.AppName = "";
            this._txtDot_ColMin.DecimalPlaces = 0;
            this._txtDot_ColMin.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._txtDot_ColMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._txtDot_ColMin.Limit = IDManager.ZComponent.LimitType.正整数;
            this._txtDot_ColMin.Location = new System.Drawing.Point(155, 40);
            this._txtDot_ColMin.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._txtDot_ColMin.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._txtDot_ColMin.Name = "_txtDot_ColMin";
            this._txtDot_ColMin.Size = new System.Drawing.Size(72, 21);
            this._txtDot_ColMin.TabIndex = 6;
            this._txtDot_ColMin.Text = "0";
            this._txtDot_ColMin.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // _txtDot_RowMin
            // 
            this._txtDot_RowMin.AllowMinus = true;
            this._txtDot_RowMin.AppName = "";
            this._txtDot_RowMin.DecimalPlaces = 0;
            this._txtDot_RowMin.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._txtDot_RowMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._txtDot_RowMin.Limit = IDManager.ZComponent.LimitType.正整数;
            this._txtDot_RowMin.Location = new System.Drawing.Point(154, 9);
            this._txtDot_RowMin.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._txtDot_RowMin.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._txtDot_RowMin.Name = "_txtDot_RowMin";
            this._txtDot_RowMin.Size = new System.Drawing.Size(72, 21);
            this._txtDot_RowMin.TabIndex = 6;
            this._txtDot_RowMin.Text = "0";
            this._txtDot_RowMin.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(19, 43);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(71, 12);
            this.label29.TabIndex = 4;
            this.label29.Text = "列数(5-124)";
            // 
            // _PanelRatio
            // 
            this._PanelRatio.Controls.Add(this.label28);
            this._PanelRatio.Controls.Add(this._txtQZRatio);
            this._PanelRatio.Dock = System.Windows.Forms.DockStyle.Top;
            this._PanelRatio.Location = new System.Drawing.Point(0, 862);
            this._PanelRatio.Name = "_PanelRatio";
            this._PanelRatio.Size = new System.Drawing.Size(374, 31);
            this._PanelRatio.TabIndex = 4;
            // 
            // _chkCodabar_TransValidation
            // 
            this._chkCodabar_TransValidation.AutoSize = true;
            this._chkCodabar_TransValidation.Location = new System.Drawing.Point(28, 77);
            this._chkCodabar_TransValidation.Name = "_cbxCodabar_TransValidation";
            this._chkCodabar_TransValidation.Size = new System.Drawing.Size(84, 16);
            this._chkCodabar_TransValidation.TabIndex = 0;
            this._chkCodabar_TransValidation.Text = "发送校验位";
            this._chkCodabar_TransValidation.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(29, 14);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 4;
            this.label16.Text = "起止字符";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(29, 35);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(101, 12);
            this.label17.TabIndex = 4;
            this.label17.Text = "校验位的计算方法";
            // 
            // _chkCodabar_EnVaildation
            // 
            this._chkCodabar_EnVaildation.AutoSize = true;
            this._chkCodabar_EnVaildation.Location = new System.Drawing.Point(28, 55);
            this._chkCodabar_EnVaildation.Name = "_cbxCodabar_EnVaildation";
            this._chkCodabar_EnVaildation.Size = new System.Drawing.Size(84, 16);
            this._chkCodabar_EnVaildation.TabIndex = 0;
            this._chkCodabar_EnVaildation.Text = "检查校验位";
            this._chkCodabar_EnVaildation.UseVisualStyleBackColor = true;
            // 
            // _cbxCodabar_Validation
            // 
            this._cbxCodabar_Validation.FormattingEnabled = true;
            this._cbxCodabar_Validation.Items.AddRange(new object[] {
            "Modulus 10/Weight 2",
            "Modulus 10/Weight 3",
            "Modulus 11",
            "Moduls 11-A",
            "Modulus 16",
            "7 Check DR",
            "Luhn"});
            this._cbxCodabar_Validation.Location = new System.Drawing.Point(188, 32);
            this._cbxCodabar_Validation.Name = "_cbxCodabar_Validation";
            this._cbxCodabar_Validation.Size = new System.Drawing.Size(121, 20);
            this._cbxCodabar_Validation.TabIndex = 5;
            // 
            // _cbxCodabar_StartStop
            // 
            this._cbxCodabar_StartStop.FormattingEnabled = true;
            this._cbxCodabar_StartStop.Items.AddRange(new object[] {
            "不发送",
            "小写字符",
            "大写字符"});
            this._cbxCodabar_StartStop.Location = new System.Drawing.Point(188, 6);
            this._cbxCodabar_StartStop.Name = "_cbxCodabar_StartStop";
            this._cbxCodabar_StartStop.Size = new System.Drawing.Size(121, 20);
            this._cbxCodabar_StartStop.TabIndex = 5;
            // 
            // _PanelCodeBar
            // 
            this._PanelCodeBar.Controls.Add(this._cbxCodabar_StartStop);
            this._PanelCodeBar.Controls.Add(this._cbxCodabar_Validation);
            this._PanelCodeBar.Controls.Add(this._chkCodabar_EnVaildation);
            this._PanelCodeBar.Controls.Add(this.label17);
            this._PanelCodeBar.Controls.Add(this.label16);
            this._PanelCodeBar.Controls.Add(this._chkCodabar_TransValidation);
            this._PanelCodeBar.Dock = System.Windows.Forms.DockStyle.Top;
            this._PanelCodeBar.Location = new System.Drawing.Point(0, 380);
            this._PanelCodeBar.Name = "_PanelCodeBar";
            this._PanelCodeBar.Size = new System.Drawing.Size(374, 101);
            this._PanelCodeBar.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "读取方向";
            // 
            // UCCodeDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._PanelRatio);
            this.Controls.Add(this._PanelDotCode);
            this.Controls.Add(this._PanelPharm);
            this.Controls.Add(this._PanelPostal);
            this.Controls.Add(this._PanelRedundance);
            this.Controls.Add(this._PanelGS128);
            this.Controls.Add(this._PanelUpcEanJan);
            this.Controls.Add(this._PanelCodeBar);
            this.Controls.Add(this._PanelITF);
            this.Controls.Add(this._PanelCode39);
            this.Controls.Add(this._PanelGS1);
            this.Controls.Add(this._PanelPDF417);
            this.Name = "UCCodeDetail";
            this.Size = new System.Drawing.Size(374, 936);
            this._PanelGS1.ResumeLayout(false);
            this._PanelGS1.PerformLayout();
            this._PanelCode39.ResumeLayout(false);
            this._PanelCode39.PerformLayout();
            this._PanelITF.ResumeLayout(false);
            this._PanelITF.PerformLayout();
            this._PanelPDF417.ResumeLayout(false);
            this._PanelPDF417.PerformLayout();
            this._PanelUpcEanJan.ResumeLayout(false);
            this._PanelUpcEanJan.PerformLayout();
            this._PanelGS128.ResumeLayout(false);
            this._PanelGS128.PerformLayout();
            this._PanelRedundance.ResumeLayout(false);
            this._PanelRedundance.PerformLayout();
            this._PanelPostal.ResumeLayout(false);
            this._PanelPostal.PerformLayout();
            this._PanelPharm.ResumeLayout(false);
            this._PanelPharm.PerformLayout();
            this._PanelDotCode.ResumeLayout(false);
            this._PanelDotCode.PerformLayout();
            this._PanelRatio.ResumeLayout(false);
            this._PanelRatio.PerformLayout();
            this._PanelCodeBar.ResumeLayout(false);
            this._PanelCodeBar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Ixtelin.Reader.Bank.Code.CodeType_E _CodeType;
        private Ixtelin.Reader.Bank.Code.CodeItemOpt _CodeItemOpt;
        private System.Windows.Forms.Panel _PanelGS1;
        private System.Windows.Forms.Panel _PanelCode39;
        private System.Windows.Forms.Panel _PanelITF;
        private System.Windows.Forms.Panel _PanelPDF417;
        private System.Windows.Forms.CheckBox _chkMicroPDF;
        private System.Windows.Forms.CheckBox _chkPDF417;
        private System.Windows.Forms.CheckBox _chkGS1_Omni;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private ZComponent.NumericTextBox _nTxtGS1_Ratio;
        private ZComponent.NumericTextBox _nTxtGS1_Max;
        private ZComponent.NumericTextBox _nTxtGS1_Min;
        private System.Windows.Forms.CheckBox _chkGS1_Limited;
        private System.Windows.Forms.CheckBox _chkGS1_ExpStacked;
        private System.Windows.Forms.CheckBox _chkGS1_Expanded;
        private System.Windows.Forms.CheckBox _chkGS1_Stacked;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox _chk39_TranStartStop;
        private System.Windows.Forms.CheckBox _chk39_EnValidation;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox _chk39_Ascii;
        private System.Windows.Forms.CheckBox _chk39_ReadTrioptic;
        private System.Windows.Forms.CheckBox _chk39_TransValidation;
        private System.Windows.Forms.CheckBox _chkITF_EnValidation;
        private System.Windows.Forms.CheckBox _chkITF_TransValidation;
        private System.Windows.Forms.Panel _PanelUpcEanJan;
        private System.Windows.Forms.Panel _PanelGS128;
        private System.Windows.Forms.Panel _PanelRedundance;
        private System.Windows.Forms.ComboBox _cbxUpc_AOutputBits;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox _chkUpc_Add0;
        private System.Windows.Forms.CheckBox _chkUpc_GTIN;
        private System.Windows.Forms.CheckBox _chkUpc_Read5;
        private System.Windows.Forms.CheckBox _chkUpc_Ignore;
        private System.Windows.Forms.CheckBox _chkUpc_Read2;
        private System.Windows.Forms.CheckBox _chkGS1128_ReadUCC;
        private System.Windows.Forms.Label label23;
        private ZComponent.NumericTextBox _txtRedundance;
        private System.Windows.Forms.Panel _PanelPostal;
        private System.Windows.Forms.CheckBox _chkPostal_IMB;
        private System.Windows.Forms.CheckBox _chkPostal_JapanPostal;
        private System.Windows.Forms.Panel _PanelPharm;
        private System.Windows.Forms.Label label28;
        private ZComponent.NumericTextBox _txtQZRatio;
        private System.Windows.Forms.ComboBox _cbxParamaBinary;
        private System.Windows.Forms.ComboBox _cbxParama_Direction;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel _PanelDotCode;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label33;
        private ZComponent.NumericTextBox _txtDot_ColMax;
        private ZComponent.NumericTextBox _txtDot_RowMax;
        private ZComponent.NumericTextBox _txtDot_ColMin;
        private ZComponent.NumericTextBox _txtDot_RowMin;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel _PanelRatio;
        private System.Windows.Forms.CheckBox _chkCodabar_TransValidation;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox _chkCodabar_EnVaildation;
        private System.Windows.Forms.ComboBox _cbxCodabar_Validation;
        private System.Windows.Forms.ComboBox _cbxCodabar_StartStop;
        private System.Windows.Forms.Panel _PanelCodeBar;
        private System.Windows.Forms.Label label1;
    }
}
