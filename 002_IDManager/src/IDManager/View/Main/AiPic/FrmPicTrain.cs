using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using IDManager.DAL;
using ZTools;

namespace IDManager.View.Main.AiPic
{
    /// <summary>
    /// AI picture training (VS600): the chosen pictures are sent to the reader one after the other
    /// as image files for it to learn from.
    /// </summary>
    public class FrmPicTrain : Form
    {
        private readonly Reader _reader;
        private ListBox _listPictures;
        private PictureBox _preview;
        private Button _btnAdd;
        private Button _btnRemove;
        private Button _btnSend;
        private ProgressBar _progressBar;
        private Label _lblStatus;
        // Set when the reader has acknowledged the last package of the file being sent.
        private readonly System.Threading.AutoResetEvent _fileDone = new System.Threading.AutoResetEvent(false);

        public FrmPicTrain(Reader reader)
        {
            _reader = reader;
            InitializeComponent();
            Load += (s, e) => CenterToParent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _reader.Events.SendFileProgress += Events_SendFileProgress;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _reader.Events.SendFileProgress -= Events_SendFileProgress;
            base.OnFormClosed(e);
        }

        private void Events_SendFileProgress(object sender, ReaderEvents.SendFileProgressEventArgs e)
        {
            if (e.Progress >= 100) _fileDone.Set();
        }

        public void AddPictures(IEnumerable<string> paths)
        {
            foreach (var p in paths.Where(p => !_listPictures.Items.Contains(p)))
                _listPictures.Items.Add(p);
        }

        /// <summary>
        /// Sends the listed pictures one at a time (one file transfer runs at once); the task gives
        /// how many the reader took whole.
        /// </summary>
        public Task<int> SendAll()
        {
            var files = _listPictures.Items.Cast<string>().ToList();
            if (files.Count == 0)
            {
                _lblStatus.Text = "Add pictures first";
                return Task.FromResult(0);
            }
            _btnSend.Enabled = false;
            _progressBar.Value = 0;
            return Task.Run(() =>
            {
                int sent = 0;
                for (int i = 0; i < files.Count; i++)
                {
                    bool ok;
                    try
                    {
                        _fileDone.Reset();
                        ok = CoreUIManager.Instance.SendImage(files[i]) && _fileDone.WaitOne(10000);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex.ToString());
                        ok = false;
                    }
                    if (ok) sent++;
                    int done = i + 1;
                    string name = Path.GetFileName(files[i]);
                    this.InvokeIfRequired(f =>
                    {
                        _progressBar.Value = done * 100 / files.Count;
                        _lblStatus.Text = (ok ? "Sent " : "Failed ") + name + " (" + done + " / " + files.Count + ")";
                    });
                }
                this.InvokeIfRequired(f =>
                {
                    _lblStatus.Text = sent + " of " + files.Count + " pictures sent for training";
                    _btnSend.Enabled = true;
                });
                return sent;
            });
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Multiselect = true, Filter = "Pictures (*.bmp;*.jpg;*.png)|*.bmp;*.jpg;*.png|All files (*.*)|*.*" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK) AddPictures(dlg.FileNames);
            }
        }

        private void ListPictures_SelectedIndexChanged(object sender, EventArgs e)
        {
            var old = _preview.Image;
            _preview.Image = null;
            old?.Dispose();
            if (_listPictures.SelectedItem is string path && File.Exists(path))
            {
                try
                {
                    using (var fs = File.OpenRead(path)) _preview.Image = new Bitmap(Image.FromStream(fs));
                }
                catch (ArgumentException) { }
            }
        }

        private void InitializeComponent()
        {
            _listPictures = new ListBox { Location = new Point(10, 10), Size = new Size(300, 300), HorizontalScrollbar = true, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left };
            _preview = new PictureBox { Location = new Point(320, 10), Size = new Size(360, 300), SizeMode = PictureBoxSizeMode.Zoom, BackColor = SystemColors.ControlDark, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            _btnAdd = new Button { Text = "Add...", Location = new Point(10, 318), Size = new Size(90, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            _btnRemove = new Button { Text = "Remove", Location = new Point(105, 318), Size = new Size(90, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            _btnSend = new Button { Text = "Train", Location = new Point(590, 318), Size = new Size(90, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            _progressBar = new ProgressBar { Location = new Point(10, 354), Size = new Size(670, 20), Maximum = 100, Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            _lblStatus = new Label { Location = new Point(10, 380), Size = new Size(670, 20), Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            _btnAdd.Click += BtnAdd_Click;
            _btnRemove.Click += (s, e) => { if (_listPictures.SelectedIndex >= 0) _listPictures.Items.RemoveAt(_listPictures.SelectedIndex); };
            _btnSend.Click += (s, e) => SendAll();
            _listPictures.SelectedIndexChanged += ListPictures_SelectedIndexChanged;
            // Set before the anchored controls are added: they keep their distances to this size.
            ClientSize = new Size(690, 405);
            Controls.AddRange(new Control[] { _listPictures, _preview, _btnAdd, _btnRemove, _btnSend, _progressBar, _lblStatus });
            Text = "AI picture training";
            ShowInTaskbar = false;
        }
    }
}
