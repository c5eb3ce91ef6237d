/*
 * Lets the user choose how to connect to a device, then exposes the choice through read-only
 * properties once this form closes. Ethernet and USB each open a child dialog modally, copy its
 * results into this form's fields, and close this form. Cancel closes without setting anything, so
 * the connection type stays Unknown and SelectedDevices stays null. RS-232 records only the type
 * and leaves the form open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IDManager.DAL.Communicate;
using IDManager.Common;

namespace IDManager.View.Main
{
    public partial class FrmInterfaceSel : Form
    {
        /// <summary>
        /// Stays Unknown unless a connection button is clicked, so after Cancel DeviceConnectType
        /// still reads Unknown.
        /// </summary>
        private DeviceConnections.ConnType_E _connectType_E = DeviceConnections.ConnType_E.Unknown;
        /// <summary>
        /// Set only by the USB path; other paths leave it at its default.
        /// </summary>
        public UsbHidDriver.HidAttribute HIDDevices;

        private DeviceConnections.USBType_E _usbType_E = DeviceConnections.USBType_E.Unknown;
        public DeviceConnections.USBType_E UsbType
        {
            get { return _usbType_E; }  
        }

        private string usbName;
        public string UsbName
        {
            get { return usbName; }
        }

        private string usbSerial;
        public string UsbSerial
        {
            get { return usbSerial; }
        }

        public DeviceConnections.ConnType_E DeviceConnectType
        {
            get { return _connectType_E; }
        }

        /// <summary>
        /// Null until the Ethernet or USB path copies the child dialog's list.
        /// </summary>
        public List<string> SelectedDevices = null;

        /// <summary>
        /// Interface selcet form
        /// 界面窗体
        /// </summary>

        public FrmInterfaceSel()
        {
            this.InitializeComponent();
            this.Load += delegate(object sender, EventArgs arg)
            {
                this.CenterToParent();
            };
            SetLanControl();
        }


        /// <summary>
        /// Set up the language control
        /// 设置语言选项
        /// </summary>
        private void SetLanControl()
        {
            // Only the exact string "en" switches fonts; any other language keeps the designer
            // fonts.
            if (AppConfig.Instance.Lan == "en")
            {
                Control.ControlCollection controls = this.Controls;
                foreach (Control c in controls)
                {
                    c.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
            }

        }

        /// <summary>
        /// Ethernet button click
        /// Ethernet按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEthernet_Click(object sender, System.EventArgs e)
        {
            Communication.FrmRegisterDevice frm = new Communication.FrmRegisterDevice();
            frm.ShowDialog();
            // The ShowDialog result is not checked, so the type becomes Ethernet however the child
            // dialog was closed.
            _connectType_E = DeviceConnections.ConnType_E.Ethernet;
            SelectedDevices = frm.SelectedDevices;
            this.Close();
        }

        /// <summary>
        /// Close button click
        /// 关闭按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// USB button click
        /// USB按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUSB_Click(object sender, EventArgs e)
        {
            Communication.FrmUSB frm = new Communication.FrmUSB();
            frm.ShowDialog();
            // As with Ethernet, the type is recorded whatever the child dialog returned.
            _connectType_E = DeviceConnections.ConnType_E.USB;
            SelectedDevices = frm.SelectedDevices;
            // Every result is read from frm before frm.Dispose below.
            HIDDevices = frm.MyHid;
            _usbType_E = frm.UsbType;
            this.usbName = frm.usbName;
            this.usbSerial = frm.serial;
            frm.Dispose();
            this.Close();
        }

        /// <summary>
        /// RS-232 button click
        /// RS-232按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn232_Click(object sender, EventArgs e)
        {
            // Sets only the type, with no dialog and no Close, so SelectedDevices stays null and
            // the form remains open until closed another way.
            _connectType_E = DeviceConnections.ConnType_E.RS232;
        }
    }
}
