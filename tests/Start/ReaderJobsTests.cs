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
using IDManager.View.Main.Menu;
using Google.Protobuf;
using Xunit;

namespace IDManager.Tests.Start
{
    // The device stand-in's VS600: the main window finds, registers and connects it through the
    // device list as a user does (Register > Ethernet, check it, Register, Connect), shows its
    // panel, and the toolbar works on it. A stand-in VS110 answers the searches too.
    public sealed class MainWindowOnStandIn : IDisposable
    {
        // The panels' tests play this VS600 in the same process, so both use it.
        // The VS600 chosen in the register dialog: any stand-in VS600 played in this process.
        public static string Sn;
        public readonly FormMain Form;

        public MainWindowOnStandIn()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IDManager.Tests.Panels.StandInTests).TypeHandle);
            int n = new Random().Next(1, 9999);
            new DeviceStandIn.ProtobufReader("VS110", "127.2." + (1 + n / 100) + "." + (2 + n % 100), n).Start();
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
        // Disposing the returned timer ends the watch.
        internal static Timer WhenOpen<T>(Func<T, bool> act, Func<T, bool> which = null) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            var sw = Stopwatch.StartNew();
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (which == null || which(x)));
                if (f != null && (act(f) || sw.ElapsedMilliseconds > 10000))
                {
                    timer.Dispose();
                    if (sw.ElapsedMilliseconds > 10000)
                        f.Close();
                }
            };
            timer.Start();
            return timer;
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
            Register("SIM600");
            var grid = Field<DataGridView>(UCDeviceList.Instance, "uiDataGridView1");
            Assert.Equal(1, grid.RowCount);
            MainWindowOnStandIn.Sn = (string)grid.Rows[0].Cells[0].Value;

            Field<ToolStripButton>(UCDeviceList.Instance, "toolBtnConnect").PerformClick();
            Assert.True(Until(() => Core.IsConnected() && Core.SelectedReader()?.NormalConfig() != null));
            Settle();
        }

        // System > Register > Ethernet, as the menu does it: the user checks and registers one
        // reader of each model the SN prefixes name, searching again until all are listed.
        private static void Register(params string[] models)
        {
            WhenOpen<FrmInterfaceSel>(sel => { Field<Button>(sel, "btnEthernet").PerformClick(); return true; });
            var search = Stopwatch.StartNew();
            WhenOpen<FrmRegisterDevice>(reg =>
            {
                var mine = models.Select(m => reg.listDevices.Items.Cast<ListViewItem>().FirstOrDefault(i => ((string)i.Tag).StartsWith(m))).ToList();
                if (mine.Contains(null))
                {
                    // The search reports what answered within 3000 ms; a reader can miss one
                    // round, so the user searches again.
                    if (search.ElapsedMilliseconds > 4000)
                    {
                        reg.Search();
                        search.Restart();
                    }
                    return false;
                }
                foreach (ListViewItem i in reg.listDevices.Items)
                    i.Checked = mine.Contains(i);
                reg.AcceptButton.PerformClick();
                return true;
            });
            UCDeviceList.Instance.PerformClick(UCDeviceList.ClickBtn_E.Register);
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

        // A menu entry, as the menu's DropDownItemClicked handler gets it.
        internal static void ClickMenu(FormMain form, string handler, string item)
        {
            var clicked = Field<ToolStripItem>(form, item);
            typeof(FormMain).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { clicked.OwnerItem, new ToolStripItemClickedEventArgs(clicked) });
        }

        private UCMainReader Panel => Field<TableLayoutPanel>(_form, "tableLayoutPanel1").Controls.OfType<UCMainReader>().FirstOrDefault(p => p.Visible);

        [Fact]
        public void ConnectingShowsTheReaderPanelForItsModel()
        {
            var grid = Field<DataGridView>(UCDeviceList.Instance, "uiDataGridView1");
            Assert.Equal(MainWindowOnStandIn.Sn, grid.Rows[0].Cells[0].Value);
            Assert.True(Until(() => Panel != null));
            Assert.Equal(MainWindowOnStandIn.Sn, Panel.DeviceSN);
            Assert.IsType<IDManager.View.Reading.VS600.UCReading>(Field<object>(Panel, "ucReading1"));
            Assert.True(Field<ToolStripButton>(_form, "toolBtnSendCfg").Enabled);

            // A VS95 clicked, then the VS600 again (its connection kept): the VS600's toolbar is back.
            int n = new Random().Next(2, 250);
            string mac = "AABBCCDD95" + n.ToString("X2");
            new DeviceStandIn.TextReader("127.9.9." + n, "AA-BB-CC-DD-95-" + n.ToString("X2")).Start();
            Field<ToolStripButton>(UCDeviceList.Instance, "toolBtnConnect").PerformClick();
            Assert.True(Until(() => !Core.IsConnected()));
            Register("SIM600", mac);
            foreach (string sn in new[] { MainWindowOnStandIn.Sn, mac, MainWindowOnStandIn.Sn })
            {
                ClickRow(grid, grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == sn).Index);
                Assert.True(Until(() => Core.IsConnected() && Core.DeviceSN == sn && Panel?.DeviceSN == sn), sn);
            }
            foreach (string b in new[] { "tsBtnOpen", "tsBtnSave", "toolBtnDefault", "toolBtnRetrive", "toolBtnSendCfg", "tsBtnLiveview", "tsBtnViewPicture", "tsBtnDeviceFile" })
                Assert.True(Field<ToolStripButton>(_form, b).Available, b);

            // File > Exit, once the configuration the switch asked for is in: Mono validates every
            // box of the window, shown or not, and a box that refuses the reader's value cancels
            // the close. The test holds the close once seen: FormClosed would end the test's process.
            Settle();
            bool? cancelled = null;
            FormClosingEventHandler seen = (s, e) => { cancelled = e.Cancel; e.Cancel = true; };
            _form.FormClosing += seen;
            using (WhenOpen<Form>(m => { m.Close(); return true; }, m => m.Modal && !(m is FormMain)))
                ClickMenu(_form, "FileToolStripMenuItem_DropDownItemClicked", "exitMenuItem");
            _form.FormClosing -= seen;
            Assert.False(cancelled ?? true, "the close was cancelled");
        }

        // A configuration comes in on the receive thread; the tabs not shown yet (no handle, so
        // Mono asks for no Invoke) and the device list's name were updated there and crashed GDI+.
        [Fact]
        public void AReadConfigurationUpdatesTheWindowOnTheUIThread()
        {
            var bank = StartTests.Find<DataGridView>((Control)Field<object>(Panel, "ucBank1"));
            var list = Field<DataGridView>(UCDeviceList.Instance, "uiDataGridView1");
            int ui = System.Threading.Thread.CurrentThread.ManagedThreadId;
            var threads = new System.Collections.Generic.List<int>();
            DataGridViewCellEventHandler seen = (s, e) => threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);
            bank.CellValueChanged += seen;
            list.CellValueChanged += seen;
            try
            {
                Field<ToolStripButton>(_form, "toolBtnRetrive").PerformClick();
                Assert.True(Until(() => threads.Count >= 2));
                Settle();
                Assert.All(threads, t => Assert.Equal(ui, t));
            }
            finally
            {
                bank.CellValueChanged -= seen;
                list.CellValueChanged -= seen;
            }
        }

        [Fact]
        public void FirmwareVersionShowsTheConnectedReader()
        {
            string shown = null;
            WhenOpen<DlgDeviceInfo>(d => { shown = string.Join(" ", d.List.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text)); d.Close(); return true; });
            ClickMenu(_form, "SystemToolStripMenuItem_DropDownItemClicked", "fwVersionMenuItem");
            Assert.Contains(MainWindowOnStandIn.Sn, shown);
            Assert.Contains("DtypeVs600", shown);
        }

        // After the VS600 was connected, Register lists the VS110 too; both are registered, the
        // second row is clicked (it connects) and Delete takes that one off. The reader left is
        // clicked then: its panel goes right of the device list, the deleted one's is gone.
        [Fact]
        public void DeleteTakesTheClickedReaderOffTheListAndDisconnectsIt()
        {
            // Disconnected by the user first, so Register's own disconnect shows no message box.
            Field<ToolStripButton>(UCDeviceList.Instance, "toolBtnConnect").PerformClick();
            Assert.True(Until(() => !Core.IsConnected()));
            Register("SIM600", "SIM110");
            var grid = Field<DataGridView>(UCDeviceList.Instance, "uiDataGridView1");
            Assert.Equal(2, grid.RowCount);
            string first = (string)grid.Rows[0].Cells[0].Value, second = (string)grid.Rows[1].Cells[0].Value;
            // Under Mono the first panel a click shows makes the window's binding context; the
            // grid, bound anew, moves its current cell back to the first row while the clicked
            // row stays selected. This handler, after the device list's, does that on the click.
            DataGridViewCellEventHandler rebind = (s, e) => grid.BindingContext = new BindingContext();
            grid.CellClick += rebind;
            try
            {
                ClickRow(grid, 1);
            }
            finally
            {
                grid.CellClick -= rebind;
            }
            Assert.True(Until(() => Core.IsConnected() && Core.DeviceSN == second));

            // The confirmation is a MessageBox: OK.
            WhenOpen<Form>(m => { m.DialogResult = DialogResult.OK; return true; }, m => m.Modal && !(m is FormMain));
            ClickMenu(_form, "SystemToolStripMenuItem_DropDownItemClicked", "deleteDeviceMenuItem");
            Assert.Equal(1, grid.RowCount);
            Assert.Equal(first, grid.Rows[0].Cells[0].Value);
            Assert.True(Until(() => !Core.IsConnected()));
            Assert.Null(Panel);

            var table = Field<TableLayoutPanel>(_form, "tableLayoutPanel1");
            // The deleted reader's queued disconnect is handled before the next click, as by a user.
            Settle();
            ClickRow(grid, 0);
            Assert.True(Until(() => Core.IsConnected() && Core.DeviceSN == first && Panel != null));
            Settle();
            Assert.Equal(first, Assert.Single(table.Controls.OfType<UCMainReader>()).DeviceSN);
            var list = UCDeviceList.Instance;
            Assert.True(list.Visible && list.Height > 0 && Panel.Left >= list.Right, Panel.Bounds + " / " + list.Bounds);
        }

        // A left click on a row's name cell, as the mouse gives it to the grid.
        private static void ClickRow(DataGridView grid, int row)
        {
            var cell = grid.GetCellDisplayRectangle(3, row, false);
            var at = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            foreach (string m in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(DataGridView).GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { at });
        }

        // System > Temporary IP (FrmDHCP) moves the reader; it reports the new address when read.
        [Fact]
        public void TemporaryIpMovesTheReader()
        {
            string old = Core.DeviceManager.CurrentConfig().GlobalCfg.EthernetOpt.LocalNwkOpt.IpAddress;
            void MoveTo(string ip)
            {
                WhenOpen<FrmDHCP>(d =>
                {
                    Field<IDManager.Midware.UITools.IPAddressInputView>(d, "_ctlEtherIPAddress").IPAddress = System.Net.IPAddress.Parse(ip);
                    Field<Button>(d, "btnSearch").PerformClick();
                    return true;
                });
                ClickMenu(_form, "SystemToolStripMenuItem_DropDownItemClicked", "tempIPMenuItem");
                Settle();
                Field<ToolStripButton>(_form, "toolBtnRetrive").PerformClick();
            }
            try
            {
                MoveTo("127.0.0.9");
                Assert.True(Until(() => Core.DeviceManager.CurrentConfig().GlobalCfg.EthernetOpt.LocalNwkOpt.IpAddress == "127.0.0.9"));
            }
            finally
            {
                MoveTo(old);
                Until(() => Core.DeviceManager.CurrentConfig().GlobalCfg.EthernetOpt.LocalNwkOpt.IpAddress == old);
            }
        }

        [Fact]
        public void RetrieveReplacesUnsentEditsWithTheReadersConfiguration()
        {
            Rename("unsent");
            Field<ToolStripButton>(_form, "toolBtnRetrive").PerformClick();
            Assert.True(Until(() => Name() == "VS600-SIM"));
        }

        [Fact]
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
                // Transfer > Send config and Load config do the same as the toolbar's buttons.
                Rename("Line 5");
                Field<ToolStripMenuItem>(_form, "sendConfigMenuItem").PerformClick();
                Assert.True(Until(() => _form.Enabled && Name(false) == "Line 5", 12000), "menu send: " + Name(false));
                Rename("unsent");
                Field<ToolStripMenuItem>(_form, "loadConfigMenuItem").PerformClick();
                Assert.True(Until(() => Name() == "Line 5"), "menu load: " + Name());
            }
            finally
            {
                Rename("VS600-SIM");
                Field<ToolStripButton>(_form, "toolBtnSendCfg").PerformClick();
                Until(() => _form.Enabled && Name(false) == "VS600-SIM", 12000);
            }
        }

        [Fact]
        public void DefaultResetsWhatRestoreSelectChecks()
        {
            Rename("Line 4");
            Field<ToolStripButton>(_form, "toolBtnSendCfg").PerformClick();
            Assert.True(Until(() => _form.Enabled && Name(false) == "Line 4", 12000), "sent: " + Name(false));

            WhenOpen<RestoreSelect>(r => { Field<Button>(r, "_btnResetOk").PerformClick(); return true; });
            Field<ToolStripButton>(_form, "toolBtnDefault").PerformClick();
            Assert.True(Until(() => Name(false) == "VS600-SIM"), "reset: " + Name(false));
        }

        [Fact]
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
