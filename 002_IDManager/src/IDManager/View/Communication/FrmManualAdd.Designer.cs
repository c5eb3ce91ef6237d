namespace IDManager.View.Communication
{
    partial class FrmManualAdd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManualAdd));
            this.btnSearch = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this._ctlEtherIPAddress = new IDManager.Midware.UITools.IPAddressInputView();
            this._ctlEtherSubnet = new IDManager.Midware.UITools.IPAddressInputView();
            this._ctlEtherGateway = new IDManager.Midware.UITools.IPAddressInputView();
            this._btnDHCP = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // _ctlEtherIPAddress
            // 
            resources.ApplyResources(this._ctlEtherIPAddress, "_ctlEtherIPAddress");
            this._ctlEtherIPAddress.IPAddress = null;
            this._ctlEtherIPAddress.Name = "_ctlEtherIPAddress";
            this._ctlEtherIPAddress.ReadOnly = false;
            // 
            // _ctlEtherSubnet
            // 
            resources.ApplyResources(this._ctlEtherSubnet, "_ctlEtherSubnet");
            this._ctlEtherSubnet.IPAddress = null;
            this._ctlEtherSubnet.Name = "_ctlEtherSubnet";
            this._ctlEtherSubnet.ReadOnly = false;
            // 
            // _ctlEtherGateway
            // 
            resources.ApplyResources(this._ctlEtherGateway, "_ctlEtherGateway");
            this._ctlEtherGateway.IPAddress = null;
            this._ctlEtherGateway.Name = "_ctlEtherGateway";
            this._ctlEtherGateway.ReadOnly = false;
            // 
            // _btnDHCP
            // 
            resources.ApplyResources(this._btnDHCP, "_btnDHCP");
            this._btnDHCP.Name = "_btnDHCP";
            this._btnDHCP.UseVisualStyleBackColor = true;
            this._btnDHCP.Click += new System.EventHandler(this._btnDHCP_Click);
            // 
            // FrmManualAdd
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnDHCP);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._ctlEtherIPAddress);
            this.Controls.Add(this._ctlEtherSubnet);
            this.Controls.Add(this._ctlEtherGateway);
            this.Controls.Add(this.btnSearch);
            this.Name = "FrmManualAdd";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private IDManager.Midware.UITools.IPAddressInputView _ctlEtherIPAddress;
        private IDManager.Midware.UITools.IPAddressInputView _ctlEtherSubnet;
        private IDManager.Midware.UITools.IPAddressInputView _ctlEtherGateway;
        private System.Windows.Forms.Button _btnDHCP;
    }
}
