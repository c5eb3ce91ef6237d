using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZTools.UI.DataGrid;

namespace IDManager.View.Common.View
{
    /// <summary>
    /// Asks for up to maxLen bytes for a config table cell, typed as hex, two digits a byte, with
    /// spaces between them allowed. OK is enabled only while the text follows the table's Hex rule;
    /// the bytes are then in HexString.
    /// </summary>
    public class DlgInputHexString : Form
    {
        private readonly TextBox _textBox = new TextBox();
        private readonly ValueRange _rule;

        public DlgInputHexString(int maxLen)
        {
            _rule = new ValueRange { ValueType = ValueType_E.Hex, Minimum = 0, Maximum = maxLen };
            Text = "Hex";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(360, 105);

            Label hint = new Label { AutoSize = true, Location = new Point(12, 12) };
            hint.Text = string.Format("Hex bytes (at most {0}), e.g. 0D 0A", maxLen);
            _textBox.SetBounds(12, 36, 336, 23);
            _textBox.CharacterCasing = CharacterCasing.Upper;
            Button ok = new Button { Text = "OK", Bounds = new Rectangle(192, 70, 75, 25), DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", Bounds = new Rectangle(273, 70, 75, 25), DialogResult = DialogResult.Cancel };
            _textBox.TextChanged += (s, e) => ok.Enabled = _rule.IsValidValue(_textBox.Text);
            Controls.AddRange(new Control[] { hint, _textBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The bytes of the text; set, it shows them as hex pairs.</summary>
        public byte[] HexString
        {
            get
            {
                string hex = _textBox.Text.Replace(" ", "");
                return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
            }
            set { _textBox.Text = string.Join(" ", (value ?? new byte[0]).Select(b => b.ToString("X2"))); }
        }
    }
}
