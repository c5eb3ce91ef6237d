using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using IDManager.DAL;
using Ixtelin.Reader.File;
using ZTools;

namespace IDManager.View.Update
{
    /// <summary>
    /// Firmware update of an Ethernet reader: the chosen file is sent in packages, the progress
    /// follows the reader's acknowledgements and the reader's update report ends it.
    /// </summary>
    public class FrmUpdate : Form
    {
        private readonly Reader _reader;
        private TextBox _txtFile;
        private Button _btnBrowse;
        private ComboBox _comboType;
        private Button _btnUpdate;
        private ProgressBar _progressBar;
        private Label _lblStatus;

        /// <summary>Raised with the reader's serial number once it reports a successful update.</summary>
        public event NotifyUpdateSucc EvtUpdateSucc;

        public FrmUpdate(Reader reader)
        {
            _reader = reader;
            InitializeComponent();
            Load += (s, e) => CenterToParent();
        }

        public string FilePath { get => _txtFile.Text; set => _txtFile.Text = value; }


        private FwUpdateType_E UpdateType => _comboType.SelectedIndex == 1 ? FwUpdateType_E.UtypFileSystem : FwUpdateType_E.UtypApp;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _reader.Events.SendFileProgress += Events_SendFileProgress;
            _reader.Events.UpdateResult += Events_UpdateResult;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _reader.Events.SendFileProgress -= Events_SendFileProgress;
            _reader.Events.UpdateResult -= Events_UpdateResult;
            base.OnFormClosed(e);
        }

        /// <summary>Sends the file on a worker thread; the returned task ends when the last package is sent.</summary>
        public Task<bool> StartUpdate()
        {
            string path = FilePath;
            if (!File.Exists(path))
            {
                _lblStatus.Text = "Choose a firmware file";
                return Task.FromResult(false);
            }
            var type = UpdateType;
            // 1 picks the text readers' update path (same test as DeviceConnections), 0 the binary one.
            string ver = _reader._DeviceVer;
            int textReader = ver != null && (ver.Contains("V090100FBS") || ver.Contains("DPM") || ver.Contains("V300") || ver.Contains("V400")) ? 1 : 0;
            _btnUpdate.Enabled = false;
            _progressBar.Value = 0;
            _lblStatus.Text = "Sending " + Path.GetFileName(path) + "...";
            return Task.Run(() =>
            {
                bool sent;
                try
                {
                    sent = CoreUIManager.Instance.UpgradeFw(type, path, textReader);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.ToString());
                    sent = false;
                }
                this.InvokeIfRequired(f =>
                {
                    if (!sent)
                    {
                        _lblStatus.Text = "Sending the file failed";
                        _btnUpdate.Enabled = true;
                    }
                    else if (_progressBar.Value < 100 && !_lblStatus.Text.StartsWith("Update"))
                        _lblStatus.Text = "File sent, waiting for the reader's result...";
                });
                return sent;
            });
        }

        private void Events_SendFileProgress(object sender, ReaderEvents.SendFileProgressEventArgs e)
        {
            this.InvokeIfRequired(f => _progressBar.Value = Math.Max(0, Math.Min(100, e.Progress)));
        }

        private void Events_UpdateResult(object sender, ReaderEvents.UpdateResultEventArgs e)
        {
            bool success = e.Result.Status == RptUpdateResult.Types.Result_E.Success;
            this.InvokeIfRequired(f =>
            {
                _lblStatus.Text = success ? "Update succeeded; the reader restarts" : "Update failed";
                _btnUpdate.Enabled = true;
            });
            if (success)
                EvtUpdateSucc?.Invoke(_reader.DeviceSN);
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Filter = "All files (*.*)|*.*" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK) FilePath = dlg.FileName;
            }
        }

        private void InitializeComponent()
        {
            var lblFile = new Label { Text = "Firmware file", AutoSize = true, Location = new Point(10, 15) };
            _txtFile = new TextBox { Location = new Point(100, 11), Size = new Size(300, 23) };
            _btnBrowse = new Button { Text = "Browse...", Location = new Point(410, 9), Size = new Size(80, 27) };
            var lblType = new Label { Text = "Update", AutoSize = true, Location = new Point(10, 50) };
            _comboType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(100, 46), Size = new Size(150, 23) };
            _comboType.Items.AddRange(new object[] { "Application", "File system" });
            _comboType.SelectedIndex = 0;
            _btnUpdate = new Button { Text = "Update", Location = new Point(410, 44), Size = new Size(80, 27) };
            _progressBar = new ProgressBar { Location = new Point(10, 85), Size = new Size(480, 23), Maximum = 100 };
            _lblStatus = new Label { Location = new Point(10, 115), Size = new Size(480, 20) };
            _btnBrowse.Click += BtnBrowse_Click;
            _btnUpdate.Click += (s, e) => StartUpdate();
            Controls.AddRange(new Control[] { lblFile, _txtFile, _btnBrowse, lblType, _comboType, _btnUpdate, _progressBar, _lblStatus });
            ClientSize = new Size(500, 145);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Text = "Firmware update";
        }
    }
}
