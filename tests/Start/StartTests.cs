using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.Properties;
using IDManager.View;
using IDManager.View.Main.Menu;
using Xunit;

namespace IDManager.Tests.Start
{
    // The start (Program), the main window and the adaptor dialog, with the config file in a
    // folder of the test's own (XDG_CONFIG_HOME is where Mono puts ApplicationData).
    [Collection("Dal")]
    public class StartTests : IDisposable
    {
        private readonly string _home = Path.Combine(Path.GetTempPath(), "idm-start-" + Guid.NewGuid().ToString("N"));
        private readonly string _oldHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public StartTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _home);
            AppConfig.Instance = new AppConfig();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldHome);
            AppConfig.Instance = new AppConfig();
            Settings.Default.Reset();
            if (Directory.Exists(_home))
                Directory.Delete(_home, true);
        }

        private string ConfigFile => Path.Combine(_home, "IDManager", "config.json");

        [Fact]
        public void StartLoadsTheAdaptorFileAndSetsTheLanguage()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
            File.WriteAllText(ConfigFile, "{\"Network Adaptor Name\":\"lo\",\"Network Adaptor IP\":\"127.0.0.1\",\"Network Adaptor SubNet\":\"255.0.0.0\"}");
            Settings.Default.lan = "en";
            CultureInfo ui = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Program.Start();
                Assert.Equal("127.0.0.1", AppConfig.Instance.NwkAdaptorIP);
                Assert.Equal("255.0.0.0", AppConfig.Instance.NwkAdaptorSubnet);
                Assert.Equal("en", AppConfig.Instance.Lan);
                Assert.Equal("en", Thread.CurrentThread.CurrentUICulture.Name);

                // Anything but "en" is Chinese, as FormMain reads it.
                Settings.Default.lan = "fr";
                Program.Start();
                Assert.Equal("zh", AppConfig.Instance.Lan);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = ui;
            }
        }

        [Fact]
        public void MainWindowShowsWithItsMenusAndTheDeviceList()
        {
            Program.Start();
            // The window stays (hidden): the program's events keep their handlers on it.
            var form = new FormMain();
            form.Show();
            Application.DoEvents();
            Assert.True(form.Visible);
            MenuStrip menu = form.Controls.OfType<MenuStrip>().Single();
            Assert.True(menu.Items.Count >= 5);
            Assert.All(menu.Items.Cast<ToolStripItem>(), i => Assert.False(string.IsNullOrEmpty(i.Text)));
            Assert.Same(UCDeviceList.Instance, Find<UCDeviceList>(form));
            Assert.True(UCDeviceList.Instance.Width > 50 && UCDeviceList.Instance.Height > 100);
            form.Hide();
        }

        [Fact]
        public void AdaptorDialogPointsTheProgramAtLoopback()
        {
            Program.Start();
            using (var dlg = new FrmNwkAdaptor())
            {
                dlg.comboAdaptor.SelectedItem = dlg.comboAdaptor.Items.Cast<global::ZTools.NetworkAdaptorHelper.AdaptorInfo>().First(a => a.IP == "127.0.0.1");
                dlg.Apply();
            }
            Assert.Equal("127.0.0.1", AppConfig.Instance.NwkAdaptorIP);
            Assert.Equal("255.0.0.0", AppConfig.Instance.NwkAdaptorSubnet);
            // The next start finds it in the file.
            AppConfig.Instance = new AppConfig();
            Program.Start();
            Assert.Equal("127.0.0.1", AppConfig.Instance.NwkAdaptorIP);
        }

        internal static T Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T t)
                    return t;
                var inner = Find<T>(c);
                if (inner != null)
                    return inner;
            }
            return null;
        }
    }
}
