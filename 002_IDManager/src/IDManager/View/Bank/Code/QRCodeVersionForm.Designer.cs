namespace IDManager.View.Bank.Code
{
    partial class QRCodeVersionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QRCodeVersionForm));
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOk = new System.Windows.Forms.Button();
            this._checkBoxAllVer1 = new System.Windows.Forms.CheckBox();
            this._checkedListBoxVer1 = new System.Windows.Forms.CheckedListBox();
            this._checkBoxAllVer2 = new System.Windows.Forms.CheckBox();
            this._checkedListBoxVer2 = new System.Windows.Forms.CheckedListBox();
            this._checkBoxAllMicro = new System.Windows.Forms.CheckBox();
            this._checkedListBoxMicro = new System.Windows.Forms.CheckedListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnOk
            // 
            resources.ApplyResources(this._btnOk, "_btnOk");
            this._btnOk.Name = "_btnOk";
            this._btnOk.UseVisualStyleBackColor = true;
            this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
            // 
            // _checkBoxAllVer1
            // 
            resources.ApplyResources(this._checkBoxAllVer1, "_checkBoxAllVer1");
            this._checkBoxAllVer1.Name = "_checkBoxAllVer1";
            this._checkBoxAllVer1.UseVisualStyleBackColor = true;
            this._checkBoxAllVer1.CheckedChanged += new System.EventHandler(this.CheckBoxAll_CheckedChanged);
            // 
            // _checkedListBoxVer1
            // 
            resources.ApplyResources(this._checkedListBoxVer1, "_checkedListBoxVer1");
            this._checkedListBoxVer1.CheckOnClick = true;
            this._checkedListBoxVer1.FormattingEnabled = true;
            this._checkedListBoxVer1.Name = "_checkedListBoxVer1";
            // 
            // _checkBoxAllVer2
            // 
            resources.ApplyResources(this._checkBoxAllVer2, "_checkBoxAllVer2");
            this._checkBoxAllVer2.Name = "_checkBoxAllVer2";
            this._checkBoxAllVer2.UseVisualStyleBackColor = true;
            this._checkBoxAllVer2.CheckedChanged += new System.EventHandler(this.CheckBoxAll_CheckedChanged);
            // 
            // _checkedListBoxVer2
            // 
            resources.ApplyResources(this._checkedListBoxVer2, "_checkedListBoxVer2");
            this._checkedListBoxVer2.CheckOnClick = true;
            this._checkedListBoxVer2.FormattingEnabled = true;
            this._checkedListBoxVer2.Name = "_checkedListBoxVer2";
            // 
            // _checkBoxAllMicro
            // 
            resources.ApplyResources(this._checkBoxAllMicro, "_checkBoxAllMicro");
            this._checkBoxAllMicro.Name = "_checkBoxAllMicro";
            this._checkBoxAllMicro.UseVisualStyleBackColor = true;
            this._checkBoxAllMicro.CheckedChanged += new System.EventHandler(this.CheckBoxAll_CheckedChanged);
            // 
            // _checkedListBoxMicro
            // 
            resources.ApplyResources(this._checkedListBoxMicro, "_checkedListBoxMicro");
            this._checkedListBoxMicro.CheckOnClick = true;
            this._checkedListBoxMicro.FormattingEnabled = true;
            this._checkedListBoxMicro.Name = "_checkedListBoxMicro";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this._checkedListBoxVer1);
            this.groupBox1.Controls.Add(this._checkBoxAllVer1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this._checkBoxAllVer2);
            this.groupBox2.Controls.Add(this._checkedListBoxVer2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this._checkBoxAllMicro);
            this.groupBox3.Controls.Add(this._checkedListBoxMicro);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // QRCodeVersionForm
            // 
            this.AcceptButton = this._btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOk);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QRCodeVersionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOk;
        private System.Windows.Forms.CheckBox _checkBoxAllVer1;
        private System.Windows.Forms.CheckedListBox _checkedListBoxVer1;
        private System.Windows.Forms.CheckBox _checkBoxAllVer2;
        private System.Windows.Forms.CheckedListBox _checkedListBoxVer2;
        private System.Windows.Forms.CheckBox _checkBoxAllMicro;
        private System.Windows.Forms.CheckedListBox _checkedListBoxMicro;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
    }
}
