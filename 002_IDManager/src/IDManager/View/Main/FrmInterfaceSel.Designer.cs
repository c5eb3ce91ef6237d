namespace IDManager.View.Main
{
    partial class FrmInterfaceSel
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInterfaceSel));
            this.btnEthernet = new System.Windows.Forms.Button();
            this.btnUSB = new System.Windows.Forms.Button();
            this.btn232 = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnEthernet
            // 
            resources.ApplyResources(this.btnEthernet, "btnEthernet");
            this.btnEthernet.Image = global::IDManager.Properties.Resources.networking_manager_100px;
            this.btnEthernet.Name = "btnEthernet";
            this.btnEthernet.UseVisualStyleBackColor = true;
            this.btnEthernet.Click += new System.EventHandler(this.btnEthernet_Click);
            // 
            // btnUSB
            // 
            resources.ApplyResources(this.btnUSB, "btnUSB");
            this.btnUSB.Image = global::IDManager.Properties.Resources.usb_160px;
            this.btnUSB.Name = "btnUSB";
            this.btnUSB.UseVisualStyleBackColor = true;
            this.btnUSB.Click += new System.EventHandler(this.btnUSB_Click);
            // 
            // btn232
            // 
            resources.ApplyResources(this.btn232, "btn232");
            this.btn232.Image = global::IDManager.Properties.Resources.rs_232_female_64px;
            this.btn232.Name = "btn232";
            this.btn232.UseVisualStyleBackColor = true;
            this.btn232.Click += new System.EventHandler(this.btn232_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmInterfaceSel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btn232);
            this.Controls.Add(this.btnUSB);
            this.Controls.Add(this.btnEthernet);
            this.Name = "FrmInterfaceSel";
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnEthernet;
        private System.Windows.Forms.Button btnUSB;
        private System.Windows.Forms.Button btn232;
        private System.Windows.Forms.Button btnCancel;
    }
}
