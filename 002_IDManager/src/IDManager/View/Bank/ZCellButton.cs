using System;
using System.Drawing;
using System.Windows.Forms;

namespace IDManager.View.Bank
{
    /// <summary>
    /// Small "..." button laid over one cell of a grid, for cells edited through a dialog. The grid
    /// shows it on a cell with <see cref="DisplayCellButton"/>; a click raises
    /// <see cref="OnClick"/> with that cell's column and row.
    /// </summary>
    public class ZCellButton : Button
    {
        public class ClickEventArgs : EventArgs
        {
            public int ColumnIndex { get; }

            public int RowIndex { get; }

            public ClickEventArgs(int columnIndex, int rowIndex)
            {
                ColumnIndex = columnIndex;
                RowIndex = rowIndex;
            }
        }

        private readonly DataGridView _grid;
        private int _columnIndex = -1;
        private int _rowIndex = -1;

        public new event EventHandler<ClickEventArgs> OnClick;

        public ZCellButton(DataGridView grid)
        {
            _grid = grid;
            Text = "...";
            TabStop = false;
            Visible = false;
            Cursor = Cursors.Hand;
            grid.Controls.Add(this);
            // A scroll moves the cells away from under the button.
            grid.Scroll += (sender, e) => HideCellButton();
            Click += (sender, e) => OnClick?.Invoke(this, new ClickEventArgs(_columnIndex, _rowIndex));
        }

        /// <summary>Shows the button at the right end of the cell, or hides it if the cell is not in view.</summary>
        public void DisplayCellButton(int columnIndex, int rowIndex)
        {
            Rectangle cell = _grid.GetCellDisplayRectangle(columnIndex, rowIndex, true);
            if (cell.Width <= 0 || cell.Height <= 0)
            {
                HideCellButton();
                return;
            }
            int width = Math.Min(cell.Width, Math.Max(cell.Height, 24));
            Bounds = new Rectangle(cell.Right - width, cell.Top, width, cell.Height);
            _columnIndex = columnIndex;
            _rowIndex = rowIndex;
            Visible = true;
            BringToFront();
        }

        public void HideCellButton()
        {
            Visible = false;
        }
    }
}
