using System.Windows.Forms;

namespace ZTools.UDP.Util
{
    public static class DialogUtils
    {
        public static void ShowErrorDialog(string message)
        {
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
