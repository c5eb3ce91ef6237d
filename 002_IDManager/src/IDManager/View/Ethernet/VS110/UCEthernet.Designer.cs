namespace IDManager.View.Ethernet.VS110
{
	partial class UCEthernet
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
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnWizard = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this._ctlEtherIPAddress = new IDManager.Midware.UITools.IPAddressInputView();
			this._ctlEtherGateway = new IDManager.Midware.UITools.IPAddressInputView();
			this._ctlEtherSubnet = new IDManager.Midware.UITools.IPAddressInputView();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnWizard);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this._ctlEtherIPAddress);
			this.groupBox1.Controls.Add(this._ctlEtherGateway);
			this.groupBox1.Controls.Add(this._ctlEtherSubnet);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(545, 342);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "网络设置";
			// 
			// btnWizard
			// 
			this.btnWizard.Location = new System.Drawing.Point(124, 172);
			this.btnWizard.Name = "btnWizard";
			this.btnWizard.Size = new System.Drawing.Size(103, 32);
			this.btnWizard.TabIndex = 4;
			this.btnWizard.Text = "网络设置";
			this.btnWizard.UseVisualStyleBackColor = true;
			this.btnWizard.Click += new System.EventHandler(this.btnWizard_Click);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(27, 120);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(29, 12);
			this.label8.TabIndex = 3;
			this.label8.Text = "网关";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(27, 79);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(53, 12);
			this.label7.TabIndex = 3;
			this.label7.Text = "子网掩码";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(27, 37);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(17, 12);
			this.label6.TabIndex = 3;
			this.label6.Text = "IP";
			// 
			// _ctlEtherIPAddress
			// 
			this._ctlEtherIPAddress.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this._ctlEtherIPAddress.IPAddress = null;
			this._ctlEtherIPAddress.Location = new System.Drawing.Point(101, 31);
			this._ctlEtherIPAddress.Name = "_ctlEtherIPAddress";
			this._ctlEtherIPAddress.ReadOnly = false;
			this._ctlEtherIPAddress.Size = new System.Drawing.Size(168, 26);
			this._ctlEtherIPAddress.TabIndex = 0;
			this._ctlEtherIPAddress.ValueChanged += new System.EventHandler(this._ctlEtherIPAddress_ValueChanged);
			this._ctlEtherIPAddress.IPAddressValidating += new System.EventHandler<System.ComponentModel.CancelEventArgs>(this._ctlEtherIPAddress_Validating);
			this._ctlEtherIPAddress.Load += new System.EventHandler(this._ctlEtherIPAddress_Load);
			// 
			// _ctlEtherGateway
			// 
			this._ctlEtherGateway.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this._ctlEtherGateway.IPAddress = null;
			this._ctlEtherGateway.Location = new System.Drawing.Point(101, 114);
			this._ctlEtherGateway.Name = "_ctlEtherGateway";
			this._ctlEtherGateway.ReadOnly = false;
			this._ctlEtherGateway.Size = new System.Drawing.Size(168, 26);
			this._ctlEtherGateway.TabIndex = 2;
			this._ctlEtherGateway.ValueChanged += new System.EventHandler(this._etherGateway_ValueChanged);
			this._ctlEtherGateway.IPAddressValidating += new System.EventHandler<System.ComponentModel.CancelEventArgs>(this._ctlEtherGateway_IPAddressValidating);
			// 
			// _ctlEtherSubnet
			// 
			this._ctlEtherSubnet.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this._ctlEtherSubnet.IPAddress = null;
			this._ctlEtherSubnet.Location = new System.Drawing.Point(101, 73);
			this._ctlEtherSubnet.Name = "_ctlEtherSubnet";
			this._ctlEtherSubnet.ReadOnly = false;
			this._ctlEtherSubnet.Size = new System.Drawing.Size(168, 26);
			this._ctlEtherSubnet.TabIndex = 2;
			this._ctlEtherSubnet.ValueChanged += new System.EventHandler(this._ctlEtherSubnet_ValueChanged);
			this._ctlEtherSubnet.IPAddressValidating += new System.EventHandler<System.ComponentModel.CancelEventArgs>(this._ctlEtherGateway_IPAddressValidating);
			// 
			// UCEthernet
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBox1);
			this.DoubleBuffered = true;
			this.Name = "UCEthernet";
			this.Size = new System.Drawing.Size(545, 342);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion
        private IDManager.Midware.UITools.IPAddressInputView _ctlEtherIPAddress;
		private IDManager.Midware.UITools.IPAddressInputView _ctlEtherSubnet;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private IDManager.Midware.UITools.IPAddressInputView _ctlEtherGateway;
		private System.Windows.Forms.Button btnWizard;
	}
}
