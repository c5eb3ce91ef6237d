namespace IDManager.View.Ethernet
{
    partial class UCStep1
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
            this._labelSelTimingHelp = new System.Windows.Forms.Label();
            this._radioIO = new System.Windows.Forms.RadioButton();
            this._radioTimingON = new System.Windows.Forms.RadioButton();
            this._picImgIO = new System.Windows.Forms.PictureBox();
            this._picImgFlg = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._picImgIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picImgFlg)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelSelTimingHelp
            // 
            this._labelSelTimingHelp.AutoSize = true;
            this._labelSelTimingHelp.Location = new System.Drawing.Point(38, 28);
            this._labelSelTimingHelp.Name = "_labelSelTimingHelp";
            this._labelSelTimingHelp.Size = new System.Drawing.Size(180, 19);
            this._labelSelTimingHelp.TabIndex = 0;
            this._labelSelTimingHelp.Text = "请输入触发输入方法";
            // 
            // _radioIO
            // 
            this._radioIO.AutoSize = true;
            this._radioIO.Location = new System.Drawing.Point(216, 75);
            this._radioIO.Name = "_radioIO";
            this._radioIO.Size = new System.Drawing.Size(86, 23);
            this._radioIO.TabIndex = 1;
            this._radioIO.TabStop = true;
            this._radioIO.Text = "IO触发";
            this._radioIO.UseVisualStyleBackColor = true;
            // 
            // _radioTimingON
            // 
            this._radioTimingON.AutoSize = true;
            this._radioTimingON.Location = new System.Drawing.Point(430, 71);
            this._radioTimingON.Name = "_radioTimingON";
            this._radioTimingON.Size = new System.Drawing.Size(106, 23);
            this._radioTimingON.TabIndex = 2;
            this._radioTimingON.TabStop = true;
            this._radioTimingON.Text = "触发命令";
            this._radioTimingON.UseVisualStyleBackColor = true;
            // 
            // _picImgIO
            // 
            this._picImgIO.Image = IDManager.Properties.Resources.io_cable;
            this._picImgIO.Location = new System.Drawing.Point(205, 100);
            this._picImgIO.Name = "_picImgIO";
            this._picImgIO.Size = new System.Drawing.Size(142, 64);
            this._picImgIO.TabIndex = 2;
            this._picImgIO.TabStop = false;
            // 
            // _picImgFlg
            // 
            this._picImgFlg.Image = IDManager.Properties.Resources.io_cable;
            this._picImgFlg.Location = new System.Drawing.Point(430, 100);
            this._picImgFlg.Name = "_picImgFlg";
            this._picImgFlg.Size = new System.Drawing.Size(142, 64);
            this._picImgFlg.TabIndex = 2;
            this._picImgFlg.TabStop = false;
            // 
            // UCStep1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._picImgFlg);
            this.Controls.Add(this._picImgIO);
            this.Controls.Add(this._radioTimingON);
            this.Controls.Add(this._radioIO);
            this.Controls.Add(this._labelSelTimingHelp);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.Name = "FirstStepControl";
            this.Size = new System.Drawing.Size(800, 240);
            ((System.ComponentModel.ISupportInitialize)(this._picImgIO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picImgFlg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _labelSelTimingHelp;
        private System.Windows.Forms.RadioButton _radioIO;
        private System.Windows.Forms.RadioButton _radioTimingON;
        private System.Windows.Forms.PictureBox _picImgIO;
        private System.Windows.Forms.PictureBox _picImgFlg;
    }
}
