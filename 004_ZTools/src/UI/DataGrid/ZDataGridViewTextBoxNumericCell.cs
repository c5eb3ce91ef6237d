using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace ZTools.UI.DataGrid
{
    /// <summary>
    /// A text cell for a whole number between MinValue and MaxValue: typing takes digits only,
    /// and an entered number outside the range is set to the nearest limit.
    /// </summary>
    public class ZDataGridViewTextBoxNumericCell : DataGridViewTextBoxCell
    {
        private TextBox _editor;

        public ZDataGridViewTextBoxNumericCell() : this(int.MinValue, int.MaxValue) { }

        public ZDataGridViewTextBoxNumericCell(int minVal, int maxVal)
        {
            MinValue = minVal;
            MaxValue = maxVal;
        }

        public int MinValue { get; set; }

        public int MaxValue { get; set; }

        /// <summary>The cell's number within the limits; MinValue when the cell holds no number.</summary>
        public int CurrentValue
        {
            get
            {
                long n;
                if (!long.TryParse(Convert.ToString(Value, CultureInfo.InvariantCulture)?.Trim(), out n))
                    return MinValue;
                return Clamp(n);
            }
        }

        private int Clamp(long n)
        {
            return (int)Math.Max(MinValue, Math.Min(MaxValue, n));
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            object value = base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            long n;
            if (!long.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture)?.Trim(), out n))
                return value;
            if (value is string)
                return Clamp(n).ToString(CultureInfo.InvariantCulture);
            return Clamp(n);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            _editor = DataGridView?.EditingControl as TextBox;
            if (_editor != null)
            {
                _editor.KeyPress -= Editor_KeyPress;
                _editor.KeyPress += Editor_KeyPress;
            }
        }

        public override void DetachEditingControl()
        {
            if (_editor != null)
                _editor.KeyPress -= Editor_KeyPress;
            _editor = null;
            base.DetachEditingControl();
        }

        private void Editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool minus = e.KeyChar == '-' && MinValue < 0;
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !minus)
                e.Handled = true;
        }

        public override object Clone()
        {
            ZDataGridViewTextBoxNumericCell cell = (ZDataGridViewTextBoxNumericCell)base.Clone();
            cell.MinValue = MinValue;
            cell.MaxValue = MaxValue;
            return cell;
        }
    }
}
