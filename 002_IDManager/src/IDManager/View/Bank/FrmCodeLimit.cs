/*
 * Dialog that edits the per-barcode-type counts in a reader bank's MultiCodeOpt. The constructor
 * takes the bank options from the reader, fills a two-column grid with each type's name and count,
 * and sets the checkbox from BSupportLessCodes. The OK handler first validates every count. It
 * then writes the checkbox and the counts back into that same MultiCodeOpt object in place,
 * matching rows to entries by converting the displayed name back to a type. The caller reads the
 * result after DialogResult.OK.
 */
using IDManager.DAL;
using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Bank.Code;
using System;
using System.Linq;
using System.Windows.Forms;
using ZTools;

namespace IDManager.View.Bank
{
    public partial class FrmCodeLimit : Form
    {
        IReader _ReaderConfig;
        /// <summary>
        /// Edited in place on OK. It is null when the bank has no multi-code options, and then OK
        /// changes nothing.
        /// </summary>
        MultiCodeOpt _MultiCodeOpt;
        public FrmCodeLimit(IDManager.DAL.Reader reader)
        {
            InitializeComponent();

            this.Load += (a, c) =>
            {
                this.CenterToParent();
                this.BringToFront();
            };

            this._ReaderConfig = reader;

            // Styling also turns off AllowUserToAddRows, so Rows.Count on OK counts only real
            // entries and no blank new-row reaches the validation.
            StyleDataGridView(_dataGrid);

            // Column headers follow the configured UI language; any value other than "en" gets
            // Chinese headers.
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                _dataGrid.Columns.Add("CodeType", "Code type");
                _dataGrid.Columns.Add("Count", "Count");
            }
            else
            {
                _dataGrid.Columns.Add("CodeType", "码制");
                _dataGrid.Columns.Add("Count", "数量");
            }
            // The type column is read-only because OK maps its text back to a CodeType_E; only the
            // count can be edited.
            _dataGrid.Columns[0].ReadOnly = true;

            SetBankOpt bankOpt = _ReaderConfig.BankOpt();
            // With no bank options the constructor returns here, so the delete, resize, sort and
            // autosize settings below are not applied.
            if (bankOpt == null) return;
            _MultiCodeOpt = bankOpt.MultiCodeOpt;
            if (_MultiCodeOpt != null)
            {
                // An unset BSupportLessCodes shows as unchecked.
                _chkBoxEnableLess.Checked = _MultiCodeOpt.BSupportLessCodes.GetValueOrDefault();
                foreach (var codeType in _MultiCodeOpt.CodeCntOpts)
                {
                    // Rows.Add() returns the index of the new row, which is then used to fill its
                    // two cells.
                    int index = _dataGrid.Rows.Add();
                    _dataGrid.Rows[index].Cells[0].Value = BarcodeHelper.BarcodeName(codeType.CodeType);
                    _dataGrid.Rows[index].Cells[1].Value = codeType.Count;
                }
            }

            _dataGrid.AllowUserToDeleteRows = false;
            _dataGrid.AllowUserToResizeRows = false;
            _dataGrid.AllowUserToResizeColumns = false;

            _dataGrid.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
            _dataGrid.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells);
            
            SetLanControl();
        }

        private void SetLanControl()
        {
            if(IDManager.Common.AppConfig.Instance.Lan == "en")
            {
            }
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
            // Validation pass: every row must hold an integer from 0 to 128. The first bad row
            // shows a message and returns, so the dialog stays open and _MultiCodeOpt is not
            // touched. Values such as "129", "-1", "" or "abc" all stop here.
            for(int i = 0; i < _dataGrid.Rows.Count; i++)
            {
                var value = _dataGrid.Rows[i].Cells[1].Value;
                int count = 0;
                if(value == null || value.ToString().Length <= 0 || !int.TryParse(value.ToString(), out count) || count < 0 || count > 128)
                {
                    if (IDManager.Common.AppConfig.Instance.Lan == "en")
                    {
                        MessageBox.Show("Please enter all parameters within the range of 0-128");
                    }
                    else
                    {
                        MessageBox.Show("请输入所有参数，且取值范围(0--128)");
                    }
                    return;
                }
            }

            if (_MultiCodeOpt != null)
            {
                _MultiCodeOpt.BSupportLessCodes = this._chkBoxEnableLess.Checked;

                for (int j = 0; j < _dataGrid.Rows.Count; j++)
                {
                    bool find = false;
                    // BarcodeType reverses the BarcodeName call used when filling the grid, giving
                    // the enum value for this row.
                    var CodeType = BarcodeHelper.BarcodeType(_dataGrid.Rows[j].Cells[0].Value.ToString());
                    var value = _dataGrid.Rows[j].Cells[1].Value.ToString();
                    int count = 0;
                    if (value.Length > 0 && int.TryParse(value, out count))
                    {
                        // Every entry with this type gets the new count; a type with no entry yet
                        // is appended as a new CodeCntOpt.
                        foreach(var item in _MultiCodeOpt.CodeCntOpts)
                        {
                            if (item.CodeType == CodeType)
                            {
                                find = true;
                                item.Count = count;
                            }
                        }

                        if(!find)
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
