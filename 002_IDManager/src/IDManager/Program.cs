using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.CommonUtility;
using IDManager.Properties;
using IDManager.View;

namespace IDManager
{
    static class Program
    {
        /// <summary>
        /// The name shown in message-box captions and numeric boxes.
        /// </summary>
        public static string ApplicationName => Constants.ApplicationName;

        /// <summary>
        /// Loads the adaptor settings from the config file, sets the language the forms read
        /// (AppConfig.Lan, and the UI culture for the localized resources) from the saved
        /// setting, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Start();
            Application.Run(new FormMain());
        }

        internal static void Start()
        {
            AppConfig.Instance.LoadFromFile();
            // FormMain treats any saved value other than "en" as Chinese.
            AppConfig.Instance.Lan = Settings.Default.lan == "en" ? "en" : "zh";
            // The cultures and font the picture viewer's worker and overlay read.
            Language.Load(AppConfig.Instance.Lan == "en" ? Language.NAME_EN_US : Language.NAME_ZH_CN);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppConfig.Instance.Lan);
        }
    }
}
