using System.Drawing;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;

namespace IDManager.View.Main.Menu
{
    /// <summary>
    /// System > FW version on Ethernet: what the reader reported of itself when it was found
    /// (model, name, serial, MAC, address) and its version string.
    /// </summary>
    public class DlgDeviceInfo : Form
    {
        public readonly ListView List = new ListView();

        public DlgDeviceInfo(Reader reader)
        {
            bool en = AppConfig.Instance.Lan == "en";
            Text = en ? "Device information" : "设备信息";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 230);
            List.View = System.Windows.Forms.View.Details;
            List.FullRowSelect = true;
            List.HeaderStyle = ColumnHeaderStyle.None;
            List.Location = new Point(12, 12);
            List.Size = new Size(336, 170);
            List.Columns.Add("", 110);
            List.Columns.Add("", 220);
            Controls.Add(List);
            var btnOk = new Button { Text = en ? "OK" : "确定", DialogResult = DialogResult.OK, Size = new Size(80, 26), Location = new Point(268, 192) };
            Controls.Add(btnOk);
            AcceptButton = CancelButton = btnOk;

            if (reader == null)
                return;
            Add(en ? "Serial number" : "序列号", reader.DeviceSN);
            var cfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(reader.DeviceSN);
            var found = cfg?.DeviceInfo;
            if (found?.DevInfo != null)
            {
                Add(en ? "Model" : "型号", found.DevInfo.DevType.ToString());
                Add(en ? "Name" : "名称", found.DevInfo.DevName);
                Add("MAC", found.DevInfo.MacAddress);
            }
            var nwk = cfg?.GlobalCfg?.EthernetOpt?.LocalNwkOpt;
            if (nwk != null)
            {
                Add(en ? "IP address" : "IP地址", nwk.IpAddress);
                Add(en ? "Subnet mask" : "子网掩码", nwk.Submask);
                Add(en ? "Gateway" : "网关", nwk.Gateway);
            }
            else if (found?.NetworkOpt != null)
            {
                Add(en ? "IP address" : "IP地址", found.NetworkOpt.IpAddress);
                Add(en ? "Subnet mask" : "子网掩码", found.NetworkOpt.Submask);
                Add(en ? "Gateway" : "网关", found.NetworkOpt.Gateway);
            }
            if (!string.IsNullOrEmpty(reader._DeviceVer))
                Add(en ? "Version" : "版本", reader._DeviceVer);
        }

        private void Add(string name, string value)
        {
            List.Items.Add(new ListViewItem(new[] { name, value ?? "" }));
        }
    }
}
