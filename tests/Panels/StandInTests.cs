using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol.Base;
using IDManager.View;
using IDManager.View.Reading;
using Xunit;

namespace IDManager.Tests.Panels
{
    // The device stand-in's VS600 on loopback, found and connected the way the program does it:
    // each tab fills from the configuration it loads, one edit in each tab reaches the stand-in
    // when the changing configuration is sent (the toolbar's Send), and the reading tests run on
    // it and show its reports.
    [Collection("Dal")]
    public class StandInTests : IDisposable
    {
        // Its own number and address, so a stand-in of another test run on this machine does not
        // answer in its place.
        private static readonly int Number = new Random().Next(1, 9999);
        private static readonly string Sn = "SIM600" + Number.ToString("D4");
        private static readonly DeviceStandIn.ProtobufReader StandIn = Start();
        private static CoreUIManager Core => CoreUIManager.Instance;
        internal readonly Reader _reader;
        internal readonly AutoResetEvent _loaded = new AutoResetEvent(false);

        private static DeviceStandIn.ProtobufReader Start()
        {
            var reader = new DeviceStandIn.ProtobufReader("VS600", "127.0." + (1 + Number / 100) + "." + (2 + Number % 100), Number);
            reader.Start();
            return reader;
        }

        public StandInTests()
        {
            AppConfig.Instance.NwkAdaptorIP = "127.0.0.1";
            AppConfig.Instance.NwkAdaptorSubnet = "255.0.0.0";
            if (UCDeviceList.Instance == null)
                UCDeviceList.Instance = new UCDeviceList();
            // No reader selected, as at the start: replies of every reader are read.
            Core.DeviceSN = null;
            // Each search makes the reader anew; the connection goes to the newest.
            Reader old = Core.ReaderOfSerialNum(Sn);
            Off(() => { Core.FindDevice(DeviceConnections.ConnType_E.Ethernet); return 0; });
            Assert.True(Until(() => Core.ReaderOfSerialNum(Sn) is Reader r && r != old));
            _reader = Core.ReaderOfSerialNum(Sn);
            _reader.Events.LoadConfigSucc += (s, e) => _loaded.Set();
            Assert.True(Off(() => Core.Connect(DeviceConnections.ConnType_E.Ethernet, Sn, "")));
            Assert.True(_loaded.WaitOne(5000));
        }

        public void Dispose()
        {
            Core.Disconnect(Sn);
            // Frames of other readers count again only with no reader selected.
            Core.DeviceSN = null;
        }

        private static T Off<T>(Func<T> run) => Task.Run(run).Result;

        internal static bool Until(Func<bool> done, int ms = 5000)
        {
            for (int t = 0; t < ms && !done(); t += 20)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        private T Open<T>(T tab) where T : IDManager.DAL.IBaseCtrl
        {
            tab.Initialize(_reader);
            tab.OnLoadSucc();
            return tab;
        }

        [Fact]
        public void AnEditInEachTabReachesTheStandInAfterSend()
        {
            var operation = Open(new View.Operation.VS600.UCOperation());
            var ethernet = Open(new View.Ethernet.VS600.UCEthernet());
            var io = Open(new View.IO.UCIOSetting());
            var rs232 = Open(new View.RS232.UCRS232());
            var saving = Open(new View.ImageSaving.UCImageSaving());
            var other = Open(new View.UCOtherSetting());
            var reading = Open(new View.Reading.VS600.UCReading());
            // Each tab asks the host to mark the configuration to be sent when it is edited.
            var marked = new System.Collections.Generic.HashSet<object>();
            operation.UploadOperationModeHandler += b => marked.Add(operation);
            ethernet.UploadEthernetHandler += b => marked.Add(ethernet);
            io.UploadIOHandler += b => marked.Add(io);
            rs232.UploadRSHandler += b => marked.Add(rs232);
            saving.UploadImageSaveHandler += b => marked.Add(saving);
            other.UploadOtherHandler += b => marked.Add(other);
            reading.UploadUIHandler += b => marked.Add(reading);
            var gateway = PanelsTests.Find<Control>(ethernet, "_ctlEtherGateway").Controls.OfType<TextBox>().ToList();
            Assert.Equal(_reader.GlobalOpt().EthernetOpt.LocalNwkOpt.Gateway, string.Join(".", gateway.Select(t => t.Text)));

            PanelsTests.Find<RadioButton>(operation, "_rbReadModeBurst").Checked = true;
            gateway.Last().Text = "254";
            PanelsTests.Find<ComboBox>(io, "_comboBoxIn1Func").SelectedIndex = 1;
            PanelsTests.Find<RadioButton>(rs232, "_rbHeadEsc").Checked = true;
            PanelsTests.Find<RadioButton>(saving, "_rbOkImageFtp").Checked = true;
            PanelsTests.Find<CheckBox>(other, "_cbLockENT").Checked = _reader.NormalConfig().MiscOpt.MiscOpt.BLockEnterBtn != true;
            bool? lockEnter = _reader.NormalConfig().MiscOpt.MiscOpt.BLockEnterBtn;
            PanelsTests.Find<CheckBox>(reading, "_chkSmartMode").Checked = !PanelsTests.Find<CheckBox>(reading, "_chkSmartMode").Checked;
            bool smart = _reader.ReadingOpt().EnableSmartMode.Value;

            Assert.Equal(7, marked.Count);

            var changing = Core.DeviceManager.ChangingConfig(Sn);
            Core.ExecCommand(CommandBank.SaveConfig(changing.NormalCfg, changing.GlobalCfg));
            Thread.Sleep(300);
            Core.ExecCommand(CommandBank.LoadConfig());
            Assert.True(_loaded.WaitOne(5000));

            var normal = Core.DeviceManager.CurrentConfig(Sn).NormalCfg;
            var global = Core.DeviceManager.CurrentConfig(Sn).GlobalCfg;
            Assert.Equal(Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E.TrigModeBurst, normal.TriggerOpt.TriggerOpt.TrigModeE);
            Assert.EndsWith(".254", global.EthernetOpt.LocalNwkOpt.Gateway);
            Assert.Equal((Ixtelin.Reader.Input.Event_E)2, normal.InputOpt.InputOpt.Channels[0].Funcs);
            Assert.Equal(new byte[] { 0x1B }, global.SerialPortOpt.SerialPortOpt.Header.ToByteArray());
            Assert.Equal(Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingFtp, normal.ImageOpt.ImageSavingOpt.OkImageSaving);
            Assert.Equal(lockEnter, normal.MiscOpt.MiscOpt.BLockEnterBtn);
            Assert.Equal(smart, normal.ReadingOpt.EnableSmartMode);
        }

        [Fact]
        public void ReadingTestsRunOnTheStandInAndShowItsReports()
        {
            using (var host = new Form())
            {
                var tab = new View.Reading.VS600.UCReading { Dock = DockStyle.Fill };
                host.Controls.Add(tab);
                Open(tab);
                host.Show();
                var status = PanelsTests.Find<Label>(tab, "_lblStatus");

                PanelsTests.Find<Button>(tab, "_btnReadRate").PerformClick();
                Assert.True(Until(() => status.Text.EndsWith("%")));
                PanelsTests.Find<Button>(tab, "_btnReadRate").PerformClick();
                Assert.NotEmpty(PanelsTests.FindAll<UCMutiCodeResult>(tab).Single().Rows);

                // Bank 2 without codes: its test reads none of them.
                var changing = Core.DeviceManager.ChangingConfig(Sn);
                foreach (var code in changing.NormalCfg.BankOpt.Banks[1].CodeOpt.Codes)
                    code.Enable = false;
                Core.ExecCommand(CommandBank.SaveConfig(changing.NormalCfg, changing.GlobalCfg));
                PanelsTests.Find<ComboBox>(tab, "_cbxBank").SelectedItem = 2;
                PanelsTests.Find<Button>(tab, "_btnReadRate").PerformClick();
                Assert.True(Until(() => status.Text.EndsWith(": 0%")));
                PanelsTests.Find<Button>(tab, "_btnReadRate").PerformClick();

                PanelsTests.Find<Button>(tab, "_btnDOF").PerformClick();
                Assert.True(Until(() => tab.IsIdleOrMonitor(), 8000));
                var depth = PanelsTests.FindAll<View.Reading.Depth.UCDepthResult>(tab).Single();
                Assert.True(depth.ReadDepth > 0);
                // The grid shows the finished report, as the graph does.
                var grid = PanelsTests.Find<DataGridView>(depth, "_dataGridView");
                Assert.Equal($"{depth.ReadDepth}mm", grid.Rows[1].Cells[1].Value);
                Assert.Equal($"{depth.Near}mm", grid.Rows[2].Cells[1].Value);
                Assert.Equal($"{depth.Far}mm", grid.Rows[3].Cells[1].Value);
            }
        }
    }
}
