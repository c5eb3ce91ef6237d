namespace IDManager.View.Ethernet
{
    internal partial class UCFooter
    {
        private System.Windows.Forms.Label labelbar;
        private System.Windows.Forms.Button _btnNext;
        private System.Windows.Forms.Button _btnBack;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelbar = new System.Windows.Forms.Label();
            this._btnNext = new System.Windows.Forms.Button();
            this._btnBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelbar
            // 
            this.labelbar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelbar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelbar.Location = new System.Drawing.Point(10, 4);
            this.labelbar.Name = "labelbar";
            this.labelbar.Size = new System.Drawing.Size(800, 2);
            this.labelbar.TabIndex = 1;
            // 
            // _btnNext
            // 
            this._btnNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btnNext.Location = new System.Drawing.Point(415, 15);
            this._btnNext.Name = "_btnNext";
            this._btnNext.Size = new System.Drawing.Size(184, 38);
            this._btnNext.TabIndex = 2;
            this._btnNext.Text = "下一步";
            this._btnNext.UseVisualStyleBackColor = true;
            this._btnNext.Click += new System.EventHandler(this._btnNext_Click);
            // 
            // _btnBack
            // 
            this._btnBack.Location = new System.Drawing.Point(221, 15);
            this._btnBack.Name = "_btnBack";
            this._btnBack.Size = new System.Drawing.Size(184, 38);
            this._btnBack.TabIndex = 1;
            this._btnBack.Text = "上一步";
            this._btnBack.UseVisualStyleBackColor = true;
            this._btnBack.Click += new System.EventHandler(this._btnBack_Click);
            // 
            // UCFooter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._btnBack);
            this.Controls.Add(this._btnNext);
            this.Controls.Add(this.labelbar);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "ControlButton";
            this.Size = new System.Drawing.Size(820, 64);
            this.ResumeLayout(false);
        }
    }
}
