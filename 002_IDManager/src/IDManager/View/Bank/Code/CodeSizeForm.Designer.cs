namespace IDManager.View.Bank.Code
{
    partial class CodeSizeForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeSizeForm));
            this._checkedListBox = new System.Windows.Forms.CheckedListBox();
            this._checkBoxAll = new System.Windows.Forms.CheckBox();
            this._btnOk = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _checkedListBox
            // 
            resources.ApplyResources(this._checkedListBox, "_checkedListBox");
            this._checkedListBox.CheckOnClick = true;
            this._checkedListBox.FormattingEnabled = true;
            this._checkedListBox.Name = "_checkedListBox";
            // 
            // _checkBoxAll
            // 
            resources.ApplyResources(this._checkBoxAll, "_checkBoxAll");
            this._checkBoxAll.Name = "_checkBoxAll";
            this._checkBoxAll.UseVisualStyleBackColor = true;
            this._checkBoxAll.CheckedChanged += new System.EventHandler(this._checkBoxAll_CheckedChanged);
            // 
            // _btnOk
            // 
            resources.ApplyResources(this._btnOk, "_btnOk");
            this._btnOk.Name = "_btnOk";
            this._btnOk.UseVisualStyleBackColor = true;
            this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // CodeSizeForm
            // 
            this.AcceptButton = this._btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOk);
            this.Controls.Add(this._checkBoxAll);
            this.Controls.Add(this._checkedListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CodeSizeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckedListBox _checkedListBox;
        private System.Windows.Forms.CheckBox _checkBoxAll;
        private System.Windows.Forms.Button _btnOk;
        private System.Windows.Forms.Button _btnCancel;
    }
}
