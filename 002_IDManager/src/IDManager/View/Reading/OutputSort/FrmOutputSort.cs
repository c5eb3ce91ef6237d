/*
 * Lets the user reorder a list of sort criteria and, for the code-type criterion, the order of
 * barcode types, then writes the new order back into the same list. The constructor fills the left
 * grid with one row per SortItem: a read-only label in column 0 and a combo box in column 1 whose
 * Tag holds the SortType. The code types of a code-type item go into the second grid. The up and
 * down buttons swap the selected row with its neighbour through DataGridSwapRow. OK clears the
 * passed list and rebuilds it in grid order, mapping combo text back to BAscend, while Cancel only
 * sets DialogResult.
 */
using IDManager.DAL;
using static Ixtelin.Reader.Bank.MultiCodeOpt.Types;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IDManager.View.Reading.OutputSort
{
    public partial class FrmOutputSort : Form
    {
        /// <summary>
        /// Holds the same list object the caller passed in, so _btnOK_Click's Clear and Add calls
        /// change the caller's list in place.
        /// </summary>
        public List<SortItem> _SortItems = null;

        public FrmOutputSort(List<SortItem> sortItems)
        {
            InitializeComponent();

            // CenterToParent runs when Load fires rather than in the constructor.
            this.Load += (sender, e) =>
            {
                this.CenterToParent();
            };

            this._SortItems = sortItems;


            // Only the exact value "en" gives English headers and any other value gives Chinese.
            // Column 0 is read-only in both grids, so in the left grid only the combo column can
            // be edited.
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                this._dataGridLeft.Columns.Add("DataType", "Data type");
                this._dataGridLeft.Columns.Add("Value", "Value");
                this._dataGridLeft.Columns[0].ReadOnly = true;
                this._dataGridCode.Columns.Add("CodeType", "Code type");
                this._dataGridCode.Columns[0].ReadOnly = true;
            }
            else
            {
                this._dataGridLeft.Columns.Add("DataType", "数据项");
                this._dataGridLeft.Columns.Add("Value", "参数值");
                this._dataGridLeft.Columns[0].ReadOnly = true;
                this._dataGridCode.Columns.Add("CodeType", "条码类型");
                this._dataGridCode.Columns[0].ReadOnly = true;
            }

            if (this._SortItems != null)
            {
                foreach (SortItem sortItem in this._SortItems)
                {
                    // Column 1 of each new row is replaced by a fresh combo cell whose Tag carries
                    // the SortType. _btnOK_Click reads the type back from this Tag, not from the
                    // label text, so the Tag must travel with the cell when rows move.
                    int Column = 1;
                    int RowIndex = this._dataGridLeft.Rows.Add();

                    DataGridViewComboBoxCell cb = new DataGridViewComboBoxCell();
                    cb.Tag = sortItem.SortType;
                    this._dataGridLeft[Column, RowIndex] = cb;
                    // A code-type row keeps an empty combo box. Its code types are each added as a
                    // row of the right grid, shown by the name BarcodeHelper.BarcodeName gives. If
                    // several items are code-type, all their types append to that one grid.
                    if (sortItem.SortType == SortType_E.SortTypeCodeType)
                    {
                        if (IDManager.Common.AppConfig.Instance.Lan == "en")
                        {
                            this._dataGridLeft[0, RowIndex].Value = "Code type";
                        }
                        else
                        {
                            this._dataGridLeft[0, RowIndex].Value = "条码类型";
                        }

                        foreach (Ixtelin.Reader.Bank.Code.CodeType_E codeType in sortItem.CodeTypes)
                        {
                            int CodeIndex = this._dataGridCode.Rows.Add();
                            this._dataGridCode[0, CodeIndex].Value = BarcodeHelper.BarcodeName(codeType);
                        }
                    }
                    else
                    {
                        // A SortType matched by no case below keeps "Unknown" as its label and an
                        // empty combo box.
                        string text = "Unknown";

                        iVision.UI.StringList stringList = new iVision.UI.StringList();

                        // Each case fills the combo with two choices, the first standing for
                        // BAscend true, and selects the first when BAscend is true. The English
                        // "Descending " carries a trailing space, and _btnOK_Click trims the value
                        // before comparing it.
                        switch (sortItem.SortType)
                        {
                            case SortType_E.SortTypeCodeLength:
                                if (IDManager.Common.AppConfig.Instance.Lan == "en")
                                {
                                    text = "Code length";
                                    cb.Items.AddRange("Ascending", "Descending ");
                                    cb.Value = (bool)sortItem.BAscend ? "Ascending" : "Descending ";
                                }
                                else
                                {
                                    text = "条码长度";
                                    cb.Items.AddRange("升序", "降序");
                                    cb.Value = (bool)sortItem.BAscend ? "升序" : "降序";
                                }
                                break;
                            case SortType_E.SortTypeCoordCenterX:
                                if (IDManager.Common.AppConfig.Instance.Lan == "en")
                                {
                                    text = "Center coordinates X";
                                    cb.Items.AddRange("From left", "From right");
                                    cb.Value = (bool)sortItem.BAscend ? "From left" : "From right";
                                }
                                else
                                {
                                    text = "中心坐标X";
                                    cb.Items.AddRange("从左", "从右");
                                    cb.Value = (bool)sortItem.BAscend ? "从左" : "从右";
                                }
                                break;
                            case SortType_E.SortTypeCoordCenterY:
                                if (IDManager.Common.AppConfig.Instance.Lan == "en")
                                {
                                    text = "Center coordinates Y";
                                    cb.Items.AddRange("From top", "From buttom");
                                    cb.Value = (bool)sortItem.BAscend ? "From top" : "From buttom";
                                }
                                else
                                {
                                    text = "中心坐标Y";
                                    cb.Items.AddRange("从上", "从下");
                                    cb.Value = (bool)sortItem.BAscend ? "从上" : "从下";
                                }
                                break;
                            case SortType_E.SortTypeRoiId:
                                // The ROI ID label is the same in both languages; only the combo
                                // choices change.
                                text = "ROI ID";
                                if (IDManager.Common.AppConfig.Instance.Lan == "en")
                                {
                                    cb.Items.AddRange("Ascending", "Descending ");
                                    cb.Value = (bool)sortItem.BAscend ? "Ascending" : "Descending ";
                                }
                                else
                                {
                                    cb.Items.AddRange("升序", "降序");
                                    cb.Value = (bool)sortItem.BAscend ? "升序" : "降序";
                                }
                                break;
                            case SortType_E.SortTypeCodeType:
                                if (IDManager.Common.AppConfig.Instance.Lan == "en") text = "Code type"; else text = "条码类型";
                                break;
                            case SortType_E.SortTypeScanSequence:
                                if (IDManager.Common.AppConfig.Instance.Lan == "en")
                                {
                                    text = "Scan sequence";
                                    cb.Items.AddRange("Ascending", "Descending ");
                                    cb.Value = (bool)sortItem.BAscend ? "Ascending" : "Descending ";
                                }
                                else
                                {
                                    text = "扫描顺序";
                                    cb.Items.AddRange("升序", "降序");
                                    cb.Value = (bool)sortItem.BAscend ? "升序" : "降序";
                                }
                                break;
                        }

                        this._dataGridLeft[0, RowIndex].Value = text;
                    }

                }
            }
        }

        /// <summary>
        /// Swaps the first selected row with the row above (bUp true) or below, then moves the
        /// selection with it. Nothing happens with no selection or at the grid's edge. For example,
        /// with three rows and row 2 selected, down does nothing, while up swaps rows 1 and 2 and
        /// selects row 1.
        /// </summary>
        private void DataGridSwapRow(DataGridView dataGridView, bool bUp)
        {
            if (dataGridView.SelectedRows.Count == 0) return;

            DataGridViewRow row = dataGridView.SelectedRows[0];

            if ((bUp && row.Index > 0) || (!bUp && row.Index < dataGridView.Rows.Count - 1))
            {
                int targetIndex = bUp ? row.Index - 1 : row.Index + 1;

                DataGridViewRow prevOrLastRow = dataGridView.Rows[targetIndex];

                // The code grid holds plain values, so they are swapped cell by cell through a
                // temporary array indexed by column.
                if (dataGridView == this._dataGridCode)
                {
                    object[] values = new object[prevOrLastRow.Cells.Count];

                    foreach (DataGridViewCell cell in prevOrLastRow.Cells)
                    {
                        values[cell.ColumnIndex] = cell.Value;
                        cell.Value = row.Cells[cell.ColumnIndex].Value;
                    }

                    foreach (DataGridViewCell cell in row.Cells) cell.Value = values[cell.ColumnIndex];
                }
                else
                {
                    // In the left grid the combo cells carry their own Items, Value and Tag, so
                    // the cell objects are swapped, not their values. Both positions first get
                    // blank cells to detach cb1 and cb2, since a cell still placed in the grid
                    // cannot be assigned to another position.
                    DataGridViewComboBoxCell cb1 = dataGridView[1, targetIndex] as DataGridViewComboBoxCell;

                    DataGridViewComboBoxCell cb2 = dataGridView[1, row.Index] as DataGridViewComboBoxCell;

                    dataGridView[1, targetIndex] = new DataGridViewComboBoxCell();
                    dataGridView[1, row.Index] = new DataGridViewComboBoxCell();

                    dataGridView[1, row.Index] = cb1;
                    dataGridView[1, targetIndex] = cb2;

                    // The label in column 0 is a plain value and is swapped directly.
                    object v1 = dataGridView[0, targetIndex].Value;
                    dataGridView[0, targetIndex].Value = dataGridView[0, row.Index].Value;
                    dataGridView[0, row.Index].Value = v1;
                }

                // Moving the selection to the target row lets repeated clicks keep moving the same
                // item.
                dataGridView.Rows[row.Index].Selected = false;
                dataGridView.Rows[targetIndex].Selected = true;
            }
        }

        private void _btnUp1_Click(object sender, EventArgs e)
        {
            // Moves the selected sort criterion up one place in the left grid.
            this.DataGridSwapRow(this._dataGridLeft, true);
        }

        private void _btnDown1_Click(object sender, EventArgs e)
        {
            this.DataGridSwapRow(this._dataGridLeft, false);
        }

        private void _btnUpOfCode_Click(object sender, EventArgs e)
        {
            // Moves the selected code type up one place in the right grid.
            this.DataGridSwapRow(this._dataGridCode, true);
        }

        private void _btnDownOfCode_Click(object sender, EventArgs e)
        {
            this.DataGridSwapRow(this._dataGridCode, false);
        }

        /// <summary>
        /// Rebuilds _SortItems from the left grid top to bottom, so the on-screen row order becomes
        /// the list order. A row whose column 1 is not a combo cell is skipped.
        /// </summary>
        private void _btnOK_Click(object sender, EventArgs e)
        {
            this._SortItems.Clear();

            for (int i = 0; i < this._dataGridLeft.Rows.Count; i++)
            {
                DataGridViewComboBoxCell cb = this._dataGridLeft.Rows[i].Cells[1] as DataGridViewComboBoxCell;

                if (cb != null)
                {
                    SortType_E sortType = (SortType_E)cb.Tag;

                    if (sortType == SortType_E.SortTypeCodeType)
                    {
                        // A code-type item always gets BAscend true. Its CodeTypes are filled from
                        // the right grid in its current order, each display name mapped back
                        // through BarcodeHelper.BarcodeType.
                        SortItem sortItem = new SortItem() { BAscend = true, SortType = sortType };

                        for (int j = 0; j < _dataGridCode.Rows.Count; j++)
                        {
                            sortItem.CodeTypes.Add(BarcodeHelper.BarcodeType(_dataGridCode.Rows[j].Cells[0].Value.ToString()));
                        }

                        this._SortItems.Add(sortItem);
                    }
                    else
                    {
                        // Only the three first-choice strings of the current language give BAscend
                        // true; any other text gives false. For example, "From right" becomes
                        // false and "从上" becomes true.
                        string txt = cb.Value.ToString().Trim();
                        if (IDManager.Common.AppConfig.Instance.Lan == "en")
                        {
                            this._SortItems.Add(new SortItem() { BAscend = txt == "Ascending" || txt == "From left" || txt == "From top", SortType = sortType });
                        }
                        else
                        {
                            this._SortItems.Add(new SortItem() { BAscend = txt == "升序" || txt == "从左" || txt == "从上", SortType = sortType });
                        }
                    }
                }
            }

            // Setting DialogResult closes the form when it is shown modally, and OK tells the
            // caller _SortItems now holds the edited order.
            this.DialogResult = DialogResult.OK;
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves _SortItems exactly as it was passed in.
            this.DialogResult = DialogResult.Cancel;
        }

    }
}
