using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol.Base;
using IDManager.View;
using IDManager.View.Communication;
using IDManager.View.Main;
using IDManager.View.Update;
using Xunit;
using USBType_E = IDManager.DAL.Communicate.DeviceConnections.USBType_E;

namespace IDManager.Tests.Usb
{
    // The panels of the readers outside the binary protocol, against the device stand-in played in
    // this process on loopback: the VS95 text reader and the VS300 USB handheld.
    [Collection("Dal")]
    public class UsbPanelsTests
    {
        private static CoreUIManager Core => CoreUIManager.Instance;

        // Waits while the form's messages run, as the program's message loop would run them.
        private static bool Until(Func<bool> done, int ms = 8000)
        {
            for (int t = 0; t < ms && !done(); t += 20)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        // A control of the panel by its field name (some sit outside the panel's tree until shown).
        // The device list the DAL reports discovered names to.
        private static void DeviceList()
        {
            if (UCDeviceList.Instance == null)
                UCDeviceList.Instance = new UCDeviceList();
        }

        // A USB disconnect tells every device list made so far; one that another test made without
        // a window throws from BeginInvoke, after the handheld is closed.
        private static void DisconnectHandheld(string sn)
        {
            try
            {
                Core.Disconnect(sn);
            }
            catch (InvalidOperationException)
            {
            }
        }

        private static T Find<T>(Control panel, string name) where T : Control =>
            (T)panel.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(panel);

        [Fact]
        public void Vs95PanelShowsAndChangesItsParametersAndRunsTheReadTest()
        {
            AppConfig.Instance.NwkAdaptorIP = "127.0.0.1";
            AppConfig.Instance.NwkAdaptorSubnet = "255.0.0.0";
            DeviceList();
            var rnd = new Random();
            // an address and MAC of its own, so no other stand-in on this machine answers for it
            string ip = "127.9." + rnd.Next(1, 250) + "." + rnd.Next(2, 250);
            string mac = string.Concat(Enumerable.Range(0, 6).Select(i => rnd.Next(256).ToString("X2")));
            new DeviceStandIn.TextReader(ip, string.Join("-", Enumerable.Range(0, 6).Select(i => mac.Substring(2 * i, 2)))).Start();
            // the form's thread keeps its messages going (handlers of other windows may call into it)
            var find = Task.Run(() => Core.FindDevice(DeviceConnections.ConnType_E.Ethernet));
            Assert.True(Until(() => find.IsCompleted), "search");
            Reader reader = null;
            Assert.True(Until(() => (reader = Core.ReaderOfSerialNum(mac)) != null), "found");

            using (var form = new Form())
            {
                var panel = new View.Reading.VS95.UCReading();
                panel.Initialize(reader);
                var imgSaving = new View.ImageSaving.VS95.UCImgSaving();   // the VS95's image-saving tab
                imgSaving.Initialize(reader);
                reader.Events.LoadConfigSucc += (s, e) => panel.BeginInvoke(new MethodInvoker(() => { panel.OnLoadSucc(); imgSaving.OnLoadSucc(); }));
                form.Controls.Add(panel);
                form.Controls.Add(imgSaving);
                form.Show();
                var gain = Find<NumericUpDown>(panel, "_numDropGain");
                // the panel's connect handler runs on the form's thread: keep its messages going
                var connect = Task.Run(() => Core.Connect(DeviceConnections.ConnType_E.Ethernet, mac, "V090100FBS-SIM"));
                Assert.True(Until(() => connect.IsCompleted) && connect.Result, "connect");
                try
                {
                    // the reader's dump fills the panel (stand-in: gain 100, trigger commands T and S)
                    Assert.True(Until(() => gain.Value == 100), "gain " + gain.Value);
                    Assert.Equal("T", Find<TextBox>(panel, "_tbTriggerOnAscii").Text);
                    var quality = Find<NumericUpDown>(imgSaving, "_numQuality");
                    Assert.Equal(80, quality.Value);

                    // the read-rate test: the reader decodes continuously and the codes reach the log,
                    // and with System > Config's push pictures on its raw grey frames reach the viewer
                    AppConfig.Instance.ReadTestPic = true;
                    Find<Button>(panel, "btnReadRate").PerformClick();
                    var log = Find<TextBox>(panel, "_textBoxTestData");
                    Assert.True(Until(() => log.Lines.Length > 1), "log");
                    var viewer = Find<Midware.UImageViewer.UCLiveViewer>(panel, "ucLiveViewer1");
                    Assert.True(Until(() => typeof(Midware.UImageViewer.UCLiveViewer).GetField("_image", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(viewer) != null), "picture");
                    // its totals tab counts the codes of the test as good reads
                    var totals = Find<View.Reading.VS95.UCReadTest>(panel, "ucReadTest1");
                    Assert.True(Until(() => totals.Total > 0), "totals");
                    Assert.Equal(totals.Total, totals.Success);
                    // stopped, as the reader sends its codes to its newest connection (the asking one)
                    Find<Button>(panel, "btnReadRate").PerformClick();
                    // changes go out at once as text commands
                    gain.Value = 42;
                    Find<CheckBox>(panel, "_chkQr").Checked = false;
                    quality.Value = 60;
                    Find<DevExpress.XtraEditors.ToggleSwitch>(panel, "_togSwiLed").IsOn = false;
                    Assert.True(Until(() => Ask(ip, "getGain()") == "getGain(42)"));
                    Assert.Equal("getCodeSelected(1,1,1,1,1,1,1,0,1)", Ask(ip, "getCodeSelected()"));
                    Assert.Equal("getImageQuality(60)", Ask(ip, "getImageQuality()"));
                    Assert.Equal("getSwitchLed(0)", Ask(ip, "getSwitchLed()"));

                    // the terminal shows the reader's reply line
                    using (var terminal = new View.Terminal.FrmDataTerminal(reader))
                    {
                        terminal.Show();
                        terminal.SendCommand("getGain()");
                        var row = Find<DataGridView>(terminal, "_gridHistory").Rows[0];
                        Assert.True(Until(() => row.Cells[2].Value as string == "getGain(42)<0D><0A>"), "terminal " + row.Cells[2].Value);
                        terminal.Close();
                    }
                }
                finally
                {
                    AppConfig.Instance.ReadTestPic = false;
                    Core.Disconnect(mac);
                }
            }
        }

        // The stand-in handheld on a port of its own, registered as Register > USB does it, then
        // connected as the device list connects the registered record.
        private static FrmUSB RegisterHandheld(string model, out int port)
        {
            DeviceList();
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            new DeviceStandIn.UsbHandheld(model, port).Start();
            Environment.SetEnvironmentVariable("IDM_HID_PORT", port.ToString());
            Assert.True(Until(() => UsbHidDriver.Devices().Count == 1), "plugged in");   // its listener is up

            var dlg = new FrmUSB();
            dlg.Show();
            Find<Button>(dlg, "_btnOk").PerformClick();
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.Equal(USBType_E.Keyboard, dlg.UsbType);
            Assert.Equal("standin-hid:127.0.0.1:" + port, dlg.MyHid.devicePath);
            var connect = Task.Run(() => Core.Connect(DeviceConnections.ConnType_E.USB, dlg.MyHid.serial, dlg.MyHid.devicePath, dlg.UsbType));
            Assert.True(Until(() => connect.IsCompleted) && connect.Result, "connect");
            return dlg;
        }

        [Fact]
        public void Vs300RegistersOverUsbShowsAndChangesItsParametersAndPushesTheQueue()
        {
            FrmUSB dlg = RegisterHandheld("VS300", out int port);
            Assert.Equal("HHS-1C-CDD", dlg.usbName);   // the name UCMainReader gives the VS300 panel
            using (var form = new Form())
            {
                var panel = new View.Reading.VS300.UCReading(dlg.UsbType);
                panel.Initialize(null);   // a USB panel gets no reader
                form.Controls.Add(panel);
                try
                {
                    // shown, the panel asks for every parameter (stand-in: exposure max 1000),
                    // and sets the answers on the UI thread (off it, GDI+ crashes under Mono)
                    var expMax = Find<NumericUpDown>(panel, "expMax");
                    int setOn = 0;
                    expMax.ValueChanged += (s, e) => setOn = Thread.CurrentThread.ManagedThreadId;
                    form.Show();
                    Assert.True(Until(() => expMax.Value == 1000), "loaded");
                    Assert.Equal(Thread.CurrentThread.ManagedThreadId, setOn);
                    // the whole dump is shown (TRGMOD 0, after the fixed exposure in its batch: button mode)
                    Assert.True(Until(() => Find<RadioButton>(panel, "_radTrigger").Checked), "trigger mode");

                    // a change goes out at once and, answered, is queued for the push
                    var queue = View.Reading.VS300.UCReading._ChangedParam;
                    // (changes are queued once the answer to the whole query, "Finish", is in)
                    Assert.True(Until(() => (bool)panel.GetType().GetField("isAdd", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(panel)), "finished");
                    expMax.Value = 2000;
                    Assert.True(Until(() => queue.TryGetValue("807014", out string v) && v == "2000"), "queued");
                    Assert.Equal("8070142000", AskHid(port, "807014?."));
                    // the decode time goes out as DECTMX and is read back as 896004
                    Find<ZComponent.NumericTextBox>(panel, "_numDecodeTime").Value = 2000;
                    Assert.True(Until(() => AskHid(port, "896004?.") == "8960042000"), "decode time");

                    // the handheld loses it (defaults); the push writes the queue back
                    Assert.True(Core.WriteHidData(CommandBank.HidDefault()));
                    Assert.True(Until(() => AskHid(port, "807014?.") == "8070141000"));
                    string[] batches = UCDeviceList.CreateStringArray(queue.Select(kv => kv.Key + kv.Value).ToArray());
                    using (var send = new FrmUsbSend(batches, dlg.UsbType))
                    {
                        send.Show();
                        Find<Button>(send, "_btnOk").PerformClick();
                        Assert.True(Until(() => send.DialogResult == DialogResult.OK), "pushed");
                    }
                    Assert.True(Until(() => AskHid(port, "807014?.") == "8070142000"));
                }
                finally
                {
                    DisconnectHandheld(dlg.MyHid.serial);
                    View.Reading.VS300.UCReading._ChangedParam.Clear();
                    dlg.Dispose();
                }
            }
        }

        [Fact]
        public void Vs300SerialRadioKeepsTheUsbModeAndLink()
        {
            FrmUSB dlg = RegisterHandheld("VS300", out int port);
            using (var form = new Form())
            {
                var panel = new View.Reading.VS300.UCReading(dlg.UsbType);
                panel.Initialize(null);
                form.Controls.Add(panel);
                // A mode-switch question, should one come, is confirmed.
                int asked = 0;
                var confirm = new System.Windows.Forms.Timer { Interval = 200 };
                confirm.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList().ForEach(f =>
                {
                    asked++;
                    f.DialogResult = DialogResult.OK;
                });
                try
                {
                    form.Show();
                    Assert.True(Until(() => (bool)panel.GetType().GetField("isAdd", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(panel)), "finished");
                    confirm.Start();
                    Find<RadioButton>(panel, "_radSerial").Checked = true;
                    Until(() => false, 600);
                    Assert.Equal(0, asked);
                    Assert.Equal("881001124", AskHid(port, "881001?."));
                    Assert.True(Core.WriteHidData(CommandBank.HidVersion()), "still linked");
                }
                finally
                {
                    confirm.Dispose();
                    DisconnectHandheld(dlg.MyHid.serial);
                    View.Reading.VS300.UCReading._ChangedParam.Clear();
                    dlg.Dispose();
                }
            }
        }

        [Fact]
        public void DpmRegistersOverUsbAndSetsItsRedLightExposure()
        {
            FrmUSB dlg = RegisterHandheld("DPM", out int port);
            Assert.Equal("HHS-3C-CDD", dlg.usbName);   // the name UCMainReader gives the DPM panel
            using (var form = new Form())
            {
                var panel = new View.Reading.DPM.UCReading(dlg.UsbType);
                panel.Initialize(null);
                form.Controls.Add(panel);
                try
                {
                    form.Show();
                    var redMin = Find<NumericUpDown>(panel, "expMinRed");
                    Assert.True(Until(() => redMin.Value == 500), "loaded");
                    redMin.Value = 700;   // the red channel: code 807052
                    Assert.True(Until(() => AskHid(port, "807052?.") == "807052700"));
                    Assert.Equal("807051500", AskHid(port, "807051?."));   // white untouched
                }
                finally
                {
                    DisconnectHandheld(dlg.MyHid.serial);
                    View.Reading.DPM.UCReading._ChangedParam.Clear();
                    dlg.Dispose();
                }
            }
        }

        [Fact]
        public void UsbTerminalShowsTheHandheldsAnswer()
        {
            FrmUSB dlg = RegisterHandheld("VS300", out int port);
            try
            {
                using (var frm = new View.Terminal.FrmUsbTerminal(null, dlg.UsbType))
                {
                    frm.Show();
                    Find<TextBox>(frm, "txtCmdString").Text = "807014?.";
                    Find<Button>(frm, "btnSend").PerformClick();
                    var grid = Find<DataGridView>(frm, "_datagridCmdHistory");
                    Assert.True(Until(() => (grid.Rows[0].Cells[2].Value as string) == "8070141000<06>"), "answer");
                }
            }
            finally
            {
                DisconnectHandheld(dlg.MyHid.serial);
                dlg.Dispose();
            }
        }

        [Fact]
        public void FirmwareGoesToTheHandheldInAcknowledgedBlocks()
        {
            FrmUSB dlg = RegisterHandheld("VS300", out int port);
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(file, Enumerable.Range(0, 300).Select(i => (byte)(i % 200 + 1)).ToArray());
            try
            {
                using (var frm = new FrmUsbUpdate(null, dlg.UsbType))
                {
                    bool done = false;
                    frm.EvtUpdateSucc += sn => done = true;
                    frm.Show();
                    Find<TextBox>(frm, "_tbFile").Text = file;
                    Find<Button>(frm, "_btnUpdate").PerformClick();
                    Assert.True(Until(() => done), "updated");
                    Assert.Equal(100, Find<ProgressBar>(frm, "_progress").Value);
                    Assert.Equal(0, FrmUsbUpdate.file_state);
                }
            }
            finally
            {
                System.IO.File.Delete(file);
                DisconnectHandheld(dlg.MyHid.serial);
                dlg.Dispose();
            }
        }

        // One HID message to the handheld on a channel of its own ([2-byte LE length][report]);
        // the text of its answer without the closing ACK.
        private static string AskHid(int port, string message)
        {
            using (var client = new TcpClient("127.0.0.1", port))
            {
                var s = client.GetStream();
                client.ReceiveTimeout = 3000;
                byte[] text = System.Text.Encoding.ASCII.GetBytes(message);
                byte[] frame = new byte[] { (byte)(text.Length + 5), 0, 0xFD, (byte)(text.Length + 3), 0xFF, 0x4D, 0x0D }.Concat(text).ToArray();
                s.Write(frame, 0, frame.Length);
                byte[] report = new byte[102];
                for (int got = 0; got < report.Length;)
                    got += s.Read(report, got, report.Length - got);
                return System.Text.Encoding.ASCII.GetString(report, 7, report[3]).TrimEnd('\x06');
            }
        }

        // One command on a connection of its own; the reply line without CR LF.
        private static string Ask(string ip, string command)
        {
            using (var client = new TcpClient(ip, 30001))
            {
                var s = client.GetStream();
                byte[] b = System.Text.Encoding.ASCII.GetBytes(command + "\r\n");
                s.Write(b, 0, b.Length);
                client.ReceiveTimeout = 3000;
                var buf = new byte[256];
                string got = "";
                while (!got.EndsWith("\r\n"))
                    got += System.Text.Encoding.ASCII.GetString(buf, 0, s.Read(buf, 0, buf.Length));
                return got.Substring(0, got.Length - 2);
            }
        }
    }
}
