using Ixtelin.Reader;
using Ixtelin.Reader.Net;
using IDManager.Common;
using IDManager.CommonUtility;
using IDManager.DAL;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace IDManager.View.Ethernet.VS120
{
    /// <summary>
    /// 以太网协议设置控件.
    /// </summary>
    public class UCEthernet : IBaseCtrl
    {
        /// <summary>
        /// A flag indicating whether the value is currently being changed.
        /// </summary>
        private bool _isValueChanging = false;

        private IDManager.Midware.UITools.IPAddressInputView _ctlEtherIPAddress;
        private IDManager.Midware.UITools.IPAddressInputView _ctlEtherSubnet;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private IDManager.Midware.UITools.IPAddressInputView _ctlEtherGateway;
        private System.Windows.Forms.Button btnWizard;
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Override the CreateParams property to enhance performance when the window is double buffered.
        /// </summary>
        /// <returns></returns>
        protected override CreateParams CreateParams    // Reducing form repaint flicker
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The style is read when the window handle is created. WS_EX_COMPOSITED makes
                // Windows paint this control and all its children together in one double-buffered
                // pass, which is what removes the flicker.
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// The value changed event.
        /// </summary>
        public event EventHandler ValueChanged = delegate { };

        /// <summary>
        /// Occurs when tab control managing.
        /// </summary>
        public event EventHandler TabControlManaging = delegate { };

        /// <summary>
        /// Request change to all setting
        /// </summary>
        public event EventHandler RequestChangeToAllSetting = delegate { };

        /// <summary>
        /// Occurs when wizerd closed.
        /// </summary>
        public event EventHandler WizerdClosed = delegate { };

        /// <summary>
        /// Initializes a new instance of the UCEthernet class.
        /// </summary>
        public UCEthernet()
        {
            // This must run first, because SetLanControl and the styles below work on the
            // designer-created controls.
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer sends all painting
            // through one buffered WM_PAINT pass. ResizeRedraw repaints the whole control on every
            // resize.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer |
              ControlStyles.AllPaintingInWmPaint |
              ControlStyles.ResizeRedraw |
              ControlStyles.UserPaint |
              ControlStyles.Selectable |              
              ControlStyles.SupportsTransparentBackColor, true);// 使得控件支持透明
            // This comes after SetStyle, so transparency is allowed but the control starts opaque.
            BackColor = SystemColors.Control; // 重置为默认的控件背景色，防止透明后，字迹模糊.
            InitializeControls();
            SetLanControl();
        }

        /// <summary>
        /// 设置语言.
        /// </summary>
        private void SetLanControl()
        {
            // Any value other than "en" keeps the Chinese captions and the fonts set in
            // InitializeComponent.
            if (AppConfig.Instance.Lan == "en")
            {
                var controls = this.Controls;
                // this.Controls holds only groupBox1, so only it gets the font directly. Labels
                // and buttons inherit it, while the three address inputs keep the font set
                // explicitly on them.
                foreach (Control contro in controls)
                {
                    contro.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }


                // The group and the wizard button share one caption. label6 is left alone because
                // "IP" reads the same in both layouts.
                this.groupBox1.Text = "Network settings";
                this.btnWizard.Text = "Network settings";
                this.label8.Text = "Gateway";
                this.label7.Text = "Subnet mask";
            }

        }

        /// <summary>
        /// Initializes the controls.
        /// </summary>
        private void InitializeControls()
        {

        }

        /// <summary>
        /// 更新界面.
        /// </summary>
        private void UpdateUI()
        {
            var opt = GlobalOpt();
            if (opt != null && opt.EthernetOpt != null)
            {
                this._ctlEtherIPAddress.IPAddress = System.Net.IPAddress.Parse(opt.EthernetOpt.LocalNwkOpt.IpAddress);
                this._ctlEtherSubnet.IPAddress = System.Net.IPAddress.Parse(opt.EthernetOpt.LocalNwkOpt.Submask);
                this._ctlEtherGateway.IPAddress = System.Net.IPAddress.Parse(opt.EthernetOpt.LocalNwkOpt.Gateway);
            }
        }

        /// <summary>
        /// Called when [load succ].
        /// 参数设置成功.
        /// </summary>
        public override void OnLoadSucc()
        {
            // The check runs on the caller's thread, but the input controls may only be touched
            // from the UI thread that owns them.
            GlobalOpt opt = Reader.GlobalOpt();
            if (opt == null || opt.EthernetOpt == null)
                return;

            if (InvokeRequired)
            {
                // BeginInvoke queues the update and returns at once, so the fields refresh after
                // this method has returned.
                BeginInvoke((MethodInvoker)delegate
                {
                    UpdateUI();

                });
            }
            else
            {
                UpdateUI();
            }
        }

        /// <summary>
        /// Ends the edit.
        /// </summary>
        public void EndEdit()
        {
        }

        /// <summary>
        /// Called when [value changed].
        /// </summary>
        private void OnValueChanged()
        {
            // This runs on every entry, nested ones included, before the guard flag is looked at.
            UploadEthernetHandler?.Invoke(true);
            /*为了避免 Value changed 事件的闭环触发，下面采取的做法是：只响应第一次 Value changed 事件，不相应后续的事件。*/
            Action totalAction = delegate { };

            // Only the outermost call sets the flag and gets the reset action. A nested call keeps
            // the no-op, so the flag stays set until the outermost dispatch ends.
            if (!_isValueChanging)
            {
                _isValueChanging = true;
                totalAction = delegate { _isValueChanging = false; };
            }

            ValueChanged(this, EventArgs.Empty);

            // The flag is cleared only after every subscriber has run. If a subscriber throws,
            // this line is skipped and the flag stays set.
            totalAction();
        }

        /// <summary>
        /// Handles the ValueChanged event of the IP control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void _ctlEtherIPAddress_ValueChanged(object sender, EventArgs e)
        {
            EthernetOpt opt = EthernetOpt();
            if (opt != null) opt.IpAddress = this._ctlEtherIPAddress.IPAddress.ToString();
            OnValueChanged();
        }

        /// <summary>
        /// Handles the Validating event of the _ctlEtherIPAddress control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CancelEventArgs"/> instance containing the event data.</param>
        private void _ctlEtherIPAddress_Validating(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Handles the ValueChanged event of the _ctlEtherSubnet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void _ctlEtherSubnet_ValueChanged(object sender, EventArgs e)
        {
            EthernetOpt opt = EthernetOpt();
            if (opt != null) opt.Submask = this._ctlEtherSubnet.IPAddress.ToString();
            OnValueChanged();
        }

        /// <summary>
        /// Handles the Validating event of the _ctlEtherSubnet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CancelEventArgs"/> instance containing the event data.</param>
        private void _ctlEtherSubnet_Validating(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Handles the ValueChanged event of the _etherGateway control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void _etherGateway_ValueChanged(object sender, EventArgs e)
        {
            EthernetOpt opt = EthernetOpt();
            // When the gateway control is empty, the stored gateway keeps its previous value, yet
            // listeners are still notified below.
            if (opt != null && this._ctlEtherGateway.IPAddress != null) opt.Gateway = this._ctlEtherGateway.IPAddress.ToString();
            OnValueChanged();
        }

        /// <summary>
        /// Handles the Validating event of the _ctlEtherGateway control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CancelEventArgs"/> instance containing the event data.</param>
        private void _ctlEtherGateway_IPAddressValidating(object sender, CancelEventArgs e)
        {
            // Cancel is true only when the input view has already rejected the value. The subnet
            // control is wired here too, so sender tells the host which input failed.
            if (e.Cancel)
            {
                //VC 中无法通过ValidateChildren 强制参数合法性. 只好在验证失败后, 自己切换页面.
                TabControlManaging(sender, EventArgs.Empty);
            }
        }

        private void btnWizard_Click(object sender, EventArgs e)
        {
            // This fires before the dialog opens, whatever the dialog result turns out to be.
            UploadEthernetHandler?.Invoke(true);
            var data = GlobalOpt();
            if (data == null || data.EthernetOpt == null) return;
            // Defaults are seeded only when no client options exist yet, so existing client
            // settings are kept, and the server options are replaced only in that same case.
            if (data.EthernetOpt.EthernetClientOpt == null)
            {
                data.EthernetOpt.EthernetClientOpt = new Ixtelin.Reader.Net.EthernetClientOpt();
                // There are two client slots: the first is enabled and the second is present but
                // disabled. Their ports 10001 and 10002 differ from the server's 10003.
                data.EthernetOpt.EthernetClientOpt.TcpClients.Add(new Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt()
                {
                    Enabled = true,
                    IpAddress = "192.168.1.118",
                    Port = 10001
                });
                data.EthernetOpt.EthernetClientOpt.TcpClients.Add(new Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt()
                {
                    Enabled = false,
                    IpAddress = "192.168.1.119",
                    Port = 10002
                });

                data.EthernetOpt.EthernetServerOpt = new EthernetServerOpt();
                data.EthernetOpt.EthernetServerOpt.TcpServerOpt = new Ixtelin.Reader.Net.TCPServerOpt() { Enabled = true, Port = 10003 };

            }

            // The wizard edits a clone, so cancelling leaves data as it was. Any defaults seeded
            // above stay in data either way.
            FrmWizard dialog = new FrmWizard(data.Clone(), Detail.PlcProtocol.PLCNONE, Detail.MslMode.MSLNONE, 0, false);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Applying first lets WizerdClosed and ValueChanged listeners see the wizard's
                // values.
                dialog.ApplyWizerd(data);

                WizerdClosed(sender, e);
                OnValueChanged();
                // Nothing is sent to the device here; the user must send the settings for them to
                // take effect.
                ShowMessage.Information("Ethernet设置已更新，点击发送设置，即可生效", Program.ApplicationName);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            var data = GlobalOpt();
            if (data != null && data.EthernetOpt != null)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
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
            this.groupBox1.Controls.Add(this.button1);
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
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(317, 132);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(103, 32);
            this.button1.TabIndex = 5;
            this.button1.Text = "设置";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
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
    }
}
