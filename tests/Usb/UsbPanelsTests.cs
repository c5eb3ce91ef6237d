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
using Xunit;

namespace IDManager.Tests.Usb
{
    // The panels of the readers outside the binary protocol, against the device stand-in played in
    // this process on loopback: the VS95 text reader and the VS300 USB handheld.
    [Collection("Dal")]
    public class UsbPanelsTests
    {
        private static CoreUIManager Core => CoreUIManager.Instance;

        private static T Off<T>(Func<T> run) => Task.Run(run).Result;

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
        private static T Find<T>(Control panel, string name) where T : Control =>
            (T)panel.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(panel);

        [Fact]
        public void Vs95PanelShowsAndChangesItsParametersAndRunsTheReadTest()
        {
            AppConfig.Instance.NwkAdaptorIP = "127.0.0.1";
            AppConfig.Instance.NwkAdaptorSubnet = "255.0.0.0";
            if (UCDeviceList.Instance == null)
                UCDeviceList.Instance = new UCDeviceList();
            var rnd = new Random();
            // an address and MAC of its own, so no other stand-in on this machine answers for it
            string ip = "127.9." + rnd.Next(1, 250) + "." + rnd.Next(2, 250);
            string mac = string.Concat(Enumerable.Range(0, 6).Select(i => rnd.Next(256).ToString("X2")));
            new DeviceStandIn.TextReader(ip, string.Join("-", Enumerable.Range(0, 6).Select(i => mac.Substring(2 * i, 2)))).Start();
            Off(() => { Core.FindDevice(DeviceConnections.ConnType_E.Ethernet); return 0; });
            Reader reader = null;
            Assert.True(Until(() => (reader = Core.ReaderOfSerialNum(mac)) != null), "found");

            using (var form = new Form())
            {
                var panel = new View.Reading.VS95.UCReading();
                panel.Initialize(reader);
                reader.Events.LoadConfigSucc += (s, e) => panel.BeginInvoke(new MethodInvoker(panel.OnLoadSucc));
                form.Controls.Add(panel);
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

                    // the read-rate test: the reader decodes continuously and the codes reach the log
                    Find<Button>(panel, "btnReadRate").PerformClick();
                    var log = Find<TextBox>(panel, "_textBoxTestData");
                    Assert.True(Until(() => log.Lines.Length > 1), "log");
                    // changes go out at once as text commands (asked last: the reader answers its newest
                    // connection, which takes the codes from the program's)
                    gain.Value = 42;
                    Find<CheckBox>(panel, "_chkQr").Checked = false;
                    Assert.True(Until(() => Ask(ip, "getGain()") == "getGain(42)"));
                    Assert.Equal("getCodeSelected(1,1,1,1,1,1,1,0,1)", Ask(ip, "getCodeSelected()"));

                }
                finally
                {
                    Core.Disconnect(mac);
                }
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
