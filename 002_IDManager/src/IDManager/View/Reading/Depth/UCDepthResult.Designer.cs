namespace IDManager.View.Reading.Depth
{
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class UCDepthResult : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private SegmentGraphView _segmentGraph;
        private Common.View.ZDataGridView _dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn _dataGridViewColumnLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn _dataGridViewColumnValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 組み込み御用達

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this._dataGridView = new global::IDManager.View.Common.View.ZDataGridView();
            this._segmentGraph = new global::IDManager.View.Reading.Depth.SegmentGraphView();
            this.Item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(27, 54);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(221, 28);
            this.progressBar1.TabIndex = 2;
            this.progressBar1.Value = 10;
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            this._dataGridView.AllowUserToResizeColumns = false;
            this._dataGridView.AllowUserToResizeRows = false;
            this._dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Item,
            this.Value});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this._dataGridView.Location = new System.Drawing.Point(27, 88);
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.RowHeadersVisible = false;
            this._dataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dataGridView.Size = new System.Drawing.Size(232, 91);
            this._dataGridView.TabIndex = 1;
            this._dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellContentClick_1);
            // 
            // _segmentGraph
            // 
            this._segmentGraph.BackColor = System.Drawing.SystemColors.Control;
            this._segmentGraph.Dock = System.Windows.Forms.DockStyle.Top;
            this._segmentGraph.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this._segmentGraph.LabelMaxValue = 0F;
            this._segmentGraph.LabelMinValue = 0F;
            this._segmentGraph.Location = new System.Drawing.Point(0, 0);
            this._segmentGraph.Margin = new System.Windows.Forms.Padding(2);
            this._segmentGraph.MaxValue = 0F;
            this._segmentGraph.MinValue = 0F;
            this._segmentGraph.Name = "_segmentGraph";
            this._segmentGraph.PlotValue = 0F;
            this._segmentGraph.PlotValueFormat = null;
            this._segmentGraph.Size = new System.Drawing.Size(353, 109);
            this._segmentGraph.TabIndex = 0;
            this._segmentGraph.Unit = "[mm]";
            this._segmentGraph.ValueFormat = null;
            this._segmentGraph.VisibleMaxValue = false;
            this._segmentGraph.VisibleMinValue = false;
            // 
            // Item
            // 
            this.Item.HeaderText = "参数";
            this.Item.Name = "Item";
            // 
            // Value
            // 
            this.Value.HeaderText = "值";
            this.Value.Name = "Value";
            // 
            // UCDepthResult
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this._dataGridView);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this._segmentGraph);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "UCDepthResult";
            this.Size = new System.Drawing.Size(353, 261);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IDManager.View.Reading.Depth.UCDepthResult", typeof(UCDepthResult).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   改写当前线程的 CurrentUICulture 属性，对
        ///   使用此强类型资源类的所有资源查找执行重写。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   System.Drawing.Point 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Point _dataGridView_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("_dataGridView.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Size 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Size _dataGridView_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("_dataGridView.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        /// <summary>
        ///   int 类型的本地化资源。
        /// </summary>
        public static int _dataGridView_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("_dataGridView.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        /// <summary>
        ///   本地化字符串。
        /// </summary>
        public static string _dataGridViewColumnLabel_HeaderText
        {
            get
            {
                return ResourceManager.GetString("_dataGridViewColumnLabel.HeaderText", resourceCulture);
            }
        }

        /// <summary>
        ///   本地化字符串。
        /// </summary>
        public static string _dataGridViewColumnValue_HeaderText
        {
            get
            {
                return ResourceManager.GetString("_dataGridViewColumnValue.HeaderText", resourceCulture);
            }
        }

        /// <summary>
        ///   System.Drawing.Font 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Font _segmentGraph_Font
        {
            get
            {
                object obj = ResourceManager.GetObject("_segmentGraph.Font", resourceCulture);
                return ((global::System.Drawing.Font)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Point 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Point _segmentGraph_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("_segmentGraph.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Size 类型的本地化资源。
        /// </summary>
        public static global::System.Drawing.Size _segmentGraph_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("_segmentGraph.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        /// <summary>
        ///   int 类型的本地化资源。
        /// </summary>
        public static int _segmentGraph_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("_segmentGraph.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        /// <summary>
        ///   本地化字符串。
        /// </summary>
        public static string _segmentGraph_Unit
        {
            get
            {
                return ResourceManager.GetString("_segmentGraph.Unit", resourceCulture);
            }
        }
    }
}
