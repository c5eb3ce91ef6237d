/*
 * Shows and edits the reader's local IP address, subnet mask and gateway, and opens a wizard for
 * the wider Ethernet setup. OnLoadSucc fills the three inputs from the global options on the UI
 * thread. Each input's change handler writes its text form back into the Ethernet options, then
 * goes through OnValueChanged, which tells the upload handler and the ValueChanged subscribers.
 * The wizard edits a clone and copies the result back only on OK.
 */
using IDManager.Common;
using IDManager.CommonUtility;
using IDManager.DAL;
using IDManager.Midware.UITools;
using Ixtelin.Reader;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IDManager.View.Ethernet.VS600
{
    public partial class UCEthernet : IBaseCtrl
    {                   

        /// <summary>
        /// ORs one extra extended-style bit into the parameters the base class builds, keeping
        /// every base bit.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Each event starts with an empty handler, so the direct Invoke calls below never meet a
        /// null delegate.
        /// </summary>
        public event EventHandler ValueChanged = (a, c) => { };
        public event EventHandler TabControlManaging = (a, c) => { };
        public event EventHandler RequestChangeToAllSetting = (a, c) => { };
        public event EventHandler WizerdClosed = (a, c) => { };

        /// <summary>
        /// True while the outermost OnValueChanged call is raising ValueChanged.
        /// </summary>
        private bool _isValueChanging;    

        public UCEthernet()
        {
            // Must run before SetLanControl, which rewrites the controls created here.
            InitializeComponent();

            this.BackColor = SystemColors.Control;

            InitializeControls();

            SetLanControl();
        }

        private void SetLanControl()
        {            
            if(AppConfig.Instance.Lan == "en")
            {
                // After InitializeComponent this holds only groupBox1; its children take the new
                // font only where their own Font was not set, so the address inputs keep theirs.
                foreach (Control control in this.Controls)
                {
                    control.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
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
            var gl = GlobalOpt();

            if (gl != null && gl.EthernetOpt != null)
            {
                // IPAddress.Parse throws on an invalid string, so one bad stored value leaves the
                // later fields unfilled.
                _ctlEtherIPAddress.IPAddress = System.Net.IPAddress.Parse(gl.EthernetOpt.LocalNwkOpt.IpAddress);
                _ctlEtherSubnet.IPAddress =    System.Net.IPAddress.Parse(gl.EthernetOpt.LocalNwkOpt.Submask);

                _ctlEtherGateway.IPAddress = 
                    System.Net.IPAddress.Parse(gl.EthernetOpt.LocalNwkOpt.Gateway);
            }
        }

        public override void OnLoadSucc()
        {
            var gl = Reader.GlobalOpt();
            if (gl == null || gl.EthernetOpt == null)
                return;

            if (InvokeRequired)
            {
                // BeginInvoke queues UpdateUI on the control's thread and returns without waiting.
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

        private void OnValueChanged()
        {
            UploadEthernetHandler?.Invoke(true);

            Action v = () => { };

            // A nested call from inside a ValueChanged subscriber finds the flag set and keeps the
            // no-op, so only the outermost call resets it once all handlers return.
            if (!_isValueChanging)
            {
                _isValueChanging = true;
                v = () => { _isValueChanging = false; };
            }

            ValueChanged.Invoke(this, EventArgs.Empty);
            v();
        }

        private void _ctlEtherIPAddress_ValueChanged(object sender, EventArgs e)
        {
            var ethernetOpt = EthernetOpt();

            if (ethernetOpt != null)
                ethernetOpt.IpAddress = _ctlEtherIPAddress.IPAddress.ToString();

            OnValueChanged();
        }

        private void _ctlEtherIPAddress_Validating(object sender, CancelEventArgs e)        
        {           
        }

        private void _ctlEtherSubnet_ValueChanged(object sender, EventArgs e)
        {
            var ethernetOpt = EthernetOpt();
            if (ethernetOpt != null)
                ethernetOpt.Submask = _ctlEtherSubnet.IPAddress.ToString();

            OnValueChanged();
        }

        private void _ctlEtherSubnet_Validating(object sender, CancelEventArgs e)
        {
        }

        private void _etherGateway_ValueChanged(object sender, EventArgs e)
        {
            var ethernetOpt = EthernetOpt();
            // With an empty gateway box the stored gateway stays as is, but the change is still
            // reported.
            if (ethernetOpt != null && _ctlEtherGateway.IPAddress != null)
                ethernetOpt.Gateway = _ctlEtherGateway.IPAddress.ToString();

            OnValueChanged();
        }

        private void _ctlEtherGateway_IPAddressValidating(object sender, CancelEventArgs e)
        {         
            // Reacts only when validation was already cancelled; the subnet input is wired here
            // too, so sender may be either box.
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
            var gl = GlobalOpt();
            if (gl == null || gl.EthernetOpt == null)
                return;

            // Seeding changes the live options before the dialog opens, so the two client entries
            // (first enabled, second disabled) and the enabled server remain even if the wizard is
            // cancelled.
            if (gl.EthernetOpt.EthernetClientOpt == null)
            {
                gl.EthernetOpt.EthernetClientOpt = new Ixtelin.Reader.Net.EthernetClientOpt();
                gl.EthernetOpt.EthernetClientOpt.TcpClients.Add(new Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt()
                {
                    Enabled = true,
                    IpAddress = "192.168.1.118",
                    Port = 10001
                });

                gl.EthernetOpt.EthernetClientOpt.TcpClients.Add(new Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt()
                {
                    Enabled = false,
                    IpAddress = "192.168.1.119",
                    Port = 10002
                });

                gl.EthernetOpt.EthernetServerOpt = new Ixtelin.Reader.Net.EthernetServerOpt()
                {
                    TcpServerOpt = new Ixtelin.Reader.Net.TCPServerOpt()
                    { Enabled = true, Port = 10003 }
                };
            }

            var wiz = new FrmWizard(gl.Clone(), View.Ethernet.Detail.PlcProtocol.PLCNONE, View.Ethernet.Detail.MslMode.MSLNONE, 0, false);
            if (wiz.ShowDialog() == DialogResult.OK)
            {
                // Writes the wizard result into the live options before subscribers are notified,
                // so they see the new values.
                wiz.ApplyWizerd(gl);

                WizerdClosed.Invoke(sender, e);
                OnValueChanged();
                ShowMessage.Information("Ethernet设置已更新，点击发送设置，即可生效", Program.ApplicationName);
            }
        }       
    }
}
