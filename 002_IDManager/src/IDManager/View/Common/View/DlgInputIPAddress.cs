using System;
using System.Drawing;
using System.Windows.Forms;

namespace IDManager.View.Common.View
{
    /// <summary>
    /// Asks for a dotted IPv4 address. OK is taken only for four numbers of 0 to 255; the address
    /// is then in IPAddress.
    /// </summary>
    public class DlgInputIPAddress : Form
    {
        private readonly TextBox _textBox = new TextBox();

        public DlgInputIPAddress()
        {
            Text = "IP Address";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(260, 80);

            _textBox.SetBounds(12, 12, 236, 23);
            _textBox.MaxLength = 15;
            Button ok = new Button { Text = "OK", Bounds = new Rectangle(92, 45, 75, 25) };
            Button cancel = new Button { Text = "Cancel", Bounds = new Rectangle(173, 45, 75, 25), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                if (!IsValidAddress(_textBox.Text))
                {
                    MessageBox.Show(this, "Please enter a valid IP address, such as 192.168.1.10");
                    return;
                }
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { _textBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string IPAddress
        {
            get { return _textBox.Text.Trim(); }
            set { _textBox.Text = value; }
        }

        /// <summary>Four dot-separated decimal numbers, each 0 to 255.</summary>
        public static bool IsValidAddress(string text)
        {
            string[] parts = (text ?? "").Trim().Split('.');
            if (parts.Length != 4) return false;
            foreach (string part in parts)
            {
                if (part.Length == 0 || part.Length > 3) return false;
                foreach (char c in part)
                    if (c < '0' || c > '9') return false;
                if (int.Parse(part) > 255) return false;
            }
            return true;
        }
    }
}
