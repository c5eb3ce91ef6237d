using System;
using System.Drawing;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;

namespace IDManager.View.Main
{
    /// <summary>
    /// Shown without a modal loop while a configuration is sent to the selected reader. It closes
    /// when the reader confirms the new configuration (RecieveSetConfigResponse) or when the
    /// configuration is read back after the send (LoadConfigSucc; the confirmation can come before
    /// this form exists), or after TimeoutMs when neither comes.
    /// </summary>
    public class FrmWait : Form
    {
        public static int TimeoutMs = 5000;
        private readonly Reader _reader;
        private readonly Timer _timer = new Timer();

        public FrmWait()
        {
            bool en = AppConfig.Instance.Lan == "en";
            Text = Program.ApplicationName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 90);
            Controls.Add(new Label
            {
                Text = en ? "Sending the configuration, please wait..." : "正在发送配置，请稍候...",
                Location = new Point(12, 15), Size = new Size(276, 20), TextAlign = ContentAlignment.MiddleCenter,
            });
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(12, 48), Size = new Size(276, 20) });

            _reader = CoreUIManager.Instance.SelectedReader();
            if (_reader != null)
            {
                _reader.Events.RecieveSetConfigResponse += OnDone;
                _reader.Events.LoadConfigSucc += OnDone;
            }
            _timer.Interval = TimeoutMs;
            _timer.Tick += (s, e) => Close();
            _timer.Start();
            FormClosed += (s, e) =>
            {
                _timer.Stop();
                if (_reader != null)
                {
                    _reader.Events.RecieveSetConfigResponse -= OnDone;
                    _reader.Events.LoadConfigSucc -= OnDone;
                }
            };
        }

        private bool _done;

        private void OnDone(object sender, EventArgs e)
        {
            _done = true;
            if (IsHandleCreated)
                BeginInvoke((MethodInvoker)Close);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (_done)
                Close();
        }
    }
}
