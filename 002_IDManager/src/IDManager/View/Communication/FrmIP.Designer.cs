namespace IDManager.View.Communication
{
    partial class FrmIP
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
            this._chkAuto = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this._ctlEtherIPAddress = new IDManager.Midware.UITools.IPAddressInputView();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this._ctlEtherSubnet = new IDManager.Midware.UITools.IPAddressInputView();
            this._ctlEtherGateway = new IDManager.Midware.UITools.IPAddressInputView();
            this._btnDHCP = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _chkAuto
            // 
            this._chkAuto.AutoSize = true;
            this._chkAuto.Location = new System.Drawing.Point(34, 24);
            this._chkAuto.Name = "_chkAuto";
            this._chkAuto.Size = new System.Drawing.Size(84, 16);
            this._chkAuto.TabIndex = 0;
            this._chkAuto.Text = "自动分配IP";
            this._chkAuto.UseVisualStyleBackColor = true;
            this._chkAuto.CheckedChanged += new System.EventHandler(this._chkAuto_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._ctlEtherGateway);
            this.panel1.Controls.Add(this._ctlEtherSubnet);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this._ctlEtherIPAddress);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Location = new System.Drawing.Point(12, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(309, 149);
            this.panel1.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(20, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "IP地址";
            // 
            // _ctlEtherIPAddress
            // 
            this._ctlEtherIPAddress.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this._ctlEtherIPAddress.IPAddress = null;
            this._ctlEtherIPAddress.Location = new System.Drawing.Point(97, 3);
            this._ctlEtherIPAddress.Name = "_ctlEtherIPAddress";
            this._ctlEtherIPAddress.ReadOnly = false;
            this._ctlEtherIPAddress.Size = new System.Drawing.Size(168, 45);
            this._ctlEtherIPAddress.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(20, 64);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "子网掩码";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(32, 118);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 13;
            this.label8.Text = "网关";
            // 
            // _ctlEtherSubnet
            // 
            this._ctlEtherSubnet.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this._ctlEtherSubnet.IPAddress = null;
            this._ctlEtherSubnet.Location = new System.Drawing.Point(97, 54);
            this._ctlEtherSubnet.Name = "_ctlEtherSubnet";
            this._ctlEtherSubnet.ReadOnly = false;
            this._ctlEtherSubnet.Size = new System.Drawing.Size(168, 39);
            this._ctlEtherSubnet.TabIndex = 14;
            // 
            // _ctlEtherGateway
            // 
            this._ctlEtherGateway.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this._ctlEtherGateway.IPAddress = null;
            this._ctlEtherGateway.Location = new System.Drawing.Point(97, 109);
            this._ctlEtherGateway.Name = "_ctlEtherGateway";
            this._ctlEtherGateway.ReadOnly = false;
            this._ctlEtherGateway.Size = new System.Drawing.Size(168, 35);
            this._ctlEtherGateway.TabIndex = 15;
            // 
            // _btnDHCP
            // 
            this._btnDHCP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btnDHCP.Location = new System.Drawing.Point(136, 219);
            this._btnDHCP.Name = "_btnDHCP";
            this._btnDHCP.Size = new System.Drawing.Size(79, 28);
            this._btnDHCP.TabIndex = 11;
            this._btnDHCP.Text = "DHCP";
            this._btnDHCP.UseVisualStyleBackColor = true;
            this._btnDHCP.Click += new System.EventHandler(this._btnDHCP_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearch.Location = new System.Drawing.Point(242, 219);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(79, 28);
            this.btnSearch.TabIndex = 12;
            this.btnSearch.Text = "确定";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // FrmIP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 251);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this._btnDHCP);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._chkAuto);
            this.Name = "FrmIP";
            this.Text = "FrmIP";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chkAuto;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private IDManager.Midware.UITools.IPAddressInputView _ctlEtherIPAddress;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private IDManager.Midware.UITools.IPAddressInputView _ctlEtherSubnet;
        private IDManager.Midware.UITools.IPAddressInputView _ctlEtherGateway;
        private System.Windows.Forms.Button _btnDHCP;
        private System.Windows.Forms.Button btnSearch;
    }
}
