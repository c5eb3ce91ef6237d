namespace IDManager.View.Bank.Code
{
    partial class CodeDetailQRView
    {
        private System.ComponentModel.IContainer components = null;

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
            this._lbCodeVersion = new System.Windows.Forms.Label();
            this._btnChangeCodeVersion = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _lbCodeVersion
            // 
            this._lbCodeVersion.AutoSize = true;
            this._lbCodeVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbCodeVersion.Location = new System.Drawing.Point(161, 9);
            this._lbCodeVersion.Name = "_lbCodeVersion";
            this._lbCodeVersion.Size = new System.Drawing.Size(94, 21);
            this._lbCodeVersion.TabIndex = 12;
            this._lbCodeVersion.Text = "条码版本";
            // 
            // _btnChangeCodeVersion
            // 
            this._btnChangeCodeVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btnChangeCodeVersion.Location = new System.Drawing.Point(279, 4);
            this._btnChangeCodeVersion.Name = "_btnChangeCodeVersion";
            this._btnChangeCodeVersion.Size = new System.Drawing.Size(78, 23);
            this._btnChangeCodeVersion.TabIndex = 13;
            this._btnChangeCodeVersion.Text = "编辑";
            this._btnChangeCodeVersion.UseVisualStyleBackColor = true;
            this._btnChangeCodeVersion.Click += new System.EventHandler(this._btnChangeCodeVersion_Click);
            // 
            // CodeDetailQRView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._lbCodeVersion);
            this.Controls.Add(this._btnChangeCodeVersion);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "CodeDetailQRView";
            this.Size = new System.Drawing.Size(360, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _lbCodeVersion;
        private System.Windows.Forms.Button _btnChangeCodeVersion;
    }
}
