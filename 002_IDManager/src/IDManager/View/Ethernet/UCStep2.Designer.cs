namespace IDManager.View.Ethernet
{
    partial class UCStep2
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
            this._picImgFlg = new System.Windows.Forms.PictureBox();
            this._picImgIO = new System.Windows.Forms.PictureBox();
            this._radioPC = new System.Windows.Forms.RadioButton();
            this._radioPLC = new System.Windows.Forms.RadioButton();
            this._labelSelTimingHelp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._picImgFlg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picImgIO)).BeginInit();
            this.SuspendLayout();
            // 
            // _picImgFlg
            // 
            this._picImgFlg.Image = IDManager.Properties.Resources.pc_80px;
            this._picImgFlg.Location = new System.Drawing.Point(426, 102);
            this._picImgFlg.Name = "_picImgFlg";
            this._picImgFlg.Size = new System.Drawing.Size(142, 64);
            this._picImgFlg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._picImgFlg.TabIndex = 6;
            this._picImgFlg.TabStop = false;
            // 
            // _picImgIO
            // 
            this._picImgIO.Image = IDManager.Properties.Resources.plc_100px;
            this._picImgIO.Location = new System.Drawing.Point(201, 102);
            this._picImgIO.Name = "_picImgIO";
            this._picImgIO.Size = new System.Drawing.Size(142, 64);
            this._picImgIO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._picImgIO.TabIndex = 7;
            this._picImgIO.TabStop = false;
            // 
            // _radioPC
            // 
            this._radioPC.AutoSize = true;
            this._radioPC.Location = new System.Drawing.Point(463, 77);
            this._radioPC.Name = "_radioPC";
            this._radioPC.Size = new System.Drawing.Size(55, 19);
            this._radioPC.TabIndex = 2;
            this._radioPC.TabStop = true;
            this._radioPC.Text = "电脑";
            this._radioPC.UseVisualStyleBackColor = true;
            // 
            // _radioPLC
            // 
            this._radioPLC.AutoSize = true;
            this._radioPLC.Enabled = true;
            this._radioPLC.Location = new System.Drawing.Point(183, 77);
            this._radioPLC.Name = "_radioPLC";
            this._radioPLC.Size = new System.Drawing.Size(120, 19);
            this._radioPLC.TabIndex = 1;
            this._radioPLC.TabStop = true;
            this._radioPLC.Text = "现场网络/PLC";
            this._radioPLC.UseVisualStyleBackColor = true;
            // 
            // _labelSelTimingHelp
            // 
            this._labelSelTimingHelp.AutoSize = true;
            this._labelSelTimingHelp.Location = new System.Drawing.Point(38, 28);
            this._labelSelTimingHelp.Name = "_labelSelTimingHelp";
            this._labelSelTimingHelp.Size = new System.Drawing.Size(187, 15);
            this._labelSelTimingHelp.TabIndex = 0;
            this._labelSelTimingHelp.Text = "请选择读取数据的输出位置";
            // 
            // UCStep2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._picImgFlg);
            this.Controls.Add(this._picImgIO);
            this.Controls.Add(this._radioPC);
            this.Controls.Add(this._radioPLC);
            this.Controls.Add(this._labelSelTimingHelp);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.Name = "UCStep2";
            this.Size = new System.Drawing.Size(800, 240);
            ((System.ComponentModel.ISupportInitialize)(this._picImgFlg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picImgIO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox _picImgFlg;
        private System.Windows.Forms.PictureBox _picImgIO;
        private System.Windows.Forms.RadioButton _radioPC;
        private System.Windows.Forms.RadioButton _radioPLC;
        private System.Windows.Forms.Label _labelSelTimingHelp;
    }
}
