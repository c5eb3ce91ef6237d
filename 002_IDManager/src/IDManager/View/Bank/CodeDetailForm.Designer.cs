namespace IDManager.View.Bank
{
    partial class CodeDetailForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeDetailForm));
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOk = new System.Windows.Forms.Button();
            this._lbCodeType = new System.Windows.Forms.Label();
            this._lbIndex = new System.Windows.Forms.Label();
            this._textBoxCodeType = new System.Windows.Forms.TextBox();
            this._textBoxBank = new System.Windows.Forms.TextBox();
            this.ucCodeDetail1 = new IDManager.View.Bank.Code.UCCodeDetail();
            this._viewDM = new IDManager.View.Bank.Code.CodeDetailDMView();
            this.panel1 = new System.Windows.Forms.Panel();
            this._viewQR = new IDManager.View.Bank.Code.CodeDetailQRView();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            resources.ApplyResources(this._btnOk, "_btnOk");
            this._btnOk.Name = "_btnOk";
            this._btnOk.UseVisualStyleBackColor = true;
            this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
            resources.ApplyResources(this._lbCodeType, "_lbCodeType");
            this._lbCodeType.Name = "_lbCodeType";
            resources.ApplyResources(this._lbIndex, "_lbIndex");
            this._lbIndex.Name = "_lbIndex";
            resources.ApplyResources(this._textBoxCodeType, "_textBoxCodeType");
            this._textBoxCodeType.Name = "_textBoxCodeType";
            this._textBoxCodeType.ReadOnly = true;
            this._textBoxCodeType.TabStop = false;
            resources.ApplyResources(this._textBoxBank, "_textBoxBank");
            this._textBoxBank.Name = "_textBoxBank";
            this._textBoxBank.ReadOnly = true;
            this._textBoxBank.TabStop = false;
            resources.ApplyResources(this.ucCodeDetail1, "ucCodeDetail1");
            this.ucCodeDetail1.Name = "ucCodeDetail1";
            resources.ApplyResources(this._viewDM, "_viewDM");
            this._viewDM.DMSize = 0u;
            this._viewDM.Name = "_viewDM";
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this._lbIndex);
            this.panel1.Controls.Add(this._textBoxBank);
            this.panel1.Controls.Add(this._lbCodeType);
            this.panel1.Controls.Add(this._textBoxCodeType);
            this.panel1.Name = "panel1";
            resources.ApplyResources(this._viewQR, "_viewQR");
            this._viewQR.MicroQRVersion = 0u;
            this._viewQR.Name = "_viewQR";
            this._viewQR.QRVersion1 = 0u;
            this._viewQR.QRVersion2High = 0u;
            this._viewQR.QRVersion2Low = 0u;
            this.AcceptButton = this._btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._viewQR);
            this.Controls.Add(this.ucCodeDetail1);
            this.Controls.Add(this._viewDM);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOk);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CodeDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOk;
        private System.Windows.Forms.Label _lbCodeType;
        private System.Windows.Forms.Label _lbIndex;
        private System.Windows.Forms.TextBox _textBoxCodeType;
        private System.Windows.Forms.TextBox _textBoxBank;
        private System.Windows.Forms.Panel panel1;
        private IDManager.View.Bank.Code.CodeDetailQRView _viewQR;
        private IDManager.View.Bank.Code.CodeDetailDMView _viewDM;
        private IDManager.View.Bank.Code.UCCodeDetail ucCodeDetail1;
    }
}
