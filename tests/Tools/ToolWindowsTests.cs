using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.Midware.UImageViewer;
using IDManager.View.Main;
using IDManager.View.Main.PictureViewer;
using IDManager.View.Main.VideoViewer;
using IDManager.View.PicCode;
using IDManager.View.Terminal;
using Ixtelin.Reader;
using Ixtelin.Reader.File;
using Xunit;

namespace IDManager.Tests.Tools
{
    // The tool windows against a reader whose replies are played through its events, as the
    // connection layer raises them when the reader answers.
    [Collection("Dal")]
    public class ToolWindowsTests
    {
        private const string SN = "TOOLS00001";

        private static Reader NewReader()
        {
            // The cultures the picture viewer reads, as Program.Start sets them.
            IDManager.CommonUtility.Language.Load("en-US");
            CoreUIManager.Instance.DeviceManager.AddDevice(new FindDeviceResp
            {
                DevInfo = new Ixtelin.Reader.Dev.DeviceInfo { Sn = SN, DevName = "Reader 1", DevType = Ixtelin.Reader.Dev.DeviceType_E.DtypeVs600 },
            });
            return new Reader(SN);
        }

        private static byte[] Bmp(int w = 64, int h = 48)
        {
            using (var bmp = new Bitmap(w, h))
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Bmp);
                return ms.ToArray();
            }
        }

        private static FileEventArgs ImageFile(string name, byte[] content, int bank = 0)
        {
            var info = new Ixtelin.Reader.File.FileInfo
            {
                FileType = FileType_E.FtypImage,
                FileName = ByteString.CopyFromUtf8(name),
                FileSize = content.Length,
                ExtInfo = Any.Pack(new ImageExtInfo { Timestamp = 1, BankId = bank, ImgFormat = ImgFormat_E.ImgFmtBmp, Width = 64, Height = 48 }),
            };
            return new FileEventArgs(SN, info, content);
        }

        private static T Field<T>(object o, string name)
        {
            var t = o.GetType();
            while (t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) == null) t = t.BaseType;
            return (T)t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        // Runs what other threads post to this one when Pump turns.
        private class TestThreadContext : System.Threading.SynchronizationContext
        {
            public static readonly System.Collections.Concurrent.ConcurrentQueue<Action> Posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();
            public override void Post(System.Threading.SendOrPostCallback d, object state) => Posted.Enqueue(() => d(state));
        }

        private static bool Pump(Func<bool> done, Action each = null, int ms = 8000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                each?.Invoke();
                Application.DoEvents();
                while (TestThreadContext.Posted.TryDequeue(out Action posted)) posted();
                if (done()) return true;
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        [Fact]
        public void LiveViewShowsAnImageFileInTheViewerAndItsBankThumbnail()
        {
            var reader = NewReader();
            using (var form = new LiveviewerForm(reader))
            {
                form.Show();
                reader.Events.HandleReceiveFile(this, ImageFile("live.bmp", Bmp(), bank: 2));
                Assert.NotNull(Field<Image>(Field<UCLiveViewer>(form, "ucLiveViewer1"), "_image"));
                var thumbs = Field<UCLiveViewThumbnail>(form, "ucliveViewThumbnail1");
                Assert.NotNull(Field<Image>(Field<UCLiveViewer>(thumbs, "_pictureBox3"), "_image"));
                Assert.Null(Field<Image>(Field<UCLiveViewer>(thumbs, "_pictureBox1"), "_image"));
                form.Close();
            }
        }

        [Fact]
        public void LiveviewToolbarKeepsOneOfShowAndHideRoisAndReportsEachChoice()
        {
            var got = new System.Collections.Generic.List<LiveviewToolbarArgs.Btn_E>();
            using (var form = new Form())
            {
                var bar = new UCLiveviewToolBar { Dock = DockStyle.Top };
                form.Controls.Add(bar);
                form.Show();
                bar.Events = (s, e) => got.Add(e.BtnEvent);
                var hide = Field<ToolStripButton>(bar, "_btnHideROIs");
                var show = Field<ToolStripButton>(bar, "_btnShowROIs");
                hide.PerformClick();
                hide.PerformClick();
                Assert.True(hide.Checked && !show.Checked);
                Field<ToolStripButton>(bar, "_btnShowID").PerformClick();
                Field<ToolStripButton>(bar, "_btnShowID").PerformClick();
                Field<ToolStripMenuItem>(bar, "jPEGToolStripMenuItem").PerformClick();
                Assert.False(Field<ToolStripMenuItem>(bar, "bMPToolStripMenuItem").Checked);
                Assert.Equal(new[] { LiveviewToolbarArgs.Btn_E.Btn_HideROI, LiveviewToolbarArgs.Btn_E.Btn_HideROI, LiveviewToolbarArgs.Btn_E.Btn_ShowROIId,
                    LiveviewToolbarArgs.Btn_E.Btn_HideROIId, LiveviewToolbarArgs.Btn_E.Btn_JPG }, got.ToArray());
                form.Close();
            }
        }

        [Fact]
        public void GridRoiSettingTakesTheDivisionsAndAcceptsOnlyAGridThatFits()
        {
            var grid = new IGridParam { DivH = 2, DivV = 2, MaxAvailableRegionNum = 16, MinDivision = 1, MaxDivision = 128, MinInterval = -500, MaxInterval = 500 };
            int oks = 0;
            using (var owner = new Form())
            using (var form = new FrmGridROISetting(grid, new Size(100, 100)))
            {
                form.OnOKClick += (s, e) => oks++;
                owner.Show();
                form.Show(owner);
                Action<int, int, int> set = (h, v, gap) =>
                {
                    Field<NumericUpDown>(form, "_numericUpDownDivH").Value = h;
                    Field<NumericUpDown>(form, "_numericUpDownDivV").Value = v;
                    Field<NumericUpDown>(form, "_numericUpDownIntervalH").Value = gap;
                };
                // 5 x 5 regions are more than the reader takes; 4 columns with gaps of 21 need 103 pixels.
                set(5, 5, 0);
                Field<Button>(form, "_buttonOK").PerformClick();
                set(4, 4, 21);
                Field<Button>(form, "_buttonOK").PerformClick();
                Assert.Equal(0, oks);
                Assert.True(form.Visible);
                set(4, 4, 20);
                Field<Button>(form, "_buttonOK").PerformClick();
                Assert.Equal(1, oks);
                Assert.Equal(4, grid.DivH);
                Assert.Equal(20, grid.IntervalH);
            }
        }

        [Fact]
        public void PictureViewerListsTheReadersPicturesAndSavesThemForTheLatestSlots()
        {
            var reader = NewReader();
            var list = new GetFileListResp();
            list.Files.Add(ImageFile("001_S_03.bmp", Bmp()).FileInfo);
            var bytes = Bmp();
            // The worker reports to the thread that started it, as to the program's UI thread.
            var context = System.Threading.SynchronizationContext.Current;
            try
            {
                using (var form = new PictureViewerForm(reader))
                {
                    // Set after the window exists, which installs its own context on the thread.
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new TestThreadContext());
                    form.Show();
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new TestThreadContext());
                    // The window asks for the list, then for each picture by name.
                    // The list is answered until the window asks for the picture (an answer before
                    // the window waits for it is not seen).
                    Func<bool> asked = () => Field<string>(form, "_CurrentFileName") == "001_S_03.bmp";
                    Assert.True(Pump(asked, () => { if (!asked()) reader.Events.HandleGetFileListResponse(this, list); }), "the picture was not asked for");
                    reader.Events.HandleReceiveFile(this, ImageFile("001_S_03.bmp", bytes));
                    var slot = Field<PictureBox>(form, "_pictureBoxLatest1");
                    Assert.True(Pump(() => slot.Image != null), "the picture was not shown");
                    Assert.Equal("Bank 3", Field<Label>(form, "_labelLatestBank1").Text);
                    string saved = Path.Combine(Field<string>(form, "_tempPath"), "001_S_03.bmp");
                    Assert.Equal(bytes, File.ReadAllBytes(saved));
                    // The newest picture also goes to display 1.
                    Assert.NotNull(Field<PictureBox>(form, "_pictureBoxDisp1").Image);

                    // Once the list is in, a picture taken by the reader is shown as the capture.
                    Assert.True(Pump(() => !Field<System.ComponentModel.BackgroundWorker>(form, "_bgWorkerReader").IsBusy));
                    reader.Events.HandleReceiveFile(this, ImageFile("002_C_01.bmp", Bmp()));
                    Assert.NotNull(Field<PictureBox>(form, "_pictureBoxCapture").Image);
                    form.Close();
                }
            }
            finally { System.Threading.SynchronizationContext.SetSynchronizationContext(context); }
        }

        [Fact]
        public void PictureViewerFillsItsSixteenSlotsFromALongerListAndIsReadyAgain()
        {
            var reader = NewReader();
            var list = new GetFileListResp();
            for (int i = 1; i <= 17; i++)
                list.Files.Add(ImageFile(i.ToString("000") + "_S_03.bmp", Bmp()).FileInfo);
            var context = System.Threading.SynchronizationContext.Current;
            try
            {
                using (var form = new PictureViewerForm(reader))
                {
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new TestThreadContext());
                    form.Show();
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new TestThreadContext());
                    var worker = Field<System.ComponentModel.BackgroundWorker>(form, "_bgWorkerReader");
                    // The list is answered until a picture is asked for, then each picture asked for.
                    bool listed = false;
                    Assert.True(Pump(() => listed && !worker.IsBusy, () =>
                    {
                        string asked = Field<string>(form, "_CurrentFileName");
                        if (!string.IsNullOrEmpty(asked)) { listed = true; reader.Events.HandleReceiveFile(this, ImageFile(asked, Bmp())); }
                        else if (!listed) reader.Events.HandleGetFileListResponse(this, list);
                    }, 20000), "the update did not end");
                    Assert.True(Pump(() => Field<Button>(form, "_btnRefresh").Enabled), "the update left its buttons off");
                    Assert.True(Field<Button>(form, "_buttonCapture").Enabled);
                    Assert.NotNull(Field<PictureBox>(form, "_pictureBoxLatest16").Image);
                    form.Close();
                }
            }
            finally { System.Threading.SynchronizationContext.SetSynchronizationContext(context); }
        }

        [Fact]
        public void PictureViewerComparesATakenPictureAndSavesItToAFile()
        {
            var reader = NewReader();
            string dir = Path.Combine(Path.GetTempPath(), "idm-save-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            IDManager.CommonUtility.FileDialogManager.LastSaveDirectory = dir;
            // The user accepts the save dialog with the name it offers.
            var accept = new Timer { Interval = 200 };
            accept.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.AcceptButton != null).ToList().ForEach(f => f.AcceptButton.PerformClick());
            accept.Start();
            try
            {
                using (var form = new PictureViewerForm(reader))
                {
                    form.Show();
                    // The picture the reader took comes in: the capture box and display 1 show it.
                    reader.Events.HandleReceiveFile(this, ImageFile("002_C_01.bmp", Bmp(64, 48)));
                    var capture = Field<PictureBox>(form, "_pictureBoxCapture");
                    Assert.NotNull(capture.Image);
                    // Its menu shows it in display 2 beside display 1, and display 2 is saved.
                    // A right-click on the box names it the menu's source (under Mono through SetSourceControl).
                    var menu = Field<ContextMenuStrip>(form, "_contextMenuStrip");
                    typeof(ContextMenuStrip).GetMethod("SetSourceControl", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(menu, new object[] { capture });
                    menu.Show(capture, System.Drawing.Point.Empty);
                    Invoke(form, "_toolStripMenuItemDisp2_Click");
                    menu.Close();
                    Assert.NotNull(Field<PictureBox>(form, "_pictureBoxDisp2").Image);
                    Invoke(form, "_buttonSaveDisp2_Click");
                    using (var saved = new Bitmap(Path.Combine(dir, "002_C_01.bmp")))
                        Assert.Equal(new Size(64, 48), saved.Size);
                    form.Close();
                }
            }
            finally
            {
                accept.Dispose();
                Directory.Delete(dir, true);
            }
        }

        private static void Invoke(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { o, EventArgs.Empty });
        }

        [Fact]
        public void FileViewerListsTheReadersFilesAndFetchesOne()
        {
            var reader = NewReader();
            var list = new GetFileListResp();
            list.Files.Add(ImageFile("a.bmp", new byte[3]).FileInfo);
            list.Files.Add(new Ixtelin.Reader.File.FileInfo { FileType = FileType_E.FtypConfig, FileName = ByteString.CopyFromUtf8("cfg.bin"), FileSize = 5 });
            string path = Path.Combine(Path.GetTempPath(), "idm-fetch-" + Guid.NewGuid() + ".bin");
            using (var form = new FrmFileViewer(reader))
            {
                form.Show();
                reader.Events.HandleGetFileListResponse(this, list);
                Assert.Equal(new[] { "a.bmp", "cfg.bin" }, Field<System.Collections.Generic.List<Ixtelin.Reader.File.FileInfo>>(form, "_files").Select(f => f.FileName.ToStringUtf8()));

                form.Fetch(1, path);
                // Another file arriving meanwhile is not the one asked for.
                reader.Events.HandleReceiveFile(this, ImageFile("a.bmp", new byte[] { 9 }));
                Assert.False(File.Exists(path));
                reader.Events.HandleReceiveFile(this, new FileEventArgs(SN, list.Files[1], new byte[] { 1, 2, 3, 4, 5 }));
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, File.ReadAllBytes(path));
                Assert.StartsWith("Saved cfg.bin", Field<Label>(form, "_lblStatus").Text);
                form.Close();
            }
            File.Delete(path);
        }

        [Fact]
        public void TerminalShowsEachReplyBesideTheNewestWaitingCommand()
        {
            var reader = NewReader();
            using (var form = new FrmDataTerminal(reader))
            {
                form.Show();
                form.SendCommand(" getVersion ");
                form.SendCommand("getName");
                reader.Events.HandleTerminalResponse(this, 1, System.Text.Encoding.ASCII.GetBytes("VS600"));
                reader.Events.HandleTerminalResponse(this, 1, System.Text.Encoding.ASCII.GetBytes("V1.2"));
                var history = Field<DataGridView>(form, "_gridHistory");
                Assert.Equal("getVersion", history.Rows[0].Cells[1].Value);
                Assert.Equal("V1.2", history.Rows[0].Cells[2].Value);
                Assert.Equal("VS600", history.Rows[1].Cells[2].Value);
                form.Close();
            }
        }

        [Fact]
        public void PicCodeFillsTheLatestRowWithTheDecodedCodes()
        {
            var reader = NewReader();
            using (var form = new FrmPIC(reader))
            {
                form.Show();
                FrmPIC._IsFolder = false;
                typeof(FrmPIC).GetMethod("SendCommand", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { "1.bmp" });
                var codes = new RptCode { DecodeTime = 12 };
                var code = new CodeResult { Code = ByteString.CopyFromUtf8("ABC"), CodePosition = new Polygon() };
                code.CodePosition.Points.Add(new Ixtelin.Reader.Point { X = 1, Y = 2 });
                codes.Codes.Add(code);
                reader.Events.HandleReceiveCodes(this, codes);
                var grid = Field<DataGridView>(form, "_datagridCmdHistory");
                Assert.True(Pump(() => (grid.Rows[0].Cells[2].Value as string) == "ABC"));
                Assert.Equal(1, grid.Rows[0].Cells[3].Value);
                Assert.Equal(12, grid.Rows[0].Cells[4].Value);
                form.Close();
            }
        }

        [Fact]
        public void PicCodeSendsThePictureSelectedInTheChosenFolder()
        {
            var reader = NewReader();
            string dir = Path.Combine(Path.GetTempPath(), "idm-pic-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "img1.bmp"), Bmp());
            // A warning box (the picture not found, or not sent to an unlinked reader) is closed.
            var closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => !(f is FrmPIC) && f.Modal).ToList().ForEach(f => f.Close());
            closer.Start();
            try
            {
                using (var form = new FrmPIC(reader))
                {
                    form.Show();
                    Field<TextBox>(form, "txtFilePath").Text = dir;
                    var list = Field<DataGridView>(form, "zDataGridView1");
                    list.Rows.Add(1, "img1.bmp");
                    list.CurrentCell = list.Rows[0].Cells[1];
                    Field<Button>(form, "btnSend").PerformClick();
                    var history = Field<DataGridView>(form, "_datagridCmdHistory");
                    Assert.Equal(1, history.Rows.Count);
                    Assert.Equal("img1.bmp", history.Rows[0].Cells[1].Value);
                    Assert.Equal(dir, Field<TextBox>(form, "txtFilePath").Text);
                    form.Close();
                    // The unlinked reader never answers; the next transfer waits for this one to give up.
                    var transfer = Field<object>(Field<ConnectionManager>(CoreUIManager.Instance, "_ConnectionManager"), "_FileTransfer");
                    Assert.True(Start.ReaderJobsTests.Until(() => Field<int>(transfer, "_busy") == 0));
                }
            }
            finally
            {
                closer.Dispose();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ToolWindowsKeepTheirButtonsInsideTheWindow()
        {
            // Anchored controls keep their distances to the window size they were added at.
            var reader = NewReader();
            foreach (Form form in new Form[] { new FrmFileViewer(reader), new FrmDataTerminal(reader), new IDManager.View.Main.AiPic.FrmPicTrain(reader) })
            {
                using (form)
                {
                    form.Show();
                    foreach (Control c in form.Controls)
                        Assert.True(form.ClientRectangle.Contains(c.Bounds), form.Text + ": " + c.Text + " at " + c.Bounds);
                    form.Close();
                }
            }
        }

        [Fact]
        public void PicCodeListsTheChosenFolderAndShowsAPictureDoubleClickedInIt()
        {
            var reader = NewReader();
            string dir = Path.Combine(Path.GetTempPath(), "idm-pic-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (var name in new[] { "img10.bmp", "img1.bmp", "img2.bmp" })
                File.WriteAllBytes(Path.Combine(dir, name), Bmp());
            // Browse's file dialog is answered as a user types the folder, then img1.bmp, into its
            // name box (it may open on a folder that no longer exists); a warning box (the picture
            // not found or not readable) is closed, so the test ends.
            var closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => !(f is FrmPIC) && f.Modal).ToList().ForEach(f =>
            {
                if (!(f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) is FileDialog dialog))
                {
                    f.Close();
                    return;
                }
                var name = Field<ComboBox>(dialog, "fileNameComboBox");
                var open = Field<Button>(dialog, "openSaveButton");
                name.Text = dir;
                open.PerformClick();
                name.Text = "img1.bmp";
                open.PerformClick();
            });
            closer.Start();
            try
            {
                using (var form = new FrmPIC(reader))
                {
                    form.Show();
                    Field<Button>(form, "btnBrowse").PerformClick();
                    var list = Field<DataGridView>(form, "zDataGridView1");
                    Assert.Equal(new[] { "img1.bmp", "img2.bmp", "img10.bmp" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                    // The ROI button is shown, so a double-click shows the picture for drawing regions.
                    typeof(FrmPIC).GetMethod("zDataGridView1_CellMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(form, new object[] { list, new DataGridViewCellMouseEventArgs(1, 1, 5, 5, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)) });
                    Assert.True(Pump(() => Field<Image>(Field<UCLiveViewer>(form, "ucLiveViewer1"), "_image") != null));
                    form.Close();
                }
            }
            finally
            {
                closer.Dispose();
                Directory.Delete(dir, true);
            }
        }
    }
}
