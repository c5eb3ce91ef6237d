using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace IDManager.View.Common.View
{
    /// <summary>
    /// Asks for up to maxLen bytes typed as hex, two digits a byte; spaces between them are
    /// allowed. The bytes are in HexString.
    /// </summary>
    public class DlgInputHexString : Form
    {
        private readonly TextBox _textBox = new TextBox();
        private readonly int _maxLen;

        public DlgInputHexString(int maxLen)
        {
            _maxLen = maxLen;
            Text = "Hex";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(360, 105);

            Label hint = new Label { AutoSize = true, Location = new Point(12, 12) };
            hint.Text = string.Format("Hex bytes (at most {0}), e.g. 0D 0A", maxLen);
            _textBox.SetBounds(12, 36, 336, 23);
            _textBox.CharacterCasing = CharacterCasing.Upper;
            Button ok = new Button { Text = "OK", Bounds = new Rectangle(192, 70, 75, 25) };
            Button cancel = new Button { Text = "Cancel", Bounds = new Rectangle(273, 70, 75, 25), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                byte[] bytes = Parse(_textBox.Text, _maxLen);
                if (bytes == null)
                {
                    MessageBox.Show(this, string.Format("Please enter 0 to {0} bytes as pairs of hex digits", _maxLen));
                    return;
                }
                HexString = bytes;
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { hint, _textBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private byte[] _bytes = new byte[0];

        public byte[] HexString
        {
            get { return _bytes; }
            set
            {
                _bytes = value ?? new byte[0];
                StringBuilder text = new StringBuilder();
                foreach (byte b in _bytes)
                    text.Append(text.Length > 0 ? " " : "").Append(b.ToString("X2"));
                _textBox.Text = text.ToString();
            }
        }

        /// <summary>
        /// The bytes of hex text, spaces left out; null when a digit is not hex, a pair is
        /// incomplete or there are more than maxLen bytes.
        /// </summary>
        public static byte[] Parse(string text, int maxLen)
        {
            string hex = (text ?? "").Replace(" ", "");
            if (hex.Length % 2 != 0 || hex.Length / 2 > maxLen) return null;
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                if (!Uri.IsHexDigit(hex[2 * i]) || !Uri.IsHexDigit(hex[2 * i + 1])) return null;
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            }
            return bytes;
        }
    }
}
