using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IDManager.DAL;
using IDManager.DAL.Protocol.Base;
using IDManager.View;
using Ixtelin.Reader.Dev;
using Xunit;

namespace IDManager.Tests.Panels
{
    // The reader's tabs as UCMainReader holds them, on the faults walking them from the program's
    // start brought up; the Operation tab's other views on the stand-in.
    [Collection("Dal")]
    public class TabsOnStandInTests
    {
        [Fact]
        public void OperationViewsReachTheStandInAndTheGroupSearchFindsIt()
        {
            using (var standIn = new StandInTests())
            using (var host = new Form())
            {
                var reader = standIn._reader;
                var tab = new View.Operation.VS600.UCOperation { Dock = DockStyle.Fill };
                host.Controls.Add(tab);
                tab.Initialize(reader);
                tab.OnLoadSucc();
                host.Show();
                PanelsTests.Find<RadioButton>(tab, "_rbMslModeMultiDrop").Checked = true;
                PanelsTests.Find<CheckBox>(tab, "_cbIsoIec15415").Checked = true;
                PanelsTests.Find<CheckBox>(tab, "_cbUseScript").Checked = true;

                var changing = CoreUIManager.Instance.DeviceManager.ChangingConfig(reader.DeviceSN);
                CoreUIManager.Instance.ExecCommand(CommandBank.SaveConfig(changing.NormalCfg, changing.GlobalCfg));
                Thread.Sleep(300);
                CoreUIManager.Instance.ExecCommand(CommandBank.LoadConfig());
                Assert.True(standIn._loaded.WaitOne(5000));
                tab.OnLoadSucc();

                var current = CoreUIManager.Instance.DeviceManager.CurrentConfig(reader.DeviceSN);
                Assert.Equal(Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeMultiDrop, current.GlobalCfg.EthernetOpt.GroupingOpt.GrpMode);
                Assert.True(current.NormalCfg.VerifyOpt.Ver15415.Verify.Enable);
                Assert.True(current.NormalCfg.FormatOpt.DataFormat.BUseScrpit);

                // The master/slave page, shown, searches the group; the stand-in answers.
                PanelsTests.Find<TabControl>(tab, "tabControl1").SelectedTab = PanelsTests.Find<TabPage>(tab, "tabGrouping");
                var grid = PanelsTests.Find<DataGridView>(tab, "_masterSlaveDataGridView");
                PanelsTests.Find<View.Operation.MasterSlaveView>(tab, "ucGrouping1").FindGroup();
                Assert.True(StandInTests.Until(() => grid.Rows.Count == 1));
                Assert.Equal(current.GlobalCfg.EthernetOpt.LocalNwkOpt.IpAddress, grid.Rows[0].Cells[1].Value);
            }
        }

        [Fact]
        public void EthernetWizard_ThePCRouteFinishesOnTheReadersConfiguration()
        {
            var global = DeviceStandIn.ReaderConfig.Global("VS600-SIM", "127.0.0.2", "255.0.0.0", "127.0.0.1");
            using (var wizard = new View.Ethernet.FrmWizard(global.Clone(), View.Ethernet.Detail.PlcProtocol.PLCNONE, View.Ethernet.Detail.MslMode.MSLNONE, 0, false))
            {
                wizard.Shown += (s, e) =>
                {
                    var next = PanelsTests.Find<Button>(wizard, "_btnNext");
                    next.PerformClick();
                    PanelsTests.Find<RadioButton>(wizard, "_radioPC").Checked = true;
                    next.PerformClick();
                    next.PerformClick();   // TCP, the first type offered
                    next.PerformClick();   // Finish
                };
                Assert.Equal(DialogResult.OK, wizard.ShowDialog());
                wizard.ApplyWizerd(global);
            }
            Assert.True(global.EthernetOpt.EthernetClientOpt.TcpClients[0].Enabled);
        }

        [Fact]
        public void DataEdit_TheScriptEditorsTextGoesIntoTheDataFormat()
        {
            var reader = PanelsTests.NewReader(DeviceType_E.DtypeVs600);
            var view = new View.Operation.DataEditView();
            view.Initialize(reader);
            view.OnLoadSucc();
            // The editor is modal: it is answered from the UI thread's loop once it shows.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var editor = Application.OpenForms.OfType<View.Javascript.FrmJavascript>().FirstOrDefault();
                if (editor == null || !editor.Visible) return;
                timer.Stop();
                editor.Script = "function f(d) { return d; }";
                editor.DialogResult = DialogResult.OK;
            };
            timer.Start();
            PanelsTests.Find<Button>(view, "_btnEditJS").PerformClick();

            Assert.Equal("function f(d) { return d; }", reader.NormalConfig().FormatOpt.DataFormat.Script.ToStringUtf8());
        }

        [Fact]
        public void ALoadOnTheReceiveThreadRefreshesTheTabsOnTheUIThread()
        {
            var reader = PanelsTests.NewReader(DeviceType_E.DtypeVs600);
            using (var host = new Form())
            {
                var main = new UCMainReader(reader) { Dock = DockStyle.Fill };
                host.Controls.Add(main);
                host.Show();
                // Every tab's edit mark reaches the toolbar; a tab not shown yet has no handle.
                var threads = new HashSet<int>();
                IDManager.View.Reading.IUCReading.UploadUI mark = b => { lock (threads) threads.Add(Thread.CurrentThread.ManagedThreadId); };
                main.UploadEventHandler += mark;
                main.UploadBankHandler += b => mark(b);
                main.UploadRSHandler += b => mark(b);
                main.UploadEthernetHandler += b => mark(b);
                main.UploadIOHandler += b => mark(b);
                main.UploadImageSaveHandler += b => mark(b);
                main.UploadOtherHandler += b => mark(b);
                main.UploadOModeHandler += b => mark(b);

                var load = Task.Run(() => reader.Events.HandleLoadConfigSucc(reader, reader.DeviceSN));
                while (!load.IsCompleted)
                    Application.DoEvents();

                Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, threads);
            }
        }
    }
}
