using System.ComponentModel;
using System.Windows.Forms;

namespace IDManager.View.Main
{
    partial class RestoreSelect
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreSelect));
            this._cbIPaddrSelect = new System.Windows.Forms.CheckBox();
            this._cbBankSelect = new System.Windows.Forms.CheckBox();
            this._cbOtherSelect = new System.Windows.Forms.CheckBox();
            this._lbFormat = new System.Windows.Forms.Label();
            this._btnResetOk = new System.Windows.Forms.Button();
            this._btnResetCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _cbIPaddrSelect
            // 
            resources.ApplyResources(this._cbIPaddrSelect, "_cbIPaddrSelect");
            this._cbIPaddrSelect.Name = "_cbIPaddrSelect";
            this._cbIPaddrSelect.UseVisualStyleBackColor = true;
            this._cbIPaddrSelect.CheckedChanged += new System.EventHandler(this._cbIPaddrSelect_CheckedChanged);
            // 
            // _cbBankSelect
            // 
            resources.ApplyResources(this._cbBankSelect, "_cbBankSelect");
            this._cbBankSelect.Checked = true;
            this._cbBankSelect.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbBankSelect.Name = "_cbBankSelect";
            this._cbBankSelect.UseVisualStyleBackColor = true;
            // 
            // _cbOtherSelect
            // 
            resources.ApplyResources(this._cbOtherSelect, "_cbOtherSelect");
            this._cbOtherSelect.Checked = true;
            this._cbOtherSelect.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbOtherSelect.Name = "_cbOtherSelect";
            this._cbOtherSelect.UseVisualStyleBackColor = true;
            // 
            // _lbFormat
            // 
            resources.ApplyResources(this._lbFormat, "_lbFormat");
            this._lbFormat.Name = "_lbFormat";
            // 
            // _btnResetOk
            // 
            resources.ApplyResources(this._btnResetOk, "_btnResetOk");
            this._btnResetOk.Name = "_btnResetOk";
            this._btnResetOk.UseVisualStyleBackColor = true;
            this._btnResetOk.Click += new System.EventHandler(this._btnResetOk_Click);
            // 
            // _btnResetCancel
            // 
            resources.ApplyResources(this._btnResetCancel, "_btnResetCancel");
            this._btnResetCancel.Name = "_btnResetCancel";
            this._btnResetCancel.UseVisualStyleBackColor = true;
            this._btnResetCancel.Click += new System.EventHandler(this._btnRebootCancel_Click);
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
            // RestoreSelect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._btnResetCancel);
            this.Controls.Add(this._btnResetOk);
            this.Controls.Add(this._lbFormat);
            this.Controls.Add(this._cbOtherSelect);
            this.Controls.Add(this._cbBankSelect);
            this.Controls.Add(this._cbIPaddrSelect);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestoreSelect";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private CheckBox _cbIPaddrSelect;
        private CheckBox _cbBankSelect;
        private CheckBox _cbOtherSelect;
        private Label _lbFormat;
        private Button _btnResetOk;
        private Button _btnResetCancel;
        private Label label1;
        private Label label2;
    }
}
