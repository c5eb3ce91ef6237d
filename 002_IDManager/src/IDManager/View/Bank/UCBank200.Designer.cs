namespace IDManager.View.Bank
{
    partial class UCBank200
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCBank200));
            this.dataGridViewBank = new ZTools.UI.DataGrid.RowMergeView();
            this.ColGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBank)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewBank
            // 
            this.dataGridViewBank.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBank.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColGroup,
            this.ColItem});
            this.dataGridViewBank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewBank.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewBank.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dataGridViewBank.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dataGridViewBank.MergeColumnNames")));
            this.dataGridViewBank.Name = "dataGridViewBank";
            this.dataGridViewBank.RowHeadersWidth = 51;
            this.dataGridViewBank.RowTemplate.Height = 23;
            this.dataGridViewBank.Size = new System.Drawing.Size(812, 392);
            this.dataGridViewBank.TabIndex = 0;
            // 
            // ColGroup
            // 
            this.ColGroup.HeaderText = "设置项目";
            this.ColGroup.MinimumWidth = 6;
            this.ColGroup.Name = "ColGroup";
            this.ColGroup.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColGroup.Width = 125;
            // 
            // ColItem
            // 
            this.ColItem.HeaderText = "   ";
            this.ColItem.MinimumWidth = 6;
            this.ColItem.Name = "ColItem";
            this.ColItem.Width = 125;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewBank, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(818, 407);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // UCBank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UCBank";
            this.Size = new System.Drawing.Size(818, 407);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBank)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTools.UI.DataGrid.RowMergeView dataGridViewBank;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
