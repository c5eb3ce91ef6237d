using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol.Base;
using IDManager.View;
using Xunit;

namespace IDManager.Tests.Bank
{
    // A stand-in reader of one model on loopback, found and connected the way the program does it;
    // Send does what the toolbar's Send does with the changing configuration, then the reader's
    // configuration is loaded back.
    internal sealed class StandInTabs : IDisposable
    {
        private static CoreUIManager Core => CoreUIManager.Instance;
        private static readonly System.Collections.Generic.HashSet<string> Started = new System.Collections.Generic.HashSet<string>();
        public readonly string Sn;
        public readonly Reader Reader;
        private readonly AutoResetEvent _loaded = new AutoResetEvent(false), _saved = new AutoResetEvent(false);

        public StandInTabs(string model, int number)
        {
            AppConfig.Instance.NwkAdaptorIP = "127.0.0.1";
            AppConfig.Instance.NwkAdaptorSubnet = "255.0.0.0";
            if (UCDeviceList.Instance == null)
                UCDeviceList.Instance = new UCDeviceList();
            Sn = "SIM" + model.Substring(2) + number.ToString("D4");
            lock (Started)
                if (Started.Add(Sn))
                    new DeviceStandIn.ProtobufReader(model, "127.0." + number + "." + number, number).Start();
            // No reader selected yet, as at the program's start: replies of every reader are read.
            Core.DeviceSN = null;
            Reader old = Core.ReaderOfSerialNum(Sn);
            Task.Run(() => Core.FindDevice(DeviceConnections.ConnType_E.Ethernet)).Wait();
            Assert.True(Until(() => Core.ReaderOfSerialNum(Sn) is Reader r && r != old));
            Reader = Core.ReaderOfSerialNum(Sn);
            Reader.Events.LoadConfigSucc += (s, e) => _loaded.Set();
            Reader.Events.RecieveSetConfigResponse += (s, e) => _saved.Set();
            Assert.True(Task.Run(() => Core.Connect(DeviceConnections.ConnType_E.Ethernet, Sn, "")).Result);
            Assert.True(Until(() => _loaded.WaitOne(0)));
        }

        public void Dispose()
        {
            Core.Disconnect(Sn);
            Core.DeviceSN = null;
        }

        /// <summary>Waits up to 5 s for done, letting the form's messages run.</summary>
        private static bool Until(Func<bool> done)
        {
            for (int t = 0; t < 5000; t += 20)
            {
                if (done())
                    return true;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return false;
        }

        /// <summary>The reader's configuration after the changing one has been sent to it.</summary>
        public DAL.Storage.Configuration.DeviceConfig SendAndReload()
        {
            var changing = Core.DeviceManager.ChangingConfig(Sn);
            Core.ExecCommand(CommandBank.SaveConfig(changing.NormalCfg, changing.GlobalCfg));
            Assert.True(Until(() => _saved.WaitOne(0)));
            Core.ExecCommand(CommandBank.LoadConfig());
            Assert.True(Until(() => _loaded.WaitOne(0)));
            return Core.DeviceManager.CurrentConfig(Sn);
        }
    }
}
