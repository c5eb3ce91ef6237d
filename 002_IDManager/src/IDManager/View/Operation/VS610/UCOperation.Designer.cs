namespace IDManager.View.Operation.VS610
{
    partial class UCOperation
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabTiming = new System.Windows.Forms.TabPage();
            this.ucTiming1 = new IDManager.View.Operation.OperationModeView();
            this.tabGrouping = new System.Windows.Forms.TabPage();
            this.ucGrouping1 = new IDManager.View.Operation.MasterSlaveView();
            this.tabVerifier = new System.Windows.Forms.TabPage();
            this.ucVerifier1 = new IDManager.View.Operation.PrintVerificationView();
            this.tabEditData = new System.Windows.Forms.TabPage();
            this.ucDataFormat1 = new IDManager.View.Operation.DataEditView();
            this.tabControl1.SuspendLayout();
            this.tabTiming.SuspendLayout();
            this.tabGrouping.SuspendLayout();
            this.tabVerifier.SuspendLayout();
            this.tabEditData.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl1.Controls.Add(this.tabTiming);
            this.tabControl1.Controls.Add(this.tabGrouping);
            this.tabControl1.Controls.Add(this.tabVerifier);
            this.tabControl1.Controls.Add(this.tabEditData);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(988, 725);
            this.tabControl1.TabIndex = 0;
            // 
            // tabTiming
            // 
            this.tabTiming.Controls.Add(this.ucTiming1);
            this.tabTiming.Location = new System.Drawing.Point(4, 28);
            this.tabTiming.Name = "tabTiming";
            this.tabTiming.Padding = new System.Windows.Forms.Padding(3);
            this.tabTiming.Size = new System.Drawing.Size(980, 693);
            this.tabTiming.TabIndex = 0;
            this.tabTiming.Text = "工作模式";
            this.tabTiming.UseVisualStyleBackColor = true;
            // 
            // ucTiming1
            // 
            this.ucTiming1.AutoScroll = true;
            this.ucTiming1.BackColor = System.Drawing.SystemColors.Control;
            this.ucTiming1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTiming1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucTiming1.Location = new System.Drawing.Point(3, 3);
            this.ucTiming1.Name = "ucTiming1";
            this.ucTiming1.Size = new System.Drawing.Size(974, 687);
            this.ucTiming1.TabIndex = 0;
            // 
            // tabGrouping
            // 
            this.tabGrouping.Controls.Add(this.ucGrouping1);
            this.tabGrouping.Location = new System.Drawing.Point(4, 28);
            this.tabGrouping.Name = "tabGrouping";
            this.tabGrouping.Padding = new System.Windows.Forms.Padding(3);
            this.tabGrouping.Size = new System.Drawing.Size(980, 693);
            this.tabGrouping.TabIndex = 1;
            this.tabGrouping.Text = "主/从";
            this.tabGrouping.UseVisualStyleBackColor = true;
            // 
            // ucGrouping1
            // 
            this.ucGrouping1.BackColor = System.Drawing.SystemColors.Control;
            this.ucGrouping1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGrouping1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucGrouping1.Location = new System.Drawing.Point(3, 3);
            this.ucGrouping1.Name = "ucGrouping1";
            this.ucGrouping1.Size = new System.Drawing.Size(974, 687);
            this.ucGrouping1.TabIndex = 0;
            // 
            // tabVerifier
            // 
            this.tabVerifier.Controls.Add(this.ucVerifier1);
            this.tabVerifier.Location = new System.Drawing.Point(4, 28);
            this.tabVerifier.Name = "tabVerifier";
            this.tabVerifier.Padding = new System.Windows.Forms.Padding(3);
            this.tabVerifier.Size = new System.Drawing.Size(980, 693);
            this.tabVerifier.TabIndex = 2;
            this.tabVerifier.Text = "条码等级";
            this.tabVerifier.UseVisualStyleBackColor = true;
            // 
            // ucVerifier1
            // 
            this.ucVerifier1.BackColor = System.Drawing.SystemColors.Control;
            this.ucVerifier1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVerifier1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucVerifier1.Location = new System.Drawing.Point(3, 3);
            this.ucVerifier1.Name = "ucVerifier1";
            this.ucVerifier1.Size = new System.Drawing.Size(974, 687);
            this.ucVerifier1.TabIndex = 0;
            // 
            // tabEditData
            // 
            this.tabEditData.Controls.Add(this.ucDataFormat1);
            this.tabEditData.Location = new System.Drawing.Point(4, 28);
            this.tabEditData.Name = "tabEditData";
            this.tabEditData.Padding = new System.Windows.Forms.Padding(3);
            this.tabEditData.Size = new System.Drawing.Size(980, 693);
            this.tabEditData.TabIndex = 3;
            this.tabEditData.Text = "数据输出格式";
            this.tabEditData.UseVisualStyleBackColor = true;
            // 
            // ucDataFormat1
            // 
            this.ucDataFormat1.AutoScroll = true;
            this.ucDataFormat1.BackColor = System.Drawing.SystemColors.Control;
            this.ucDataFormat1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataFormat1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucDataFormat1.Location = new System.Drawing.Point(3, 3);
            this.ucDataFormat1.Name = "ucDataFormat1";
            this.ucDataFormat1.Size = new System.Drawing.Size(974, 687);
            this.ucDataFormat1.TabIndex = 0;
            // 
            // UCOperation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "UCOperation";
            this.Size = new System.Drawing.Size(988, 725);
            this.tabControl1.ResumeLayout(false);
            this.tabTiming.ResumeLayout(false);
            this.tabGrouping.ResumeLayout(false);
            this.tabVerifier.ResumeLayout(false);
            this.tabEditData.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabTiming;
        private System.Windows.Forms.TabPage tabGrouping;
        private System.Windows.Forms.TabPage tabVerifier;
        private System.Windows.Forms.TabPage tabEditData;
        private OperationModeView ucTiming1;
        private MasterSlaveView ucGrouping1;
        private PrintVerificationView ucVerifier1;
        private DataEditView ucDataFormat1;
    }
}
