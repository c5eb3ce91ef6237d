/*
 * Builds the Ethernet settings panel: a group box that fills the control holds IP, subnet mask and
 * gateway address boxes with labels, plus a wizard button. Their change and validating events go
 * to handlers in the other part of this class; the subnet box shares the gateway's validating
 * handler.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using IDManager.DAL;
using IDManager.Midware.UITools;
namespace IDManager.View.Ethernet.VS630
{
    public partial class UCEthernet : IBaseCtrl
    {
        #region 构造

        /// <summary>
        /// Remains null unless components are added, which is why Dispose checks it first.
        /// </summary>
        private IContainer components = null;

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
        #endregion
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            btnWizard = new Button();
            label8 = new Label();
            label7 = new Label();
            label6 = new Label();
            _ctlEtherIPAddress = new IPAddressInputView();
            _ctlEtherGateway = new IPAddressInputView();
            _ctlEtherSubnet = new IPAddressInputView();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(btnWizard);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(_ctlEtherIPAddress);
            groupBox1.Controls.Add(_ctlEtherGateway);
            groupBox1.Controls.Add(_ctlEtherSubnet);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(545, 342);
            groupBox1.TabIndex = 7;
            groupBox1.TabStop = false;
            groupBox1.Text = "网络设置";
            // 
            // btnWizard
            // 
            btnWizard.Location = new Point(124, 172);
            btnWizard.Name = "btnWizard";
            btnWizard.Size = new Size(103, 32);
            btnWizard.TabIndex = 4;
            btnWizard.Text = "网络设置";
            btnWizard.UseVisualStyleBackColor = true;
            btnWizard.Click += btnWizard_Click;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(27, 120);
            label8.Name = "label8";
            label8.Size = new Size(29, 12);
            label8.TabIndex = 3;
            label8.Text = "网关";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(27, 79);
            label7.Name = "label7";
            label7.Size = new Size(53, 12);
            label7.TabIndex = 3;
            label7.Text = "子网掩码";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(27, 37);
            label6.Name = "label6";
            label6.Size = new Size(17, 12);
            label6.TabIndex = 3;
            label6.Text = "IP";
            // 
            // _ctlEtherIPAddress
            // 
            _ctlEtherIPAddress.Font = new Font("MS UI Gothic", 9F);
            _ctlEtherIPAddress.IPAddress = null;
            _ctlEtherIPAddress.Location = new Point(101, 31);
            _ctlEtherIPAddress.Name = "_ctlEtherIPAddress";
            _ctlEtherIPAddress.ReadOnly = false;
            _ctlEtherIPAddress.Size = new Size(168, 26);
            _ctlEtherIPAddress.TabIndex = 0;
            _ctlEtherIPAddress.ValueChanged += _ctlEtherIPAddress_ValueChanged;
            _ctlEtherIPAddress.IPAddressValidating += _ctlEtherIPAddress_Validating;
            // 
            // _ctlEtherGateway
            // 
            _ctlEtherGateway.Font = new Font("MS UI Gothic", 9F);
            _ctlEtherGateway.IPAddress = null;
            _ctlEtherGateway.Location = new Point(101, 114);
            _ctlEtherGateway.Name = "_ctlEtherGateway";
            _ctlEtherGateway.ReadOnly = false;
            _ctlEtherGateway.Size = new Size(168, 26);
            _ctlEtherGateway.TabIndex = 2;
            _ctlEtherGateway.ValueChanged += _etherGateway_ValueChanged;
            _ctlEtherGateway.IPAddressValidating += _ctlEtherGateway_IPAddressValidating;
            // 
            // _ctlEtherSubnet
            // 
            _ctlEtherSubnet.Font = new Font("MS UI Gothic", 9F);
            _ctlEtherSubnet.IPAddress = null;
            _ctlEtherSubnet.Location = new Point(101, 73);
            _ctlEtherSubnet.Name = "_ctlEtherSubnet";
            _ctlEtherSubnet.ReadOnly = false;
            _ctlEtherSubnet.Size = new Size(168, 26);
            _ctlEtherSubnet.TabIndex = 2;
            _ctlEtherSubnet.ValueChanged += _ctlEtherSubnet_ValueChanged;
            _ctlEtherSubnet.IPAddressValidating += _ctlEtherGateway_IPAddressValidating;
            // 
            // UCEthernet
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(groupBox1);
            DoubleBuffered = true;
            Name = "UCEthernet";
            Size = new Size(545, 342);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);

        }

        #endregion
        
        #region 控件

        IPAddressInputView _ctlEtherIPAddress;
        IPAddressInputView _ctlEtherSubnet;

        private GroupBox groupBox1;
        private Label label8;
        private Label label7;
        private Label label6;
        IPAddressInputView _ctlEtherGateway;
        private Button btnWizard;

        #endregion
    }
}
