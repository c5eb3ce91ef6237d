using Google.Protobuf;
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol.Base;
using IDManager.View;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace IDManager.Tests.StandIn
{
    // The device stand-in started with README.md's command and reached by the program's own
    // connection code, pointed at this machine by the adaptor setting (127.0.0.1).
    [Collection("Dal")]
    public class StandInTests : IDisposable
    {
        private static CoreUIManager Core => CoreUIManager.Instance;
        private readonly List<string> _output = new List<string>();
        private Process _standIn;
        private string _key;

        public StandInTests()
        {
            AppConfig.Instance.NwkAdaptorIP = "127.0.0.1";
            AppConfig.Instance.NwkAdaptorSubnet = "255.0.0.0";
            // The program's receive loops go on where CoreUIManager is first made: not on xunit's context.
            SynchronizationContext.SetSynchronizationContext(null);
            Core.DeviceSN = null;
        }

        public void Dispose()
        {
            try
            {
                if (_key != null)
                    Core.Disconnect(_key);
            }
            catch (InvalidOperationException)
            {
                // the device list, never shown here, can't post its "disconnected" message
            }
            finally
            {
                _standIn?.Kill();
                _standIn?.WaitForExit(2000);
            }
        }

        // A loopback address of its own, so that other readers on this machine don't take its ports.
        private static string SomeIp()
        {
            var r = new Random();
            return "127.0." + r.Next(2, 250) + "." + r.Next(2, 250);
        }

        // mono stubs/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe <args>, from the checkout root.
        private void Start(string args, int listeners)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "IDManager.sln")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            string exe = Path.Combine("stubs", "DeviceStandIn", "bin", "Debug", "net48", "DeviceStandIn.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            _standIn = Process.Start(new ProcessStartInfo(mono ? "mono" : Path.Combine(root, exe), (mono ? exe + " " : "") + args)
            {
                WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true,
            });
            _standIn.OutputDataReceived += (s, e) => { lock (_output) _output.Add(e.Data ?? ""); };
            _standIn.BeginOutputReadLine();
            Assert.True(Until(() => { lock (_output) return _output.Count(l => l.Contains("listening on")) >= listeners; }));
        }

        private static bool Until(Func<bool> done, int ms = 5000)
        {
            for (int t = 0; t < ms && !done(); t += 20)
                Thread.Sleep(20);
            return done();
        }

        // The program's calls run on a worker thread: on xunit's synchronization context its links wait forever.
        private static void Run(Action body)
        {
            Task.Run(body).GetAwaiter().GetResult();
        }

        private Reader Find(string key)
        {
            if (UCDeviceList.Instance == null)
                UCDeviceList.Instance = new UCDeviceList();
            Core.FindDevice(DeviceConnections.ConnType_E.Ethernet);
            Assert.True(Until(() => Core.ReaderOfSerialNum(key) != null));
            _key = key;
            return Core.ReaderOfSerialNum(key);
        }

        [Fact]
        public void BinaryReaderIsFoundAndItsConfigurationReadAndWritten()
            => Run(() =>
        {
            string ip = SomeIp();
            Start("--binary VS600 --ip " + ip, 4);
            Reader reader = Find("SIM6000001");
            Assert.Equal(ip, Core.DeviceManager.DeviceIP("SIM6000001"));
            var loaded = new AutoResetEvent(false);
            var saved = new AutoResetEvent(false);
            reader.Events.LoadConfigSucc += (s, e) => loaded.Set();
            reader.Events.RecieveSetConfigResponse += (s, e) => saved.Set();

            Assert.True(Core.Connect(DeviceConnections.ConnType_E.Ethernet, "SIM6000001", ""));
            Assert.True(loaded.WaitOne(5000));
            var changing = Core.DeviceManager.ChangingConfig("SIM6000001");
            Assert.Equal("VS600-SIM", changing.GlobalCfg.DeviceName.ToStringUtf8());
            Assert.Equal(16, changing.NormalCfg.BankOpt.Banks.Count);

            changing.GlobalCfg.DeviceName = ByteString.CopyFromUtf8("LINE-3");
            Core.ExecCommand(CommandBank.SaveConfig(changing.NormalCfg, changing.GlobalCfg));
            Assert.True(saved.WaitOne(5000));
            Core.ExecCommand(CommandBank.LoadConfig());
            Assert.True(loaded.WaitOne(5000));
            Assert.Equal("LINE-3", Core.DeviceManager.CurrentConfig("SIM6000001").GlobalCfg.DeviceName.ToStringUtf8());
        });

        [Fact]
        public void TextReaderIsFoundAndKeepsItsParameters()
            => Run(() =>
        {
            Start("--text --ip " + SomeIp(), 2);
            Reader reader = Find("AABBCCDDEE95");
            var loaded = new AutoResetEvent(false);
            reader.Events.LoadConfigSucc += (s, e) => loaded.Set();

            Assert.True(Core.Connect(DeviceConnections.ConnType_E.Ethernet, "AABBCCDDEE95", "V090100FBS-SIM"));
            Assert.True(loaded.WaitOne(10000));
            Assert.True(Until(() => Core.DeviceManager.ParamMap.ContainsKey("SwitchLed")));   // sent after the dump's last item
            Assert.Equal(new[] { "100" }, Core.DeviceManager.ParamMap["Gain"]);

            Core.ExecCommand(CommandBank.SetLed(0));
            Core.ExecCommand(new List<string> { "getSwitchLed()\r\n" });
            Assert.True(Until(() => Core.DeviceManager.ParamMap["SwitchLed"][0] == "0"));
        });

        [Fact]
        public void HandheldAnswersBehindTheHidDevicePath()
            => Run(() =>
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Start("--usb VS300 --hid-port " + port, 1);
            var replies = new List<string>();
            EventHandler<GlobalEvents.HidDataRecEventArgs> onData = (s, e) => { lock (replies) replies.Add(Encoding.UTF8.GetString(e.Data ?? new byte[0])); };
            GlobalEvents.Instance.HidRecData += onData;
            try
            {
                _key = "VS300";
                Assert.True(Core.Connect(DeviceConnections.ConnType_E.USB, "VS300", "standin-hid:127.0.0.1:" + port, DeviceConnections.USBType_E.Keyboard));
                Core.WriteHidData(CommandBank.HidexpMax("2000"));
                Core.WriteHidData(CommandBank.HidAllParam());
                Assert.True(Until(() => { lock (replies) return replies.Any(r => r.StartsWith("8070142000\u0006807025")); }));
            }
            finally
            {
                GlobalEvents.Instance.HidRecData -= onData;
            }
        });
    }
}
