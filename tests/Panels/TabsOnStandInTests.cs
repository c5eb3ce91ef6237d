using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IDManager.View;
using Ixtelin.Reader.Dev;
using Xunit;

namespace IDManager.Tests.Panels
{
    // The reader's tabs as UCMainReader holds them, on the faults walking them from the program's
    // start brought up.
    public class TabsOnStandInTests
    {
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
