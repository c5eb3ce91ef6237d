using System.Drawing;
using System.Windows.Forms;
using ZTools;

namespace IDManager.View.PicCode
{
    /// <summary>
    /// Progress of a batch of pictures sent for decoding; SetProgress may be called from the
    /// sending thread.
    /// </summary>
    public class FrmProgress : Form
    {
        private readonly ProgressBar _progressBar;
        private readonly Label _label;

        public FrmProgress()
        {
            _progressBar = new ProgressBar { Location = new Point(12, 12), Size = new Size(360, 23), Minimum = 0, Maximum = 100 };
            _label = new Label { Location = new Point(12, 45), Size = new Size(360, 20), Text = "0 / 0" };
            Controls.Add(_progressBar);
            Controls.Add(_label);
            ClientSize = new Size(384, 75);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Progress";
        }

        public int Percent => _progressBar.Value;

        public string Count => _label.Text;

        /// <summary>percent is 0 to 100; count of total pictures have their result.</summary>
        public void SetProgress(int percent, int count, int total)
        {
            this.InvokeIfRequired(f =>
            {
                _progressBar.Value = System.Math.Max(0, System.Math.Min(100, percent));
                _label.Text = count + " / " + total + (count >= total ? "  done" : "");
            });
        }
    }
}
