using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZTools.UI.DataGrid
{
    /// <summary>
    /// A grid that shows runs of equal, adjacent values in the columns named in MergeColumnNames
    /// as one cell, with the text once in the middle of the run.
    /// </summary>
    public class RowMergeView : DataGridView
    {
        private List<string> _mergeColumnNames = new List<string>();

        public List<string> MergeColumnNames
        {
            get { return _mergeColumnNames; }
            set { _mergeColumnNames = value ?? new List<string>(); }
        }

        /// <summary>Background of the header cells of the merged columns.</summary>
        public Color MergeColumnHeaderBackColor { get; set; } = SystemColors.Control;

        private bool IsMergeColumn(int col)
        {
            return col >= 0 && _mergeColumnNames.Contains(Columns[col].Name);
        }

        private string CellText(int col, int row)
        {
            return Convert.ToString(this[col, row].Value);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || !IsMergeColumn(e.ColumnIndex))
                return;
            if (e.RowIndex < 0)
            {
                e.CellStyle.BackColor = MergeColumnHeaderBackColor;
                return;
            }
            PaintMergedCell(e);
            e.Handled = true;
        }

        private void PaintMergedCell(DataGridViewCellPaintingEventArgs e)
        {
            int col = e.ColumnIndex, row = e.RowIndex;
            string text = CellText(col, row);
            // The visible rows of the run above and below this one, and their heights.
            int above = 0, below = 0;
            bool lastOfRun = true;
            if (text.Length > 0)
            {
                for (int r = row - 1; r >= 0; r--)
                {
                    if (!Rows[r].Visible) continue;
                    if (CellText(col, r) != text) break;
                    above += Rows[r].Height;
                }
                for (int r = row + 1; r < Rows.Count; r++)
                {
                    if (!Rows[r].Visible) continue;
                    if (CellText(col, r) != text) break;
                    below += Rows[r].Height;
                    lastOfRun = false;
                }
            }
            Rectangle cell = e.CellBounds;
            // A run is painted the same whether or not part of it is selected.
            using (Brush back = new SolidBrush(e.CellStyle.BackColor))
            {
                e.Graphics.FillRectangle(back, cell);
            }
            using (Pen grid = new Pen(GridColor))
            {
                e.Graphics.DrawLine(grid, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
                if (lastOfRun)
                    e.Graphics.DrawLine(grid, cell.Left, cell.Bottom - 1, cell.Right - 1, cell.Bottom - 1);
            }
            Rectangle run = new Rectangle(cell.Left, cell.Top - above, cell.Width, cell.Height + above + below);
            Region clip = e.Graphics.Clip;
            e.Graphics.SetClip(cell);
            TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, run,
                e.CellStyle.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            e.Graphics.Clip = clip;
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (IsMergeColumn(e.ColumnIndex))
                InvalidateColumn(e.ColumnIndex);
        }

        /// <summary>
        /// The pointer moving onto the grid's own editing control is no leave of the cell being
        /// edited. Mono raised one as soon as the editor showed under the pointer, and the bank
        /// panels, which end an edit on a cell's mouse leave, kept only the last key typed.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            Control editor = EditingControl;
            if (editor != null && editor.Visible && editor.RectangleToScreen(editor.ClientRectangle).Contains(MousePosition))
                return;
            base.OnMouseLeave(e);
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            Invalidate();
        }
    }
}
