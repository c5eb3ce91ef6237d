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
        public void StartRestoresTheSaveImageChoiceFromTheAdaptorFile()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
            File.WriteAllText(ConfigFile, "{\"Network Adaptor IP\":\"127.0.0.1\",\"Save Image To Local PC\":true}");
            Program.Start();
            Assert.True(AppConfig.Instance.SaveImg2PC);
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
                // The list names each adaptor by its name and address.
                Assert.Equal("lo  127.0.0.1", dlg.comboAdaptor.GetItemText(dlg.comboAdaptor.SelectedItem));
                dlg.Apply();
            }
            Assert.Equal("127.0.0.1", AppConfig.Instance.NwkAdaptorIP);
            Assert.Equal("255.0.0.0", AppConfig.Instance.NwkAdaptorSubnet);
            // The next start finds it in the file, with the gateway FrmDHCP parses (none on lo).
            AppConfig.Instance = new AppConfig();
            Program.Start();
            Assert.Equal("127.0.0.1", AppConfig.Instance.NwkAdaptorIP);
            Assert.Equal("0.0.0.0", AppConfig.Instance.NwkAdaptorGateWay);
        }

        // Help > Language: the saved choice takes effect at the next start (FrmRestart restarts
        // the program), and the main window opens with the combo on it.
        [Fact]
        public void SavedLanguageSetsTheTextsAtTheNextStart()
        {
            Settings.Default.lan = "en";
            Program.Start();
            var form = new FormMain();
            Assert.Equal(1, ReaderJobsTests.Field<ToolStripComboBox>(form, "_comboLanguage").SelectedIndex);
            Assert.Equal("Register", ReaderJobsTests.Field<ToolStripButton>(UCDeviceList.Instance, "toolBtnRegister").Text);

            Settings.Default.lan = "zh";
            Program.Start();
            form = new FormMain();
            Assert.Equal(0, ReaderJobsTests.Field<ToolStripComboBox>(form, "_comboLanguage").SelectedIndex);
            Assert.NotEqual("Register", ReaderJobsTests.Field<ToolStripButton>(UCDeviceList.Instance, "toolBtnRegister").Text);
        }

        // Help > Language: a new choice is saved and FrmRestart asks to restart; Cancel keeps the
        // running language (Mono raises the change again when the handler sets the index back, so
        // every prompt is cancelled). The program starts by its Main in a domain of its own, so that
        // IDManager.exe is the entry, through whose config Mono's settings load and save, and a new
        // Settings reads what the next start would. The domain stays loaded: unloading it crashed
        // the test host.
        [Fact]
        public void ChoosingALanguageSavesItAndCancellingTheRestartKeepsTheOld()
        {
            // Mono keeps user.config under LocalApplicationData: here the test's folder.
            string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _home);
            AppDomain start = AppDomain.CreateDomain("IDManager.exe", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                start.DoCallBack(() => Application.Idle += ChooseEnglishAndCancel);
                start.ExecuteAssemblyByName(typeof(Program).Assembly.FullName);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            }
            Assert.Equal("en", start.GetData("savedWhenAsked"));
            Assert.Equal("zh", start.GetData("saved"));
        }

        private static void ChooseEnglishAndCancel(object sender, EventArgs e)
        {
            Application.Idle -= ChooseEnglishAndCancel;
            var form = Application.OpenForms.OfType<FormMain>().Single();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, a) =>
            {
                foreach (var r in Application.OpenForms.OfType<FrmRestart>().Where(f => f.Visible).ToList())
                {
                    AppDomain.CurrentDomain.SetData("savedWhenAsked", AppDomain.CurrentDomain.GetData("savedWhenAsked") ?? new Settings().lan);
                    r.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try
            {
                ReaderJobsTests.Field<ToolStripComboBox>(form, "_comboLanguage").SelectedIndex = 1;
                AppDomain.CurrentDomain.SetData("saved", new Settings().lan);
            }
            finally
            {
                timer.Dispose();
                // Mono's Exit ends the loop without FormClosed (whose Environment.Exit ends the process).
                Application.Exit();
            }
        }

        // The read-test picture and (developer menu) image save mode combos set what the picture
        // jobs read.
        [Fact]
        public void ReadTestPictureAndSaveModeSetTheirSettings()
        {
            Program.Start();
            var form = new FormMain();
            ReaderJobsTests.Field<ToolStripComboBox>(form, "_readTestPic").SelectedIndex = 0;
            Assert.True(AppConfig.Instance.ReadTestPic);
            ReaderJobsTests.Field<ToolStripComboBox>(form, "_readTestPic").SelectedIndex = 1;
            Assert.False(AppConfig.Instance.ReadTestPic);
            ReaderJobsTests.Field<ToolStripComboBox>(form, "saveModeComboBox").SelectedIndex = 3;
            Assert.Equal(2, AppConfig.Instance.SaveMode);
        }

        // Help > Developer: FrmDevloper's OK shows the Developer menu, Cancel hides it.
        [Fact]
        public void DeveloperMenuShowsOnlyAfterTheGateSaysOk()
        {
            Program.Start();
            var form = new FormMain();
            var menu = ReaderJobsTests.Field<ToolStripMenuItem>(form, "devloperToolStripMenuItem");
            Assert.False(menu.Available);
            ReaderJobsTests.WhenOpen<FrmDevloper>(d => { d.DialogResult = DialogResult.OK; return true; });
            ReaderJobsTests.ClickMenu(form, "HelpToolStripMenuItem_DropDownItemClicked", "Devloper");
            Assert.True(menu.Available);
            ReaderJobsTests.WhenOpen<FrmDevloper>(d => { d.DialogResult = DialogResult.Cancel; return true; });
            ReaderJobsTests.ClickMenu(form, "HelpToolStripMenuItem_DropDownItemClicked", "Devloper");
            Assert.False(menu.Available);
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
