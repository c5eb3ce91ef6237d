using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using HidLibrary;
using IDManager.DAL.Communicate;
using USBType_E = IDManager.DAL.Communicate.DeviceConnections.USBType_E;

namespace IDManager.View.Communication
{
    /// <summary>
    /// 选择USB设备: lists the handhelds plugged in as a USB keyboard (HID) or as a virtual serial
    /// port (COM) and returns the one chosen for registering.
    /// </summary>
    public class FrmUSB : Form
    {
        /// <summary>The chosen device: its HID path (Keyboard) or port name (Com); null when cancelled.</summary>
        public List<string> SelectedDevices = null;
        public UsbHidDriver.HidAttribute MyHid;
        public string usbName = "";
        public string serial = "";

        private USBType_E _usbType = USBType_E.Unknown;
        public USBType_E UsbType
        {
            get { return _usbType; }
        }

        private RadioButton _radHid;
        private RadioButton _radCom;
        private ListBox _listDevices;
        private Button _btnRefresh;
        private Button _btnOk;
        private Button _btnCancel;

        private List<UsbHidDriver.HidAttribute> _hids = new List<UsbHidDriver.HidAttribute>();

        public FrmUSB()
        {
            InitializeComponent();
            this.Load += (s, e) => { this.CenterToParent(); RefreshDevices(); };
        }

        private void InitializeComponent()
        {
            _radHid = new RadioButton { Text = "USB键盘 (HID)", AutoSize = true, Location = new Point(16, 14), Checked = true };
            _radCom = new RadioButton { Text = "USB虚拟串口 (COM)", AutoSize = true, Location = new Point(170, 14) };
            _listDevices = new ListBox { Location = new Point(16, 44), Size = new Size(352, 150), IntegralHeight = false };
            _btnRefresh = new Button { Text = "刷新", Location = new Point(16, 206), Size = new Size(80, 28) };
            _btnOk = new Button { Text = "确定", Location = new Point(200, 206), Size = new Size(80, 28) };
            _btnCancel = new Button { Text = "取消", Location = new Point(288, 206), Size = new Size(80, 28), DialogResult = DialogResult.Cancel };
            _radHid.CheckedChanged += (s, e) => RefreshDevices();
            _btnRefresh.Click += (s, e) => RefreshDevices();
            _btnOk.Click += btnOk_Click;
            _listDevices.DoubleClick += btnOk_Click;

            this.Text = "USB设备";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(384, 248);
            this.CancelButton = _btnCancel;
            this.Controls.AddRange(new Control[] { _radHid, _radCom, _listDevices, _btnRefresh, _btnOk, _btnCancel });
        }

        private void RefreshDevices()
        {
            _listDevices.Items.Clear();
            if (_radHid.Checked)
            {
                _hids = UsbHidDriver.Devices();
                foreach (var hid in _hids)
                    _listDevices.Items.Add(hid.devicePath);
            }
            else
            {
                foreach (string port in SerialPort.GetPortNames().OrderBy(p => p))
                    _listDevices.Items.Add(port);
            }
            if (_listDevices.Items.Count > 0)
                _listDevices.SelectedIndex = 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int index = _listDevices.SelectedIndex;
            if (index < 0)
            {
                MessageBox.Show("请选择设备");
                return;
            }
            string device = _listDevices.Items[index].ToString();
            if (_radHid.Checked)
            {
                _usbType = USBType_E.Keyboard;
                MyHid = _hids[index];
                serial = MyHid.serial;
                usbName = ProductName(MyHid.devicePath);
            }
            else
            {
                _usbType = USBType_E.Com;
                serial = device;
                usbName = device;
            }
            SelectedDevices = new List<string> { device };
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The product string the HID device reports; the program tells a VS300 from a DPM by it.
        /// </summary>
        private static string ProductName(string devicePath)
        {
            HidDevice device = HidDevices.GetDevice(devicePath);
            if (device != null && device.ReadProduct(out byte[] data))
                return Encoding.Unicode.GetString(data).TrimEnd('\0');
            return "";
        }
    }
}
