using System.Drawing;
using System.Windows.Forms;
using IDManager.Common;

namespace IDManager.View.Main.Menu
{
    /// <summary>
    /// Asks whether to restart now so the new language takes effect: OK restarts, Cancel keeps
    /// the running language.
    /// </summary>
    public class FrmRestart : Form
    {
        public FrmRestart()
        {
            bool en = AppConfig.Instance.Lan == "en";
            Text = Program.ApplicationName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 110);
            Controls.Add(new Label
            {
                Text = en ? "The language changes after a restart. Restart now?" : "切换语言需要重启软件，是否立即重启？",
                Location = new Point(12, 15), Size = new Size(296, 40),
            });
            ConfirmButtons.Add(this, en ? "Restart" : "重启", en ? "Cancel" : "取消");
        }
    }

    /// <summary>The OK and Cancel buttons at the bottom right of the small confirm dialogs.</summary>
    internal static class ConfirmButtons
    {
        public static void Add(Form form, string ok, string cancel)
        {
            var size = form.ClientSize;
            var btnOk = new Button { Text = ok, DialogResult = DialogResult.OK, Size = new Size(80, 26), Location = new Point(size.Width - 176, size.Height - 38), Name = "btnOK" };
            var btnCancel = new Button { Text = cancel, DialogResult = DialogResult.Cancel, Size = new Size(80, 26), Location = new Point(size.Width - 90, size.Height - 38), Name = "btnCancel" };
            form.Controls.Add(btnOk);
            form.Controls.Add(btnCancel);
            form.AcceptButton = btnOk;
            form.CancelButton = btnCancel;
        }
    }
}
