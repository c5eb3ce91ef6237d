using System;
using System.Windows.Forms;
using IDManager.Common;

namespace IDManager
{
    static class Program
    {
        /// <summary>
        /// The name shown in message-box captions and numeric boxes.
        /// </summary>
        public static string ApplicationName => Constants.ApplicationName;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
