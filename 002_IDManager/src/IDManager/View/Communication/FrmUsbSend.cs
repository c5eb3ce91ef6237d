using System;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IDManager.DAL;
using USBType_E = IDManager.DAL.Communicate.DeviceConnections.USBType_E;

namespace IDManager.View
{
    /// <summary>
    /// 发送配置: offers to push the parameter changes queued by the USB handheld panels. On OK each
    /// batch ("code+value;...;code+value.") is written to the handheld; the caller then writes
    /// "SendCfg" so the handheld keeps them. Cancel writes nothing.
    /// </summary>
    public class FrmUsbSend : Form
    {
        private readonly string[] _batches;
        private readonly USBType_E _usbType;
        private Label _lbInfo;
        private ProgressBar _progress;
        private Button _btnOk;
        private Button _btnCancel;

        public FrmUsbSend(string[] batches, USBType_E usbType)
        {
            _batches = batches ?? new string[0];
            _usbType = usbType;
            InitializeComponent();
            this.Load += (s, e) => this.CenterToParent();
        }

        private void InitializeComponent()
        {
            _lbInfo = new Label { AutoSize = true, Location = new Point(16, 16), Text = $"参数已修改，是否发送到设备？({_batches.Length})" };
            _progress = new ProgressBar { Location = new Point(16, 48), Size = new Size(322, 20), Maximum = Math.Max(_batches.Length, 1) };
            _btnOk = new Button { Text = "发送", Location = new Point(170, 82), Size = new Size(80, 28) };
            _btnCancel = new Button { Text = "取消", Location = new Point(258, 82), Size = new Size(80, 28), DialogResult = DialogResult.Cancel };
            _btnOk.Click += btnOk_Click;

            this.Text = "发送配置";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(354, 124);
            this.AcceptButton = _btnOk;
            this.CancelButton = _btnCancel;
            this.Controls.AddRange(new Control[] { _lbInfo, _progress, _btnOk, _btnCancel });
        }

        /// <summary>
        /// Writes the batches off the form's thread; the progress and the closing OK come back to
        /// it.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            _btnOk.Enabled = _btnCancel.Enabled = false;
            Task.Run(() =>
            {
                for (int i = 0; i < _batches.Length; i++)
                {
                    Write(Encoding.UTF8.GetBytes(_batches[i]));
                    int sent = i + 1;
                    BeginInvoke(new MethodInvoker(() => _progress.Value = sent));
                }
                BeginInvoke(new MethodInvoker(() =>
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }));
            });
        }

        private void Write(byte[] data)
        {
            switch (_usbType)
            {
                case USBType_E.Keyboard:
                    CoreUIManager.Instance.WriteHidData(data);
                    // The handheld takes HID reports one at a time; a short pause keeps batches apart.
                    Thread.Sleep(5);
                    break;
                case USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(data, true);
                    break;
            }
        }
    }
}
