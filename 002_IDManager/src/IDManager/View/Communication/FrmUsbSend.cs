using System.Windows.Forms;
using IDManager.DAL.Communicate;

namespace IDManager.View
{
    /// <summary>
    /// Offers to write a USB handheld's pending changes (batches of parameter strings) before it
    /// is left. This part holds the constructor the device list and the main window call; the
    /// dialog itself is the USB panels' work.
    /// </summary>
    public partial class FrmUsbSend : Form
    {
        private readonly string[] _batches;
        private readonly DeviceConnections.USBType_E _usbType;

        public FrmUsbSend(string[] batches, DeviceConnections.USBType_E usbType)
        {
            _batches = batches;
            _usbType = usbType;
        }
    }
}
