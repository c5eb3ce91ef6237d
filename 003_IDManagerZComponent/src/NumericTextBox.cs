using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using IDManager.CommonUtility;

namespace IDManager.ZComponent
{
    /// <summary>
    /// Text box for a number between <see cref="Minimum"/> and <see cref="Maximum"/>. Typed text
    /// that is a number in range becomes <see cref="Value"/> at once; leaving the box with any
    /// other text cancels the Validating event before its handlers run, then warns once (captioned
    /// <see cref="AppName"/>) and takes the focus back. Up/Down and the mouse wheel step the value
    /// by <see cref="Increment"/>.
    /// </summary>
    public class NumericTextBox : LimitedTextBox
    {
        private decimal _value;
        private decimal _minimum;
        private decimal _maximum = 100;
        private int _decimalPlaces;
        private bool _showing;

        public event EventHandler ValueChanged;

        public NumericTextBox()
        {
            ShowValue();
        }

        // 警告メッセージのキャプション
        [DefaultValue("")]
        public string AppName { get; set; } = "";

        [DefaultValue(0)]
        public int DecimalPlaces
        {
            get { return _decimalPlaces; }
            set { _decimalPlaces = Math.Max(0, value); ShowValue(); }
        }

        public decimal Increment { get; set; } = 1;

        public decimal Minimum
        {
            get { return _minimum; }
            set { _minimum = value; if (_maximum < value) _maximum = value; KeepInRange(); }
        }

        public decimal Maximum
        {
            get { return _maximum; }
            set { _maximum = value; if (_minimum > value) _minimum = value; KeepInRange(); }
        }

        // A new range moves the value into it without raising ValueChanged or TextChanged: the
        // panels set their ranges before any configuration is loaded, when their change handlers
        // have nothing to write into yet.
        private bool _ranging;

        private void KeepInRange()
        {
            decimal value = Math.Max(_minimum, Math.Min(_maximum, _value));
            if (value != _value)
            {
                _value = value;
                _ranging = true;
                ShowValue();
                _ranging = false;
            }
        }

        // A value outside the range is clamped to it.
        public decimal Value
        {
            get { return _value; }
            set
            {
                value = Math.Max(_minimum, Math.Min(_maximum, value));
                bool changed = value != _value;
                _value = value;
                ShowValue();
                if (changed)
                {
                    OnValueChanged(EventArgs.Empty);
                }
            }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }

        // Digits; a minus sign first when AllowMinus; one decimal point when DecimalPlaces > 0.
        protected override bool IsAccepted(char c)
        {
            if ('0' <= c && c <= '9')
            {
                return true;
            }
            string rest = Text.Remove(SelectionStart, SelectionLength);
            if (c == '-')
            {
                return AllowMinus && SelectionStart == 0 && rest.IndexOf('-') < 0;
            }
            if (c == '.')
            {
                return _decimalPlaces > 0 && rest.IndexOf('.') < 0;
            }
            return false;
        }

        // The text as a number in range, or null.
        private decimal? ParsedText()
        {
            decimal number;
            if (decimal.TryParse(Text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number)
                && (AllowMinus || number >= 0) && Math.Round(number, _decimalPlaces) == number
                && _minimum <= number && number <= _maximum)
            {
                return number;
            }
            return null;
        }

        private void ShowValue()
        {
            _showing = true;
            Text = _value.ToString("F" + _decimalPlaces, CultureInfo.InvariantCulture);
            _showing = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!_showing)
            {
                decimal? number = ParsedText();
                if (number.HasValue && number.Value != _value)
                {
                    _value = number.Value;
                    OnValueChanged(EventArgs.Empty);
                }
            }
            if (!_ranging)
                base.OnTextChanged(e);
        }

        // The warning waits until the focus move has ended (a modal box opened while the focus
        // moves leaves Mono with a disabled control active), then the box takes the focus back.
        // Mono validates a Tab into another container twice; the second validation, made while
        // the warning waits, is not cancelled, so that the container entered does not keep this
        // box as its active control.
        private bool _refusing;

        protected override void OnValidating(CancelEventArgs e)
        {
            if (ParsedText().HasValue)
            {
                ShowValue();
            }
            else if (!_refusing)
            {
                _refusing = true;
                e.Cancel = true;
                BeginInvoke(new Action(() =>
                {
                    ShowMessage.Warn(string.Format(CultureInfo.CurrentCulture, "Enter a number from {0} to {1}.", _minimum, _maximum), AppName);
                    _refusing = false;
                    Focus();
                }));
            }
            base.OnValidating(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                Step(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            var handled = e as HandledMouseEventArgs;
            if (handled != null)
            {
                if (handled.Handled)
                {
                    return;
                }
                handled.Handled = true;
            }
            if (!ReadOnly && Focused && e.Delta != 0)
            {
                Step(Math.Sign(e.Delta));
            }
        }

        private void Step(int direction)
        {
            decimal start = ParsedText() ?? _value;
            Value = start + direction * Increment;
            SelectionStart = TextLength;
        }
    }
}
