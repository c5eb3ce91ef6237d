using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IDManager.DAL;
using IDManager.DAL.Protocol.Base;
using IDManager.Midware.UImageViewer;
using IDManager.Tests.Start;
using IDManager.View;
using IDManager.View.Main;
using IDManager.View.Main.VideoViewer;
using IDManager.View.Terminal;
using Xunit;
using static IDManager.Tests.Start.ReaderJobsTests;

namespace IDManager.Tests.Tools
{
    // The tool windows opened from the main window's toolbar with the stand-in's VS600 connected
    // through the device list, doing their job on it.
    [Collection("Dal")]
    public class MenuWindowsOnStandInTests : IClassFixture<MainWindowOnStandIn>
    {
        private readonly FormMain _form;

        public MenuWindowsOnStandInTests(MainWindowOnStandIn s)
        {
            _form = s.Form;
            // Registers and connects the stand-in as the main window's tests do.
            new ReaderJobsTests(s);
        }

        [Fact]
        public void FileViewerListsFetchesAndDeletesAReaderFile()
        {
            // A picture taken is kept on the reader as a file.
            CoreUIManager.Instance.ExecCommand(CommandBank.TakePicture(1));
            string path = Path.Combine(Path.GetTempPath(), "idm-" + Guid.NewGuid().ToString("N") + ".bmp");
            string name = null, status = null;
            bool fetched = false, gone = false;
            int step = 0;
            var sw = System.Diagnostics.Stopwatch.StartNew();
            WhenOpen<FrmFileViewer>(f =>
            {
                var files = Field<System.Collections.Generic.List<Ixtelin.Reader.File.FileInfo>>(f, "_files");
                string statusText = Field<Label>(f, "_lblStatus").Text;
                int i = name == null ? -1 : files.FindIndex(x => x.FileName.ToStringUtf8() == name);
                switch (step)
                {
                    case 0:
                        var pic = files.LastOrDefault(x => x.FileName.ToStringUtf8().Contains("_C_"));
                        if (pic == null)
                        {
                            if (sw.ElapsedMilliseconds > 1500) { f.RefreshList(); sw.Restart(); }
                            return false;
                        }
                        name = pic.FileName.ToStringUtf8();
                        f.Fetch(files.IndexOf(pic), path);
                        step = 1;
                        return false;
                    case 1:
                        status = statusText;
                        if (!status.StartsWith("Saved") || i < 0) return false;
                        fetched = File.Exists(path) && File.ReadAllBytes(path).Take(2).SequenceEqual(new byte[] { (byte)'B', (byte)'M' });
                        f.Delete(i);
                        step = 2;
                        return false;
                    default:
                        if (i >= 0 || !statusText.EndsWith("file(s)")) return false;
                        gone = true;
                        f.Close();
                        return true;
                }
            });
            try
            {
                Field<ToolStripButton>(_form, "tsBtnDeviceFile").PerformClick();
                Assert.NotNull(name);
                Assert.True(fetched, "fetch: " + status);
                Assert.True(gone, "still listed: " + name);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void TerminalShowsTheReadersAnswer()
        {
            string answer = null;
            bool sent = false;
            WhenOpen<FrmDataTerminal>(t =>
            {
                if (!sent)
                {
                    t.SendCommand("SN");
                    sent = true;
                    return false;
                }
                answer = Field<DataGridView>(t, "_gridHistory").Rows[0].Cells[2].Value as string;
                if (string.IsNullOrEmpty(answer)) return false;
                t.Close();
                return true;
            });
            Field<ToolStripButton>(_form, "tsBtnTerminal").PerformClick();
            Assert.Equal(MainWindowOnStandIn.Sn, answer);
        }
        [Fact]
        public void LiveViewShowsTheImageOfATrigger()
        {
            bool triggered = false, shown = false;
            WhenOpen<LiveviewerForm>(v =>
            {
                if (!triggered)
                {
                    CoreUIManager.Instance.ExecCommand(CommandBank.TriggerOnOff(1, true));
                    triggered = true;
                    return false;
                }
                if (Field<System.Drawing.Image>(Field<UCLiveViewer>(v, "ucLiveViewer1"), "_image") == null) return false;
                shown = true;
                v.Close();
                return true;
            });
            Field<ToolStripButton>(_form, "tsBtnLiveview").PerformClick();
            Assert.True(shown);
        }
    }
}
