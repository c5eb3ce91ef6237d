/*
 * Shows and edits a device's local IP address, subnet mask and gateway, and opens a network wizard
 * for client and server Ethernet options. OnLoadSucc fills the three inputs from GlobalOpt() on
 * the UI thread. Every edit stores the dotted address text in the object EthernetOpt() returns,
 * then calls OnValueChanged, which invokes UploadEthernetHandler with true and raises
 * ValueChanged. The wizard button also invokes the upload handler before anything else, then edits
 * a clone of the options and copies the result back only after OK. Captions switch to English when
 * AppConfig.Instance.Lan is "en".
 */
using IDManager.Common;
using IDManager.DAL;
using Ixtelin.Reader;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
namespace IDManager.View.Ethernet.VS610
{
    /// <summary>
    /// Ethernet设置选项卡
    /// </summary>
    public partial class UCEthernet : IBaseCtrl
    {
        /// <summary>
        /// Set only for the duration of the outermost ValueChanged dispatch; a nested
        /// OnValueChanged call from a subscriber neither sets nor clears it.
        /// </summary>
        bool _isValueChanging = false;

        /// <summary>
        /// Adding WS_EX_COMPOSITED double-buffers painting of the whole child tree, so the group
        /// box and inputs redraw without flicker.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

#pragma warning disable 0067

        /// <summary>
        /// 当ip地址、子网掩码或网关被修改时发生
        /// </summary>
        public event EventHandler ValueChanged = delegate { };
#pragma warning restore 0067

        /// <summary>
        /// 当IP地址、子网掩码或网关等属性设置框失去焦点时发生
        /// </summary>
        public event EventHandler TabControlManaging = delegate { };

        /// <summary>
        /// 切换到详细设置时触发
        /// </summary>
        public event EventHandler RequestChangeToAllSetting = delegate { };

        /// <summary>
        /// 当向导关闭时触发
        /// </summary>
        public event EventHandler WizerdClosed = delegate { };

        /// <summary>
        /// 构造函数
        /// </summary>
        public UCEthernet()
        {
            InitializeComponent();
            BackColor = SystemColors.Control;
            InitializeControls();
            SetLanControl();
        }
        /// <summary>
        /// 设置语言切换
        /// </summary>
        void SetLanControl()
        {
            if(AppConfig.Instance.Lan == "en")
            {
                // Only groupBox1 sits directly in Controls. Labels and the button inherit its
                // Arial font, while the address inputs keep the MS UI Gothic font assigned to them
                // in the designer.
                foreach (Control control in Controls)
                {
                    control.Font = control.Font = new System.Drawing.Font("Arial", 9F);
                }
                groupBox1.Text = "Network settings";
                btnWizard.Text = "Network settings";
                label8.Text = "Gateway";
                label7.Text = "Subnet mask";
            }

        }

        void InitializeControls()
        {
        }

        void UpdateUI()
        {
            var cfg = GlobalOpt();
            if (cfg != null && cfg.EthernetOpt != null)
            {
                _ctlEtherIPAddress.IPAddress = IPAddress.Parse(cfg.EthernetOpt.LocalNwkOpt.IpAddress);
                _ctlEtherSubnet.IPAddress = IPAddress.Parse(cfg.EthernetOpt.LocalNwkOpt.Submask);
                _ctlEtherGateway.IPAddress = IPAddress.Parse(cfg.EthernetOpt.LocalNwkOpt.Gateway);
            }
        }

        public override void OnLoadSucc()
        {
            // The early return keeps a missing configuration from queuing any UI work; UpdateUI
            // reads the options again when it runs.
            var cfg = Reader.GlobalOpt();
            if (cfg == null || cfg.EthernetOpt == null)
                return;
            // Loading can finish on a worker thread, so the update is posted with BeginInvoke.
            // That call does not wait, and the inputs change later on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(()
                    =>
                {
                    UpdateUI();
                }));
            }
            else
            {
                UpdateUI();
            }
        }

        public void EndEdit()
        {
        }

        void OnValueChanged()
        {
            UploadEthernetHandler?.Invoke(true);
            // Starts as a no-op and becomes the reset only in the call that set the flag, so the
            // outermost call restores _isValueChanging to false after subscribers return.
            Action state = () => { };
            if (!_isValueChanging)
            {
                _isValueChanging = true;
                state = () => { _isValueChanging = false; };
            }
            ValueChanged(this, EventArgs.Empty);
            state();
        }

        void _ctlEtherIPAddress_ValueChanged(object sender, EventArgs e)
        {
            Ixtelin.Reader.Net.EthernetOpt option = EthernetOpt();
            if (option != null)
                option.IpAddress = _ctlEtherIPAddress.IPAddress.ToString();

            OnValueChanged();
        }

        void _ctlEtherIPAddress_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        void _ctlEtherSubnet_ValueChanged(object sender, EventArgs e)
        {
            Ixtelin.Reader.Net.EthernetOpt option = EthernetOpt();
            // An empty subnet input leaves the stored mask as it was, yet OnValueChanged still
            // runs and triggers the upload handler.
            if (option != null && _ctlEtherSubnet.IPAddress != null)
                option.Submask = _ctlEtherSubnet.IPAddress.ToString();

            OnValueChanged();
        }

        void _ctlEtherSubnet_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        void _etherGateway_ValueChanged(object sender, EventArgs e)
        {
            Ixtelin.Reader.Net.EthernetOpt option = EthernetOpt();
            if (option != null && _ctlEtherGateway.IPAddress != null)
                option.Gateway = _ctlEtherGateway.IPAddress.ToString();

            OnValueChanged();
        }

        /// <summary>
        /// 网关失去焦点时将焦点交个外部（主窗口）管理
        /// </summary>
        void _ctlEtherGateway_IPAddressValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The subnet and gateway inputs both use this handler. When validation is cancelled,
            // the owner is asked through TabControlManaging to manage focus, with the input passed
            // as sender.
            if (e.Cancel)
            {
                TabControlManaging(sender, EventArgs.Empty);
            }
        }

        void _buttonWiz_Click(object sender, EventArgs e)
        {

        }

        void _buttonDetail_Click(object sender, EventArgs e)
        {
            RequestChangeToAllSetting(this, e);
        }
        private void btnWizard_Click(object sender, EventArgs e)
        {
            // Unlike the value-change path, the upload handler is invoked here before the options
            // are checked, so it runs even when the method returns early.
            UploadEthernetHandler?.Invoke(true);
            var opt = GlobalOpt();
            if (opt == null || opt.EthernetOpt == null)
                return;

            // Defaults are seeded only when client settings are absent. They are two TCP clients,
            // the first enabled and the second disabled, and a new enabled TCP server that
            // replaces any server option in this case only.
            if (opt.EthernetOpt.EthernetClientOpt == null)
            {
                opt.EthernetOpt.EthernetClientOpt = new Ixtelin.Reader.Net.EthernetClientOpt();
                {
                    opt.EthernetOpt.EthernetClientOpt.TcpClients.Add(new Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt()
                    {
                        Enabled = true,
                        IpAddress = "192.168.1.118",
                        Port = 10001
                    });
                    opt.EthernetOpt.EthernetClientOpt.TcpClients.Add(new Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt()
                    {
                        Enabled = false,
                        IpAddress = "192.168.1.119",
                        Port = 10002
                    });
                }
                opt.EthernetOpt.EthernetServerOpt = new Ixtelin.Reader.Net.EthernetServerOpt();
                {
                    opt.EthernetOpt.EthernetServerOpt.TcpServerOpt = new Ixtelin.Reader.Net.TCPServerOpt()
                    {
                        Enabled = true,
                        Port = 10003
                    };
                }
            }
            // The dialog receives opt.Clone() rather than opt, so a cancel discards its edits;
            // only the seeded defaults above stay in opt. After OK, ApplyWizerd brings the result
            // into opt.
            var wiz = new FrmWizard(opt.Clone(), Detail.PlcProtocol.PLCNONE, Detail.MslMode.MSLNONE, 0u, false);
            if (wiz.ShowDialog() == DialogResult.OK)
            {
                wiz.ApplyWizerd(opt);
                // Notification order after OK: WizerdClosed, then OnValueChanged for the upload
                // handler and ValueChanged, then a message saying the settings apply once sent.
                WizerdClosed(sender, e);
                OnValueChanged();
                IDManager.CommonUtility.ShowMessage.Information("Ethernet设置已更新，点击发送设置，即可生效", Program.ApplicationName);
            }
        }

        void _ctlEtherIPAddress_Load(object sender, EventArgs e)
        {

        }

        void _ctlEtherGateway_Load(object sender, EventArgs e)
        {

        }
    }
}
