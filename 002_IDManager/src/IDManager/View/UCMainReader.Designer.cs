namespace IDManager.View
{
    partial class UCMainReader
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageReading = new System.Windows.Forms.TabPage();
            this.tabPageBank = new System.Windows.Forms.TabPage();
            this.tabPageRS232 = new System.Windows.Forms.TabPage();
            this.ucrS2321 = new IDManager.View.RS232.UCRS232();
            this.tabPageEthernet = new System.Windows.Forms.TabPage();
            this.tabPageOperateMode = new System.Windows.Forms.TabPage();
            this.tabPageIO = new System.Windows.Forms.TabPage();
            this.tabPageImgSaving = new System.Windows.Forms.TabPage();
            this.tabPageMisc = new System.Windows.Forms.TabPage();
            this.tabPageCfgTable = new System.Windows.Forms.TabPage();
            this.ucio1 = new IDManager.View.IO.UCIOSetting();
            this.ucImageSaving1 = new IDManager.View.ImageSaving.UCImageSaving();
            this.ucMisc1 = new IDManager.View.UCOtherSetting();
            this.btnDoNotDelete = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabPageReading.SuspendLayout();
            this.tabPageBank.SuspendLayout();
            this.tabPageRS232.SuspendLayout();
            this.tabPageEthernet.SuspendLayout();
            this.tabPageOperateMode.SuspendLayout();
            this.tabPageIO.SuspendLayout();
            this.tabPageImgSaving.SuspendLayout();
            this.tabPageMisc.SuspendLayout();
            this.tabPageCfgTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageReading);
            this.tabControl.Controls.Add(this.tabPageBank);
            this.tabControl.Controls.Add(this.tabPageRS232);
            this.tabControl.Controls.Add(this.tabPageEthernet);
            this.tabControl.Controls.Add(this.tabPageOperateMode);
            this.tabControl.Controls.Add(this.tabPageIO);
            this.tabControl.Controls.Add(this.tabPageImgSaving);
            this.tabControl.Controls.Add(this.tabPageMisc);
            this.tabControl.Controls.Add(this.tabPageCfgTable);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1197, 899);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageReading
            // 
            this.tabPageReading.Location = new System.Drawing.Point(4, 25);
            this.tabPageReading.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageReading.Name = "tabPageReading";
            this.tabPageReading.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageReading.Size = new System.Drawing.Size(1189, 870);
            this.tabPageReading.TabIndex = 0;
            this.tabPageReading.Text = "读取";
            this.tabPageReading.UseVisualStyleBackColor = true;
            // 
            // tabPageBank
            // 
            this.tabPageBank.Location = new System.Drawing.Point(4, 25);
            this.tabPageBank.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageBank.Name = "tabPageBank";
            this.tabPageBank.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageBank.Size = new System.Drawing.Size(1189, 870);
            this.tabPageBank.TabIndex = 1;
            this.tabPageBank.Text = "库";
            this.tabPageBank.UseVisualStyleBackColor = true;
            // 
            // tabPageRS232
            // 
            this.tabPageRS232.Controls.Add(this.ucrS2321);
            this.tabPageRS232.Location = new System.Drawing.Point(4, 25);
            this.tabPageRS232.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPageRS232.Name = "tabPageRS232";
            this.tabPageRS232.Size = new System.Drawing.Size(1189, 870);
            this.tabPageRS232.TabIndex = 2;
            this.tabPageRS232.Text = "RS232";
            this.tabPageRS232.UseVisualStyleBackColor = true;
            // 
            // ucrS2321
            // 
            this.ucrS2321.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucrS2321.Location = new System.Drawing.Point(0, 0);
            this.ucrS2321.Name = "ucrS2321";
            this.ucrS2321.Size = new System.Drawing.Size(1189, 870);
            this.ucrS2321.TabIndex = 0;
            // 
            // tabPageEthernet
            // 
            this.tabPageEthernet.Location = new System.Drawing.Point(4, 25);
            this.tabPageEthernet.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPageEthernet.Name = "tabPageEthernet";
            this.tabPageEthernet.Size = new System.Drawing.Size(1189, 870);
            this.tabPageEthernet.TabIndex = 3;
            this.tabPageEthernet.Text = "以太网";
            this.tabPageEthernet.UseVisualStyleBackColor = true;
            // 
            // tabPageOperateMode
            // 
            this.tabPageOperateMode.Location = new System.Drawing.Point(4, 25);
            this.tabPageOperateMode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPageOperateMode.Name = "tabPageOperateMode";
            this.tabPageOperateMode.Size = new System.Drawing.Size(1189, 870);
            this.tabPageOperateMode.TabIndex = 4;
            this.tabPageOperateMode.Text = "操作模式";
            this.tabPageOperateMode.UseVisualStyleBackColor = true;
            // 
            // tabPageIO
            // 
            this.tabPageIO.Controls.Add(this.ucio1);
            this.tabPageIO.Location = new System.Drawing.Point(4, 25);
            this.tabPageIO.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPageIO.Name = "tabPageIO";
            this.tabPageIO.Size = new System.Drawing.Size(1189, 870);
            this.tabPageIO.TabIndex = 5;
            this.tabPageIO.Text = "输入输出端子";
            this.tabPageIO.UseVisualStyleBackColor = true;
            // 
            // tabPageImgSaving
            // 
            this.tabPageImgSaving.Controls.Add(this.ucImageSaving1);
            this.tabPageImgSaving.Location = new System.Drawing.Point(4, 25);
            this.tabPageImgSaving.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPageImgSaving.Name = "tabPageImgSaving";
            this.tabPageImgSaving.Size = new System.Drawing.Size(1189, 870);
            this.tabPageImgSaving.TabIndex = 6;
            this.tabPageImgSaving.Text = "图像保存";
            this.tabPageImgSaving.UseVisualStyleBackColor = true;
            // 
            // tabPageMisc
            // 
            this.tabPageMisc.Controls.Add(this.ucMisc1);
            this.tabPageMisc.Location = new System.Drawing.Point(4, 25);
            this.tabPageMisc.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPageMisc.Name = "tabPageMisc";
            this.tabPageMisc.Size = new System.Drawing.Size(1189, 870);
            this.tabPageMisc.TabIndex = 7;
            this.tabPageMisc.Text = "其他";
            this.tabPageMisc.UseVisualStyleBackColor = true;
            // 
            // tabPageCfgTable
            // 
            this.tabPageCfgTable.Location = new System.Drawing.Point(4, 25);
            this.tabPageCfgTable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPageCfgTable.Name = "tabPageCfgTable";
            this.tabPageCfgTable.Size = new System.Drawing.Size(1189, 870);
            this.tabPageCfgTable.TabIndex = 8;
            this.tabPageCfgTable.Text = "设置列表";
            this.tabPageCfgTable.UseVisualStyleBackColor = true;
            // 
            // ucio1
            // 
            this.ucio1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucio1.Location = new System.Drawing.Point(0, 0);
            this.ucio1.Name = "ucio1";
            this.ucio1.Size = new System.Drawing.Size(1189, 870);
            this.ucio1.TabIndex = 0;
            // 
            // ucImageSaving1
            // 
            this.ucImageSaving1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucImageSaving1.Location = new System.Drawing.Point(0, 0);
            this.ucImageSaving1.Name = "ucImageSaving1";
            this.ucImageSaving1.Size = new System.Drawing.Size(1189, 870);
            this.ucImageSaving1.TabIndex = 0;
            // 
            // ucMisc1
            // 
            this.ucMisc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMisc1.Location = new System.Drawing.Point(0, 0);
            this.ucMisc1.Name = "ucMisc1";
            this.ucMisc1.Size = new System.Drawing.Size(1189, 870);
            this.ucMisc1.TabIndex = 0;
            // 
            // btnDoNotDelete
            // 
            this.btnDoNotDelete.Location = new System.Drawing.Point(849, 16);
            this.btnDoNotDelete.Name = "btnDoNotDelete";
            this.btnDoNotDelete.Size = new System.Drawing.Size(1, 1);
            this.btnDoNotDelete.TabIndex = 1;
            this.btnDoNotDelete.Text = "btnDoNotDelete";
            this.btnDoNotDelete.UseVisualStyleBackColor = true;
            // 
            // UCMainReader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCMainReader";
            this.Size = new System.Drawing.Size(1197, 899);
            this.tabControl.ResumeLayout(false);
            this.tabPageReading.ResumeLayout(false);
            this.tabPageBank.ResumeLayout(false);
            this.tabPageRS232.ResumeLayout(false);
            this.tabPageEthernet.ResumeLayout(false);
            this.tabPageOperateMode.ResumeLayout(false);
            this.tabPageIO.ResumeLayout(false);
            this.tabPageImgSaving.ResumeLayout(false);
            this.tabPageMisc.ResumeLayout(false);
            this.tabPageCfgTable.ResumeLayout(false);
            this.Controls.Add(this.btnDoNotDelete);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageReading;
        private System.Windows.Forms.TabPage tabPageBank;
        private System.Windows.Forms.TabPage tabPageRS232;
        private System.Windows.Forms.TabPage tabPageEthernet;
        private System.Windows.Forms.TabPage tabPageOperateMode;
        private System.Windows.Forms.TabPage tabPageIO;
        private System.Windows.Forms.TabPage tabPageImgSaving;
        private System.Windows.Forms.TabPage tabPageMisc;
        private System.Windows.Forms.TabPage tabPageCfgTable;
        private IDManager.View.RS232.UCRS232 ucrS2321;
        private IDManager.View.IO.UCIOSetting ucio1;
        private IDManager.View.ImageSaving.UCImageSaving ucImageSaving1;
        private IDManager.View.UCOtherSetting ucMisc1;
        private System.Windows.Forms.Button btnDoNotDelete;
    }
}
