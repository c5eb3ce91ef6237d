namespace IDManager.View.Ethernet
{
    partial class UCWizardHeader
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
            this._labelbar = new System.Windows.Forms.Label();
            this.uiStep = new iVision.UI.UIBreadcrumb();
            this._panelFlowBack = new System.Windows.Forms.Panel();
            this._panelFlowBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // _labelbar
            // 
            this._labelbar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._labelbar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._labelbar.Location = new System.Drawing.Point(10, 53);
            this._labelbar.Name = "_labelbar";
            this._labelbar.Size = new System.Drawing.Size(800, 2);
            this._labelbar.TabIndex = 4;
            // 
            // uiStep
            // 
            this.uiStep.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiStep.ForeColor = System.Drawing.Color.Black;
            this.uiStep.Interval = 40;
            this.uiStep.Items.AddRange(new object[] {
            "步骤1",
            "步骤2",
            "步骤3",
            "步骤4"});
            this.uiStep.ItemWidth = 180;
            this.uiStep.Location = new System.Drawing.Point(3, 10);
            this.uiStep.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiStep.Name = "uiStep";
            this.uiStep.Size = new System.Drawing.Size(796, 29);
            this.uiStep.Style = iVision.UI.UIStyle.Custom;
            this.uiStep.TabIndex = 7;
            this.uiStep.TagString = "Step 1";
            this.uiStep.Text = "步骤1";
            // 
            // _panelFlowBack
            // 
            this._panelFlowBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._panelFlowBack.Controls.Add(this.uiStep);
            this._panelFlowBack.Location = new System.Drawing.Point(10, 2);
            this._panelFlowBack.Name = "_panelFlowBack";
            this._panelFlowBack.Size = new System.Drawing.Size(800, 48);
            this._panelFlowBack.TabIndex = 7;
            // 
            // StepControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._panelFlowBack);
            this.Controls.Add(this._labelbar);
            this.Name = "StepControl";
            this.Size = new System.Drawing.Size(820, 56);
            this._panelFlowBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private iVision.UI.UIBreadcrumb uiStep;
        private System.Windows.Forms.Panel _panelFlowBack;
        private System.Windows.Forms.Label _labelbar;
    }
}
