/*
 * Lets the user edit the local IP address, subnet mask and gateway, and launch a wizard for the
 * full Ethernet settings. When loading succeeds, OnLoadSucc refreshes the three inputs on the UI
 * thread. Each input's change handler stores its value in the Ethernet options before
 * OnValueChanged calls the upload hook and raises ValueChanged. The wizard works on a cloned
 * configuration and writes back only when confirmed with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using IDManager.CommonUtility;
using IDManager.View.Ethernet.Detail;
using Ixtelin.Reader.Net;
using System.Net;
using IDManager.Common;
using IDManager.DAL;

namespace IDManager.View.Ethernet.VS640
{
    public partial class UCEthernet : IBaseCtrl
    {
        public UCEthernet()
        {
            InitializeComponent();
            BackColor = SystemColors.Control;
            InitializeControls();
            SetLanControl();
        }

        /// <summary>
        /// Applies only when the configured language is "en". Fonts set on the top-level children
        /// flow down to the labels and the button, while the IP inputs keep their own explicit
        /// font.
        /// </summary>
        private void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                foreach (Control ctl in Controls)
                {
                    ctl.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
                groupBox1.Text = "Network settings";
                btnWizard.Text = "Network settings";
                label8.Text = "Gateway";
                label7.Text = "Subnet mask";
            }
        }

        bool _isValueChanging = false;

        /// <summary>
        /// Every event begins with an empty handler, so raising it never needs a null check.
        /// </summary>
        public event EventHandler ValueChanged = (a, b) => { };
        public event EventHandler TabControlManaging = (a, b) => { };
        public event EventHandler RequestChangeToAllSetting = (a, b) => { };
        public event EventHandler WizerdClosed = (a, b) => { };


        void InitializeControls()
        {

        }

        /// <summary>
        /// Parsing throws on a null or badly formed string, so LocalNwkOpt must exist and hold
        /// valid addresses whenever EthernetOpt is set.
        /// </summary>
        private void UpdateUI()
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
            // Returns before marshalling when there is nothing to show. BeginInvoke queues the
            // refresh on the UI thread without blocking the caller.
            var cfg = Reader.GlobalOpt();
            if (cfg == null || cfg.EthernetOpt == null) return;

            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => {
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

        /// <summary>
        /// Calls the upload hook, then raises ValueChanged. Only the outermost call sets
        /// _isValueChanging and resets it once listeners return; a change caused by a listener runs
        /// nested, sees the flag already set and leaves resetting to the outer call.
        /// </summary>
        private void OnValueChanged()
        {
            UploadEthernetHandler?.Invoke(true);

            Action action = new Action(()=> { });
            if (!_isValueChanging)
            {
                _isValueChanging = true;
                action = new Action(() => { _isValueChanging = false; });
            }
            ValueChanged(this, EventArgs.Empty);
            action();
        }

        /// <summary>
        /// Stores the address text if options exist, then notifies listeners regardless.
        /// </summary>
        private void _ctlEtherIPAddress_ValueChanged(object sender, EventArgs e)
        {
            var m_plcChk_ = EthernetOpt();
            if (m_plcChk_ != null)
                m_plcChk_.IpAddress = _ctlEtherIPAddress.IPAddress.ToString();

            OnValueChanged();
        }

        private void _ctlEtherIPAddress_Validating(object sender, CancelEventArgs e)
        {
        }
        private void _ctlEtherSubnet_ValueChanged(object sender, EventArgs e)
        {
            var m_plcChk_ = EthernetOpt();
            // A null subnet value leaves the stored mask untouched, though listeners are still
            // told.
            if (m_plcChk_ != null)
                if (_ctlEtherSubnet.IPAddress != null)
                    m_plcChk_.Submask = _ctlEtherSubnet.IPAddress.ToString();

            OnValueChanged();
        }

        private void _ctlEtherSubnet_Validating(object sender, CancelEventArgs e)
        {
        }

        private void _etherGateway_ValueChanged(object sender, EventArgs e)
        {
            var m_plcChk_ = EthernetOpt();
            if (m_plcChk_ != null)
                if (_ctlEtherGateway.IPAddress != null)
                    m_plcChk_.Gateway = _ctlEtherGateway.IPAddress.ToString();

            OnValueChanged();
        }

        /// <summary>
        /// Only cancelled validation is forwarded, with the input control as sender; valid input
        /// raises nothing.
        /// </summary>
        private void _ctlEtherGateway_IPAddressValidating(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
            {
                TabControlManaging(sender, EventArgs.Empty);
            }
        }

        private void _buttonWiz_Click(object sender, EventArgs e)
        {
        }

        private void _buttonDetail_Click(object sender, EventArgs e)
        {
            RequestChangeToAllSetting(this, e);
        }


        /// <summary>
        /// The upload hook is not called up front here; it runs only through OnValueChanged after
        /// an OK.
        /// </summary>
        private void btnWizard_Click(object sender, EventArgs e)
        {
            var dataOld = GlobalOpt();
            if (dataOld == null || dataOld.EthernetOpt == null)
                return;
            // Defaults for both links are seeded only when no client settings exist.
            if (dataOld.EthernetOpt.EthernetClientOpt == null)
            {
                dataOld.EthernetOpt.EthernetClientOpt = new EthernetClientOpt
                {
                    TcpClients =
                    {
                        new EthernetClientOpt.Types.ClientOpt
                        {
                            Enabled = true,
                            IpAddress = "192.168.1.118",
                            Port = 10001
                        },
                        new EthernetClientOpt.Types.ClientOpt
                        {
                            Enabled = false,
                            IpAddress = "192.168.1.119",
                            Port = 10002
                        },
                    }
                };
                dataOld.EthernetOpt.EthernetServerOpt = new EthernetServerOpt
                {
                    TcpServerOpt = new TCPServerOpt
                    {
                        Enabled = true,
                        Port = 10003
                    }
                };
            }

            // The seeded defaults live in the original object and survive a cancelled wizard,
            // while the dialog edits only this copy.
            var data = dataOld.Clone();
            FrmWizard frm = new FrmWizard(data,PlcProtocol.PLCNONE, MslMode.MSLNONE, 0, false);
            var res = frm.ShowDialog();
            // Any other result drops the copy's edits. On OK, ApplyWizerd receives the original
            // object, then WizerdClosed and OnValueChanged fire and the user is told the settings
            // apply once sent.
            if (res == DialogResult.OK)
            {
                frm.ApplyWizerd(dataOld);
                WizerdClosed(sender, e);
                OnValueChanged();

                ShowMessage.Information("Ethernet设置已更新，点击发送设置，即可生效", Program.ApplicationName);
            }
        }
    }
}
