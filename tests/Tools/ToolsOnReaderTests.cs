using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol.Base;
using IDManager.Tests.Dal;
using IDManager.View;
using IDManager.View.Main.AiPic;
using IDManager.View.Update;
using Ixtelin.Reader.File;
using Xunit;

namespace IDManager.Tests.Tools
{
    // The windows that send files, against ReaderPeer connected on loopback as the program
    // connects a found reader.
    [Collection("Dal")]
    public class ToolsOnReaderTests : IDisposable
    {
        private readonly ReaderPeer _peer = new ReaderPeer();
        private static CoreUIManager Core => CoreUIManager.Instance;

        public ToolsOnReaderTests()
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
            _peer.Dispose();
        }

        private static bool Pump(Func<bool> done, int ms = 10000)
        {
            for (var end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end && !done(); Thread.Sleep(20))
                Application.DoEvents();
            return done();
        }

        private Reader Connect()
        {
            Task.Run(() => Core.FindDevice(DeviceConnections.ConnType_E.Ethernet)).Wait();
            // Discovery answers come as two lists; the reader object is final once both are in.
            Assert.True(Pump(() => Core.ReaderOfSerialNum(_peer.Sn) != null && Core.ReaderOfSerialNum(_peer.Mac) != null));
            Assert.True(Task.Run(() => Core.Connect(DeviceConnections.ConnType_E.Ethernet, _peer.Sn, "")).Result);
            return Core.ReaderOfSerialNum(_peer.Sn);
        }

        private static string TempFile(string name, int size)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllBytes(path, Enumerable.Range(0, size).Select(i => (byte)(i * 3)).ToArray());
            return path;
        }

        [Fact]
        public void FirmwareGoesToTheReaderAndItsSuccessRemovesTheReader()
        {
            var reader = Connect();
            string path = TempFile("idm-fw.bin", 3 * 4096 + 10);
            string succeeded = null;
            using (var form = new FrmUpdate(reader))
            {
                form.EvtUpdateSucc += sn => succeeded = sn;
                form.Show();
                form.FilePath = path;
                var sent = form.StartUpdate();
                Assert.True(Pump(() => sent.IsCompleted) && sent.Result);
                Assert.True(Pump(() => Start.ReaderJobsTests.Field<ProgressBar>(form, "_progressBar").Value == 100));
                Assert.Equal(FileType_E.FtypUpdate, _peer.Packages[0].FileInfo.FileType);
                Assert.Equal(File.ReadAllBytes(path), _peer.Packages.SelectMany(p => p.FilePkg.Data.ToByteArray()).ToArray());
                Assert.Null(succeeded);

                // A failed update is shown and removes nothing; the success that follows does.
                _peer.Push(55286, ReaderPeer.Frame(Command.CommandType_E.RptUpdateResult, 0,
                    new RptUpdateResult { Status = RptUpdateResult.Types.Result_E.Failed }, _peer.Sn));
                Assert.True(Pump(() => Start.ReaderJobsTests.Field<Label>(form, "_lblStatus").Text == "Update failed"));
                Assert.Null(succeeded);
                _peer.Push(55286, ReaderPeer.Frame(Command.CommandType_E.RptUpdateResult, 0,
                    new RptUpdateResult { Status = RptUpdateResult.Types.Result_E.Success }, _peer.Sn));
                Assert.True(Pump(() => succeeded != null));
                Assert.Equal(_peer.Sn, succeeded);
                Assert.StartsWith("Update succeeded", Start.ReaderJobsTests.Field<Label>(form, "_lblStatus").Text);
                form.Close();
            }
            File.Delete(path);
        }

        [Fact]
        public void AiPictureTrainingSendsEveryPictureWhole()
        {
            var reader = Connect();
            string a = TempFile("idm-train-a.bmp", 5000), b = TempFile("idm-train-b.bmp", 100);
            using (var form = new FrmPicTrain(reader))
            {
                form.Show();
                form.AddPictures(new[] { a, b, a });
                var sent = form.SendAll();
                Assert.True(Pump(() => sent.IsCompleted));
                Assert.Equal(2, sent.Result);
                var files = _peer.Packages.Where(p => p.FileInfo != null).Select(p => p.FileInfo).ToList();
                Assert.Equal(new[] { "idm-train-a.bmp", "idm-train-b.bmp" }, files.Select(f => f.FileName.ToStringUtf8()));
                Assert.All(files, f => Assert.Equal(FileType_E.FtypImage, f.FileType));
                Assert.Equal(5100, _peer.Packages.Sum(p => p.FilePkg.Data.Length));
                form.Close();
            }
            File.Delete(a);
            File.Delete(b);
        }
    }
}
