using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using USBType_E = IDManager.DAL.Communicate.DeviceConnections.USBType_E;

namespace IDManager.View.Update
{
    /// <summary>
    /// USB firmware update dialog. This part holds what the USB receive path of ConnectionManager
    /// uses: while an update sends (file_state 1) each answer of the device releases autoEvent.
    /// The file goes to the handheld in blocks; each block waits for the handheld's ACK (0x06).
    /// </summary>
    public partial class FrmUsbUpdate : Form
    {
        public static int file_state = 0;
        public static AutoResetEvent autoEvent = new AutoResetEvent(false);

        /// <summary>Raised with the reader's serial number once the whole file was acknowledged.</summary>
        public event Action<string> EvtUpdateSucc;

        /// <summary>HID file reports carry at most 62 bytes; the serial port takes larger blocks.</summary>
        private const int HidBlock = 62, ComBlock = 1024;
        private const int AckTimeoutMs = 3000;

        private readonly Reader _reader;
        private readonly USBType_E _usbType;
        private TextBox _tbFile;
        private Button _btnBrowse;
        private Button _btnUpdate;
        private ProgressBar _progress;
        private Label _lbState;

        public FrmUsbUpdate(Reader reader, USBType_E usbType)
        {
            _reader = reader;
            _usbType = usbType;
            InitializeComponent();
            this.Load += (s, e) => this.CenterToParent();
        }

        private void InitializeComponent()
        {
            _tbFile = new TextBox { Location = new Point(16, 16), Size = new Size(300, 23), ReadOnly = true };
            _btnBrowse = new Button { Text = "...", Location = new Point(324, 15), Size = new Size(40, 25) };
            _progress = new ProgressBar { Location = new Point(16, 52), Size = new Size(348, 20) };
            _lbState = new Label { Location = new Point(16, 84), AutoSize = true };
            _btnUpdate = new Button { Text = "升级", Location = new Point(284, 110), Size = new Size(80, 28) };
            _btnBrowse.Click += btnBrowse_Click;
            _btnUpdate.Click += btnUpdate_Click;

            this.Text = "USB固件升级";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(380, 152);
            this.Controls.AddRange(new Control[] { _tbFile, _btnBrowse, _progress, _lbState, _btnUpdate });
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                    _tbFile.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Sends the file off the form's thread; progress and the result come back to it.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (!File.Exists(_tbFile.Text))
            {
                MessageBox.Show("请选择升级文件");
                return;
            }
            byte[] file = File.ReadAllBytes(_tbFile.Text);
            _btnUpdate.Enabled = _btnBrowse.Enabled = false;
            _lbState.Text = "升级中...";
            Task.Run(() =>
            {
                bool ok = SendFile(file, p => this.BeginInvoke(new MethodInvoker(() => _progress.Value = p)));
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    _lbState.Text = ok ? "升级成功" : "升级失败";
                    _btnUpdate.Enabled = _btnBrowse.Enabled = true;
                    if (ok)
                        EvtUpdateSucc?.Invoke(_reader?.DeviceSN);
                }));
            });
        }

        /// <summary>
        /// Writes the file block by block and waits for each block's ACK; false when the write
        /// fails or the handheld does not acknowledge a block in time.
        /// </summary>
        private bool SendFile(byte[] file, Action<int> progress)
        {
            int block = _usbType == USBType_E.Keyboard ? HidBlock : ComBlock;
            file_state = 1;
            try
            {
                for (int at = 0; at < file.Length; at += block)
                {
                    byte[] chunk = new byte[Math.Min(block, file.Length - at)];
                    Array.Copy(file, at, chunk, 0, chunk.Length);
                    autoEvent.Reset();
                    bool written = _usbType == USBType_E.Keyboard
                        ? CoreUIManager.Instance.WriteHidFile(chunk)
                        : CoreUIManager.Instance.WriteComFile(chunk);
                    if (!written || !autoEvent.WaitOne(AckTimeoutMs) || ConnectionManager.cmd_res != "6")
                        return false;
                    progress((at + chunk.Length) * 100 / file.Length);
                }
                return true;
            }
            finally
            {
                file_state = 0;
            }
        }
    }
}
