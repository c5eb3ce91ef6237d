using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using IDManager.ZComponent;

namespace IDManager.Midware.UITools
{
    /// <summary>
    /// IPv4 address typed into four boxes of 0 to 255. <see cref="IPAddress"/> is null until all
    /// four are filled; <see cref="ValueChanged"/> is raised when the user completes or changes a
    /// whole address. Leaving the control with a partly filled address cancels
    /// <see cref="IPAddressValidating"/>.
    /// </summary>
    public class IPAddressInputView : UserControl
    {
        private readonly LimitedTextBox[] _fields = new LimitedTextBox[4];
        // Where the dots between the boxes are painted.
        private readonly Rectangle[] _dots = new Rectangle[3];
        private IPAddress _reported;
        private bool _setting;

        public event EventHandler ValueChanged;

        public event EventHandler<CancelEventArgs> IPAddressValidating;

        public IPAddressInputView()
        {
            BorderStyle = BorderStyle.Fixed3D;
            BackColor = SystemColors.Window;
            for (int i = 0; i < _fields.Length; i++)
            {
                var field = new LimitedTextBox
                {
                    Limit = LimitType.Numeric,
                    MaxLength = 3,
                    BorderStyle = BorderStyle.None,
                    TextAlign = HorizontalAlignment.Center,
                    Tag = i,
                };
                field.KeyPress += Field_KeyPress;
                field.KeyDown += Field_KeyDown;
                field.TextChanged += Field_TextChanged;
                _fields[i] = field;
                Controls.Add(field);
            }
            Size = new Size(130, 22);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IPAddress IPAddress
        {
            get
            {
                var bytes = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    if (!byte.TryParse(_fields[i].Text, out bytes[i]))
                    {
                        return null;
                    }
                }
                return new IPAddress(bytes);
            }
            set
            {
                byte[] bytes = value?.GetAddressBytes();
                _setting = true;
                for (int i = 0; i < 4; i++)
                {
                    _fields[i].Text = bytes != null && bytes.Length == 4 ? bytes[i].ToString() : string.Empty;
                }
                _setting = false;
                _reported = IPAddress;
            }
        }

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return _fields[0].ReadOnly; }
            set
            {
                foreach (var box in _fields)
                {
                    box.ReadOnly = value;
                    box.BackColor = SystemColors.Window;
                }
            }
        }

        public bool IsEmptyAddress()
        {
            return Array.TrueForAll(_fields, f => f.Text.Trim().Length == 0);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (!IsEmptyAddress() && IPAddress == null)
            {
                e.Cancel = true;
            }
            IPAddressValidating?.Invoke(this, e);
            base.OnValidating(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (_fields[3] == null)
            {
                return;
            }
            Size client = ClientSize;
            int dotWidth = Math.Max(4, TextRenderer.MeasureText(".", Font).Width - 4);
            int fieldWidth = Math.Max(1, (client.Width - dotWidth * 3) / 4);
            int height = _fields[0].PreferredHeight;
            int top = Math.Max(0, (client.Height - height) / 2);
            int x = 0;
            for (int i = 0; i < 4; i++)
            {
                _fields[i].SetBounds(x, top, fieldWidth, height);
                x += fieldWidth;
                if (i < 3)
                {
                    _dots[i] = new Rectangle(x, 0, dotWidth, client.Height);
                    x += dotWidth;
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Rectangle dot in _dots)
            {
                TextRenderer.DrawText(e.Graphics, ".", Font, dot, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            }
        }

        private void Field_TextChanged(object sender, EventArgs e)
        {
            var field = (LimitedTextBox)sender;
            int number;
            if (int.TryParse(field.Text, out number) && number > 255)
            {
                field.Text = "255";
                field.SelectionStart = field.TextLength;
                return;
            }
            if (_setting)
            {
                return;
            }
            if (field.Focused && field.TextLength == field.MaxLength)
            {
                MoveTo((int)field.Tag + 1, true);
            }
            IPAddress address = IPAddress;
            if (address != null && !address.Equals(_reported))
            {
                _reported = address;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        // A dot or a space moves on to the next box.
        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            var field = (LimitedTextBox)sender;
            if ((e.KeyChar == '.' || e.KeyChar == ' ') && field.TextLength > 0 && field.SelectionLength == 0)
            {
                MoveTo((int)field.Tag + 1, true);
            }
        }

        // Backspace or Left at the start goes back one box, Right at the end goes on.
        private void Field_KeyDown(object sender, KeyEventArgs e)
        {
            var field = (LimitedTextBox)sender;
            int index = (int)field.Tag;
            bool atStart = field.SelectionStart == 0 && field.SelectionLength == 0;
            if ((e.KeyCode == Keys.Back || e.KeyCode == Keys.Left) && atStart && index > 0)
            {
                MoveTo(index - 1, false);
                e.Handled = e.KeyCode == Keys.Left;
            }
            else if (e.KeyCode == Keys.Right && field.SelectionStart == field.TextLength && index < 3)
            {
                MoveTo(index + 1, false);
                _fields[index + 1].SelectionStart = 0;
                e.Handled = true;
            }
        }

        private void MoveTo(int index, bool selectAll)
        {
            if (index < 0 || index >= _fields.Length)
            {
                return;
            }
            var field = _fields[index];
            field.Focus();
            if (selectAll)
            {
                field.SelectAll();
            }
            else
            {
                field.SelectionStart = field.TextLength;
            }
        }
    }
}
