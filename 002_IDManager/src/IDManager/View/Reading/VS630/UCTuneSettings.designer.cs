using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Tune;
using iVision.UI;
using IDManager.View.Reading.Tuning;
using IDManager.ZComponent;

namespace IDManager.View.Reading.VS630
{
    partial class UCTuneSettings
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
            groupBox2 = new System.Windows.Forms.GroupBox();
            label6 = new System.Windows.Forms.Label();
            swInLight = new UISwitch();
            cbxInverseRead = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            swFilter = new UISwitch();
            label3 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            txtExpUpLimit = new NumericTextBox();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            cbxBrighnessMode = new System.Windows.Forms.ComboBox();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(swInLight);
            groupBox2.Controls.Add(cbxInverseRead);
            groupBox2.Controls.Add(label4);
            groupBox2.Controls.Add(swFilter);
            groupBox2.Controls.Add(label3);
            groupBox2.Location = new System.Drawing.Point(9, 121);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(400, 311);
            groupBox2.TabIndex = 5;
            groupBox2.TabStop = false;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(35, 127);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(67, 16);
            label6.TabIndex = 1;
            label6.Text = "图像反转";
            // 
            // swInLight
            // 
            swInLight.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            swInLight.Location = new System.Drawing.Point(227, 71);
            swInLight.MinimumSize = new System.Drawing.Size(1, 1);
            swInLight.Name = "swInLight";
            swInLight.Size = new System.Drawing.Size(77, 29);
            swInLight.TabIndex = 0;
            swInLight.Text = "uiSwitch1";
            // 
            // cbxInverseRead
            // 
            cbxInverseRead.FormattingEnabled = true;
            cbxInverseRead.Items.AddRange(new object[] { "禁用", "启用", "自动" });
            cbxInverseRead.Location = new System.Drawing.Point(170, 50);
            cbxInverseRead.Name = "cbxInverseRead";
            cbxInverseRead.Size = new System.Drawing.Size(119, 24);
            cbxInverseRead.TabIndex = 0;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(35, 83);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(67, 16);
            label4.TabIndex = 1;
            label4.Text = "内部照明";
            // 
            // swFilter
            // 
            swFilter.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            swFilter.Location = new System.Drawing.Point(170, 20);
            swFilter.MinimumSize = new System.Drawing.Size(1, 1);
            swFilter.Name = "swFilter";
            swFilter.Size = new System.Drawing.Size(77, 29);
            swFilter.TabIndex = 0;
            swFilter.Text = "uiSwitch1";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(26, 20);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(67, 16);
            label3.TabIndex = 1;
            label3.Text = "图像滤波";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(txtExpUpLimit);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(cbxBrighnessMode);
            groupBox1.Location = new System.Drawing.Point(9, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(400, 112);
            groupBox1.TabIndex = 6;
            groupBox1.TabStop = false;
            groupBox1.Text = "采像设置";
            // 
            // txtExpUpLimit
            // 
            txtExpUpLimit.AllowMinus = true;
            txtExpUpLimit.AppName = "";
            txtExpUpLimit.DecimalPlaces = 0;
            txtExpUpLimit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            txtExpUpLimit.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            txtExpUpLimit.Limit = LimitType.Numeric;
            txtExpUpLimit.Location = new System.Drawing.Point(227, 75);
            txtExpUpLimit.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            txtExpUpLimit.Minimum = new decimal(new int[] { 30, 0, 0, 0 });
            txtExpUpLimit.Name = "txtExpUpLimit";
            txtExpUpLimit.Size = new System.Drawing.Size(119, 22);
            txtExpUpLimit.TabIndex = 2;
            txtExpUpLimit.Text = "3000";
            txtExpUpLimit.Value = new decimal(new int[] { 3000, 0, 0, 0 });
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(35, 83);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(150, 16);
            label2.TabIndex = 1;
            label2.Text = "曝光上限(0~100000 us)";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(26, 26);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(67, 16);
            label1.TabIndex = 1;
            label1.Text = "解码方法";
            // 
            // cbxBrighnessMode
            // 
            cbxBrighnessMode.FormattingEnabled = true;
            cbxBrighnessMode.Location = new System.Drawing.Point(170, 24);
            cbxBrighnessMode.Margin = new System.Windows.Forms.Padding(2);
            cbxBrighnessMode.Name = "cbxBrighnessMode";
            cbxBrighnessMode.Size = new System.Drawing.Size(119, 24);
            cbxBrighnessMode.TabIndex = 0;
            // 
            // UCTuneSettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Name = "UCTuneSettings";
            Size = new System.Drawing.Size(425, 456);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
