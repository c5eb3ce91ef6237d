using IDManager.ZComponent;
namespace IDManager.Midware.UImageViewer
{
    partial class FrmGridROISetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region コード エディタで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGridROISetting));
            this._groupBoxParam = new System.Windows.Forms.GroupBox();
            this._chkAllRoi = new System.Windows.Forms.CheckBox();
            this._numericUpDownIntervalV = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this._labelIntervalV = new System.Windows.Forms.Label();
            this._numericUpDownIntervalH = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this._labelIntervalH = new System.Windows.Forms.Label();
            this._numericUpDownDivV = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this._labelMulti = new System.Windows.Forms.Label();
            this._numericUpDownDivH = new IDManager.ZComponent.MatchCustomNumericUpDown();
            this._labelNum = new System.Windows.Forms.Label();
            this._buttonOK = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this._errorProviderRegionSize = new System.Windows.Forms.ErrorProvider(this.components);
            this._groupBoxParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownIntervalV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownIntervalH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownDivV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownDivH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProviderRegionSize)).BeginInit();
            this.SuspendLayout();
            // 
            // _groupBoxParam
            // 
            this._groupBoxParam.Controls.Add(this._chkAllRoi);
            this._groupBoxParam.Controls.Add(this._numericUpDownIntervalV);
            this._groupBoxParam.Controls.Add(this._labelIntervalV);
            this._groupBoxParam.Controls.Add(this._numericUpDownIntervalH);
            this._groupBoxParam.Controls.Add(this._labelIntervalH);
            this._groupBoxParam.Controls.Add(this._numericUpDownDivV);
            this._groupBoxParam.Controls.Add(this._labelMulti);
            this._groupBoxParam.Controls.Add(this._numericUpDownDivH);
            this._groupBoxParam.Controls.Add(this._labelNum);
            resources.ApplyResources(this._groupBoxParam, "_groupBoxParam");
            this._groupBoxParam.Name = "_groupBoxParam";
            this._groupBoxParam.TabStop = false;
            // 
            // _chkAllRoi
            // 
            resources.ApplyResources(this._chkAllRoi, "_chkAllRoi");
            this._chkAllRoi.Name = "_chkAllRoi";
            this._chkAllRoi.UseVisualStyleBackColor = true;
            // 
            // _numericUpDownIntervalV
            // 
            this._numericUpDownIntervalV.EnabledExtra = true;
            resources.ApplyResources(this._numericUpDownIntervalV, "_numericUpDownIntervalV");
            this._numericUpDownIntervalV.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this._numericUpDownIntervalV.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this._numericUpDownIntervalV.Name = "_numericUpDownIntervalV";
            this._numericUpDownIntervalV.SlowWheel = true;
            this._numericUpDownIntervalV.ValueChanged += new System.EventHandler(this._numericUpDownIntervalV_ValueChanged);
            // 
            // _labelIntervalV
            // 
            resources.ApplyResources(this._labelIntervalV, "_labelIntervalV");
            this._labelIntervalV.Name = "_labelIntervalV";
            // 
            // _numericUpDownIntervalH
            // 
            this._numericUpDownIntervalH.EnabledExtra = true;
            resources.ApplyResources(this._numericUpDownIntervalH, "_numericUpDownIntervalH");
            this._numericUpDownIntervalH.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this._numericUpDownIntervalH.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this._numericUpDownIntervalH.Name = "_numericUpDownIntervalH";
            this._numericUpDownIntervalH.SlowWheel = true;
            this._numericUpDownIntervalH.ValueChanged += new System.EventHandler(this._numericUpDownIntervalH_ValueChanged);
            // 
            // _labelIntervalH
            // 
            resources.ApplyResources(this._labelIntervalH, "_labelIntervalH");
            this._labelIntervalH.Name = "_labelIntervalH";
            // 
            // _numericUpDownDivV
            // 
            this._numericUpDownDivV.EnabledExtra = true;
            resources.ApplyResources(this._numericUpDownDivV, "_numericUpDownDivV");
            this._numericUpDownDivV.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this._numericUpDownDivV.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numericUpDownDivV.Name = "_numericUpDownDivV";
            this._numericUpDownDivV.SlowWheel = true;
            this._numericUpDownDivV.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this._numericUpDownDivV.ValueChanged += new System.EventHandler(this._numericUpDownDivV_ValueChanged);
            // 
            // _labelMulti
            // 
            resources.ApplyResources(this._labelMulti, "_labelMulti");
            this._labelMulti.Name = "_labelMulti";
            // 
            // _numericUpDownDivH
            // 
            this._numericUpDownDivH.EnabledExtra = true;
            resources.ApplyResources(this._numericUpDownDivH, "_numericUpDownDivH");
            this._numericUpDownDivH.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this._numericUpDownDivH.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numericUpDownDivH.Name = "_numericUpDownDivH";
            this._numericUpDownDivH.SlowWheel = true;
            this._numericUpDownDivH.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this._numericUpDownDivH.ValueChanged += new System.EventHandler(this._numericUpDownDivH_ValueChanged);
            // 
            // _labelNum
            // 
            resources.ApplyResources(this._labelNum, "_labelNum");
            this._labelNum.Name = "_labelNum";
            // 
            // _buttonOK
            // 
            this._buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._errorProviderRegionSize.SetIconAlignment(this._buttonOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_buttonOK.IconAlignment"))));
            resources.ApplyResources(this._buttonOK, "_buttonOK");
            this._buttonOK.Name = "_buttonOK";
            this._buttonOK.UseVisualStyleBackColor = true;
            this._buttonOK.Click += new System.EventHandler(this._buttonOK_Click);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._buttonCancel, "_buttonCancel");
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
            // 
            // _errorProviderRegionSize
            // 
            this._errorProviderRegionSize.ContainerControl = this;
            // 
            // FrmGridROISetting
            // 
            this.AcceptButton = this._buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._buttonOK);
            this.Controls.Add(this._groupBoxParam);
            this.Name = "FrmGridROISetting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGridROISetting_FormClosing);
            this._groupBoxParam.ResumeLayout(false);
            this._groupBoxParam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownIntervalV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownIntervalH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownDivV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownDivH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProviderRegionSize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _groupBoxParam;
        private System.Windows.Forms.Label _labelNum;
        private MatchCustomNumericUpDown _numericUpDownDivV;
        private System.Windows.Forms.Label _labelMulti;
        private MatchCustomNumericUpDown _numericUpDownDivH;
        private MatchCustomNumericUpDown _numericUpDownIntervalV;
        private System.Windows.Forms.Label _labelIntervalV;
        private MatchCustomNumericUpDown _numericUpDownIntervalH;
        private System.Windows.Forms.Label _labelIntervalH;
        private System.Windows.Forms.Button _buttonOK;
        private System.Windows.Forms.Button _buttonCancel;
        private System.Windows.Forms.ErrorProvider _errorProviderRegionSize;
        private System.Windows.Forms.CheckBox _chkAllRoi;
    }
}
