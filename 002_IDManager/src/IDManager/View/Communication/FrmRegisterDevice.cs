using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.DAL.Storage.Configuration;

namespace IDManager.View.Communication
{
    /// <summary>
    /// Register > Ethernet: searches the network through the selected adaptor (both the binary
    /// and the text probe), lists the readers that answer, lets the user change a reader's IP
    /// (FrmIP) or force one by hand (FrmManualAdd), and hands back the checked readers' keys in
    /// SelectedDevices: the serial number of a binary reader, the MAC without dashes of a text
    /// reader, as DeviceInfoManager stores them.
    /// </summary>
    public class FrmRegisterDevice : Form
    {
        public List<string> SelectedDevices = null;

        public readonly ListView listDevices = new ListView();
        private readonly Button btnSearch = new Button();
        private readonly Button btnIP = new Button();
        private readonly Button btnManual = new Button();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private readonly bool _en = AppConfig.Instance.Lan == "en";

        public FrmRegisterDevice()
        {
            Text = _en ? "Register Ethernet readers" : "注册以太网设备";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 330);

            listDevices.View = System.Windows.Forms.View.Details;
            listDevices.CheckBoxes = true;
            listDevices.FullRowSelect = true;
            listDevices.HideSelection = false;
            listDevices.MultiSelect = false;
            listDevices.Location = new Point(12, 12);
            listDevices.Size = new Size(616, 260);
            foreach (var col in _en
                ? new[] { "Name", "Model/Version", "IP address", "Subnet mask", "Gateway", "MAC" }
                : new[] { "名称", "型号/版本", "IP地址", "子网掩码", "网关", "MAC" })
                listDevices.Columns.Add(col, 100);
            Controls.Add(listDevices);

            int x = 12;
            foreach (var (btn, text) in new[] { (btnSearch, _en ? "Search" : "搜索"), (btnIP, _en ? "Modify IP" : "修改IP"), (btnManual, _en ? "Manual add" : "手动添加") })
            {
                btn.Text = text;
                btn.Size = new Size(90, 28);
                btn.Location = new Point(x, 288);
                x += 100;
                Controls.Add(btn);
            }
            btnOK.Text = _en ? "Register" : "注册";
            btnCancel.Text = _en ? "Cancel" : "取消";
            btnOK.Size = btnCancel.Size = new Size(90, 28);
            btnOK.Location = new Point(438, 288);
            btnCancel.Location = new Point(538, 288);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            btnSearch.Click += (s, e) => Search();
            btnIP.Click += (s, e) => ChangeIp(r => new FrmIP(r));
            btnManual.Click += (s, e) => ChangeIp(r => new FrmManualAdd(r));
            btnOK.Click += (s, e) => { Register(); DialogResult = DialogResult.OK; };

            CoreUIManager.Instance.Events.FoundDevice += OnFoundDevice;
            FormClosed += (s, e) => CoreUIManager.Instance.Events.FoundDevice -= OnFoundDevice;
            Shown += (s, e) => Search();
        }

        /// <summary>Forgets what was found and sends both discovery probes again.</summary>
        public void Search()
        {
            listDevices.Items.Clear();
            CoreUIManager.Instance.DeviceManager.RemoveAll();
            CoreUIManager.Instance.FindDevice(DeviceConnections.ConnType_E.Ethernet);
        }

        /// <summary>SelectedDevices becomes the keys of the checked readers.</summary>
        public void Register()
        {
            SelectedDevices = listDevices.CheckedItems.Cast<ListViewItem>().Select(i => (string)i.Tag).ToList();
        }

        private void OnFoundDevice(object sender, FindDeviceEventArgs args)
        {
            var keys = new List<string>();
            if (args.DeviceResps != null)
                keys.AddRange(args.DeviceResps.Where(r => r?.DevInfo?.Sn != null).Select(r => r.DevInfo.Sn));
            else if (args.TextDeviceResps != null)
                keys.AddRange(args.TextDeviceResps.Select(r => r?.Split('+')).Where(w => w != null && w.Length > 6).Select(w => w[2].Replace("-", "")));
            // CoreUIManager stores the found readers after this event is raised, on the event's
            // thread, so the UI thread fills the list and looks again for those not stored yet.
            if (IsHandleCreated)
                BeginInvoke((MethodInvoker)(() => ShowFoundWhenStored(keys, 20)));
        }

        private void ShowFoundWhenStored(List<string> keys, int triesLeft)
        {
            ShowFound(keys);
            var missing = keys.Where(k => !listDevices.Items.Cast<ListViewItem>().Any(i => (string)i.Tag == k)).ToList();
            if (missing.Count == 0 || triesLeft == 0)
                return;
            var again = new Timer { Interval = 50 };
            again.Tick += (s, e) => { again.Dispose(); if (!IsDisposed) ShowFoundWhenStored(missing, triesLeft - 1); };
            again.Start();
        }

        /// <summary>Adds a row, checked, for each key DeviceInfoManager holds and the list lacks.</summary>
        public void ShowFound(IEnumerable<string> keys)
        {
            foreach (string key in keys)
            {
                if (listDevices.Items.Cast<ListViewItem>().Any(i => (string)i.Tag == key))
                    continue;
                DeviceRecord rec = RecordOf(key);
                if (rec == null)
                    continue;
                string model = rec.BootVer ?? rec.DeviceName;
                string name = rec.BootVer != null ? rec.DeviceName : rec.DeviceType.ToString();
                listDevices.Items.Add(new ListViewItem(new[] { name, model, rec.IPAddress, rec.NetMask, rec.GetWay, rec.MacAddr }) { Tag = key, Checked = true });
            }
        }

        /// <summary>The list entry of a found reader, as UCDeviceList builds it, or null.</summary>
        private static DeviceRecord RecordOf(string key)
        {
            DeviceConfig cfg = CoreUIManager.Instance.DeviceManager.CurrentConfig(key);
            if (cfg == null)
                return null;
            DeviceRecord rec = new DeviceRecord { ConnectType = DeviceConnections.ConnType_E.Ethernet };
            DeviceInfo di = cfg.GetDeviceRecord();
            SensorInfo si = cfg.GetRecord();
            if (di != null)
                rec.CopyFrom(di);
            else if (si != null)
                rec.CopyFrom(si);
            else
                return null;
            return rec;
        }

        /// <summary>
        /// Opens an IP dialog for the selected reader; after OK the reader answers at its new
        /// address, so the list is searched again.
        /// </summary>
        private void ChangeIp(Func<DeviceRecord, Form> dialog)
        {
            if (listDevices.SelectedItems.Count == 0)
            {
                MessageBox.Show(_en ? "Select a reader." : "请选择设备");
                return;
            }
            DeviceRecord rec = RecordOf((string)listDevices.SelectedItems[0].Tag);
            if (rec == null)
                return;
            // The text force-IP message names the reader by DeviceRecord's static fields, which
            // CopyFrom and ToString set from the record last handled.
            rec.ToString();
            using (Form frm = dialog(rec))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    System.Threading.Thread.Sleep(500);
                    Search();
                }
            }
        }
    }
}
