/*
 * Edits the local IP address, subnet mask and gateway. OnLoadSucc fills the three boxes through
 * UpdateUI from the options returned by GlobalOpt(). A box's ValueChanged handler stores its
 * address in the options from EthernetOpt() and calls OnValueChanged to notify the owner. The
 * wizard button passes the global options to FrmWizard and, when the user confirms, applies the
 * result and raises WizerdClosed and then ValueChanged. SetLanControl replaces the Chinese texts
 * with English when configured.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using IDManager.CommonUtility;
using IDManager.Common;
using IDManager.Midware;
using IDManager.DAL;
using IDManager.View.Ethernet.Detail;

namespace IDManager.View.Ethernet.VS630
{
    public partial class UCEthernet : IBaseCtrl
    {
        /// <summary>
        /// Starting every event with an empty handler lets the code call Invoke directly even when
        /// no one subscribed.
        /// </summary>
        public event EventHandler ValueChanged = new EventHandler((sender, args) => { });
        public event EventHandler TabControlManaging = new EventHandler((sender, args) => { });
        public event EventHandler RequestChangeToAllSetting = new EventHandler((sender, args) => { });
        public event EventHandler WizerdClosed = new EventHandler((sender, args) => { });
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000;	// Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Only the outermost OnValueChanged call sets this, and that same call clears it after its
        /// subscribers finish.
        /// </summary>
        private bool _isValueChanging;

        public UCEthernet()
        {
            // The controls must exist before SetLanControl changes their texts and fonts.
            InitializeComponent();
            BackColor = SystemColors.Control;
            InitializeControls();

            SetLanControl();
        }

        private void SetLanControl()
        {
            // Any language value other than exactly "en" leaves the designer's Chinese texts in
            // place.
            if (AppConfig.Instance.Lan == "en")
            {
                // groupBox1 is the only direct child, so labels and button pick up Arial through
                // it, while the address boxes keep their explicitly set font; the IP label text is
                // left as is.
                foreach (Control c in Controls)
                {
                    c.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                }

                groupBox1.Text = "Network settings";
                btnWizard.Text = "Network settings";
                label8.Text = "Gateway";
                label7.Text = "Subnet mask";
            }
        }

        private void InitializeControls()
        {
		}

        private void UpdateUI()
        {
            // Parse throws for a null or malformed stored string, so each of the three values must
            // be a valid address.
            var opt = GlobalOpt();
            if (opt != null && opt.EthernetOpt != null)
            {
                _ctlEtherIPAddress.IPAddress = IPAddress.Parse(opt.EthernetOpt.LocalNwkOpt.IpAddress);
                _ctlEtherSubnet.IPAddress = IPAddress.Parse(opt.EthernetOpt.LocalNwkOpt.Submask);
                _ctlEtherGateway.IPAddress = IPAddress.Parse(opt.EthernetOpt.LocalNwkOpt.Gateway);
            }
        }

        public override void OnLoadSucc()
        {
            // Checked before any marshalling, so without an Ethernet section the UI is not
            // touched.
            var opt = Reader.GlobalOpt();
            if (opt == null || opt.EthernetOpt == null)
                return;

            // Off the UI thread, BeginInvoke posts UpdateUI to it and does not wait for it to run.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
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

        private void OnValueChanged()
        {
            // The upload handler, if set, runs before the owner's ValueChanged subscribers.
            UploadEthernetHandler?.Invoke(true);
            // Only the call that finds the flag clear swaps in the reset; for example, a nested
            // call raised from a subscriber sees true, leaves it, and the outer call sets it back
            // to false.
            Action end = ()=>{};
            if (!_isValueChanging)
            {
                _isValueChanging = true;
                end = ()=>
                {
                    _isValueChanging = false;
                };
            }
            ValueChanged.Invoke(this, EventArgs.Empty);
            end.Invoke();
        }
        
        private void _ctlEtherIPAddress_ValueChanged(object sender, EventArgs e)
        {
            // Storing the address first means ValueChanged subscribers read the updated value.
            var opt = EthernetOpt();
            if (opt != null)
                opt.IpAddress = _ctlEtherIPAddress.IPAddress.ToString();
            OnValueChanged();
        }

        private void _ctlEtherIPAddress_Validating(object sender, CancelEventArgs e)
        {
        }

        private void _ctlEtherSubnet_ValueChanged(object sender, EventArgs e)
        {
            var opt = EthernetOpt();
            // A null address from a cleared box keeps the previous mask, but the change is still
            // reported.
            if (opt != null && _ctlEtherSubnet.IPAddress != null)
                opt.Submask = _ctlEtherSubnet.IPAddress.ToString();
            OnValueChanged();
        }

        private void _ctlEtherSubnet_Validating(object sender, CancelEventArgs e)
        {
        }

        private void _etherGateway_ValueChanged(object sender, EventArgs e)
        {
            // Likewise, a null gateway address leaves the stored gateway while OnValueChanged
            // still runs.
            var opt = EthernetOpt();
            if (opt != null && _ctlEtherGateway.IPAddress != null)
                opt.Gateway = _ctlEtherGateway.IPAddress.ToString();
            OnValueChanged();
        }

        /// <summary>
        /// Used by both the subnet and gateway boxes; it acts only when the box has already set
        /// Cancel, forwarding that box as sender to TabControlManaging.
        /// </summary>
        private void _ctlEtherGateway_IPAddressValidating(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
            {
          
                TabControlManaging.Invoke(sender, EventArgs.Empty);
            }
        }
        private void _buttonWiz_Click(object sender, EventArgs e)
        {
        }

        private void _buttonDetail_Click(object sender, EventArgs e)
        {
            RequestChangeToAllSetting.Invoke(this, e);
        }
        private void btnWizard_Click(object sender, EventArgs e)
        {
            //打开向导窗体
            var globalOpt = GlobalOpt();
            // The wizard needs an Ethernet section to edit, so it does not open without one.
            if (globalOpt == null || globalOpt.EthernetOpt == null)
                return;

            // 兼容wizerd代码对modbus设备扩展的处理
            if (globalOpt.EthernetOpt.EthernetClientOpt == null)
            {
                // If client options are missing, fixed defaults are written into the live options
                // before the dialog opens: two TCP clients with only the first enabled, and an
                // enabled TCP server. A cancelled wizard keeps them, and only this branch replaces
                // the server options.
                globalOpt.EthernetOpt.EthernetClientOpt = new Ixtelin.Reader.Net.EthernetClientOpt();
                globalOpt.EthernetOpt.EthernetClientOpt.TcpClients.Add(new Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt
                {
                    Enabled = true,
                    IpAddress = "192.168.1.118",
                    Port = 10001,
                });
                globalOpt.EthernetOpt.EthernetClientOpt.TcpClients.Add(new Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt
                {
                    Enabled = false,
                    IpAddress = "192.168.1.119",
                    Port = 10002,
                });
                globalOpt.EthernetOpt.EthernetServerOpt = new Ixtelin.Reader.Net.EthernetServerOpt
                {
                    TcpServerOpt = new Ixtelin.Reader.Net.TCPServerOpt
                    {
                        Enabled = true,
                        Port = 10003,
                    }
                };
            }
            // FrmWizard receives globalOpt.Clone() with no PLC protocol and no MSL mode;
            // ApplyWizerd writes into globalOpt only after an OK result.
            FrmWizard frm = new FrmWizard(globalOpt.Clone(), PlcProtocol.PLCNONE, MslMode.MSLNONE, 0u, false);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                frm.ApplyWizerd(globalOpt);
                // WizerdClosed fires with the click's sender and args ahead of ValueChanged, and
                // the message tells the user to send the settings for them to take effect.
                WizerdClosed.Invoke(sender, e);
                OnValueChanged();
                ShowMessage.Information("Ethernet设置已更新，点击发送设置，即可生效", Program.ApplicationName);
            }
        }
    }
}
