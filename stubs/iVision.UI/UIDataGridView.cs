// Stand-in for the iVision.UI control library, which no package registry serves here: the grid
// the device list, terminal and picture views use, a DataGridView with the helper members they
// call (column and row helpers, selected row index, row height, grid lines, border color).
using System.Drawing;
using System.Windows.Forms;

namespace iVision.UI
{
    public class UIDataGridView : DataGridView
    {
        private Color _rectColor = Color.FromArgb(80, 160, 255);

        public UIDataGridView()
        {
            BorderStyle = BorderStyle.None;
        }

        /// <summary>Adds a text column bound to dataPropertyName.</summary>
        public DataGridViewTextBoxColumn AddColumn(string header, string dataPropertyName, int width,
            DataGridViewContentAlignment alignment, bool readOnly = false)
        {
            return AddColumn(new DataGridViewTextBoxColumn(), header, dataPropertyName, width, alignment, readOnly);
        }

        /// <summary>Adds an image column bound to dataPropertyName.</summary>
        public DataGridViewImageColumn AddImageColumn(string header, string dataPropertyName, int width,
            DataGridViewContentAlignment alignment, bool readOnly = false)
        {
            return AddColumn(new DataGridViewImageColumn(), header, dataPropertyName, width, alignment, readOnly);
        }

        private T AddColumn<T>(T column, string header, string dataPropertyName, int width,
            DataGridViewContentAlignment alignment, bool readOnly) where T : DataGridViewColumn
        {
            column.HeaderText = header;
            column.Name = dataPropertyName;
            column.DataPropertyName = dataPropertyName;
            column.Width = width;
            column.ReadOnly = readOnly;
            column.DefaultCellStyle.Alignment = alignment;
            Columns.Add(column);
            return column;
        }

        /// <summary>Adds a row holding the given values, one per column.</summary>
        public int AddRow(params object[] values)
        {
            return Rows.Add(values);
        }

        public void ClearRows()
        {
            Rows.Clear();
        }

        /// <summary>
        /// Index of the selected (highlighted) row, else of the current row, or -1 when there is none;
        /// setting it selects that row. (Mono moves the current cell back to the first row when the
        /// grid is bound anew, while the clicked row stays selected.)
        /// </summary>
        public int SelectedIndex
        {
            get => SelectedRows.Count > 0 ? SelectedRows[0].Index : CurrentCell?.RowIndex ?? -1;
            set
            {
                ClearSelection();
                if (value < 0 || value >= Rows.Count)
                {
                    CurrentCell = null;
                    return;
                }
                foreach (DataGridViewCell cell in Rows[value].Cells)
                {
                    if (cell.Visible)
                    {
                        CurrentCell = cell;
                        break;
                    }
                }
                Rows[value].Selected = true;
            }
        }

        /// <summary>Height of every row, present and future.</summary>
        public int RowHeight
        {
            get => RowTemplate.Height;
            set
            {
                RowTemplate.Height = value;
                foreach (DataGridViewRow row in Rows)
                    row.Height = value;
            }
        }

        public bool ShowGridLine
        {
            get => CellBorderStyle != DataGridViewCellBorderStyle.None;
            set => CellBorderStyle = value ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.None;
        }

        /// <summary>Color of the border drawn around the grid.</summary>
        public Color RectColor
        {
            get => _rectColor;
            set { _rectColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(_rectColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}
