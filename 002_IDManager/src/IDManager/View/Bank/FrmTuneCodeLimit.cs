/*
 * Dialog that shows, for each entry of a given MultiCodeOpt, its current count next to a proposed
 * count, and lets the user edit the proposal. Proposed values come from the codeConters dictionary
 * keyed by code type, and fall back to the current count. On OK every proposed value must be an
 * integer from 0 to 128. The values are then written into the caller's MultiCodeOpt in place, so
 * the caller sees the new counts after DialogResult.OK.
 */
using Google.Protobuf.WellKnownTypes;
using IDManager.Common;
using IDManager.DAL;
using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Bank.Code;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZTools;

namespace IDManager.View.Bank
{
    public partial class FrmTuneCodeLimit : Form
    {
        /// <summary>
        /// Caller-owned options, edited in place. Null gives an empty grid, and then OK changes
        /// nothing.
        /// </summary>
        MultiCodeOpt _MultiCodeOpt;
        public FrmTuneCodeLimit(MultiCodeOpt opt, Dictionary<CodeType_E, int> codeConters)
        {
            InitializeComponent();

            this.Load += (a, c) =>
            {
                this.CenterToParent();
            };

            this._MultiCodeOpt = opt;

            // Styling also turns off AllowUserToAddRows, so the OK loops see only the filled rows.
            StyleDataGridView(_dataGrid);

            _dataGrid.Columns.Add("CodeType", "码制");
            _dataGrid.Columns.Add("Current", "当前值");
            _dataGrid.Columns.Add("After", "更改后");

            // Type and current value are fixed; only the third column, the value after the change,
            // can be edited.
            _dataGrid.Columns[0].ReadOnly = true;
            _dataGrid.Columns[1].ReadOnly = true;

            if (_MultiCodeOpt != null)
            {
                foreach (var codeType in _MultiCodeOpt.CodeCntOpts)
                {
                    int index = _dataGrid.Rows.Add();
                    _dataGrid.Rows[index].Cells[0].Value = BarcodeHelper.BarcodeName(codeType.CodeType);
                    _dataGrid.Rows[index].Cells[1].Value = codeType.Count;
                    // For example, an entry CodeQr with count 2 and codeConters {CodeQr: 3} shows
                    // a row with 2 and 3; a type missing from the dictionary shows its current
                    // count twice.
                    _dataGrid.Rows[index].Cells[2].Value = codeConters.ContainsKey(codeType.CodeType) ? codeConters[codeType.CodeType] : codeType.Count;
                }
            }

            _dataGrid.AllowUserToDeleteRows = false;
            _dataGrid.AllowUserToResizeRows = false;
            _dataGrid.AllowUserToResizeColumns = false;

            _dataGrid.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
            _dataGrid.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells);
        }


        public void StyleDataGridView(DataGridView dgv)
        {
            try
            {
                // 设置标题行样式  
                dgv.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                dgv.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlDark;
                dgv.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

                // 设置行样式  
                dgv.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);


                // 设置边框样式  
                dgv.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
                dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
                dgv.DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                dgv.AllowUserToAddRows = false;
                dgv.RowHeadersVisible = false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        private void _btnDefault_Click(object sender, EventArgs e)
        {
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _dataGrid.Rows.Count; i++)
            {
                // Validation reads the editable third column. The first empty, non-integer or
                // out-of-range value shows a message and returns, leaving the dialog open and the
                // options unchanged.
                var value = _dataGrid.Rows[i].Cells[2].Value;
                int count = 0;
                if (value == null || value.ToString().Length <= 0 || !int.TryParse(value.ToString(), out count) || count < 0 || count > 128)
                {
                    MessageBox.Show("请输入所有参数，且取值范围(0--128)");
                    return;
                }
            }

            if (_MultiCodeOpt != null)
            {
                for (int j = 0; j < _dataGrid.Rows.Count; j++)
                {
                    bool find = false;
                    // The displayed name is turned back into the type to find the matching
                    // entries.
                    var CodeType = BarcodeHelper.BarcodeType(_dataGrid.Rows[j].Cells[0].Value.ToString());
                    var value = _dataGrid.Rows[j].Cells[2].Value.ToString();
                    int count = 0;
                    if (value.Length > 0 && int.TryParse(value, out count))
                    {
                        // Every entry with this type takes the new count; a type with no entry is
                        // appended.
                        foreach (var item in _MultiCodeOpt.CodeCntOpts)
                        {
                            if (item.CodeType == CodeType)
                            {
                                find = true;
                                item.Count = count;
                            }
                        }

                        if (!find)
                        {
                            _MultiCodeOpt.CodeCntOpts.Add(new MultiCodeOpt.Types.CodeCntOpt
                            {
                                CodeType = CodeType,
                                Count = count,
                            });
                        }
                    }
                    else
                    {
                        Logger.Error("MultiCode Count input Error");
                    }
                }
            }

            // OK is reported even when _MultiCodeOpt was null and nothing was written.
            DialogResult = DialogResult.OK;

            this.Close();
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
