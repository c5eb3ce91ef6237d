/*
 * DataGridView that styles itself when built: bold centered headers, Segoe UI 9pt cells, single
 * borders, full-row selection, no row headers, and no adding, deleting or resizing rows by the
 * user.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IDManager.View.Common.View
{
    public class ZDataGridView : DataGridView
    {
        public ZDataGridView()
        {
            StyleDataGridView(this);

            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AllowUserToResizeColumns = false;
            // Touches only the columns that exist while the constructor runs; columns added
            // afterwards keep their own sort and size modes.
            Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
            Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells);
        }
        /// <summary>
        /// Public and takes any grid, so other DataGridView instances can be given the same look.
        /// </summary>
        public void StyleDataGridView(DataGridView dgv)
        {
            try
            {
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
                dgv.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.ControlDark;
                dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                dgv.DefaultCellStyle.BackColor = Color.Empty;

                dgv.AllowUserToAddRows = false;               // remove last empty row
                dgv.RowHeadersVisible = false;                // remove first vertical row. 
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception ex)
            {
                // A failure while styling is only written to the console, and settings applied
                // before it stay in place.
                Console.WriteLine(ex.Message);
            }
        }
    }
}
