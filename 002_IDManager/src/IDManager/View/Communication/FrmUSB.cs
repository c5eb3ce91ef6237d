using System.Collections.Generic;
using System.Windows.Forms;
using IDManager.DAL.Communicate;

namespace IDManager.View.Communication
{
    /// <summary>
    /// Register > USB. This part holds what FrmInterfaceSel reads back from the dialog; the USB
    /// dialog itself (listing the handhelds) is the USB panels' work.
    /// </summary>
    public partial class FrmUSB : Form
    {
        public List<string> SelectedDevices = null;
        public UsbHidDriver.HidAttribute MyHid;
        public DeviceConnections.USBType_E UsbType = DeviceConnections.USBType_E.Unknown;
        public string usbName;
        public string serial;
    }
}
