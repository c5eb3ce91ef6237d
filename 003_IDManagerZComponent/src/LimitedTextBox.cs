using System.ComponentModel;
using System.Windows.Forms;

namespace IDManager.ZComponent
{
    /// <summary>
    /// Text box that takes only the characters its <see cref="Limit"/> allows, when typed or pasted.
    /// Text set by code is kept as it is.
    /// </summary>
    public class LimitedTextBox : TextBox
    {
        private const int WM_PASTE = 0x0302;

        // 入力制限の種類
        [DefaultValue(LimitType.None)]
        public LimitType Limit { get; set; }

        // Whether a number may be negative; the panels' designers set it on every box, NumericTextBox reads it.
        [DefaultValue(false)]
        public bool AllowMinus { get; set; }

        // Whether the character may be typed at the caret. Control characters (Backspace, Ctrl+C ...)
        // never reach here.
        protected virtual bool IsAccepted(char c)
        {
            return Accepts(Limit, c);
        }

        internal static bool Accepts(LimitType limit, char c)
        {
            switch (limit)
            {
                case LimitType.Numeric:
                    return '0' <= c && c <= '9';
                case LimitType.Hex:
                    return ('0' <= c && c <= '9') || ('A' <= c && c <= 'F') || ('a' <= c && c <= 'f');
                case LimitType.Ascii:
                    return 0x20 <= c && c < 0x7F;
                case LimitType.LetterOrNumeric:
                    return c < 0x80 && char.IsLetterOrDigit(c);
                default:
                    return true;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !IsAccepted(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        // Ctrl+V and Shift+Insert paste only the accepted characters.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))
            {
                PasteAccepted();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PASTE)
            {
                PasteAccepted();
                return;
            }
            base.WndProc(ref m);
        }

        private void PasteAccepted()
        {
            if (ReadOnly || !Clipboard.ContainsText())
            {
                return;
            }
            var text = new System.Text.StringBuilder();
            foreach (char c in Clipboard.GetText())
            {
                if (!char.IsControl(c) && IsAccepted(c))
                {
                    text.Append(c);
                }
            }
            SelectedText = text.ToString();
        }
    }
}
