/*
 * Hosts the network-settings panel, with inputs for the local IP, subnet mask and gateway and a
 * button that opens the wizard. OnLoadSucc fills the inputs from GlobalOpt() on the UI thread
 * through UpdateUI. Each input's ValueChanged handler copies the address text back into
 * EthernetOpt() and then goes through OnValueChanged, which calls UploadEthernetHandler and raises
 * ValueChanged. The wizard edits a clone of the options, and its result reaches the live object
 * only when the dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;
using IDManager.Midware.UITools;
using IDManager.CommonUtility;
using Ixtelin.Reader.Net;
using IDManager.View.Ethernet.Detail;
using Ixtelin.Reader;
using IDManager.View.Ethernet.VS110;
///<summary>
///以太网设置界面
///</summary>
namespace IDManager.View.Ethernet.VS110
{
	public partial class UCEthernet : IBaseCtrl
	{
		/// <summary>
		/// Set only by the outermost OnValueChanged call while ValueChanged listeners run, so a
		/// re-entrant call made from a listener does not clear it early.
		/// </summary>
		private bool _isValueChanging = false;

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// OR-ing keeps every extended style the base class already set.
				createParams.ExStyle |= 0x2000000;	// WS_EX_COMPOSITED, 阻止子控件刷新闪烁
				return createParams;
			}
		}

		public event EventHandler ValueChanged = (a, c) => { };// 值已变更

		public event EventHandler TabControlManaging = (a, c) => { };// 值检查出错, 焦点切换

		public event EventHandler RequestChangeToAllSetting = (a, c) => { };// 请求转到汇总设置

		public event EventHandler WizerdClosed = (a, c) => { };// 向导对话框关闭

		public UCEthernet()
		{
			InitializeComponent();

			BackColor = SystemColors.Control;

			InitializeControls();
			SetLanControl();
		}

		/// <summary>
		/// 初始化语言
		/// </summary>
		private void SetLanControl()
		{
			// Any other language value keeps the Chinese texts from InitializeComponent; label6
			// reads "IP" in both cases.
			if (AppConfig.Instance.Lan == "en")
			{
				//全英文切换时将字体样式修改成arial字体
				foreach (Control ctr in this.Controls)
				{
					// Only direct children are reset, which here is groupBox1 alone; its labels
					// and button inherit that font, while the three address inputs keep the font
					// set explicitly in InitializeComponent.
					ctr.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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

		/// <summary>
		/// 更新UI
		/// </summary>
		private void UpdateUI()
		{
			var opt = GlobalOpt();
			if (null != opt && null != opt.EthernetOpt)
			{
				// IPAddress.Parse throws on a string that is not a valid address, so each stored
				// value must already be well formed.
				_ctlEtherIPAddress.IPAddress = IPAddress.Parse(opt.EthernetOpt.LocalNwkOpt.IpAddress);
				_ctlEtherSubnet.IPAddress = IPAddress.Parse(opt.EthernetOpt.LocalNwkOpt.Submask);
				_ctlEtherGateway.IPAddress = IPAddress.Parse(opt.EthernetOpt.LocalNwkOpt.Gateway);
			}
		}

		//加载完成
		public override void OnLoadSucc()
		{
			var opt = Reader.GlobalOpt();
			if (null == opt || null == opt.EthernetOpt) return;

			// Loading may complete off the UI thread; BeginInvoke queues UpdateUI on the control's
			// thread and returns at once, so the inputs are filled after this method exits.
			if (InvokeRequired)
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
			UploadEthernetHandler?.Invoke(true);
			var updateState = new System.Action(() => { });
			// Example: the first call finds the flag false, sets it and arranges to reset it after
			// ValueChanged; a nested call from a listener finds it true and keeps the no-op, so
			// only the outer call clears it.
			if (!_isValueChanging)
			{
				_isValueChanging = true;
				updateState = new System.Action(() => { _isValueChanging = false; });
			}
			ValueChanged(this, EventArgs.Empty);
			updateState();
		}

		private void _ctlEtherIPAddress_ValueChanged(object sender, EventArgs e)
		{
			var opt = EthernetOpt();
			// The address is stored as text, the same form UpdateUI parses back.
			if (null != opt) opt.IpAddress = _ctlEtherIPAddress.IPAddress.ToString();
			OnValueChanged();
		}

		private void _ctlEtherIPAddress_Validating(object sender, CancelEventArgs e)
		{
		}

		private void _ctlEtherSubnet_ValueChanged(object sender, EventArgs e)
		{
			var opt = EthernetOpt();
			if (null != opt) opt.Submask = _ctlEtherSubnet.IPAddress.ToString();
			OnValueChanged();
		}

		private void _ctlEtherSubnet_Validating(object sender, CancelEventArgs e)
		{
		}

		private void _etherGateway_ValueChanged(object sender, EventArgs e)
		{
			var opt = EthernetOpt();
			// An empty gateway input leaves the stored gateway as it was, yet listeners are still
			// notified.
			if (null != opt && _ctlEtherGateway.IPAddress != null) opt.Gateway = _ctlEtherGateway.IPAddress.ToString();
			OnValueChanged();
		}

		private void _ctlEtherGateway_IPAddressValidating(object sender, CancelEventArgs e)
		{
			// Both the subnet and gateway inputs send IPAddressValidating here; only a check that
			// set Cancel raises TabControlManaging, with the failing input as sender.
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
			// 通知转到汇总设置
			RequestChangeToAllSetting(this, e);
		}

		private void btnWizard_Click(object sender, EventArgs e)
		{
			UploadEthernetHandler?.Invoke(true);
			var opt = GlobalOpt();
			if (null == opt || null == opt.EthernetOpt) return;
			// Defaults are written into the live options before the dialog opens, so they remain
			// even if the wizard is cancelled; the server entry is filled only when the client
			// entry was missing.
			if (opt.EthernetOpt.EthernetClientOpt == null)
			{
				opt.EthernetOpt.EthernetClientOpt = new Ixtelin.Reader.Net.EthernetClientOpt()
				{
					TcpClients =
						{
							new EthernetClientOpt.Types.ClientOpt(){
								Enabled = true,
								IpAddress =  "192.168.1.118",
								Port = 10001
							},
							new EthernetClientOpt.Types.ClientOpt(){
								Enabled = false,
								IpAddress =  "192.168.1.119",
								Port = 10002
							}
						}
				};
				opt.EthernetOpt.EthernetServerOpt = new EthernetServerOpt
				{
					TcpServerOpt = new TCPServerOpt()
					{
						Enabled = true,
						Port = 10003
					}
				};
			}
			// The wizard works on a clone, so nothing it edits reaches opt unless OK leads to
			// ApplyWizerd.
			var wizardFrm = new FrmWizard((Ixtelin.Reader.GlobalOpt)opt.Clone(), PlcProtocol.PLCNONE, MslMode.MSLNONE, 0, false);
			if (wizardFrm.ShowDialog() == DialogResult.OK)
			{
				// WizerdClosed is raised before ValueChanged; the message tells the user the
				// change takes effect once settings are sent.
				wizardFrm.ApplyWizerd(opt);
				WizerdClosed(sender, e);
				OnValueChanged();
				ShowMessage.Information("Ethernet设置已更新，点击发送设置，即可生效", Program.ApplicationName);
			}
		}

		private void _ctlEtherIPAddress_Load(object sender, EventArgs e)
		{

		}
	}
}
