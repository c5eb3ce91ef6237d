namespace IDManager.Midware.UImageViewer
{
    partial class UCLiveviewToolBar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLiveviewToolBar));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this._btnHideROIs = new System.Windows.Forms.ToolStripButton();
            this._btnShowROIs = new System.Windows.Forms.ToolStripButton();
            this._btnShowID = new System.Windows.Forms.ToolStripButton();
            this._btnScale = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.jPEGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bMPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnHideROIs,
            this._btnShowROIs,
            this._btnShowID,
            this._btnScale,
            this.toolStripDropDownButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(600, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // _btnHideROIs
            // 
            this._btnHideROIs.CheckOnClick = true;
            this._btnHideROIs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnHideROIs.Image = global::IDManager.Properties.Resources.hide_60px;
            this._btnHideROIs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnHideROIs.Name = "_btnHideROIs";
            this._btnHideROIs.Size = new System.Drawing.Size(23, 22);
            this._btnHideROIs.Click += new System.EventHandler(this._btnHideROIs_Click);
            // 
            // _btnShowROIs
            // 
            this._btnShowROIs.CheckOnClick = true;
            this._btnShowROIs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnShowROIs.Image = global::IDManager.Properties.Resources.show_100px;
            this._btnShowROIs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnShowROIs.Name = "_btnShowROIs";
            this._btnShowROIs.Size = new System.Drawing.Size(23, 22);
            this._btnShowROIs.Text = "显示ROI";
            this._btnShowROIs.Click += new System.EventHandler(this._btnShowROIs_Click);
            // 
            // _btnShowID
            // 
            this._btnShowID.CheckOnClick = true;
            this._btnShowID.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnShowID.Image = global::IDManager.Properties.Resources.Number_1_128px;
            this._btnShowID.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnShowID.Name = "_btnShowID";
            this._btnShowID.Size = new System.Drawing.Size(23, 22);
            this._btnShowID.Text = "显示编号";
            this._btnShowID.Click += new System.EventHandler(this._btnShowID_Click);
            // 
            // _btnScale
            // 
            this._btnScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnScale.Image = global::IDManager.Properties.Resources.scale;
            this._btnScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnScale.Name = "_btnScale";
            this._btnScale.Size = new System.Drawing.Size(23, 22);
            this._btnScale.Text = "还原";
            this._btnScale.Click += new System.EventHandler(this._btnScale_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jPEGToolStripMenuItem,
            this.bMPToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButton1.Text = "图像格式";
            this.toolStripDropDownButton1.Visible = false;
            // 
            // jPEGToolStripMenuItem
            // 
            this.jPEGToolStripMenuItem.CheckOnClick = true;
            this.jPEGToolStripMenuItem.Name = "jPEGToolStripMenuItem";
            this.jPEGToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.jPEGToolStripMenuItem.Text = "JPG";
            this.jPEGToolStripMenuItem.CheckedChanged += new System.EventHandler(this.jPEGToolStripMenuItem_CheckedChanged);
            // 
            // bMPToolStripMenuItem
            // 
            this.bMPToolStripMenuItem.Checked = true;
            this.bMPToolStripMenuItem.CheckOnClick = true;
            this.bMPToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bMPToolStripMenuItem.Name = "bMPToolStripMenuItem";
            this.bMPToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.bMPToolStripMenuItem.Text = "BMP";
            this.bMPToolStripMenuItem.Click += new System.EventHandler(this.bMPToolStripMenuItem_Click);
            // 
            // UCLiveviewToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Name = "UCLiveviewToolBar";
            this.Size = new System.Drawing.Size(600, 26);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton _btnHideROIs;
        private System.Windows.Forms.ToolStripButton _btnShowROIs;
        private System.Windows.Forms.ToolStripButton _btnShowID;
        private System.Windows.Forms.ToolStripButton _btnScale;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem jPEGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bMPToolStripMenuItem;
    }
}
