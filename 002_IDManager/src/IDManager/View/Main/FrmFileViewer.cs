using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol.Base;
using Ixtelin.Reader.File;
using ZTools;

namespace IDManager.View.Main
{
    /// <summary>
    /// Lists the files on the connected reader; the selected file can be fetched to the PC or deleted.
    /// </summary>
    public class FrmFileViewer : Form
    {
        private readonly Reader _reader;
        private readonly List<Ixtelin.Reader.File.FileInfo> _files = new List<Ixtelin.Reader.File.FileInfo>();
        // Name of the file asked for with GetFile and where it goes; other files that arrive are ignored.
        private string _fetchName;
        private string _fetchPath;

        private ListView _listFiles;
        private Button _btnRefresh;
        private Button _btnFetch;
        private Button _btnDelete;
        private Label _lblStatus;

        public FrmFileViewer(Reader reader)
        {
            _reader = reader;
            InitializeComponent();
            Load += (s, e) => CenterToParent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _reader.Events.GetFileListResponse += Events_GetFileListResponse;
            _reader.Events.ReceiveFile += Events_ReceiveFile;
            RefreshList();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _reader.Events.GetFileListResponse -= Events_GetFileListResponse;
            _reader.Events.ReceiveFile -= Events_ReceiveFile;
            base.OnFormClosed(e);
        }

        public void RefreshList()
        {
            _lblStatus.Text = "Reading the file list...";
            CoreUIManager.Instance.ExecCommand(CommandBank.GetFileList());
        }

        /// <summary>Asks the reader for the file at index; it is written to path when it arrives.</summary>
        public void Fetch(int index, string path)
        {
            var file = _files[index];
            _fetchName = file.FileName.ToStringUtf8();
            _fetchPath = path;
            _lblStatus.Text = "Fetching " + _fetchName + "...";
            CoreUIManager.Instance.ExecCommand(CommandBank.GetFile(file.FileType, _fetchName));
        }

        /// <summary>Deletes the file at index on the reader and reads the list again.</summary>
        public void Delete(int index)
        {
            var file = _files[index];
            CoreUIManager.Instance.ExecCommand(CommandBank.DelFile(file.FileType, file.FileName.ToStringUtf8()));
            RefreshList();
        }

        private void Events_GetFileListResponse(object sender, ReaderEvents.FileListRespEventArgs e)
        {
            this.InvokeIfRequired(f =>
            {
                _files.Clear();
                if (e._Files != null) _files.AddRange(e._Files);
                _listFiles.BeginUpdate();
                _listFiles.Items.Clear();
                foreach (var file in _files)
                {
                    _listFiles.Items.Add(new ListViewItem(new[] { file.FileName.ToStringUtf8(), file.FileType.ToString(), file.FileSize.ToString() }));
                }
                _listFiles.EndUpdate();
                _lblStatus.Text = _files.Count + " file(s)";
            });
        }

        private void Events_ReceiveFile(object sender, FileEventArgs e)
        {
            string name = e.FileInfo.FileName.ToStringUtf8();
            if (_fetchPath == null || Path.GetFileName(name) != Path.GetFileName(_fetchName)) return;
            string path = _fetchPath;
            _fetchPath = null;
            string status;
            try
            {
                File.WriteAllBytes(path, e.FileContent);
                status = "Saved " + name + " to " + path;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString());
                status = "Saving " + name + " failed: " + ex.Message;
            }
            this.InvokeIfRequired(f => _lblStatus.Text = status);
        }

        private int SelectedIndex => _listFiles.SelectedIndices.Count > 0 ? _listFiles.SelectedIndices[0] : -1;

        private void BtnFetch_Click(object sender, EventArgs e)
        {
            int index = SelectedIndex;
            if (index < 0) return;
            using (var dlg = new SaveFileDialog { FileName = Path.GetFileName(_files[index].FileName.ToStringUtf8()) })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK) Fetch(index, dlg.FileName);
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            int index = SelectedIndex;
            if (index < 0) return;
            if (MessageBox.Show(this, "Delete " + _files[index].FileName.ToStringUtf8() + " on the reader?", Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                Delete(index);
        }

        private void InitializeComponent()
        {
            _listFiles = new ListView { View = System.Windows.Forms.View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Location = new Point(10, 10), Size = new Size(460, 330), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            _listFiles.Columns.Add("Name", 260);
            _listFiles.Columns.Add("Type", 100);
            _listFiles.Columns.Add("Size", 80);
            _btnRefresh = new Button { Text = "Refresh", Location = new Point(480, 10), Size = new Size(90, 28), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            _btnFetch = new Button { Text = "Fetch...", Location = new Point(480, 45), Size = new Size(90, 28), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            _btnDelete = new Button { Text = "Delete", Location = new Point(480, 80), Size = new Size(90, 28), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            _lblStatus = new Label { Location = new Point(10, 348), Size = new Size(560, 20), Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            _btnRefresh.Click += (s, e) => RefreshList();
            _btnFetch.Click += BtnFetch_Click;
            _btnDelete.Click += BtnDelete_Click;
            // Set before the anchored controls are added: they keep their distances to this size.
            ClientSize = new Size(580, 375);
            Controls.AddRange(new Control[] { _listFiles, _btnRefresh, _btnFetch, _btnDelete, _lblStatus });
            Text = "Reader files";
            MinimizeBox = false;
            ShowInTaskbar = false;
        }
    }
}
