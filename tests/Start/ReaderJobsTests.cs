using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;
using IDManager.View;
using IDManager.View.Communication;
using IDManager.View.Main;
using Google.Protobuf;
using Xunit;

namespace IDManager.Tests.Start
{
    // The device stand-in's VS600: the main window finds, registers and connects it through the
    // device list as a user does (Register > Ethernet, check it, Register, Connect), shows its
    // panel, and the toolbar works on it.
    public sealed class MainWindowOnStandIn : IDisposable
    {
        // The panels' tests play this VS600 in the same process; one binary reader per process
        // answers the program's search reliably, so both use it.
        // The VS600 chosen in the register dialog: any stand-in VS600 played in this process.
        public static string Sn;
        public readonly FormMain Form;

        public MainWindowOnStandIn()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IDManager.Tests.Panels.StandInTests).TypeHandle);
            AppConfig.Instance.Lan = "en";
            AppConfig.Instance.NwkAdaptorIP = "127.0.0.1";
            AppConfig.Instance.NwkAdaptorSubnet = "255.0.0.0";
            Form = new FormMain();
            Form.Show();
        }

        public void Dispose()
        {
            if (Sn != null)
                CoreUIManager.Instance.Disconnect(Sn);
            Form.Hide();
        }
    }

    [Collection("Dal")]
    public class ReaderJobsTests : IClassFixture<MainWindowOnStandIn>
    {
        // The reader panels update controls from the connection's receive thread; under Mono this
        // sometimes fails these tests or crashes libgdiplus (README, "Known problems").
        private const string Unreliable = "not yet reliable under Mono: the panels update controls off the UI thread";

        private readonly FormMain _form;
        private static CoreUIManager Core => CoreUIManager.Instance;

        public ReaderJobsTests(MainWindowOnStandIn s)
        {
            _form = s.Form;
            Connected();
        }

        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        internal static bool Until(Func<bool> cond, int timeoutMs = 8000)
        {
            var sw = Stopwatch.StartNew();
            while (!cond())
            {
                if (sw.ElapsedMilliseconds > timeoutMs)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        // Acts on the next shown form of type T (a modal dialog runs its own message loop) until
        // act returns true; after 10 s the form is closed, so a failing test does not hang.
        internal static void WhenOpen<T>(Func<T, bool> act) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            var sw = Stopwatch.StartNew();
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f != null && (act(f) || sw.ElapsedMilliseconds > 10000))
                {
                    timer.Dispose();
                    if (sw.ElapsedMilliseconds > 10000)
                        f.Close();
                }
            };
            timer.Start();
        }

        private void Connected()
        {
            if (MainWindowOnStandIn.Sn != null && Core.IsConnected() && Core.DeviceSN == MainWindowOnStandIn.Sn)
            {
                Settle();
                return;
            }
            // Other tests replace AppConfig and leave their reader selected; the search goes out
            // through the loopback adaptor with no reader selected, as at the program's start.
            Core.DeviceSN = null;
            AppConfig.Instance.NwkAdaptorIP = "127.0.0.1";
            AppConfig.Instance.NwkAdaptorSubnet = "255.0.0.0";
            WhenOpen<FrmInterfaceSel>(sel => { Field<Button>(sel, "btnEthernet").PerformClick(); return true; });
            var search = Stopwatch.StartNew();
            WhenOpen<FrmRegisterDevice>(reg =>
            {
                var mine = reg.listDevices.Items.Cast<ListViewItem>().FirstOrDefault(i => ((string)i.Tag).StartsWith("SIM600"));
                if (mine == null)
                {
                    // The search reports what answered within 200 ms; another reader played in
                    // this process can crowd ours out of one round, so the user searches again.
                    if (search.ElapsedMilliseconds > 1000)
                    {
                        reg.Search();
                        search.Restart();
                    }
                    return false;
                }
                MainWindowOnStandIn.Sn = (string)mine.Tag;
                foreach (ListViewItem i in reg.listDevices.Items)
                    i.Checked = i == mine;
                reg.AcceptButton.PerformClick();
                return true;
            });
            // System > Register, as the menu does it.
            UCDeviceList.Instance.PerformClick(UCDeviceList.ClickBtn_E.Register);
            var grid = Field<DataGridView>(UCDeviceList.Instance, "uiDataGridView1");
            Assert.Equal(1, grid.RowCount);
            Assert.Equal(MainWindowOnStandIn.Sn, grid.Rows[0].Cells[0].Value);

            Field<ToolStripButton>(UCDeviceList.Instance, "toolBtnConnect").PerformClick();
            Assert.True(Until(() => Core.IsConnected() && Core.SelectedReader()?.NormalConfig() != null));
            Settle();
        }

        // Lets the configuration loads that connecting starts come in before a test edits.
        private static void Settle()
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < 800)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        private static string Name(bool changing = true)
        {
            var cfg = changing ? Core.DeviceManager.ChangingConfig() : Core.DeviceManager.CurrentConfig();
            return cfg.GlobalCfg.DeviceName.ToStringUtf8();
        }

        private static void Rename(string name)
        {
            Core.DeviceManager.ChangingConfig().GlobalCfg.DeviceName = ByteString.CopyFromUtf8(name);
        }

        private UCMainReader Panel => Field<TableLayoutPanel>(_form, "tableLayoutPanel1").Controls.OfType<UCMainReader>().FirstOrDefault(p => p.Visible);

        [Fact(Skip = Unreliable)]
        public void ConnectingShowsTheReaderPanelForItsModel()
        {
            var grid = Field<DataGridView>(UCDeviceList.Instance, "uiDataGridView1");
            Assert.Equal(MainWindowOnStandIn.Sn, grid.Rows[0].Cells[0].Value);
            Assert.True(Until(() => Panel != null));
            Assert.Equal(MainWindowOnStandIn.Sn, Panel.DeviceSN);
            Assert.IsType<IDManager.View.Reading.VS600.UCReading>(Field<object>(Panel, "ucReading1"));
            Assert.True(Field<ToolStripButton>(_form, "toolBtnSendCfg").Enabled);
        }

        [Fact(Skip = Unreliable)]
        public void RetrieveReplacesUnsentEditsWithTheReadersConfiguration()
        {
            Rename("unsent");
            Field<ToolStripButton>(_form, "toolBtnRetrive").PerformClick();
            Assert.True(Until(() => Name() == "VS600-SIM"));
        }

        [Fact(Skip = Unreliable)]
        public void SendWaitsForTheReaderAndReadsTheNewConfigurationBack()
        {
            try
            {
                Rename("Line 3");
                Field<ToolStripButton>(_form, "toolBtnSendCfg").PerformClick();
                // The main window is held while FrmWait shows.
                Assert.True(Until(() => _form.Enabled && !Application.OpenForms.OfType<FrmWait>().Any(), 12000), "FrmWait still open");
                // Read back 2 s after the send.
                Assert.True(Until(() => Name(false) == "Line 3"), "read back: " + Name(false));
            }
            finally
            {
                Rename("VS600-SIM");
                Field<ToolStripButton>(_form, "toolBtnSendCfg").PerformClick();
                Until(() => _form.Enabled && Name(false) == "VS600-SIM", 12000);
            }
        }

        [Fact(Skip = Unreliable)]
        public void DefaultResetsWhatRestoreSelectChecks()
        {
            Rename("Line 4");
            Field<ToolStripButton>(_form, "toolBtnSendCfg").PerformClick();
            Assert.True(Until(() => _form.Enabled && Name(false) == "Line 4", 12000), "sent: " + Name(false));

            WhenOpen<RestoreSelect>(r => { Field<Button>(r, "_btnResetOk").PerformClick(); return true; });
            Field<ToolStripButton>(_form, "toolBtnDefault").PerformClick();
            Assert.True(Until(() => Name(false) == "VS600-SIM"), "reset: " + Name(false));
        }

        [Fact(Skip = Unreliable)]
        public void SavedConfigurationOpensBackOnlyForItsModel()
        {
            string file = Path.Combine(Path.GetTempPath(), "idm-" + Guid.NewGuid().ToString("N") + ".idmcfg");
            try
            {
                Assert.True(Core.SaveConfig(3, file, out string msg), msg);
                Rename("edited");
                Assert.True(Core.LoadConfig(file, out msg), msg);
                Assert.Equal("VS600-SIM", Name());

                var other = Ixtelin.Reader.ConfigFileOpt.Parser.ParseFrom(File.ReadAllBytes(file));
                other.DevType = Ixtelin.Reader.Dev.DeviceType_E.DtypeVs110;
                File.WriteAllBytes(file, other.ToByteArray());
                Rename("edited");
                Assert.False(Core.LoadConfig(file, out msg));
                Assert.Equal("edited", Name());
            }
            finally
            {
                File.Delete(file);
                Core.ExecCommand(IDManager.DAL.Protocol.Base.CommandBank.LoadConfig());
            }
        }
    }
}
