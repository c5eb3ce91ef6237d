/*
 * Presents a reader's per-bank decoder settings as a grid, plus a strip for the multi-code count
 * and the "allow fewer" flag. The grid has 23 rows in ItemIndex_E order, label columns 0 and 1,
 * and bank columns 2 to 17. The constructor builds the rows from _ItemGroups and gives each bank
 * cell a combo, button, numeric or plain text cell according to its row. OnLoadSucc copies a
 * BankOpt into the grid with _isNoise set so dirty cells are not committed. User edits go the
 * other way: combo choices through DataGridViewBank_CellLeave, numeric and ROI text through
 * UpdateTextCellValue, both writing into the config from ChangingConfig(DeviceSN). Cell value
 * changes, the code-count box and the checkbox each raise UploadBankHandler with true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IDManager.DAL;
using Newtonsoft.Json;
using Ixtelin.Reader.Bank;
using ZTools.UI.DataGrid;
using ZTools;
using IDManager.ZComponent;

namespace IDManager.View.Bank.VS620
{
    /// <summary>
    /// Two mapping rules hold throughout: a row index equals the ItemIndex_E value of its setting,
    /// and a bank column index minus 1 is the bank number in its header; the handlers below convert
    /// between grid coordinates and bank options with these rules.
    /// </summary>
    public class UCBank : IUCBank
    {
        /// <summary>
        /// Number of bank columns; the constructor adds columns 2 to BANK_MAX + 1, and OnLoadSucc
        /// skips banks whose Id exceeds it.
        /// </summary>
        private const int BANK_MAX = 16;

        /// <summary>
        /// Static, so it is shared by all UCBank instances and holds whichever code count was last
        /// loaded or edited in any of them.
        /// </summary>
        public static int _CodeCount;
        /// <summary>
        /// Button overlay shown over CodeDetail cells on mouse enter; its OnClick opens the
        /// symbology dialog for that bank.
        /// </summary>
        private ZCellButton _ZCellButton;
        /// <summary>
        /// Editing combo box of the last combo row that started editing in a bank column;
        /// DataGridViewBank_CellLeave reads its SelectedIndex to update the bank option.
        /// </summary>
        private ComboBox _currentComboBox;
        /// <summary>
        /// Group label mapped to item labels in display order. The groups are flattened in sequence
        /// into the 23 rows, which must come out in ItemIndex_E order because every other method
        /// addresses rows by enum value.
        /// </summary>
        Dictionary<string, List<string>> _ItemGroups = new Dictionary<string, List<string>>();

        /// <summary>
        /// Rows whose bank cells are read-only and carry a clickable cell button instead of an
        /// editor.
        /// </summary>
        private List<int> _btnCellIndexs = new List<int> { (int)ItemIndex_E.CodeDetail };

        /// <summary>
        /// Rows whose bank cells are numeric text cells. This control reads only the keys. The
        /// limits actually applied come from the switch in the constructor, for example Gain 0 to
        /// 84 rather than these 0 to 100 ranges.
        /// </summary>
        private Dictionary<int, ValRange> _textNumCellIndexs = new Dictionary<int, ValRange>
        {
            {(int)ItemIndex_E.TryCount, new ValRange{Min = 0,Max =100 }},
            { (int)ItemIndex_E.DecTimeout, new ValRange { Min = 0, Max = 100 } },
            { (int)ItemIndex_E.ShutterDly, new ValRange { Min = 0, Max = 100 } },
            { (int)ItemIndex_E.OutputLength, new ValRange { Min = 0, Max = 100 } },
            { (int)ItemIndex_E.StartPosition, new ValRange { Min = 0, Max = 100 } },
            { (int)ItemIndex_E.Exposure, new ValRange { Min = 0, Max = 100 } },
            { (int)ItemIndex_E.Gain, new ValRange { Min = 0, Max = 100 } },
            { (int)ItemIndex_E.Filter1Cnt, new ValRange { Min = 0, Max = 100 } },
            { (int)ItemIndex_E.Filter2Cnt, new ValRange { Min = 0, Max = 100 } },
            { (int)ItemIndex_E.Filter3Cnt, new ValRange { Min = 0, Max = 100 } },
            { (int)ItemIndex_E.Filter4Cnt, new ValRange { Min = 0, Max = 100 } },
        };

        /// <summary>
        /// Rows whose bank cells are combo boxes; EditingControlShowing captures their editor and
        /// CellLeave writes their selection into the bank option.
        /// </summary>
        private List<int> _comboCellIndexs = new List<int>
        {
            (int)ItemIndex_E.Enable,
            (int)ItemIndex_E.DecodeType,
            (int)ItemIndex_E.OutputLengthLimit,
            (int)ItemIndex_E.InverseRead,
            (int)ItemIndex_E.OutputDirection, (int)ItemIndex_E.Polarizing,
            (int)ItemIndex_E.Filter1Type,
            (int)ItemIndex_E.Filter2Type,
            (int)ItemIndex_E.Filter3Type,
            (int)ItemIndex_E.Filter4Type
        };

        /// <summary>
        /// Grid row order: each value is the row index of that setting.
        /// </summary>
        enum ItemIndex_E
        {
            Enable,
            DecodeType,
            TryCount,
            DecTimeout,
            ShutterDly,
            /// <summary>
            /// The only row left as a free text cell: "-1", a single id, or an inclusive range
            /// "a-b".
            /// </summary>
            ROI,
            InverseRead,
            /// <summary>
            /// Index 7, which _ZCellButton_OnClick tests as a literal.
            /// </summary>
            CodeDetail,
            OutputLengthLimit,
            OutputDirection,
            OutputLength,
            StartPosition,

            Polarizing,
            Exposure,
            Gain,

            Filter1Type,
            Filter1Cnt,
            Filter2Type,
            Filter2Cnt,
            Filter3Type,
            Filter3Cnt,
            Filter4Type,
            Filter4Cnt,
        }

        /// <summary>
        /// Kept in a cell's Tag. CellBeginEdit sets BeginEdit, and CellLeave acts only on a cell
        /// still tagged so, resetting it to Idle.
        /// </summary>
        private enum CellStatus_E
        {
            Idle,
            BeginEdit
        }

        /// <summary>
        /// Container for designer-created components, released in Dispose.
        /// </summary>
        IContainer components = null;

        /// <summary>
        /// Builds the grid once, and the order of steps matters. StyleDataGridView turns off the
        /// new-row placeholder before any row is added. All label rows exist before each bank
        /// column replaces its cells row by row.
        /// </summary>
        public UCBank()
        {
            InitializeComponent();
            dataGridViewBank. CurrentCellDirtyStateChanged += dataGridViewBank_CurrentCellDirtyStateChanged;
            // Keeps MultiCodeOpt.CodeCnt and the shared _CodeCount in step with the box; it runs
            // alongside _numEditCodeCnt_ValueChanged, including when OnLoadSucc assigns the value.
            _numEditCodeCnt.ValueChanged += (s, e) =>
            {
                var bankOpt = BankOpt();
                if (bankOpt != null && bankOpt.MultiCodeOpt != null) bankOpt.MultiCodeOpt.CodeCnt = (int)_numEditCodeCnt.Value;
                _CodeCount = (int)_numEditCodeCnt.Value;
            };
            StyleDataGridView(dataGridViewBank);
            _ZCellButton = new ZCellButton(dataGridViewBank);
            _ZCellButton.OnClick += _ZCellButton_OnClick;
            // The language is read here, so labels and combo items are fixed at construction and a
            // later change of AppConfig.Lan does not alter an existing control.
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                _ItemGroups.Add("Common", new List<string>
                {
                "Alternate",
                "Decode Algorithm",
                "Repeat read attempts",
                "Decode timeout(ms)",
                "Shutter delay(ms)",
                "Decoding area",
                "Inverse read",
                });
                _ItemGroups.Add("Code", new List<string>
                {
                "Code detail setting",
                "Output Length Limitation",
                "Mode","Output Length",
                "Starting position",
                });

                _ItemGroups.Add("Light", new List<string> { "Internal Light" });
                _ItemGroups.Add("Camera", new List<string> { "Exposure(us)", "Gain" });
                _ItemGroups.Add("Image filter", new List<string>
                {
                    "Image filter 1", "Image filter 1 count",
                    "Image filter 2", "Image filter 2 count",
                    "Image filter 3", "Image filter 3 count",
                    "Image filter 4", "Image filter 4 count",
                });
            }
            else
            {
                _ItemGroups.Add("通用",
                    new List<string>
                    {"交替","解码方式", "重试次数", "解码超时时间(ms)", "快门延迟时间(ms)", "解码范围", "黑白反转"});
                _ItemGroups.Add("条码", new List<string>
                {
                    "条码详细设置",
                    "输出长度限制", "限制位数输出方向", "限制输出的有效位数","限制长度输入的开始位置",
                });
                _ItemGroups.Add("照明", new List<string> { "偏光滤光镜" });
                _ItemGroups.Add("相机参数", new List<string> { "曝光(us)", "增益" });
                _ItemGroups.Add("图像预处理", new List<string> { "图像预处理1", "图像预处理1 次数", "图像预处理 2", "图像预处理2 次数", "图像预处理 3", "图像预处理3 次数", "图像预处理4", "图像预处理4 次数" });
            }

            // Label columns stay read-only; the handlers also ignore column indexes 0 and 1.
            dataGridViewBank.Columns[0].ReadOnly = true;
            dataGridViewBank.Columns[1].ReadOnly = true;
            dataGridViewBank.MergeColumnNames.Add("ColGroup");
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count);
            // counter is the first row of the current group; groups of 7, 5, 1, 2 and 8 items
            // start at rows 0, 7, 12, 13 and 15, giving 23 rows.
            int counter = 0;
            foreach (var g in _ItemGroups)
            {
                int subCounter = 0;
                foreach (var l in g.Value)
                {
                    dataGridViewBank.Rows.Add();
                    dataGridViewBank[1, counter + subCounter].Value = l;
                    dataGridViewBank[0, counter + subCounter].Value = g.Key;
                    subCounter++;
                }
                counter += subCounter;
                // Thicker divider under the last row of each group, e.g. row 6 after the seven
                // common items.
                dataGridViewBank.Rows[counter - 1].DividerHeight = 2;
            }
            // Adds 16 bank columns as indexes 2 to 17, headed 1 to 16; each new column starts with
            // text cells, some of which are replaced below.
            for (int c = 2; c < BANK_MAX + 2; c++)
            {
                dataGridViewBank.Columns.Add(new DataGridViewTextBoxColumn());
                if (IDManager.Common.AppConfig.Instance.Lan == "en")
                {
                    dataGridViewBank.Columns[c].HeaderText = "Bank " + (c - 1);
                }
                else
                {
                    dataGridViewBank.Columns[c].HeaderText = "库 " + (c - 1);
                }
                // A row in none of the three lists, which is only ROI, keeps the text cell of the
                // new column.
                for (int r = 0; r < dataGridViewBank.Rows.Count; r++)
                {
                    if (_comboCellIndexs.Contains(r))
                    {
                        var comboCell = new DataGridViewComboBoxCell();
                        dataGridViewBank[c, r] = comboCell;
                        // Item positions matter for every combo row: saving stores SelectedIndex +
                        // 1 as the enum value, and loading uses value - 1 as the item index.
                        if (r == (int)ItemIndex_E.DecodeType)
                        {
                            if (IDManager.Common.AppConfig.Instance.Lan == "en")
                            {
                                comboCell.Items.AddRange(new[] { "Standard", "Advanced", "Expert" });
                                // Default is item 1, which saves as DecoderType 2 if left
                                // unchanged.
                                dataGridViewBank[c, r].Value = "Advanced";
                            }
                            else
                            {
                                comboCell.Items.AddRange(new[] { "轻量级", "中量级", "重量级" });
                                dataGridViewBank[c, r].Value = "中量级";
                            }
                        }
                        else if (r == (int)ItemIndex_E.Polarizing)
                        {

                            if (IDManager.Common.AppConfig.Instance.Lan == "en")
                            {
                                comboCell.Items.AddRange(new[] { "Disable", "Enable" });
                                dataGridViewBank[c, r].Value = "Disable";
                            }
                            else
                            {
                                comboCell.Items.AddRange(new[] { "关", "开" });
                                dataGridViewBank[c, r].Value = "关";
                            }

                        }
                        else if (r == (int)ItemIndex_E.Filter1Type || r == (int)ItemIndex_E.Filter2Type || r == (int)ItemIndex_E.Filter3Type || r == (int)ItemIndex_E.Filter4Type)
                        {
                            if (IDManager.Common.AppConfig.Instance.Lan == "en")
                            {
                                comboCell.Items.AddRange(new[] { "Disable", "Equalize", "Dilation", "Erosion", "Morphological Open", "Morphological Close", "Median Filter", "Sharpen" });
                                dataGridViewBank[c, r].Value = "Disable";
                            }
                            else
                            {
                                comboCell.Items.AddRange(new[] { "禁用", "均衡化", "扩展", "收缩", "开运算", "闭运算", "中值", "锐化" });
                                dataGridViewBank[c, r].Value = "禁用";
                            }
                        }
                        else if (r == (int)ItemIndex_E.OutputDirection)
                        {
                            if (IDManager.Common.AppConfig.Instance.Lan == "en")
                            {
                                comboCell.Items.AddRange(new[] { "Forward", "Reverse" });
                                dataGridViewBank[c, r].Value = "Forward";
                            }
                            else
                            {
                                comboCell.Items.AddRange(new[] { "正向", "反向" });
                                dataGridViewBank[c, r].Value = "正向";
                            }
                        }
                        else
                        {
                            // Remaining combo rows (Enable, InverseRead, OutputLengthLimit) are
                            // two-item lists where item 1 means true.
                            if (IDManager.Common.AppConfig.Instance.Lan == "en")
                            {
                                comboCell.Items.AddRange(new[] { "Disable", "Enable" });
                                dataGridViewBank[c, r].Value = "Disable";
                            }
                            else
                            {
                                comboCell.Items.AddRange(new[] { "禁用", "启用" });
                                dataGridViewBank[c, r].Value = "禁用";
                            }
                        }

                    }
                    else if (_btnCellIndexs.Contains(r))
                    {
                        // Read-only so no editor opens; clicks go through the cell button overlay,
                        // and the placeholder 1 is replaced by CodeNamesEnabled on load.
                        dataGridViewBank[c, r].ReadOnly = true;
                        dataGridViewBank[c, r].Value = 1;
                    }
                    else if (_textNumCellIndexs.Keys.Contains(r))
                    {
                        // The real minimum and maximum for each numeric row are set here, e.g.
                        // StartPosition 0 to 7999 beside OutputLength 1 to 8000.
                        switch (r)
                        {
                            case (int)ItemIndex_E.TryCount:
                                dataGridViewBank[c, r] = new ZDataGridViewTextBoxNumericCell(0, 32);
                                break;
                            case (int)ItemIndex_E.DecTimeout:
                                dataGridViewBank[c, r] = new ZDataGridViewTextBoxNumericCell(1, 100000);
                                break;
                            case (int)ItemIndex_E.ShutterDly:
                                dataGridViewBank[c, r] = new ZDataGridViewTextBoxNumericCell(0, 2550);
                                break;
                            case (int)ItemIndex_E.OutputLength:
                                dataGridViewBank[c, r] = new ZDataGridViewTextBoxNumericCell(1, 8000);
                                break;
                            case (int)ItemIndex_E.StartPosition:
                                dataGridViewBank[c, r] = new ZDataGridViewTextBoxNumericCell(0, 7999);
                                break;
                            case (int)ItemIndex_E.Exposure:
                                dataGridViewBank[c, r] = new ZDataGridViewTextBoxNumericCell(1, 5000000);
                                break;
                            case (int)ItemIndex_E.Gain:
                                dataGridViewBank[c, r] = new ZDataGridViewTextBoxNumericCell(0, 84);
                                break;
                            case (int)ItemIndex_E.Filter1Cnt:
                            case (int)ItemIndex_E.Filter2Cnt:
                            case (int)ItemIndex_E.Filter3Cnt:
                            case (int)ItemIndex_E.Filter4Cnt:
                                dataGridViewBank[c, r] = new ZDataGridViewTextBoxNumericCell(1, 16);
                                break;
                        }
                    }
                }
            }

            dataGridViewBank.AllowUserToDeleteRows = false;
            dataGridViewBank.AllowUserToResizeRows = false;
            dataGridViewBank.AllowUserToResizeColumns = false;
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.AutoSizeMode = DataGridViewAutoSizeColumnMode.None);
            dataGridViewBank.CellMouseEnter += dataGridView_CellMouseEnter;
            dataGridViewBank.CellMouseLeave += dataGridView_CellMouseLeave;
            dataGridViewBank.CellValueChanged += DataGridViewBank_CellValueChanged;
            dataGridViewBank.CellBeginEdit += DataGridViewBank_CellBeginEdit;
            dataGridViewBank.EditingControlShowing += DataGridViewBank_EditingControlShowing;
            dataGridViewBank.CellEndEdit += DataGridViewBank_CellEndEdit;
            dataGridViewBank.CellLeave += DataGridViewBank_CellLeave;
            // Validating fires whenever the current cell is left, edited or not. Numeric rows are
            // written back each time. ROI text is parsed only while in edit mode, so moving across
            // ROI cells does not rewrite RoiIds or show the format message.
            dataGridViewBank.CellValidating += (object sender, DataGridViewCellValidatingEventArgs e) =>
            {
                if (e.RowIndex != (int)ItemIndex_E.ROI || dataGridViewBank.IsCurrentCellInEditMode) UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
            };
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count);
            // Editing starts only on a keystroke or F2, so a single click selects a cell without
            // opening its editor.
            dataGridViewBank.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            // OutputDirection combos are shown but the user cannot change them; OnLoadSucc still
            // fills them from CodeMode.
            dataGridViewBank.Rows[(int)ItemIndex_E.OutputDirection].ReadOnly = true;
            // The shutter delay row is hidden but still exists at index 4, so the indexes of later
            // rows are unchanged.
            dataGridViewBank.Rows[(int)ItemIndex_E.ShutterDly].Visible =false;
            SetLanControl();
        } 
         
        /// <summary>
        /// Adds the composited extended window style, which double-buffers painting of this control
        /// and its child windows and reduces flicker when the wide grid redraws.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Only the English branch changes anything; the Chinese texts are the designer defaults.
        /// The Arial font is set on each direct child, the layout panel, and controls below it
        /// inherit it unless they set their own.
        /// </summary>
        private void SetLanControl()
        {
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                this.doubleBufferedGroupBox1.Text = "Multi-barcode setting";
                this._btnDetail.Text = "Detail";
                label1.Text = "Number of codes read";
                _chkBoxEnableLess.Text = "Allow less than number limit";
                foreach (Control control in this.Controls)
                {
                    control.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                }

            }
        }
        /// <summary>
        /// Fires for loaded values as well as user edits, since OnLoadSucc assigns Value directly
        /// and _isNoise does not gate this handler.
        /// </summary>
        private void DataGridViewBank_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Writes one numeric or ROI cell back into the changing config and ignores other rows and
        /// the label columns. It is reached from both CellEndEdit and CellValidating, so the same
        /// cell is often written twice with the same value.
        /// </summary>
        private void UpdateTextCellValue(int row, int col)
        {
            if (row == (int)ItemIndex_E.ROI || _textNumCellIndexs.Keys.Contains(row))
            {
                // 不是库通道
                if (col <= 1) return;
                var deviceCfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                // Requires exactly one bank per bank column (16 here) so that Banks[col - 2] lines
                // up with the column; a mismatch or an empty list only shows a message and nothing
                // is written.
                if (deviceCfg == null || deviceCfg.NormalCfg == null || deviceCfg.NormalCfg.BankOpt == null || deviceCfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2 || deviceCfg.NormalCfg.BankOpt.Banks.Count == 0)
                {
                    MessageBox.Show("BankOpt is null or bank count != column count");
                    return;
                }
                // Banks is indexed by position here: column 2 is Banks[0], whatever its Id.
                var bankChannelOpt = deviceCfg.NormalCfg.BankOpt.Banks[col - 2];
                if (_textNumCellIndexs.Keys.Contains(row))
                {
                    var cell = this.dataGridViewBank[col, row] as ZDataGridViewTextBoxNumericCell;
                    if (cell != null)
                    {
                        // Filter counts are written only if the bank already has that many
                        // filters; no filter entries are created here.
                        switch (row)
                        {
                            case (int)ItemIndex_E.TryCount:
                                bankChannelOpt.CommonOpt.TryCount = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.DecTimeout:
                                bankChannelOpt.CommonOpt.DecodeTimeout = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.ShutterDly:
                                bankChannelOpt.CommonOpt.ShutterDelay = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.OutputLength:
                                bankChannelOpt.CodeOpt.OutputLen = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.StartPosition:
                                bankChannelOpt.CodeOpt.StartOffset = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Exposure:
                                bankChannelOpt.SensorOpt.Exposure = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Gain:
                                bankChannelOpt.SensorOpt.Gain = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Filter1Cnt:
                                if (bankChannelOpt.Filters.Count > 0) bankChannelOpt.Filters[0].Count = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Filter2Cnt:
                                if (bankChannelOpt.Filters.Count > 1) bankChannelOpt.Filters[1].Count = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Filter3Cnt:
                                if (bankChannelOpt.Filters.Count > 2) bankChannelOpt.Filters[2].Count = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Filter4Cnt:
                                if (bankChannelOpt.Filters.Count > 3) bankChannelOpt.Filters[3].Count = cell.CurrentValue;
                                break;
                        }
                    }

                    // Numeric rows stop here; only the ROI row falls through to text parsing.
                    return;
                }
                try
                {
                    var a = new List<int>();
                    bool hasError = false;
                    var s = this.dataGridViewBank[col, row].Value.ToString();
                    // Checked before the range branch because "-1" also contains a dash; it stores
                    // a single -1 as the ROI list.
                    if (s == "-1")
                    {
                        a.Add(-1);
                    }
                    else
                    {
                        // A range expands inclusively, e.g. "2-4" gives 2, 3, 4. If the first
                        // number exceeds the second, the list stays empty and RoiIds is cleared.
                        // "-3" splits into an empty first part, Convert throws, and the catch
                        // shows the format message.
                        if (s.Contains("-"))
                        {
                            var id = s.Split('-');
                            for (int i = Convert.ToInt32(id[0]); i <= Convert.ToInt32(id[1]); i++)
                            {
                                a.Add(i);
                            }
                        }
                        else if (s != "")
                        {
                            // A plain number becomes a single id; text that is not a number throws
                            // and is caught below without touching RoiIds.
                            a.Add(Convert.ToInt32(s));
                        }
                        else
                        {
                            // Empty text is the one failure flagged without an exception; RoiIds
                            // is left as it was.
                            hasError = true;
                        }
                        if (hasError)
                        {
                            MessageBox.Show("ROI编号格式有误");
                        }
                    }
                    if (!hasError)
                    {
                        // RoiIds is replaced only after the whole string has parsed, so a failure
                        // never leaves a partial list.
                        bankChannelOpt.CommonOpt.RoiIds.Clear();
                        foreach (var i in a)
                        {
                            bankChannelOpt.CommonOpt.RoiIds.Add(i);
                        }
                    }
                    Logger.Debug("Update ROIs:" + s);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("ROI编号格式有误");
                }
            }
        }

        /// <summary>
        /// Combo rows are ignored by UpdateTextCellValue here and are applied in CellLeave instead.
        /// </summary>
        private void DataGridViewBank_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Logger.Debug("Cell " + e.RowIndex);
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
        }

        private void DataGridViewBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Applies a combo selection to the bank option once the user leaves a cell that went
        /// through CellBeginEdit. Leaving while the drop-down list is open does nothing, so picking
        /// from the list is not cut short. CellMouseLeave also calls this for the current cell.
        /// </summary>
        private void DataGridViewBank_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewBank.CurrentCell != null && dataGridViewBank.CurrentCell.Tag != null && (CellStatus_E)dataGridViewBank.CurrentCell.Tag == CellStatus_E.BeginEdit
                && !(_currentComboBox != null && _currentComboBox.DroppedDown))
            {
                // Resetting the tag first means later calls for the same cell, such as from mouse
                // leave, return at once until editing begins again.
                dataGridViewBank.CurrentCell.Tag = CellStatus_E.Idle;
                dataGridViewBank.EndEdit();
                // 不是库通道
                if (e.ColumnIndex <= 1) return;
                // The config lookup and bank-count check run for any edited bank cell, numeric
                // ones included, before the combo-row filter below.
                var deviceCfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                if (deviceCfg == null || deviceCfg.NormalCfg == null || deviceCfg.NormalCfg.BankOpt == null || deviceCfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2 || deviceCfg.NormalCfg.BankOpt.Banks.Count == 0)
                {
                    MessageBox.Show("BankOpt is null or bank count != column count");
                    return;
                }
                var bankChannelOpt = deviceCfg.NormalCfg.BankOpt.Banks[e.ColumnIndex - 2];
                if (_comboCellIndexs.FindIndex(0, x => x == e.RowIndex) < 0)
                {
                    return;
                }
                // Without a captured editor there is no SelectedIndex to read, so nothing is
                // written.
                if (_currentComboBox == null) return;
                // Enable, InverseRead and OutputLengthLimit treat item 1 as true; enum rows store
                // SelectedIndex + 1, e.g. "Expert" at index 2 becomes DecoderType 3.
                switch ((ItemIndex_E)e.RowIndex)
                {
                    case ItemIndex_E.Enable:
                        bankChannelOpt.CommonOpt.Enable = (_currentComboBox.SelectedIndex == 1);
                        Logger.Debug("-----------BANK:" + (e.ColumnIndex - 1) + "\tEnable:" + bankChannelOpt.CommonOpt.Enable);
                        break;
                    case ItemIndex_E.DecodeType:
                        bankChannelOpt.CommonOpt.DecoderType = (DecoderType_E)(_currentComboBox.SelectedIndex + 1);
                        break;
                    case ItemIndex_E.InverseRead:
                        bankChannelOpt.CommonOpt.BInverseRead = (_currentComboBox.SelectedIndex == 1);
                        break;
                    case ItemIndex_E.OutputLengthLimit:
                        bankChannelOpt.CodeOpt.OutputLenLimit = (_currentComboBox.SelectedIndex == 1);
                        break;
                    case ItemIndex_E.OutputDirection:
                        bankChannelOpt.CodeOpt.CodeMode = (Ixtelin.Reader.Bank.CodeOpt.Types.CodeMode_E)(_currentComboBox.SelectedIndex + 1);
                        break;
                    case ItemIndex_E.Polarizing:
                        bankChannelOpt.LightOpt.Polarization = (Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E)(_currentComboBox.SelectedIndex + 1);
                        break;
                    case ItemIndex_E.Filter1Type:
                        if (bankChannelOpt.Filters.Count > 0) bankChannelOpt.Filters[0].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                        break;
                    case ItemIndex_E.Filter2Type:
                        if (bankChannelOpt.Filters.Count > 1) bankChannelOpt.Filters[1].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                        break;
                    case ItemIndex_E.Filter3Type:
                        if (bankChannelOpt.Filters.Count > 2) bankChannelOpt.Filters[2].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                        break;
                    case ItemIndex_E.Filter4Type:
                        if (bankChannelOpt.Filters.Count > 3) bankChannelOpt.Filters[3].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                        break;
                }
            }
        }

        /// <summary>
        /// Marks the cell as edited for DataGridViewBank_CellLeave; cells never edited have no tag
        /// or Idle and are skipped there.
        /// </summary>
        private void DataGridViewBank_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dataGridViewBank.CurrentCell.Tag = CellStatus_E.BeginEdit;
        }

        /// <summary>
        /// delta is the bank number in the header (column 2 gives 1), the same Id + 1 column
        /// mapping OnLoadSucc uses.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            int delta = e.ColumnIndex - 1;
            var opt = BankChannelOpt(delta);

            // 7 is ItemIndex_E.CodeDetail, the only button row.
            if (e.RowIndex == 7)
            {
                if (opt == null || opt.CodeOpt?.Codes == null)
                {
                    MessageBox.Show("加载的条码未赋值");
                }
                else
                {
                    var f = new FrmSymbology(delta, opt.CodeOpt);
                    // After the symbology dialog returns OK the whole grid is reloaded, refreshing
                    // every bank column including its CodeDetail cell.
                    if (DialogResult.OK == f.ShowDialog()) { OnLoadSucc(); }
                }
            }
        }

        /// <summary>
        /// Takes the editor reference each time a combo row in a bank column starts editing;
        /// CellLeave later reads this reference.
        /// </summary>
        private void DataGridViewBank_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridViewBank.CurrentCell.ColumnIndex > 1 && _comboCellIndexs.FindIndex(0, x => x == dataGridViewBank.CurrentCell.RowIndex) >= 0)
            {
                _currentComboBox = e.Control as ComboBox;
            }
        }

        /// <summary>
        /// Sets fonts, borders and header look. AllowUserToAddRows is turned off before the
        /// constructor adds rows, so Rows.Count counts only the setting rows. Exceptions are only
        /// written to the console.
        /// </summary>
        public void StyleDataGridView(DataGridView dgv)
        {
            try
            {
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point);
                dgv.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlDark;
                dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point);
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                dgv.DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                dgv.AllowUserToAddRows = false;
                dgv.RowHeadersVisible = false;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Copies the reader's bank options into the grid and does nothing if there are no options
        /// or no Banks. Each bank fills column Id + 1, so bank 1 lands under header 1. i steps
        /// through the rows in ItemIndex_E order.
        /// </summary>
        public override void OnLoadSucc()
        {
            var bankOpt = Reader?.BankOpt();
            if (bankOpt == null || bankOpt.Banks == null) return;

            // _isNoise stops dirty cells from being committed while values are assigned;
            // CellValueChanged and the code-count handlers still fire for each assignment.
            _isNoise = true;
            // 整机设置
            if (bankOpt.MultiCodeOpt != null)
            {
                _numEditCodeCnt.Value = (int)bankOpt.MultiCodeOpt.CodeCnt;
                _chkBoxEnableLess.Checked = bankOpt.MultiCodeOpt.BSupportLessCodes.GetValueOrDefault();
            }
            _CodeCount = (int)_numEditCodeCnt.Value;
            foreach (var bank in bankOpt.Banks)
            {
                if (bank.Id == null || bank.Id > BANK_MAX) continue;
                int partColumnIdx = bank.Id.Value + 1;
                int i = 0;
                dataGridViewBank[partColumnIdx, i].Value = (dataGridViewBank[partColumnIdx, i] as DataGridViewComboBoxCell)?.Items[(bool)bank.CommonOpt.Enable ? 1 : 0];
                i++;  // 解码方式
                // DecoderType 0 keeps the default item; otherwise, for example, value 3 selects
                // item 2.
                if (bank.CommonOpt.DecoderType > 0) dataGridViewBank[partColumnIdx, i].Value = (dataGridViewBank[partColumnIdx, i] as DataGridViewComboBoxCell)?.Items[(int)bank.CommonOpt.DecoderType - 1];


                i++;  // 重试次数
                dataGridViewBank[partColumnIdx, i++].Value = (int)bank.CommonOpt.TryCount;

                dataGridViewBank[partColumnIdx, i++].Value = (int)bank.CommonOpt.DecodeTimeout;
                dataGridViewBank[partColumnIdx, i++].Value = (int)bank.CommonOpt.ShutterDelay;
                // ROI ids become one string: none or null gives "-1", one id gives that id,
                // several give "min-max" after sorting. For example {5, 2, 3} shows "2-5", which
                // UpdateTextCellValue parses back as 2, 3, 4, 5.
                string s = "";
                if (bank.CommonOpt.RoiIds != null)
                {
                    if (bank.CommonOpt.RoiIds.Count == 1)
                    {
                        s = bank.CommonOpt.RoiIds[0].ToString();
                    }
                    else if (bank.CommonOpt.RoiIds.Count > 1)
                    {
                        var roits = bank.CommonOpt.RoiIds.ToList();
                        roits.Sort();
                        s = roits[0] + "-" + roits[bank.CommonOpt.RoiIds.Count - 1];
                    }
                }
                dataGridViewBank[partColumnIdx, i++].Value = (s.Length == 0 ? "-1" : s);
                dataGridViewBank[partColumnIdx, i].Value = (dataGridViewBank[partColumnIdx, i] as DataGridViewComboBoxCell)?.Items[(bool)bank.CommonOpt.BInverseRead ? 1 : 0];

                i++;  //  detail
                dataGridViewBank[partColumnIdx, i++].Value = CodeNamesEnabled((int)bank.Id);

                dataGridViewBank[partColumnIdx, i].Value = (dataGridViewBank[partColumnIdx, i] as DataGridViewComboBoxCell)?.Items[(bool)bank.CodeOpt.OutputLenLimit ? 1 : 0];
                i++;

                // CodeMode None leaves the default.
                if (bank.CodeOpt.CodeMode != Ixtelin.Reader.Bank.CodeOpt.Types.CodeMode_E.None) dataGridViewBank[partColumnIdx, i].Value = (dataGridViewBank[partColumnIdx, i] as DataGridViewComboBoxCell)?.Items[(int)bank.CodeOpt.CodeMode - 1];
                i++;

                dataGridViewBank[partColumnIdx, i++].Value = bank.CodeOpt.OutputLen;
                dataGridViewBank[partColumnIdx, i++].Value = bank.CodeOpt.StartOffset;
                // Polarization 1 selects item 0 and any other positive value item 1, while saving
                // stores SelectedIndex + 1; 0 keeps the default.
                if (bank.LightOpt.Polarization > 0)
                {
                    int idx = (int)bank.LightOpt.Polarization;
                    dataGridViewBank[partColumnIdx, i].Value = (dataGridViewBank[partColumnIdx, i] as DataGridViewComboBoxCell)?.Items[idx == 1 ? 0 : 1];
                }
                i++;
                dataGridViewBank[partColumnIdx, i++].Value = (int)bank.SensorOpt.Exposure;
                dataGridViewBank[partColumnIdx, i++].Value = (int)bank.SensorOpt.Gain;
                // Each filter fills two consecutive rows starting at Filter1Type; an unknown type
                // keeps the default item while the count is still written.
                for (int j = 0; j < bank.Filters.Count; j++)
                {
                    if (bank.Filters[j].Type != Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E.FilterUnknown) dataGridViewBank[partColumnIdx, i].Value = (dataGridViewBank[partColumnIdx, i] as DataGridViewComboBoxCell)?.Items[(int)bank.Filters[j].Type - 1];
                    i++;
                    dataGridViewBank[partColumnIdx, i++].Value = bank.Filters[j].Count;
                }
            }
            _isNoise = false;
        }

        /// <summary>
        /// Shows the cell button only over CodeDetail cells in bank columns; header cells, with
        /// index -1, are ignored.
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
        /// Moving the pointer out of a cell runs the CellLeave logic for the current cell, so a
        /// combo choice reaches the bank option even if focus never moves.
        /// </summary>
        private void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewBank.CurrentCell != null)
                DataGridViewBank_CellLeave(sender, new DataGridViewCellEventArgs(dataGridViewBank.CurrentCell.ColumnIndex, dataGridViewBank.CurrentCell.RowIndex));
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(Control.MousePosition))
            {
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Opens the code-limit dialog for the current Reader; the designer sets this button to
        /// Visible = false.
        /// </summary>
        private void _btnDetail_Click(object sender, EventArgs e)
        {
            FrmCodeLimit f = new FrmCodeLimit(this.Reader);
            f.ShowDialog();
        }

        /// <summary>
        /// Copies typed text into Value only when it parses and lies within Minimum and Maximum (1
        /// to 200 as designed); empty or out-of-range text such as "250" stays as typed and Value
        /// keeps its previous number.
        /// </summary>
        private void _numEditCodeCnt_TextChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Text);
            if (_numEditCodeCnt.Text == "") { }
            else
            {
                int c;
                if (int.TryParse(_numEditCodeCnt.Text, out c) && c >= _numEditCodeCnt.Minimum && c <= _numEditCodeCnt.Maximum)
                    _numEditCodeCnt.Value = c;
            }
        }

        /// <summary>
        /// Designer-wired handler next to the constructor's lambda; it only logs and raises
        /// UploadBankHandler with true.
        /// </summary>
        private void _numEditCodeCnt_ValueChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Value.ToString());
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Commits a dirty cell at once, so edits raise CellValueChanged without leaving the cell;
        /// skipped while OnLoadSucc fills the grid.
        /// </summary>
        private void dataGridViewBank_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this._isNoise)
            {
                return;
            }
            if (this.dataGridViewBank.IsCurrentCellDirty)
            {
                dataGridViewBank.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// UploadBankHandler is raised before BSupportLessCodes is stored. The flag is stored only
        /// when BankOpt() returns options with a MultiCodeOpt. OnLoadSucc also reaches this handler
        /// when it changes Checked.
        /// </summary>
        private void _chkBoxEnableLess_CheckedChanged(object sender, EventArgs e)
        {
            UploadBankHandler?.Invoke(true);
            var bankOpt = BankOpt();
            if (bankOpt != null && bankOpt.MultiCodeOpt != null) bankOpt.MultiCodeOpt.BSupportLessCodes = _chkBoxEnableLess.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCBank));
            this.dataGridViewBank = new ZTools.UI.DataGrid.RowMergeView();
            this.ColGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.doubleBufferedGroupBox1 = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._btnDetail = new System.Windows.Forms.Button();
            this._numEditCodeCnt = new IDManager.ZComponent.NumericTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._chkBoxEnableLess = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBank)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.doubleBufferedGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewBank
            // 
            this.dataGridViewBank.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBank.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColGroup,
            this.ColItem});
            this.dataGridViewBank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewBank.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewBank.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dataGridViewBank.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dataGridViewBank.MergeColumnNames")));
            this.dataGridViewBank.Name = "dataGridViewBank";
            this.dataGridViewBank.RowHeadersWidth = 51;
            this.dataGridViewBank.RowTemplate.Height = 23;
            this.dataGridViewBank.Size = new System.Drawing.Size(812, 351);
            this.dataGridViewBank.TabIndex = 0;
            // 
            // ColGroup
            // 
            this.ColGroup.HeaderText = "";
            this.ColGroup.MinimumWidth = 6;
            this.ColGroup.Name = "ColGroup";
            this.ColGroup.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColGroup.Width = 125;
            // 
            // ColItem
            // 
            this.ColItem.HeaderText = "   ";
            this.ColItem.MinimumWidth = 6;
            this.ColItem.Name = "ColItem";
            this.ColItem.Width = 125;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewBank, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(818, 407);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.doubleBufferedGroupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 360);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(812, 44);
            this.panel1.TabIndex = 1;
            // 
            // doubleBufferedGroupBox1
            // 
            this.doubleBufferedGroupBox1.Controls.Add(this._chkBoxEnableLess);
            this.doubleBufferedGroupBox1.Controls.Add(this._btnDetail);
            this.doubleBufferedGroupBox1.Controls.Add(this._numEditCodeCnt);
            this.doubleBufferedGroupBox1.Controls.Add(this.label1);
            this.doubleBufferedGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.doubleBufferedGroupBox1.Name = "doubleBufferedGroupBox1";
            this.doubleBufferedGroupBox1.Size = new System.Drawing.Size(809, 38);
            this.doubleBufferedGroupBox1.TabIndex = 2;
            this.doubleBufferedGroupBox1.TabStop = false;
            this.doubleBufferedGroupBox1.Text = "多条码设置";
            // 
            // _btnDetail
            // 
            this._btnDetail.Location = new System.Drawing.Point(740, 12);
            this._btnDetail.Name = "_btnDetail";
            this._btnDetail.Size = new System.Drawing.Size(72, 20);
            this._btnDetail.TabIndex = 2;
            this._btnDetail.Text = "详细设置";
            this._btnDetail.UseVisualStyleBackColor = true;
            this._btnDetail.Visible = false;
            this._btnDetail.Click += new System.EventHandler(this._btnDetail_Click);
            // 
            // _numEditCodeCnt
            // 
            this._numEditCodeCnt.AllowMinus = true;
            this._numEditCodeCnt.AppName = "";
            this._numEditCodeCnt.DecimalPlaces = 0;
            this._numEditCodeCnt.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._numEditCodeCnt.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numEditCodeCnt.Limit = IDManager.ZComponent.LimitType.OnlyNumbers;
            this._numEditCodeCnt.Location = new System.Drawing.Point(127, 11);
            this._numEditCodeCnt.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this._numEditCodeCnt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numEditCodeCnt.Name = "_numEditCodeCnt";
            this._numEditCodeCnt.Size = new System.Drawing.Size(68, 21);
            this._numEditCodeCnt.TabIndex = 1;
            this._numEditCodeCnt.Text = "1";
            this._numEditCodeCnt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numEditCodeCnt.ValueChanged += new System.EventHandler(this._numEditCodeCnt_ValueChanged);
            this._numEditCodeCnt.TextChanged += new System.EventHandler(this._numEditCodeCnt_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "读取条码个数";
            // 
            // _chkBoxEnableLess
            // 
            this._chkBoxEnableLess.AutoSize = true;
            this._chkBoxEnableLess.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._chkBoxEnableLess.Location = new System.Drawing.Point(258, 13);
            this._chkBoxEnableLess.Name = "_chkBoxEnableLess";
            this._chkBoxEnableLess.Size = new System.Drawing.Size(120, 16);
            this._chkBoxEnableLess.TabIndex = 6;
            this._chkBoxEnableLess.Text = "允许少于数量限制";
            this._chkBoxEnableLess.UseVisualStyleBackColor = true;
            this._chkBoxEnableLess.CheckedChanged += new System.EventHandler(this._chkBoxEnableLess_CheckedChanged);
            // 
            // UCBank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UCBank";
            this.Size = new System.Drawing.Size(818, 407);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBank)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.doubleBufferedGroupBox1.ResumeLayout(false);
            this.doubleBufferedGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion 组件设计器生成的代码

        /// <summary>
        /// Settings grid: rows follow ItemIndex_E, columns 0 and 1 are labels, columns 2 to 17 are
        /// banks.
        /// </summary>
        private ZTools.UI.DataGrid.RowMergeView dataGridViewBank;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColItem;
        /// <summary>
        /// Set to true only for the duration of OnLoadSucc;
        /// dataGridViewBank_CurrentCellDirtyStateChanged returns early while it is true.
        /// </summary>
        private bool _isNoise;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private DoubleBufferedGroupBox doubleBufferedGroupBox1;
        private Label label1;
        private IDManager.ZComponent.NumericTextBox _numEditCodeCnt;
        private Button _btnDetail;
        private CheckBox _chkBoxEnableLess;
    }
}
