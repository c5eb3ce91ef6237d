using System.Drawing;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;
using ZTools;

namespace IDManager.View.Main.Menu
{
    /// <summary>
    /// Settings > Select network adaptor: lists this machine's IPv4 adaptors (loopback included)
    /// and makes the chosen one the adaptor the program searches and connects through: it goes
    /// into AppConfig, the config file and the UDP managers.
    /// </summary>
    public class FrmNwkAdaptor : Form
    {
        public readonly ComboBox comboAdaptor = new ComboBox();
        private readonly Label _lblInfo = new Label();

        public FrmNwkAdaptor()
        {
            bool en = AppConfig.Instance.Lan == "en";
            Text = en ? "Network adaptor" : "选择网卡";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 150);
            Controls.Add(new Label { Text = en ? "Adaptor" : "网卡", Location = new Point(12, 18), Size = new Size(60, 20) });
            comboAdaptor.DropDownStyle = ComboBoxStyle.DropDownList;
            comboAdaptor.Location = new Point(80, 15);
            comboAdaptor.Size = new Size(325, 22);
            // The list shows "name  IP" only with formatting on; else the item's type name.
            comboAdaptor.FormattingEnabled = true;
            comboAdaptor.Format += (s, e) =>
            {
                var a = (NetworkAdaptorHelper.AdaptorInfo)e.ListItem;
                e.Value = a.Name + "  " + a.IP;
            };
            comboAdaptor.SelectedIndexChanged += (s, e) =>
            {
                var a = Selected;
                _lblInfo.Text = a == null ? "" : string.Format(en ? "IP: {0}\nSubnet mask: {1}\nGateway: {2}" : "IP地址: {0}\n子网掩码: {1}\n网关: {2}", a.IP, a.SubnetMask, a.Gateway);
            };
            _lblInfo.Location = new Point(80, 45);
            _lblInfo.Size = new Size(325, 50);
            Controls.Add(comboAdaptor);
            Controls.Add(_lblInfo);
            foreach (var a in NetworkAdaptorHelper.GetAdaptorInfos())
            {
                comboAdaptor.Items.Add(a);
                if (a.IP == AppConfig.Instance.NwkAdaptorIP)
                    comboAdaptor.SelectedItem = a;
            }
            if (comboAdaptor.SelectedIndex < 0 && comboAdaptor.Items.Count > 0)
                comboAdaptor.SelectedIndex = 0;
            ConfirmButtons.Add(this, en ? "OK" : "确定", en ? "Cancel" : "取消");
            FormClosing += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                    Apply();
            };
        }

        public NetworkAdaptorHelper.AdaptorInfo Selected => comboAdaptor.SelectedItem as NetworkAdaptorHelper.AdaptorInfo;

        /// <summary>Takes the selected adaptor into AppConfig, its file and the UDP managers.</summary>
        public void Apply()
        {
            var a = Selected;
            if (a == null)
                return;
            AppConfig.Instance.NwkAdaptorName = a.Name;
            AppConfig.Instance.NwkAdaptorIP = a.IP;
            AppConfig.Instance.NwkAdaptorSubnet = a.SubnetMask;
            AppConfig.Instance.NwkAdaptorGateWay = a.Gateway;
            AppConfig.Instance.Save2File();
            CoreUIManager.Instance.SetUdpAdaptor(a.IP);
        }
    }
}
