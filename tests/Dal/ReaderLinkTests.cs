using Google.Protobuf;
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol.Base;
using IDManager.View;
using Ixtelin.Reader.File;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using FileInfo = Ixtelin.Reader.File.FileInfo;

namespace IDManager.Tests.Dal
{
    // The reader jobs through CoreUIManager as the program joins them, against ReaderPeer on
    // loopback: discovery by broadcast from the adaptor address, connecting, the config round
    // trip, text readers, files both ways.
    [Collection("Dal")]
    public class ReaderLinkTests : IDisposable
    {
        private readonly ReaderPeer _peer = new ReaderPeer();
        private static CoreUIManager Core => CoreUIManager.Instance;

        public ReaderLinkTests()
        {
            AppConfig.Instance.NwkAdaptorIP = "127.0.0.1";
            AppConfig.Instance.NwkAdaptorSubnet = "255.0.0.0";
            if (UCDeviceList.Instance == null)
                UCDeviceList.Instance = new UCDeviceList();
            Core.DeviceSN = null;
        }

        public void Dispose()
        {
            Core.Disconnect(_peer.Sn);
            Core.Disconnect(_peer.Mac);
            _peer.Dispose();
        }

        // The UDP and TCP clients keep receiving after the test (async void loops); started off
        // xunit's synchronization context, the test need not wait for them to end.
        private static T Off<T>(Func<T> run) => Task.Run(run).Result;

        private void Discover()
        {
            // Nothing the reader jobs start in the background is the test's to wait for.
            SynchronizationContext.SetSynchronizationContext(null);
            // Each round makes new readers (the text list comes first, then both); wait for them.
            Reader old = Core.ReaderOfSerialNum(_peer.Sn);
            Off(() => { Core.FindDevice(DeviceConnections.ConnType_E.Ethernet); return 0; });
            Assert.True(Until(() => Core.ReaderOfSerialNum(_peer.Sn) is Reader r && r != old && Core.ReaderOfSerialNum(_peer.Mac) != null));
        }

        private static bool Until(Func<bool> done, int ms = 5000)
        {
            for (int t = 0; t < ms && !done(); t += 20)
                Thread.Sleep(20);
            return done();
        }

        [Fact]
        public void DiscoveryFindsReadersThatAnswerLate()
        {
            _peer.DiscoveryDelayMs = 500;
            Discover();
        }

        [Fact]
        public void DiscoveryFillsTheDeviceRecords()
        {
            Discover();
            Assert.Equal(_peer.BinIp, Core.DeviceManager.DeviceIP(_peer.Sn));
            Assert.Equal("255.0.0.0", Core.DeviceManager.CurrentConfig(_peer.Sn).GetDeviceRecord().NetMask);
            var text = Core.DeviceManager.CurrentConfig(_peer.Mac).GetRecord();
            Assert.Equal(_peer.TextIp, text.IPAddress);
            Assert.Equal("V090100FBS-1.0", text.BootVer);
        }

        [Fact]
        public void ConnectLoadsTheConfigAndSendsItBack()
        {
            Discover();
            Reader reader = Core.ReaderOfSerialNum(_peer.Sn);
            var loaded = new AutoResetEvent(false);
            var saved = new AutoResetEvent(false);
            reader.Events.LoadConfigSucc += (s, e) => loaded.Set();
            reader.Events.RecieveSetConfigResponse += (s, e) => saved.Set();

            Assert.True(Off(() => Core.Connect(DeviceConnections.ConnType_E.Ethernet, _peer.Sn, "")));
            Assert.True(loaded.WaitOne(5000));
            Assert.Equal("SIM-READER", Core.DeviceManager.CurrentConfig(_peer.Sn).GlobalCfg.DeviceName.ToStringUtf8());

            var changing = Core.DeviceManager.ChangingConfig(_peer.Sn);
            changing.GlobalCfg.DeviceName = ByteString.CopyFromUtf8("RENAMED");
            Core.ExecCommand(CommandBank.SaveConfig(changing.NormalCfg, changing.GlobalCfg));
            Assert.True(saved.WaitOne(5000));
            Assert.Equal("RENAMED", _peer.Config.GlobalOpt.DeviceName.ToStringUtf8());

            Core.ExecCommand(CommandBank.LoadConfig());
            Assert.True(loaded.WaitOne(5000));
            Assert.Equal("RENAMED", Core.DeviceManager.CurrentConfig(_peer.Sn).GlobalCfg.DeviceName.ToStringUtf8());
        }

        // A reader with no bank set up sends an empty bank list; it loads, and goes back.
        [Fact]
        public void AConfigWithNoBankLoadsAndIsSentBack()
        {
            _peer.Config.NormalConfigOpt.BankOpt.Banks.Clear();
            Discover();
            Reader reader = Core.ReaderOfSerialNum(_peer.Sn);
            var loaded = new AutoResetEvent(false);
            var saved = new AutoResetEvent(false);
            reader.Events.LoadConfigSucc += (s, e) => loaded.Set();
            reader.Events.RecieveSetConfigResponse += (s, e) => saved.Set();

            Assert.True(Off(() => Core.Connect(DeviceConnections.ConnType_E.Ethernet, _peer.Sn, "")));
            Assert.True(loaded.WaitOne(5000));
            var changing = Core.DeviceManager.ChangingConfig(_peer.Sn);
            changing.GlobalCfg.DeviceName = ByteString.CopyFromUtf8("RENAMED");
            Core.ExecCommand(CommandBank.SaveConfig(changing.NormalCfg, changing.GlobalCfg));
            Assert.True(saved.WaitOne(5000));
            Assert.Equal("RENAMED", _peer.Config.GlobalOpt.DeviceName.ToStringUtf8());
        }

        // A found text reader has no device info: its save fails, and the file saved before stays.
        [Fact]
        public void SavingFailsWithoutDeviceInfoAndKeepsTheFileThere()
        {
            Discover();
            string file = Path.Combine(Path.GetTempPath(), "idm-" + Guid.NewGuid().ToString("N") + ".idmcfg");
            byte[] before = new Ixtelin.Reader.ConfigFileOpt { ProtocolVersion = 1, GlobalOpt = _peer.Config.GlobalOpt }.ToByteArray();
            try
            {
                File.WriteAllBytes(file, before);
                Core.DeviceSN = _peer.Mac;
                Assert.True(Core.SaveConfig(3, file, out string msg));
                Assert.Equal("保存文件失败", msg);
                Assert.Equal(before, File.ReadAllBytes(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TextReaderRepliesAreCutIntoLines()
        {
            // Each reply comes in two writes, split inside the line.
            _peer.TextReply = line =>
            {
                string r = line.Substring(0, line.Length - 3) + (line.Contains("AutoExpRange") ? "7,7,7,7,7)\r\n" : "7)\r\n");
                return new[] { r.Substring(0, r.Length - 4), r.Substring(r.Length - 4) };
            };
            Discover();
            Reader reader = Core.ReaderOfSerialNum(_peer.Mac);
            var loaded = new ManualResetEvent(false);
            reader.Events.LoadConfigSucc += (s, e) => loaded.Set();

            Assert.True(Off(() => Core.Connect(DeviceConnections.ConnType_E.Ethernet, _peer.Mac, "V090100FBS-1.0")));
            Assert.True(loaded.WaitOne(10000));
            Assert.True(Until(() => _peer.Lines.Count == CommandBank.getAllParam().Count));
            Assert.Equal(new[] { "7" }, Core.DeviceManager.ParamMap["Gain"]);
            Assert.Equal(new[] { "7" }, Core.DeviceManager.ParamMap["ExpMode"]);
        }

        [Fact]
        public void FilesGoAsAcknowledgedPackagesAndComeBackWhole()
        {
            Discover();
            Reader reader = Core.ReaderOfSerialNum(_peer.Sn);
            Assert.True(Off(() => Core.Connect(DeviceConnections.ConnType_E.Ethernet, _peer.Sn, "")));

            byte[] content = Enumerable.Range(0, 3 * 4096 + 100).Select(i => (byte)(i * 7)).ToArray();
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, content);
            var progress = new List<int>();
            reader.Events.SendFileProgress += (s, e) => { lock (progress) progress.Add(e.Progress); };
            Assert.True(Core.SendConfigFile(path));
            Assert.True(Until(() => progress.Contains(100)));
            Assert.Equal(FileType_E.FtypConfig, _peer.Packages[0].FileInfo.FileType);
            Assert.Equal(content, _peer.Packages.SelectMany(p => p.FilePkg.Data.ToByteArray()).ToArray());
            Assert.Equal(new[] { 25, 50, 75, 100 }, progress);
            File.Delete(path);

            FileEventArgs got = null;
            reader.Events.ReceiveFile += (s, e) => got = e;
            _peer.SendFileToProgram(new FileInfo { FileType = FileType_E.FtypImage, FileSize = content.Length, FileName = ByteString.CopyFromUtf8("a.bmp") }, content, 1000);
            Assert.True(Until(() => got != null));
            Assert.Equal(content, got.FileContent);
            Assert.Equal("a.bmp", got.FileInfo.FileName.ToStringUtf8());
        }

        [Fact]
        public void CodesAndLiveImagesComeBackByChannel()
        {
            Discover();
            Reader reader = Core.ReaderOfSerialNum(_peer.Sn);
            Assert.True(Off(() => Core.Connect(DeviceConnections.ConnType_E.Ethernet, _peer.Sn, "")));
            Ixtelin.Reader.RptCode codes = null;
            ZImage image = null;
            reader.Events.ReceiveCodes += (s, e) => codes = e.Codes;
            reader.Events.ReceiveImage += (s, e) => image = e.Image;

            var rpt = new Ixtelin.Reader.RptCode { Codes = { new Ixtelin.Reader.CodeResult { Code = ByteString.CopyFromUtf8("HELLO"), BankId = 2 } } };
            _peer.Push(55286, ReaderPeer.Frame(Command.CommandType_E.RptCode, 0, rpt, _peer.Sn));
            // BankId, type, timestamp, RAW, width 4, height 2, length 8, pixels (big-endian numbers)
            byte[] blob = { 1, 2, 0, 0, 0, 9, (byte)ImgFormat_E.ImgFmtRaw, 0, 4, 0, 2, 0, 0, 0, 8, 1, 2, 3, 4, 5, 6, 7, 8 };
            _peer.Push(55276, ProtocolBase.Pack(new Command(false) { CmdType = (byte)Command.CommandType_E.SendImagePtcol, SerialNumber = _peer.Sn, DataPart = blob }));

            Assert.True(Until(() => codes != null && image != null));
            Assert.Equal("HELLO", codes.Codes[0].Code.ToStringUtf8());
            Assert.True(image.IsValidImage());
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, image.ImageData);
        }

        [Fact]
        public void TextReaderFramesComeOnTheImagePort()
        {
            Discover();
            Reader reader = Core.ReaderOfSerialNum(_peer.Mac);
            Assert.True(Off(() => Core.Connect(DeviceConnections.ConnType_E.Ethernet, _peer.Mac, "V090100FBS-1.0")));
            ZImage image = null;
            reader.Events.ReceiveImage += (s, e) => image = e.Image;

            Off(() => Core.ExecCommand(CommandBank.TurnOnOffLive(true, 1)));   // opens the image port
            Assert.True(Until(() => _peer.HasChannel(30000)));
            byte[] frame = new byte[12 + 1280 * 1024];
            frame[1] = 1024 >> 8; frame[5] = 1280 >> 8; frame[100] = 77;
            _peer.Push(30000, frame.Take(500000).ToArray());
            _peer.Push(30000, frame.Skip(500000).ToArray());

            Assert.True(Until(() => image != null));
            Assert.Equal(1024, image.Width);
            Assert.Equal(1280, image.Height);
            Assert.Equal(77, image.ImageData[88]);
        }

        [Fact]
        public void TextReaderFirmwareGoesAsAcknowledgedBlocks()
        {
            Discover();
            Reader reader = Core.ReaderOfSerialNum(_peer.Mac);
            Assert.True(Off(() => Core.Connect(DeviceConnections.ConnType_E.Ethernet, _peer.Mac, "V090100FBS-1.0")));
            Assert.True(Until(() => _peer.Lines.Count == CommandBank.getAllParam().Count));
            var progress = new List<int>();
            reader.Events.SendFileProgress += (s, e) => { lock (progress) progress.Add(e.Progress); };

            byte[] content = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, content);
            Assert.True(Core.UpgradeFw(FwUpdateType_E.UtypApp, path, 1));

            Assert.True(Until(() => _peer.Uploaded && progress.Contains(100)));
            Assert.Equal(content, _peer.Upload.Take(300));
            Assert.All(_peer.Upload.Skip(300), b => Assert.Equal(0x1A, b));
            Assert.Equal(0, CoreUIManager.file_state);
            File.Delete(path);
        }

        [Fact]
        public void TextForceIpIsBroadcastFromTheAdaptor()
        {
            Discover();
            Off(() => { Core.ForceIp("127.0.0.9+255.0.0.0+127.0.0.1"); return 0; });
            Assert.True(Until(() => { lock (_peer.TextProbes) return _peer.TextProbes.Any(p => p.StartsWith("4f3d-CIP+127.0.0.9+255.0.0.0+127.0.0.1+")); }));
        }
    }
}
