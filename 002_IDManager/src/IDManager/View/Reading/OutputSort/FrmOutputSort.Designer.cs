namespace IDManager.View.Reading.OutputSort
{
    partial class FrmOutputSort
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOutputSort));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this._dataGridLeft = new IDManager.View.Common.View.ZDataGridView();
            this._dataGridCode = new IDManager.View.Common.View.ZDataGridView();
            this._btnUp1 = new System.Windows.Forms.Button();
            this._btnDown1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._btnOK = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnUpOfCode = new System.Windows.Forms.Button();
            this._btnDownOfCode = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridCode)).BeginInit();
            this.SuspendLayout();
            // 
            // _dataGridLeft
            // 
            resources.ApplyResources(this._dataGridLeft, "_dataGridLeft");
            this._dataGridLeft.AllowUserToAddRows = false;
            this._dataGridLeft.AllowUserToDeleteRows = false;
            this._dataGridLeft.AllowUserToResizeColumns = false;
            this._dataGridLeft.AllowUserToResizeRows = false;
            this._dataGridLeft.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dataGridLeft.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._dataGridLeft.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._dataGridLeft.DefaultCellStyle = dataGridViewCellStyle2;
            this._dataGridLeft.Name = "_dataGridLeft";
            this._dataGridLeft.RowHeadersVisible = false;
            this._dataGridLeft.RowTemplate.Height = 23;
            this._dataGridLeft.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // _dataGridCode
            // 
            resources.ApplyResources(this._dataGridCode, "_dataGridCode");
            this._dataGridCode.AllowUserToAddRows = false;
            this._dataGridCode.AllowUserToDeleteRows = false;
            this._dataGridCode.AllowUserToResizeColumns = false;
            this._dataGridCode.AllowUserToResizeRows = false;
            this._dataGridCode.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dataGridCode.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this._dataGridCode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._dataGridCode.DefaultCellStyle = dataGridViewCellStyle4;
            this._dataGridCode.Name = "_dataGridCode";
            this._dataGridCode.RowHeadersVisible = false;
            this._dataGridCode.RowTemplate.Height = 23;
            this._dataGridCode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // _btnUp1
            // 
            resources.ApplyResources(this._btnUp1, "_btnUp1");
            this._btnUp1.BackgroundImage = global::IDManager.Properties.Resources.Slide_Up_128px;
            this._btnUp1.Name = "_btnUp1";
            this._btnUp1.UseVisualStyleBackColor = true;
            this._btnUp1.Click += new System.EventHandler(this._btnUp1_Click);
            // 
            // _btnDown1
            // 
            resources.ApplyResources(this._btnDown1, "_btnDown1");
            this._btnDown1.BackgroundImage = global::IDManager.Properties.Resources.Down_Button_128px;
            this._btnDown1.Name = "_btnDown1";
            this._btnDown1.UseVisualStyleBackColor = true;
            this._btnDown1.Click += new System.EventHandler(this._btnDown1_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _btnOK
            // 
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnUpOfCode
            // 
            resources.ApplyResources(this._btnUpOfCode, "_btnUpOfCode");
            this._btnUpOfCode.BackgroundImage = global::IDManager.Properties.Resources.Slide_Up_128px;
            this._btnUpOfCode.Name = "_btnUpOfCode";
            this._btnUpOfCode.UseVisualStyleBackColor = true;
            this._btnUpOfCode.Click += new System.EventHandler(this._btnUpOfCode_Click);
            // 
            // _btnDownOfCode
            // 
            resources.ApplyResources(this._btnDownOfCode, "_btnDownOfCode");
            this._btnDownOfCode.BackgroundImage = global::IDManager.Properties.Resources.Down_Button_128px;
            this._btnDownOfCode.Name = "_btnDownOfCode";
            this._btnDownOfCode.UseVisualStyleBackColor = true;
            this._btnDownOfCode.Click += new System.EventHandler(this._btnDownOfCode_Click);
            // 
            // FrmOutputSort
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._btnDownOfCode);
            this.Controls.Add(this._btnDown1);
            this.Controls.Add(this._btnUpOfCode);
            this.Controls.Add(this._btnUp1);
            this.Controls.Add(this._dataGridCode);
            this.Controls.Add(this._dataGridLeft);
            this.Name = "FrmOutputSort";
            ((System.ComponentModel.ISupportInitialize)(this._dataGridLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Common.View.ZDataGridView _dataGridLeft;
        private Common.View.ZDataGridView _dataGridCode;
        private System.Windows.Forms.Button _btnUp1;
        private System.Windows.Forms.Button _btnDown1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnUpOfCode;
        private System.Windows.Forms.Button _btnDownOfCode;
    }
}
