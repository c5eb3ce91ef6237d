namespace IDManager.View.Communication
{
    partial class FrmDHCP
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this._btnSet = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this._ctlEtherGateway = new IDManager.Midware.UITools.IPAddressInputView();
            this.label8 = new System.Windows.Forms.Label();
            this._ctlEtherSubnet = new IDManager.Midware.UITools.IPAddressInputView();
            this.label7 = new System.Windows.Forms.Label();
            this._ctlEtherIPAddress = new IDManager.Midware.UITools.IPAddressInputView();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._btnSet);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this._ctlEtherGateway);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this._ctlEtherSubnet);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this._ctlEtherIPAddress);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(325, 215);
            this.panel1.TabIndex = 0;
            // 
            // _btnSet
            // 
            this._btnSet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btnSet.Location = new System.Drawing.Point(119, 175);
            this._btnSet.Name = "_btnSet";
            this._btnSet.Size = new System.Drawing.Size(79, 28);
            this._btnSet.TabIndex = 17;
            this._btnSet.Text = "自动";
            this._btnSet.UseVisualStyleBackColor = true;
            this._btnSet.Click += new System.EventHandler(this._btnSet_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearch.Location = new System.Drawing.Point(215, 175);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(79, 28);
            this.btnSearch.TabIndex = 16;
            this.btnSearch.Text = "确定";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // _ctlEtherGateway
            // 
            this._ctlEtherGateway.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this._ctlEtherGateway.IPAddress = null;
            this._ctlEtherGateway.Location = new System.Drawing.Point(96, 137);
            this._ctlEtherGateway.Name = "_ctlEtherGateway";
            this._ctlEtherGateway.ReadOnly = false;
            this._ctlEtherGateway.Size = new System.Drawing.Size(168, 24);
            this._ctlEtherGateway.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(49, 137);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "网关";
            // 
            // _ctlEtherSubnet
            // 
            this._ctlEtherSubnet.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this._ctlEtherSubnet.IPAddress = null;
            this._ctlEtherSubnet.Location = new System.Drawing.Point(97, 91);
            this._ctlEtherSubnet.Name = "_ctlEtherSubnet";
            this._ctlEtherSubnet.ReadOnly = false;
            this._ctlEtherSubnet.Size = new System.Drawing.Size(168, 28);
            this._ctlEtherSubnet.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(37, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "子网掩码";
            // 
            // _ctlEtherIPAddress
            // 
            this._ctlEtherIPAddress.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this._ctlEtherIPAddress.IPAddress = null;
            this._ctlEtherIPAddress.Location = new System.Drawing.Point(97, 40);
            this._ctlEtherIPAddress.Name = "_ctlEtherIPAddress";
            this._ctlEtherIPAddress.ReadOnly = false;
            this._ctlEtherIPAddress.Size = new System.Drawing.Size(168, 29);
            this._ctlEtherIPAddress.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(37, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "IP地址";
            // 
            // FrmDHCP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 215);
            this.Controls.Add(this.panel1);
            this.Name = "FrmDHCP";
            this.Text = "修改IP";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private IDManager.Midware.UITools.IPAddressInputView _ctlEtherIPAddress;
        private System.Windows.Forms.Label label7;
        private IDManager.Midware.UITools.IPAddressInputView _ctlEtherSubnet;
        private System.Windows.Forms.Label label8;
        private IDManager.Midware.UITools.IPAddressInputView _ctlEtherGateway;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button _btnSet;
    }
}
