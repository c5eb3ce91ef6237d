namespace IDManager.View.Bank.Code
{
    partial class CodeDetailDMView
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
            this._lbCodeSize = new System.Windows.Forms.Label();
            this._btnChangeCodeSize = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _lbCodeSize
            // 
            this._lbCodeSize.AutoSize = true;
            this._lbCodeSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbCodeSize.Location = new System.Drawing.Point(161, 11);
            this._lbCodeSize.Name = "_lbCodeSize";
            this._lbCodeSize.Size = new System.Drawing.Size(53, 12);
            this._lbCodeSize.TabIndex = 10;
            this._lbCodeSize.Text = "条码大小";
            // 
            // _btnChangeCodeSize
            // 
            this._btnChangeCodeSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btnChangeCodeSize.Location = new System.Drawing.Point(279, 6);
            this._btnChangeCodeSize.Name = "_btnChangeCodeSize";
            this._btnChangeCodeSize.Size = new System.Drawing.Size(78, 23);
            this._btnChangeCodeSize.TabIndex = 11;
            this._btnChangeCodeSize.Text = "変更(&C)";
            this._btnChangeCodeSize.UseVisualStyleBackColor = true;
            this._btnChangeCodeSize.Click += new System.EventHandler(this._btnChangeCodeSize_Click);
            // 
            // CodeDetailDMView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._lbCodeSize);
            this.Controls.Add(this._btnChangeCodeSize);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "CodeDetailDMView";
            this.Size = new System.Drawing.Size(360, 32);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _lbCodeSize;
        private System.Windows.Forms.Button _btnChangeCodeSize;
    }
}
