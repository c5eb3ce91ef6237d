using System.Threading;
using System.Windows.Forms;

namespace IDManager.View.Update
{
    /// <summary>
    /// USB firmware update dialog. This part holds what the USB receive path of ConnectionManager
    /// uses: while an update sends (file_state 1) each answer of the device releases autoEvent.
    /// </summary>
    public partial class FrmUsbUpdate : Form
    {
        public static int file_state = 0;
        public static AutoResetEvent autoEvent = new AutoResetEvent(false);
    }
}
