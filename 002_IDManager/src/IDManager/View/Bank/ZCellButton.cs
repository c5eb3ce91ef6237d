using System;
using System.Drawing;
using System.Windows.Forms;

namespace IDManager.View.Bank
{
    /// <summary>
    /// A small "..." button laid over the right end of one grid cell. The grid shows it over a
    /// cell whose value is edited in a dialog; a click reports that cell.
    /// </summary>
    public class ZCellButton : Button
    {
        public class ClickEventArgs : EventArgs
        {
            public ClickEventArgs(int columnIndex, int rowIndex)
            {
                ColumnIndex = columnIndex;
                RowIndex = rowIndex;
            }

            public int ColumnIndex { get; }

            public int RowIndex { get; }
        }

        public new event EventHandler<ClickEventArgs> OnClick;

        private readonly DataGridView _grid;
        private int _col = -1, _row = -1;

        public ZCellButton(DataGridView grid)
        {
            _grid = grid;
            Text = "...";
            Visible = false;
            TabStop = false;
            UseVisualStyleBackColor = true;
            Click += (s, e) =>
            {
                int col = _col, row = _row;
                HideCellButton();
                if (col >= 0 && row >= 0)
                    OnClick?.Invoke(this, new ClickEventArgs(col, row));
            };
            _grid.Controls.Add(this);
            _grid.Scroll += (s, e) => HideCellButton();
        }

        public void DisplayCellButton(int columnIndex, int rowIndex)
        {
            Rectangle cell = _grid.GetCellDisplayRectangle(columnIndex, rowIndex, true);
            if (cell.Width <= 0 || cell.Height <= 0) return;
            int width = Math.Min(cell.Height + 8, cell.Width);
            Bounds = new Rectangle(cell.Right - width, cell.Top, width, cell.Height);
            _col = columnIndex;
            _row = rowIndex;
            Visible = true;
            BringToFront();
        }

        public void HideCellButton()
        {
            Visible = false;
            _col = _row = -1;
        }
    }
}
