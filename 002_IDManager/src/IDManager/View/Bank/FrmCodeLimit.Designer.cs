namespace IDManager.View.Bank
{
    partial class FrmCodeLimit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCodeLimit));
            this._chkBoxEnableLess = new System.Windows.Forms.CheckBox();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnDefault = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this.doubleBufferedGroupBox1 = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._dataGrid = new System.Windows.Forms.DataGridView();
            this.doubleBufferedGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGrid)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this._chkBoxEnableLess, "_chkBoxEnableLess");
            this._chkBoxEnableLess.Name = "_chkBoxEnableLess";
            this._chkBoxEnableLess.UseVisualStyleBackColor = true;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            resources.ApplyResources(this._btnDefault, "_btnDefault");
            this._btnDefault.Name = "_btnDefault";
            this._btnDefault.UseVisualStyleBackColor = true;
            this._btnDefault.Click += new System.EventHandler(this._btnDefault_Click);
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            this.doubleBufferedGroupBox1.Controls.Add(this._dataGrid);
            resources.ApplyResources(this.doubleBufferedGroupBox1, "doubleBufferedGroupBox1");
            this.doubleBufferedGroupBox1.Name = "doubleBufferedGroupBox1";
            this.doubleBufferedGroupBox1.TabStop = false;
            this._dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this._dataGrid, "_dataGrid");
            this._dataGrid.Name = "_dataGrid";
            this._dataGrid.RowTemplate.Height = 23;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chkBoxEnableLess);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnDefault);
            this.Controls.Add(this._btnOK);
            this.Controls.Add(this.doubleBufferedGroupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCodeLimit";
            this.doubleBufferedGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox _chkBoxEnableLess;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnDefault;
        private System.Windows.Forms.Button _btnOK;
        private IDManager.ZComponent.DoubleBufferedGroupBox doubleBufferedGroupBox1;
        private System.Windows.Forms.DataGridView _dataGrid;
    }
}
