/*
 * Shows the per-bank reader settings of a 16-bank device as a grid, with one row per setting and
 * one column per bank, and writes user edits back into the configuration that is being changed for
 * the current device. The constructor builds the rows from localized item groups and puts the
 * right editor cell type in every bank column. OnLoadSucc fills the grid from Reader's bank
 * options. Edits flow back through two paths: numeric and ROI cells through UpdateTextCellValue,
 * and combo cells through DataGridViewBank_CellLeave. Value changes, the code count and the "allow
 * fewer" checkbox each raise UploadBankHandler(true).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Storage.Configuration;
using Ixtelin.Reader;
using Ixtelin.Reader.Bank;
using DataGridView = System.Windows.Forms.DataGridView;
using IDManager.ZComponent;

namespace IDManager.View.Bank.VS640
{
    public partial class UCBank : IUCBank
    {
        /// <summary>
        /// Number of bank columns added after the group and item columns. Bank columns are 2 to 17,
        /// so the bank count the config check expects is ColumnCount - 2 = 16.
        /// </summary>
        private const int BANK_MAX = 16;
        /// <summary>
        /// Static, so every instance shares the last code count set by any instance, whether from
        /// the box's ValueChanged or from OnLoadSucc.
        /// </summary>
        public static int _CodeCount = 0;

        /// <summary>
        /// Draws a button over the code-detail cell under the mouse, and its OnClick opens the
        /// symbology dialog.
        /// </summary>
        private ZCellButton _ZCellButton;
        /// <summary>
        /// Editing control of the last combo cell opened in a bank column, kept so CellLeave can
        /// read its SelectedIndex after the edit ends.
        /// </summary>
        private System.Windows.Forms.ComboBox _currentComboBox;
        /// <summary>
        /// Set to true while OnLoadSucc fills the grid, so the dirty-state handler does not commit
        /// the programmatic values as user edits.
        /// </summary>
        private bool _isNoise;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  //WS_EX_COMPOSITED合并窗体的所有控件的绘制到顶级窗体。 在顶级窗体中产生刷新动作，避免在子控件中产生闪烁问题
                return cp;
            }
        }
        /// <summary>
        /// Maps each group name to its item captions, in display order. The rows built from it must
        /// line up with ItemIndex_E.
        /// </summary>
        private Dictionary<string, List<string>> _ItemGroups = new Dictionary<string, List<string>>();

        /// <summary>
        /// Rows whose bank cells show a ZCellButton instead of an editor. Only the code-detail row
        /// is listed.
        /// </summary>
        List<int> _btnCellIndexs = new List<int> { (int)ItemIndex_E.CodeDetail };

        /// <summary>
        /// 数字输入框
        /// </summary>
        Dictionary<int, ValRange> _textNumCellIndexs = new Dictionary<int, ValRange>
        {
            {(int)ItemIndex_E.TryCount,new ValRange{Min=0,Max=100}},
            {(int)ItemIndex_E.DecTimeout,new ValRange{Min=0,Max=100}},
            {(int)ItemIndex_E.ShutterDly,new ValRange{Min=0,Max=100}},

            {(int)ItemIndex_E.OutputLength,new ValRange{Min=0,Max=100}},
            {(int)ItemIndex_E.StartPosition,new ValRange{Min=0,Max=100}},

            {(int)ItemIndex_E.Exposure,new ValRange{Min=0,Max=100}},
            {(int)ItemIndex_E.Gain,new ValRange{Min=0,Max=100}},

            {(int)ItemIndex_E.Filter1Cnt,new ValRange{Min=0,Max=100}},
            {(int)ItemIndex_E.Filter2Cnt,new ValRange{Min=0,Max=100}},
            {(int)ItemIndex_E.Filter3Cnt,new ValRange{Min=0,Max=100}},
            {(int)ItemIndex_E.Filter4Cnt,new ValRange{Min=0,Max=100}},
        };

        /// <summary>
        /// 组合下拉框
        /// </summary>
        readonly List<int> _comboCellIndexs = new List<int>
        {
            (int)ItemIndex_E.Enable,
            (int)ItemIndex_E.DecodeType,
            (int)ItemIndex_E.InverseRead,
            (int)ItemIndex_E.OutputLengthLimit,
            (int)ItemIndex_E.OutputDirection,
            (int)ItemIndex_E.Polarizing,
            (int)ItemIndex_E.Filter1Type,
            (int)ItemIndex_E.Filter2Type,
            (int)ItemIndex_E.Filter3Type,
            (int)ItemIndex_E.Filter4Type,
        };

        /// <summary>
        /// Builds the grid in a fixed order: styling, localized rows, bank columns with typed
        /// cells, then event wiring. The row-index logic further down relies on this order.
        /// </summary>
        public UCBank()
        {
            InitializeComponent();
            // Commits combo edits as soon as they become dirty, so CellValueChanged fires without
            // the cell having to lose focus first.
            dataGridViewBank.CurrentCellDirtyStateChanged += dataGridViewBank_CurrentCellDirtyStateChanged;
            // A second ValueChanged handler that runs next to the designer-wired one. It copies
            // the count into the live multi-code options and into the shared static.
            _numEditCodeCnt.ValueChanged += (s, e) =>
            {
                var opt = BankOpt();
                if (opt != null && opt.MultiCodeOpt != null)
                    opt.MultiCodeOpt.CodeCnt = (int)_numEditCodeCnt.Value;
                _CodeCount = (int)_numEditCodeCnt.Value;
            };
            // Called before any rows are added. It turns off the user add-row, so Rows.Count later
            // equals the number of item rows only.
            StyleDataGridView(dataGridViewBank);
            _ZCellButton = new ZCellButton(dataGridViewBank);
            _ZCellButton.OnClick += _ZCellButton_OnClick;

            // English and Chinese captions differ, but both branches must list the same groups and
            // item counts (7, 5, 1, 2 and 8, for 23 rows), because the row indexes are ItemIndex_E
            // values.
            if (AppConfig.Instance.Lan == "en")
            {
                _ItemGroups.Add("Common", new List<string> { "Alternate", "Decode Algorithm",
                                                         "Repeat read attempts", "Decode timeout(ms)",
                                                         "Shutter delay(ms)", "Decoding area",
                                                         "Inverse read" });
                _ItemGroups.Add("Code", new List<string> { "Code detail setting",
                                                       "Output Length Limitation",
                                                       "Mode", "Output Length", "Starting position" });
                _ItemGroups.Add("Light", new List<string>{ "Internal Light"});
                _ItemGroups.Add("Camera", new List<string>{ "Exposure(us)", "Gain" });
                _ItemGroups.Add("Image filter", new List<string>{ "Image filter 1", "Image filter 1 count",
                                                             "Image filter 2", "Image filter 2 count",
                                                             "Image filter 3", "Image filter 3 count",
                                                            "Image filter 4", "Image filter 4 count"
                                                            });
            }
            else
            {
                _ItemGroups.Add("通用", new List<string> { "交替", "解码方式",
                                                         "重试次数","解码超时时间(ms)",
                                                         "快门延迟时间(ms)","解码范围",
                                                         "黑白反转" });
                _ItemGroups.Add("条码", new List<string> { "条码详细设置",
                                                       "输出长度限制",
                                                       "限制位数输出方向",
                                                       "限制输出的有效位数",
                                                       "限制长度输入的开始位置" });
                _ItemGroups.Add("照明", new List<string>{ "偏光滤光镜"});
                _ItemGroups.Add("相机参数", new List<string>{ "曝光(us)", "增益" });
                _ItemGroups.Add("图像预处理", new List<string>{ "图像预处理1", "图像预处理1 次数",
                                                             "图像预处理 2", "图像预处理2 次数",
                                                             "图像预处理 3", "图像预处理3 次数",
                                                            "图像预处理4", "图像预处理4 次数"
                                                            });
            }
            // The group and item columns are labels only. Only the bank columns added below can be
            // edited.
            dataGridViewBank.Columns[0].ReadOnly = true;
            dataGridViewBank.Columns[1].ReadOnly = true;
            // Lets RowMergeView merge runs of equal group names in the first column into one
            // visual cell.
            dataGridViewBank.MergeColumnNames.Add("ColGroup");
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count.ToString());
            // Running count of rows added so far. Row index = rows of earlier groups + position in
            // the current group; for example, "Code detail setting" is at 7 + 0 = 7, which equals
            // ItemIndex_E.CodeDetail.
            int cnt_group = 0;
            foreach (var grp in _ItemGroups)
            {
                int cnt_item = 0;
                foreach (var item in grp.Value)
                {
                    dataGridViewBank.Rows.Add();
                    // Each grid row gets its caption in column 1 and its group name in column 0.
                    // The repeated group name is what the merge in column 0 relies on.
                    dataGridViewBank[1, cnt_group + cnt_item].Value = item;
                    dataGridViewBank[0, cnt_group + cnt_item].Value = grp.Key;
                    cnt_item++;
                }
                cnt_group += cnt_item;
                // Draws a thicker line under the last row of each group. For example, after
                // Common, cnt_group is 7, so row 6 gets the divider.
                dataGridViewBank.Rows[cnt_group - 1].DividerHeight = 2;
            }
            // Adds one column per bank. Column cl is labeled with bank number cl - 1, so column 2
            // shows bank 1 and column 17 shows bank 16.
            for (int cl = 2; cl < 2 + BANK_MAX; cl++)
            {
                dataGridViewBank.Columns.Add(new DataGridViewTextBoxColumn());
                if (AppConfig.Instance.Lan == "en")
                {
                    dataGridViewBank.Columns[cl].HeaderText = "Bank " + (cl - 1).ToString();
                }
                else
                {
                    dataGridViewBank.Columns[cl].HeaderText = "库 " + (cl - 1).ToString();
                }

                for (int row = 0; row < dataGridViewBank.Rows.Count; row++)
                {
                    // Picks the editor for each row in a fixed order: combo rows first, then
                    // button rows, then numeric rows. Any other row (ROI) keeps the plain text
                    // cell of the new column.
                    if (_comboCellIndexs.Contains(row))
                    {
                        var cmb = new DataGridViewComboBoxCell();
                        dataGridViewBank[cl, row] = cmb;
                        // The item order in each combo is its meaning. Items are later turned into
                        // device enums as SelectedIndex + 1, so for example "Advanced" (index 1)
                        // becomes decoder type 2.
                        if (row == (int)ItemIndex_E.DecodeType)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cmb.Items.AddRange("Standard", "Advanced", "Expert");
                                dataGridViewBank[cl, row].Value = "Advanced";
                            }
                            else
                            {
                                cmb.Items.AddRange("轻量级", "中量级", "重量级");
                                dataGridViewBank[cl, row].Value = "中量级";
                            }

                        }
                        else if (row == (int)ItemIndex_E.Polarizing)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cmb.Items.AddRange("Disable", "Enable");
                                dataGridViewBank[cl, row].Value = "Disable";
                            }
                            else
                            {
                                cmb.Items.AddRange("关", "开");
                                dataGridViewBank[cl, row].Value = "关";
                            }

                        }
                        else if (row == (int)ItemIndex_E.Filter1Type || row == (int)ItemIndex_E.Filter2Type || row == (int)ItemIndex_E.Filter3Type || row == (int)ItemIndex_E.Filter4Type)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cmb.Items.AddRange("Disable", "Equalize", "Dilation", "Erosion", "Morphological Open", "Morphological Close", "Median Filter", "Sharpen");
                                dataGridViewBank[cl, row].Value = "Disable";
                            }
                            else
                            {
                                cmb.Items.AddRange("禁用", "均衡化", "扩展", "收缩", "开运算", "闭运算", "中值", "锐化");
                                dataGridViewBank[cl, row].Value = "禁用";
                            }

                        }
                        else if (row == (int)ItemIndex_E.OutputDirection)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cmb.Items.AddRange("Forward", "Reverse");
                                dataGridViewBank[cl, row].Value = "Forward";
                            }
                            else
                            {
                                cmb.Items.AddRange("正向", "反向");
                                dataGridViewBank[cl, row].Value = "正向";
                            }
                        }

                        else
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cmb.Items.AddRange("Disable", "Enable");
                                dataGridViewBank[cl, row].Value = "Disable";
                            }
                            else
                            {
                                cmb.Items.AddRange("禁用", "启用");
                                dataGridViewBank[cl, row].Value = "禁用";
                            }
                        }
                    }
                    else if (_btnCellIndexs.Contains(row))
                    {
                        // The code-detail cell cannot be typed into. It only holds a value and is
                        // changed through the overlaid button.
                        dataGridViewBank[cl, row].ReadOnly = true;
                        dataGridViewBank[cl, row].Value = 1;
                    }
                    else if (_textNumCellIndexs.Keys.Contains(row))
                    {
                        // The bounds given to each numeric cell are the real input limits for that
                        // row. The _textNumCellIndexs dictionary only decides which rows get a
                        // numeric cell at all.
                        switch ((ItemIndex_E)row)
                        {
                            case ItemIndex_E.TryCount:
                                {
                                    dataGridViewBank[cl, row] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(0, 32);
                                }
                                break;
                            case ItemIndex_E.DecTimeout:
                                {
                                    dataGridViewBank[cl, row] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 100000);
                                }
                                break;
                            case ItemIndex_E.ShutterDly:
                                {
                                    dataGridViewBank[cl, row] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(0, 2550);
                                }
                                break;

                            case ItemIndex_E.OutputLength:
                                {
                                    dataGridViewBank[cl, row] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 8000);
                                }
                                break;
                            case ItemIndex_E.StartPosition:
                                {
                                    dataGridViewBank[cl, row] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(0, 7999);
                                }
                                break;

                            case ItemIndex_E.Exposure:
                                {
                                    dataGridViewBank[cl, row] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 5000000);
                                }
                                break;
                            case ItemIndex_E.Gain:
                                {
                                    dataGridViewBank[cl, row] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(0, 84);
                                }
                                break;

                            case ItemIndex_E.Filter1Cnt:
                            case ItemIndex_E.Filter2Cnt:
                            case ItemIndex_E.Filter3Cnt:
                            case ItemIndex_E.Filter4Cnt:
                                {
                                    dataGridViewBank[cl, row] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 16);
                                }
                                break;
                        }
                    }
                }
            }

            // Row and column sizes and order are fixed, because all handlers find settings by raw
            // row and column index.
            dataGridViewBank.AllowUserToDeleteRows = false;
            dataGridViewBank.AllowUserToResizeRows = false;
            dataGridViewBank.AllowUserToResizeColumns = false;
            // Sorting is turned off for every column, including the bank columns added above,
            // because a sort would reorder rows away from ItemIndex_E.
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.AutoSizeMode = DataGridViewAutoSizeColumnMode.None);
            dataGridViewBank.CellMouseEnter += dataGridView_CellMouseEnter;
            dataGridViewBank.CellMouseLeave += dataGridView_CellMouseLeave;
            dataGridViewBank.CellValueChanged += DataGridViewBank_CellValueChanged;
            dataGridViewBank.CellBeginEdit += DataGridViewBank_CellBeginEdit;
            dataGridViewBank.EditingControlShowing += DataGridViewBank_EditingControlShowing;
            dataGridViewBank.CellEndEdit += DataGridViewBank_CellEndEdit;
            dataGridViewBank.CellLeave += DataGridViewBank_CellLeave;

            // A validating cell sends its numeric or ROI value to the config before focus moves
            // on. CellEndEdit does the same.
            dataGridViewBank.CellValidating += (object sender, DataGridViewCellValidatingEventArgs e) =>
            {
                // The ROI row is parsed only while it is really being edited. This keeps a plain
                // focus change from re-parsing its text and possibly showing the format error
                // again.
                if (e.RowIndex == (int)ItemIndex_E.ROI && !dataGridViewBank.IsCurrentCellInEditMode) return;
                UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
            };
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count.ToString());
            // Editing starts only on a keystroke or F2, so a single click on a cell does not open
            // its editor.
            dataGridViewBank.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            // The output-direction combo is shown but cannot be edited. Its value only changes
            // through OnLoadSucc.
            dataGridViewBank.Rows[(int)ItemIndex_E.OutputDirection].ReadOnly = true;
            dataGridViewBank.Rows[(int)ItemIndex_E.ShutterDly].Visible = false;//隐藏“快门延迟行”
            SetLanControl();
        }

        /// <summary>
        /// Only the English setting changes anything. Chinese texts come from the designer.
        /// Children that do not set their own font take the new Arial font from the direct child
        /// controls.
        /// </summary>
        private void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                doubleBufferedGroupBox1.Text = "Multi-barcode setting";
                _btnDetail.Text = "Detail";
                label1.Text = "Number of codes read";
                _chkBoxEnableLess.Text = "Allow less than number limit";
                foreach (Control ctl in this.Controls)
                {
                    ctl.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                }
            }
        }

        /// <summary>
        /// Any cell value change flags the bank options for upload, including changes made by
        /// OnLoadSucc.
        /// </summary>
        private void DataGridViewBank_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Writes one numeric or ROI cell into the bank options at list position col - 2 of the
        /// config being changed. All other rows and the label columns (col &lt;= 1) are ignored.
        /// </summary>
        void UpdateTextCellValue(int row, int col)
        {
            if (row == (int)ItemIndex_E.ROI || _textNumCellIndexs.Keys.Contains(row))
            {
                if (col <= 1) return;
                var cfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                // Does nothing when there is no config, or when the config's bank count is not
                // exactly 16 (ColumnCount - 2). This makes sure col - 2 points to a matching list
                // entry.
                if (cfg == null || cfg.NormalCfg == null || cfg.NormalCfg.BankOpt == null || cfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2 || cfg.NormalCfg.BankOpt.Banks.Count == 0)
                {
                    MessageBox.Show("BankOpt is null or bank count != column count");
                    return;
                }
                var opt = cfg.NormalCfg.BankOpt.Banks[col - 2];

                if (_textNumCellIndexs.Keys.Contains(row))
                {
                    // The cast fails for non-numeric cells, so a row in the dictionary whose cell
                    // was replaced does nothing here.
                    var cell = dataGridViewBank[col, row] as ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell;
                    if (cell != null)
                    {
                        switch ((ItemIndex_E)row)
                        {
                            case ItemIndex_E.TryCount:
                                opt.CommonOpt.TryCount = cell.CurrentValue;
                                break;
                            case ItemIndex_E.DecTimeout:
                                opt.CommonOpt.DecodeTimeout = cell.CurrentValue;
                                break;
                            case ItemIndex_E.ShutterDly:
                                opt.CommonOpt.ShutterDelay = cell.CurrentValue;
                                break;
                            case ItemIndex_E.OutputLength:
                                opt.CodeOpt.OutputLen = cell.CurrentValue;
                                break;
                            case ItemIndex_E.StartPosition:
                                opt.CodeOpt.StartOffset = cell.CurrentValue;
                                break;

                            case ItemIndex_E.Exposure:
                                opt.SensorOpt.Exposure = cell.CurrentValue;
                                break;
                            case ItemIndex_E.Gain:
                                opt.SensorOpt.Gain = cell.CurrentValue;
                                break;
                            // A filter count is written only if that filter exists in the bank.
                            // For example, with two filters, edits to the Filter3 and Filter4
                            // count rows are dropped.
                            case ItemIndex_E.Filter1Cnt:
                                if (opt.Filters.Count > 0)
                                    opt.Filters[0].Count = cell.CurrentValue;
                                break;
                            case ItemIndex_E.Filter2Cnt:
                                if (opt.Filters.Count > 1)
                                    opt.Filters[1].Count = cell.CurrentValue;
                                break;
                            case ItemIndex_E.Filter3Cnt:
                                if (opt.Filters.Count > 2)
                                    opt.Filters[2].Count = cell.CurrentValue;
                                break;
                            case ItemIndex_E.Filter4Cnt:
                                if (opt.Filters.Count > 3)
                                    opt.Filters[3].Count = cell.CurrentValue;
                                break;
                        }
                    }
                }
                else
                {
                    // ROI text forms: "-1" gives [-1], "3-5" gives [3, 4, 5], "7" gives [7], and
                    // empty text gives an error with the ids left unchanged. Non-numeric text
                    // makes Convert throw, which the catch reports.
                    try
                    {
                        List<int> roilst = new List<int>();
                        bool isErrorInfo = false;
                        
                        string numstr = dataGridViewBank[col, row].Value.ToString();
                        if (numstr == "-1")
                        {
                            roilst.Add(-1);
                        }
                        else
                        {
                            if (numstr.Contains("-"))
                            {
                                // Only the first two parts are read. A range given high to low,
                                // such as "5-3", runs the loop zero times and clears the ids.
                                string[] tmp = numstr.Split('-');
                                for (int i = Convert.ToInt32(tmp[0]); i <= Convert.ToInt32(tmp[1]); i++)
                                {
                                    roilst.Add(i);
                                }
                            }else if (numstr != "")
                            {
                                roilst.Add(Convert.ToInt32(numstr));
                            }
                            else
                            {
                                isErrorInfo = true;
                            }

                            if (isErrorInfo)
                            {
                                MessageBox.Show("ROI编号格式有误");
                            }
                        }
                        // The id list is replaced as a whole, and only when parsing succeeded, so
                        // bad input leaves the old ROI ids in place.
                        if (!isErrorInfo) {
                            opt.CommonOpt.RoiIds.Clear();
                            
                            foreach (var roi in roilst)
                            {
                                opt.CommonOpt.RoiIds.Add(roi);
                            }
                        }
                        // Logs the raw text even after a failed parse.
                        ZTools.Logger.Debug("Update ROIs:" + numstr);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("ROI编号格式有误");
                    }
                }
            }
        }

        /// <summary>
        /// Sends numeric and ROI cells to the config once the editor closes. Combo cells are
        /// handled in CellLeave instead.
        /// </summary>
        private void DataGridViewBank_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ZTools.Logger.Debug("Cell " + e.RowIndex);
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Sets SuppressKeyPress for Enter, so no KeyPress for it reaches the grid.
        /// </summary>
        private void DataGridViewBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) e.SuppressKeyPress = true;
        }
        /// <summary>
        /// Writes a combo selection into the bank options, either when the cell loses focus or when
        /// the mouse leaves it.
        /// </summary>
        private void DataGridViewBank_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only once per edit, after CellBeginEdit tagged the cell, and not while the
            // drop-down list is still open. Otherwise a pointer move over the list would commit
            // too early.
            if (dataGridViewBank.CurrentCell != null && dataGridViewBank.CurrentCell.Tag != null && (CellStatus_E)dataGridViewBank.CurrentCell.Tag == CellStatus_E.BeginEdit
                && !(_currentComboBox != null && _currentComboBox.DroppedDown))
            {
                // The tag is cleared before EndEdit, so any nested leave event raised by ending
                // the edit does not write the value a second time.
                dataGridViewBank.CurrentCell.Tag = CellStatus_E.Idle;
                int curCol = dataGridViewBank.CurrentCell.ColumnIndex;
                int curRow = dataGridViewBank.CurrentCell.RowIndex;
                dataGridViewBank.EndEdit();
                // Same 16-bank check as UpdateTextCellValue. The bank is again chosen by list
                // position curCol - 2.
                if (curCol > 1)
                {
                    var cfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                    if (cfg == null || cfg.NormalCfg == null || cfg.NormalCfg.BankOpt == null || cfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2 || cfg.NormalCfg.BankOpt.Banks.Count == 0)
                    {
                        MessageBox.Show("BankOpt is null or bank count != column count");
                        return;
                    }
                    var opt = cfg.NormalCfg.BankOpt.Banks[curCol - 2];
                    // Applies only to combo rows, and only when an editing combo has been
                    // captured. The stored control's SelectedIndex is the source of the value.
                    if ((_comboCellIndexs.FindIndex(0, (x) => x == curRow) >= 0)
                        && _currentComboBox != null)
                    {
                        switch ((ItemIndex_E)curRow)
                        {
                            // The two-item combos (enable, inverse read, length limit) map index 1
                            // to true and index 0 to false.
                            case ItemIndex_E.Enable:
                                opt.CommonOpt.Enable = _currentComboBox.SelectedIndex == 1;
                                ZTools.Logger.Debug("-----------BANK:" + (curCol-1).ToString() +"\tEnable:"+ opt.CommonOpt.Enable.ToString());
                                break;
                            case ItemIndex_E.DecodeType:
                                // Enum values start at 1 while combo indexes start at 0. For
                                // example, "Expert" (index 2) becomes decoder type 3.
                                opt.CommonOpt.DecoderType = (DecoderType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.InverseRead:
                                opt.CommonOpt.BInverseRead = _currentComboBox.SelectedIndex == 1;
                                break;
                            case ItemIndex_E.OutputLengthLimit:
                                opt.CodeOpt.OutputLenLimit = _currentComboBox.SelectedIndex == 1;
                                break;
                            case ItemIndex_E.OutputDirection:
                                opt.CodeOpt.CodeMode = (Ixtelin.Reader.Bank.CodeOpt.Types.CodeMode_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Polarizing:
                                opt.LightOpt.Polarization = (Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            // As with the counts, a filter type is written only for filters that
                            // exist in this bank.
                            case ItemIndex_E.Filter1Type:
                                if (opt.Filters.Count > 0)
                                    opt.Filters[0].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter2Type:
                                if (opt.Filters.Count > 1)
                                    opt.Filters[1].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter3Type:
                                if (opt.Filters.Count > 2)
                                    opt.Filters[2].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter4Type:
                                if (opt.Filters.Count > 3)
                                    opt.Filters[3].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the cell so CellLeave knows an edit is pending.
        /// </summary>
        private void DataGridViewBank_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dataGridViewBank.CurrentCell.Tag = CellStatus_E.BeginEdit;
        }

        /// <summary>
        /// For the code-detail button, column 2 becomes bank index 1. That matches OnLoadSucc,
        /// which puts bank Id n in column n + 1.
        /// </summary>
        void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            int bankIdx = e.ColumnIndex - 1;
            var bankOpt = BankChannelOpt(bankIdx);
            if (e.RowIndex == (int)ItemIndex_E.CodeDetail)
            {
                if (bankOpt == null || bankOpt.CodeOpt == null || bankOpt.CodeOpt.Codes == null)
                {
                    MessageBox.Show("加载的条码未赋值");
                }
                else
                {
                    var frmSym = new FrmSymbology(bankIdx, bankOpt.CodeOpt);
                    // The grid is reloaded only after OK, so the code-detail text shows the new
                    // selection.
                    if (DialogResult.OK == frmSym.ShowDialog())
                        OnLoadSucc();
                }

            }
        }

        /// <summary>
        /// Keeps the editing combo of bank-column combo rows. Other cells leave the last stored
        /// combo in place.
        /// </summary>
        private void DataGridViewBank_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridViewBank.CurrentCell.ColumnIndex > 1 && _comboCellIndexs.FindIndex(0, (x) => x == dataGridViewBank.CurrentCell.RowIndex) >= 0)
            {
                _currentComboBox = e.Control as System.Windows.Forms.ComboBox;
            }
        }

        /// <summary>
        /// Sets the header and cell fonts and colors, hides row headers and turns off the add-row.
        /// Any styling exception is only written to the console.
        /// </summary>
        public void StyleDataGridView(DataGridView dgv)
        {
            try
            {
                //标题行
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
                dgv.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlDark;
                dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                //行设置
                dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;//设置行样式
                dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;//列头部样式

                dgv.DefaultCellStyle.BackColor = Color.Empty;
                dgv.AllowUserToAddRows = false;//设置不能手动增加行列 
                dgv.RowHeadersVisible = false;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
        }

        /// <summary>
        /// Fills every bank column from Reader's bank options, going down the rows in ItemIndex_E
        /// order with a running rowIdx. Returns early if there are no options or no bank list.
        /// </summary>
        public override void OnLoadSucc()
        {
            var opt = Reader?.BankOpt();
            if (opt == null || opt.Banks == null) return;
            // Stops the dirty-state handler from committing while values are set from code.
            // CellValueChanged still flags uploads.
            _isNoise = true;
            if (opt.MultiCodeOpt != null)
            {
                // CodeCnt must hold a value, because .Value on an empty nullable throws. Setting
                // the box raises ValueChanged, which writes the count back and flags an upload.
                _numEditCodeCnt.Value = opt.MultiCodeOpt.CodeCnt.Value;
                _chkBoxEnableLess.Checked = opt.MultiCodeOpt.BSupportLessCodes.GetValueOrDefault();
            }
            // Updates the shared count even if MultiCodeOpt is missing, in which case the box
            // keeps its current value.
            _CodeCount = (int)_numEditCodeCnt.Value;
            foreach (var channel in opt.Banks)
            {
                // Skips banks with no id or an id above 16, because they have no column.
                if (!channel.Id.HasValue || channel.Id.Value > BANK_MAX)
                {
                    continue;
                }
                // Bank Id 1 goes to column 2 and Id 16 goes to column 17.
                int bankIdx = channel.Id.Value + 1;
                int rowIdx = 0;
                // Combo cells get the item object itself as their value: item 1 when true, item 0
                // when false.
                dataGridViewBank[bankIdx, rowIdx].Value = (dataGridViewBank[bankIdx, rowIdx] as DataGridViewComboBoxCell)?.Items[channel.CommonOpt.Enable.Value ? 1 : 0]; rowIdx++;

                // Only this assignment depends on the if. The rowIdx++ after it always runs, so an
                // unset decoder type leaves the default and still moves to the next row.
                if ((int)channel.CommonOpt.DecoderType > 0)
                    dataGridViewBank[bankIdx, rowIdx].Value = (dataGridViewBank[bankIdx, rowIdx] as DataGridViewComboBoxCell)?.Items[(int)channel.CommonOpt.DecoderType - 1]; rowIdx++;

                // Each of these reads .Value on a nullable field, which throws if the device left
                // it unset.
                dataGridViewBank[bankIdx, rowIdx++].Value = channel.CommonOpt.TryCount.Value;
                dataGridViewBank[bankIdx, rowIdx++].Value = channel.CommonOpt.DecodeTimeout.Value;
                dataGridViewBank[bankIdx, rowIdx++].Value = channel.CommonOpt.ShutterDelay.Value;

                // Turns the id list back into the text form the ROI parser accepts: one id gives
                // that id, several give "min-max" after sorting, and none gives "-1".
                string roiStr = "";
                if (channel.CommonOpt.RoiIds != null)
                {
                    if (channel.CommonOpt.RoiIds.Count == 1)
                    {
                        roiStr = channel.CommonOpt.RoiIds[0].Value.ToString();
                    }
                    else if (channel.CommonOpt.RoiIds.Count > 1)
                    {
                        // Only the lowest and highest ids are shown. For example, {2, 5, 9} is
                        // shown as "2-9", which, if edited and parsed back, would give 2 through
                        // 9.
                        List<int?> roilst = channel.CommonOpt.RoiIds.ToList();
                        roilst.Sort();
                        roiStr = roilst[0].Value.ToString() + "-" + roilst[channel.CommonOpt.RoiIds.Count-1].Value.ToString();
                    }
                }
                dataGridViewBank[bankIdx, rowIdx++].Value = roiStr.Length == 0 ? "-1" : roiStr;

                dataGridViewBank[bankIdx, rowIdx].Value = (dataGridViewBank[bankIdx, rowIdx] as DataGridViewComboBoxCell)?.Items[channel.CommonOpt.BInverseRead.Value ? 1 : 0]; rowIdx++;

                // The code-detail row shows whatever CodeNamesEnabled returns for this bank id.
                dataGridViewBank[bankIdx, rowIdx++].Value = CodeNamesEnabled(channel.Id.Value);

                dataGridViewBank[bankIdx, rowIdx].Value = (dataGridViewBank[bankIdx, rowIdx] as DataGridViewComboBoxCell)?.Items[channel.CodeOpt.OutputLenLimit.Value ? 1 : 0]; rowIdx++;

                // Same pattern as the decoder type: the write depends on a non-zero mode, but the
                // row always advances.
                if ((int)channel.CodeOpt.CodeMode != 0) dataGridViewBank[bankIdx, rowIdx].Value = (dataGridViewBank[bankIdx, rowIdx] as DataGridViewComboBoxCell)?.Items[(int)channel.CodeOpt.CodeMode - 1]; rowIdx++;

                dataGridViewBank[bankIdx, rowIdx++].Value = channel.CodeOpt.OutputLen.Value;
                dataGridViewBank[bankIdx, rowIdx++].Value = channel.CodeOpt.StartOffset.Value;

                // Polarization 1 selects item 0 (off), and any other positive value selects item 1
                // (on). Zero leaves the default.
                if ((int)channel.LightOpt.Polarization > 0)
                {
                    int idx = (int)channel.LightOpt.Polarization == 1 ? 0 : 1;
                    dataGridViewBank[bankIdx, rowIdx].Value = (dataGridViewBank[bankIdx, rowIdx] as DataGridViewComboBoxCell)?.Items[idx];
                }
                rowIdx++;

                dataGridViewBank[bankIdx, rowIdx++].Value = channel.SensorOpt.Exposure.Value;
                dataGridViewBank[bankIdx, rowIdx++].Value = channel.SensorOpt.Gain.Value;

                // Each filter uses two rows, type and then count. With four filters, rows 15 to 22
                // are filled, and a fifth filter would go past the last row.
                for (int idx = 0; idx < channel.Filters.Count; idx++)
                {
                    if ((int)channel.Filters[idx].Type != 0) dataGridViewBank[bankIdx, rowIdx].Value = (dataGridViewBank[bankIdx, rowIdx] as DataGridViewComboBoxCell)?.Items[(int)channel.Filters[idx].Type - 1]; rowIdx++;
                    dataGridViewBank[bankIdx, rowIdx++].Value = channel.Filters[idx].Count.Value;
                }
            }

            // Reset only on the normal path. An exception in the loop above would leave dirty
            // commits turned off.
            _isNoise = false;
        }

        /// <summary>
        /// Shows the cell button when the pointer enters a code-detail cell in a bank column.
        /// Header cells (index -1) are ignored.
        /// </summary>
        private void dataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {

            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            if (e.ColumnIndex > 1 && _btnCellIndexs.Contains(e.RowIndex))
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }
        }

        /// <summary>
        /// Moving the mouse out of a cell also ends a pending combo edit through the CellLeave
        /// logic.
        /// </summary>
        private void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewBank_CellLeave(sender, e);
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(MousePosition))
            {
                return;
            }
        }




        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Opens the code-limit dialog as a modal window for the current reader. The button is
        /// hidden in the designer.
        /// </summary>
        private void _btnDetail_Click(object sender, EventArgs e)
        {
            FrmCodeLimit frm = new FrmCodeLimit(Reader);
            frm.ShowDialog();

        }

        /// <summary>
        /// Typed text becomes the value only when it parses to an integer within 1 to 200. For
        /// example, "250" or "abc" leaves Value unchanged, and empty text is ignored.
        /// </summary>
        private void _numEditCodeCnt_TextChanged(object sender, EventArgs e)
        {
            ZTools.Logger.Debug(_numEditCodeCnt.Text);
            if (_numEditCodeCnt.Text == "")
            {
            }
            else
            {
                int cnt;
                if (int.TryParse(_numEditCodeCnt.Text, out cnt) && cnt >= _numEditCodeCnt.Minimum && cnt <= _numEditCodeCnt.Maximum)
                    _numEditCodeCnt.Value = cnt;
            }
        }

        /// <summary>
        /// Logs the count and flags an upload. The constructor's lambda separately stores the count
        /// in the options.
        /// </summary>
        private void _numEditCodeCnt_ValueChanged(object sender, EventArgs e)
        {
            ZTools.Logger.Debug(_numEditCodeCnt.Value.ToString());
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Commits a dirty combo edit at once so CellValueChanged fires without waiting for focus
        /// to leave.
        /// </summary>
        private void dataGridViewBank_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_isNoise) return;

            //勾选 
            if (dataGridViewBank.IsCurrentCellDirty)
            {
                dataGridViewBank.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Flags the upload first and then copies the check state into the multi-code options, when
        /// they exist.
        /// </summary>
        private void _chkBoxEnableLess_CheckedChanged(object sender, EventArgs e)
        {
            UploadBankHandler?.Invoke(true);
            var opt = BankOpt();
            if (opt != null && opt.MultiCodeOpt != null)
                opt.MultiCodeOpt.BSupportLessCodes = _chkBoxEnableLess.Checked;
        }
    }
}
