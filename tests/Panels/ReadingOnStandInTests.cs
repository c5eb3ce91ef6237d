using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.Midware.UImageViewer;
using IDManager.View.Reading;
using IDManager.View.Reading.Tuning;
using Xunit;

namespace IDManager.Tests.Panels
{
    // The Reading tab of the stand-in's VS630, connected as the program does it: the tests that
    // StandInTests leaves out (monitor, focus, tact, the VS630 auto-tune) run on it and end on its
    // reports.
    [Collection("Dal")]
    public class ReadingOnStandInTests : IDisposable
    {
        private static readonly int Number = new Random().Next(1, 9999);
        private static readonly string Sn = "SIM630" + Number.ToString("D4");
        private static readonly DeviceStandIn.ProtobufReader StandIn = Start();
        private static CoreUIManager Core => CoreUIManager.Instance;
        private readonly Form _host = new Form();
        private readonly View.Reading.VS630.UCReading _tab = new View.Reading.VS630.UCReading { Dock = DockStyle.Fill };

        private static DeviceStandIn.ProtobufReader Start()
        {
            var reader = new DeviceStandIn.ProtobufReader("VS630", "127.1." + (1 + Number / 100) + "." + (2 + Number % 100), Number);
            reader.Start();
            return reader;
        }

        public ReadingOnStandInTests()
        {
            Common.AppConfig.Instance.NwkAdaptorIP = "127.0.0.1";
            Common.AppConfig.Instance.NwkAdaptorSubnet = "255.0.0.0";
            if (View.UCDeviceList.Instance == null)
                View.UCDeviceList.Instance = new View.UCDeviceList();
            Core.DeviceSN = null;
            Reader old = Core.ReaderOfSerialNum(Sn);
            Task.Run(() => Core.FindDevice(DeviceConnections.ConnType_E.Ethernet)).Wait();
            Assert.True(Until(() => Core.ReaderOfSerialNum(Sn) is Reader r && r != old));
            var reader = Core.ReaderOfSerialNum(Sn);
            var loaded = new AutoResetEvent(false);
            reader.Events.LoadConfigSucc += (s, e) => loaded.Set();
            Assert.True(Task.Run(() => Core.Connect(DeviceConnections.ConnType_E.Ethernet, Sn, "")).Result);
            Assert.True(loaded.WaitOne(5000));
            // The Reading tab's room in the main window at 1280x800.
            _host.ClientSize = new System.Drawing.Size(900, 620);
            _host.Controls.Add(_tab);
            _tab.Initialize(reader);
            _tab.OnLoadSucc();
            _host.Show();
        }

        public void Dispose()
        {
            _host.Dispose();
            Core.Disconnect(Sn);
            Core.DeviceSN = null;
        }

        private static bool Until(Func<bool> done, int ms = 5000)
        {
            for (int t = 0; t < ms && !done(); t += 20)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        private void Press(string test) => PanelsTests.Find<Button>(_tab, "_btn" + test).PerformClick();

        private string Status => PanelsTests.Find<Label>(_tab, "_lblStatus").Text;

        [Fact]
        public void Monitor_ShowsTheStandInsLiveImageUntilStopped()
        {
            var viewer = PanelsTests.FindAll<UCLiveViewer>(_tab).Single();
            var image = typeof(UCLiveViewer).GetField("_image", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Press("Monitor");
            Assert.True(Until(() => image.GetValue(viewer) != null));
            Press("Monitor");
            Assert.Null(image.GetValue(viewer));
        }

        [Fact]
        public void Focus_EndsOnTheStandInsFocusReport()
        {
            Press("Focus");
            Assert.False(PanelsTests.Find<Button>(_tab, "_btnTact").Enabled);
            // The report carries no fields, so it comes with no data part.
            Assert.True(Until(() => PanelsTests.Find<Button>(_tab, "_btnTact").Enabled));
        }

        [Fact]
        public void Tact_ShowsTheStandInsReadTimes()
        {
            PanelsTests.Find<ComboBox>(_tab, "_cbxBank").SelectedItem = 2;
            Press("Tact");
            Assert.True(Until(() => Status.Contains(" ms (min ")));
            // The codes it read are the chosen bank's.
            Assert.Equal("2", PanelsTests.FindAll<UCMutiCodeResult>(_tab).Single().Rows[0].SubItems[3].Text);
            Press("Tact");
            Assert.True(_tab.IsIdleOrMonitor());
        }

        [Fact]
        public void AutoTune_EndsInTheTuneFinishDialogAndAKeptTuneWaitsToBeSent()
        {
            bool marked = false;
            _tab.UploadUIHandler += b => marked = b;
            // The dialog is modal: a timer in its loop keeps the tuned regions.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => Application.OpenForms.OfType<FrmTuneFinish>().FirstOrDefault()?.AcceptButton.PerformClick();
            timer.Start();
            Press("AutoTune");
            Assert.True(Until(() => _tab.IsIdleOrMonitor(), 8000));
            timer.Dispose();
            Assert.EndsWith("100%", Status);
            Assert.True(marked);
            // The tune options leave the reports their room.
            Assert.True(PanelsTests.FindAll<TabControl>(_tab).First().Height > 200);
        }
    }
}
