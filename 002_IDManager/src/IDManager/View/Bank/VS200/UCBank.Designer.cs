namespace IDManager.View.Bank.VS200
{
    partial class UCBank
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCBank));
            this.dataGridViewBank = new ZTools.UI.DataGrid.RowMergeView();
            this.ColGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.doubleBufferedGroupBox1 = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._btnDetail = new System.Windows.Forms.Button();
            this._numEditCodeCnt = new IDManager.ZComponent.NumericTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._chkBoxEnableLess = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBank)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.doubleBufferedGroupBox1.SuspendLayout();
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
            this.dataGridViewBank.Size = new System.Drawing.Size(812, 351);
            this.dataGridViewBank.TabIndex = 0;
            // 
            // ColGroup
            // 
            this.ColGroup.HeaderText = "";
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
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(818, 407);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.doubleBufferedGroupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 360);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(812, 44);
            this.panel1.TabIndex = 1;
            // 
            // doubleBufferedGroupBox1
            // 
            this.doubleBufferedGroupBox1.Controls.Add(this._chkBoxEnableLess);
            this.doubleBufferedGroupBox1.Controls.Add(this._btnDetail);
            this.doubleBufferedGroupBox1.Controls.Add(this._numEditCodeCnt);
            this.doubleBufferedGroupBox1.Controls.Add(this.label1);
            this.doubleBufferedGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.doubleBufferedGroupBox1.Name = "doubleBufferedGroupBox1";
            this.doubleBufferedGroupBox1.Size = new System.Drawing.Size(806, 38);
            this.doubleBufferedGroupBox1.TabIndex = 2;
            this.doubleBufferedGroupBox1.TabStop = false;
            this.doubleBufferedGroupBox1.Text = "多条码设置";
            // 
            // _btnDetail
            // 
            this._btnDetail.Location = new System.Drawing.Point(718, 13);
            this._btnDetail.Name = "_btnDetail";
            this._btnDetail.Size = new System.Drawing.Size(72, 20);
            this._btnDetail.TabIndex = 2;
            this._btnDetail.Text = "详细设置";
            this._btnDetail.UseVisualStyleBackColor = true;
            this._btnDetail.Visible = false;
            this._btnDetail.Click += new System.EventHandler(this._btnDetail_Click);
            // 
            // _numEditCodeCnt
            // 
            this._numEditCodeCnt.AllowMinus = true;
            this._numEditCodeCnt.AppName = "";
            this._numEditCodeCnt.DecimalPlaces = 0;
            this._numEditCodeCnt.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._numEditCodeCnt.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numEditCodeCnt.Limit = IDManager.ZComponent.LimitType.Number;
            this._numEditCodeCnt.Location = new System.Drawing.Point(122, 14);
            this._numEditCodeCnt.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this._numEditCodeCnt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numEditCodeCnt.Name = "_numEditCodeCnt";
            this._numEditCodeCnt.Size = new System.Drawing.Size(68, 21);
            this._numEditCodeCnt.TabIndex = 1;
            this._numEditCodeCnt.Text = "1";
            this._numEditCodeCnt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numEditCodeCnt.ValueChanged += new System.EventHandler(this._numEditCodeCnt_ValueChanged);
            this._numEditCodeCnt.TextChanged += new System.EventHandler(this._numEditCodeCnt_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "读取条码个数";
            // 
            // _chkBoxEnableLess
            // 
            this._chkBoxEnableLess.AutoSize = true;
            this._chkBoxEnableLess.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._chkBoxEnableLess.Location = new System.Drawing.Point(240, 17);
            this._chkBoxEnableLess.Name = "_chkBoxEnableLess";
            this._chkBoxEnableLess.Size = new System.Drawing.Size(120, 16);
            this._chkBoxEnableLess.TabIndex = 6;
            this._chkBoxEnableLess.Text = "允许少于数量限制";
            this._chkBoxEnableLess.UseVisualStyleBackColor = true;
            this._chkBoxEnableLess.CheckedChanged += new System.EventHandler(this._chkBoxEnableLess_CheckedChanged);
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
            this.panel1.ResumeLayout(false);
            this.doubleBufferedGroupBox1.ResumeLayout(false);
            this.doubleBufferedGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private ZTools.UI.DataGrid.RowMergeView dataGridViewBank;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private IDManager.ZComponent.DoubleBufferedGroupBox doubleBufferedGroupBox1;
        private System.Windows.Forms.Label label1;
        private IDManager.ZComponent.NumericTextBox _numEditCodeCnt;
        private System.Windows.Forms.Button _btnDetail;
        private System.Windows.Forms.CheckBox _chkBoxEnableLess;
    }
}
