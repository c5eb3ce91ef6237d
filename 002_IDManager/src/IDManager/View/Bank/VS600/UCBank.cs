/*
 * Shows up to sixteen reader banks as columns of a settings grid whose twenty-three rows follow
 * ItemIndex_E, and copies edits into the bank configuration that ChangingConfig returns for
 * DeviceSN. The constructor builds the rows from _ItemGroups and gives each bank column combo,
 * numeric or plain cells, chosen by three row-index tables. OnLoadSucc fills those cells from
 * Reader's bank options in the same row order. UpdateTextCellValue writes numeric and ROI cells
 * back on validation and at the end of an edit, while DataGridViewBank_CellLeave writes combo
 * selections back and also runs on mouse leave. Value changes, code-count edits and the checkbox
 * all raise UploadBankHandler(true), and _isNoise stops immediate commits while OnLoadSucc is
 * filling cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Storage;
using IDManager.DAL.Storage.Configuration;
using Ixtelin.Reader.Bank;
using ZTools;
using ZTools.UI.DataGrid;

namespace IDManager.View.Bank.VS600
{
    public partial class UCBank : IUCBank
    {
        /// <summary>
        /// Number of bank columns. Grid columns 2 to 17 hold banks 1 to 16, so a bank's list index
        /// is its column minus 2 and its header number is its column minus 1.
        /// </summary>
        private const int BANK_MAX = 16;

        /// <summary>
        /// Static, so one code count is shared by every UCBank instance; it is refreshed from
        /// _numEditCodeCnt by the ValueChanged lambda and by OnLoadSucc.
        /// </summary>
        public static int _CodeCount;

        /// <summary>
        /// Stored in a cell's Tag. CellBeginEdit marks the current cell BeginEdit, and
        /// DataGridViewBank_CellLeave writes a combo selection only for a cell so marked, then
        /// resets it to Idle so each edit is applied once.
        /// </summary>
        private enum CellStatus_E
        {
            Idle,
            BeginEdit
        }

        /// <summary>
        /// Row index of each setting in the grid. The order must match the items added from
        /// _ItemGroups (7 common, 5 code, 1 light, 2 camera and 8 filter rows, 23 in all) and the
        /// sequential rowStart walk in OnLoadSucc; the three index tables use the same numbers.
        /// </summary>
        private enum ItemIndex_E
        {
            Enable,
            DecodeType,
            TryCount,
            DecTimeout,
            ShutterDly,
            /// <summary>
            /// Plain text cell that is in none of the index tables; UpdateTextCellValue treats row
            /// 5 as the ROI list.
            /// </summary>
            ROI,
            InverseRead,
            /// <summary>
            /// Button row: its cells are read-only, and a click opens FrmSymbology.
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
            Filter4Cnt
        }

        /// <summary>
        /// Adds the extended window style 0x02000000 (WS_EX_COMPOSITED), so Windows paints the
        /// control and its children double-buffered, which reduces flicker while the large grid
        /// redraws.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// The steps depend on their order. StyleDataGridView turns off the new-row placeholder
        /// before rows are added, so Rows.Count is exactly the 23 setting rows when bank cells are
        /// created. Rows must exist before the bank columns are added, so each column gets a cell
        /// per row. CellValueChanged and the edit handlers are attached only after the default
        /// values are set.
        /// </summary>
        public UCBank()
        {
            InitializeComponent();
            dataGridViewBank.CurrentCellDirtyStateChanged += dataGridViewBank_CurrentCellDirtyStateChanged;
            // Second ValueChanged subscriber. The designer's _numEditCodeCnt_ValueChanged was
            // attached in InitializeComponent, so it runs first, and UploadBankHandler is invoked
            // before CodeCnt is updated here.
            _numEditCodeCnt.ValueChanged += (s, e) =>
            {
                // When BankOpt() or its MultiCodeOpt is null, the count is kept only in the static
                // _CodeCount.
                var cfg = BankOpt();
                if (cfg != null && cfg.MultiCodeOpt != null)
                    cfg.MultiCodeOpt.CodeCnt = (int)_numEditCodeCnt.Value;
                _CodeCount = (int)_numEditCodeCnt.Value;
            };
            StyleDataGridView(dataGridViewBank);
            // dataGridView_CellMouseEnter shows this button on row 7 of the bank columns; its
            // OnClick goes to _ZCellButton_OnClick.
            _ZCellButton = new ZCellButton(dataGridViewBank);
            _ZCellButton.OnClick += _ZCellButton_OnClick;

            // Group names go into column 0 and item labels into column 1. Each list's length sets
            // how many rows the group spans, so adding or removing an item here shifts every
            // ItemIndex_E row after it.
            if (AppConfig.Instance.Lan == "en")
            {
                _ItemGroups.Add("Common", new List<string>
                {
                    "Alternate",
                    "Decode Algorithm",
                    "Repeat read attempts",
                    "Decode timeout(ms)",
                    "Shutter delay(ms)",
                    "Decoding area",
                    "Inverse read"
                });
                _ItemGroups.Add("Code", new List<string>
                {
                    "Code detail setting",
                    "Output Length Limitation",
                    "Mode",
                    "Output Length",
                    "Starting position"
                });
                _ItemGroups.Add("Light", new List<string>
                {
                    "Internal Light"
                });
                _ItemGroups.Add("Camera", new List<string>
                {
                    "Exposure(us)",
                    "Gain"
                });
                _ItemGroups.Add("Image filter", new List<string>
                {
                    "Image filter 1",
                    "Image filter 1 count",
                    "Image filter 2",
                    "Image filter 2 count",
                    "Image filter 3",
                    "Image filter 3 count",
                    "Image filter 4",
                    "Image filter 4 count"
                });
            }
            else
            {
                _ItemGroups.Add("通用", new List<string>
                {
                    "交替",
                    "解码方式",
                    "重试次数",
                    "解码超时时间(ms)",
                    "快门延迟时间(ms)",
                    "解码范围",
                    "黑白反转"
                });
                _ItemGroups.Add("条码", new List<string>
                {
                    "条码详细设置",
                    "输出长度限制",
                    "限制位数输出方向",
                    "限制输出的有效位数",
                    "限制长度输入的开始位置"
                });
                _ItemGroups.Add("照明", new List<string>
                {
                    "偏光滤光镜"
                });
                _ItemGroups.Add("相机参数", new List<string>
                {
                    "曝光(us)",
                    "增益"
                });
                _ItemGroups.Add("图像预处理", new List<string>
                {
                    "图像预处理1",
                    "图像预处理1 次数",
                    "图像预处理 2",
                    "图像预处理2 次数",
                    "图像预处理 3",
                    "图像预处理3 次数",
                    "图像预处理4",
                    "图像预处理4 次数"
                });
            }

            // The two label columns are read-only; the bank columns added below stay editable
            // except where rows or cells are locked.
            dataGridViewBank.Columns[0].ReadOnly = true;
            dataGridViewBank.Columns[1].ReadOnly = true;

            // Registers the ColGroup column in RowMergeView's merge list; the loop below writes
            // the group name into every row of its group.
            dataGridViewBank.MergeColumnNames.Add("ColGroup");

            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count);
            // startIndex is the first row of the current group. After each group it advances by
            // the group's size, and the row just before it, the group's last row, gets a 2-pixel
            // divider. For example, Common fills rows 0 to 6, so row 6 gets the divider and Code
            // starts at row 7.
            int startIndex = 0;
            foreach (var item in _ItemGroups)
            {
                int offsetIndex = 0;
                foreach (var subItem in item.Value)
                {
                    dataGridViewBank.Rows.Add();
                    dataGridViewBank[1, startIndex + offsetIndex].Value = subItem;
                    dataGridViewBank[0, startIndex + offsetIndex].Value = item.Key;
                    offsetIndex++;
                }
                startIndex += offsetIndex;
                dataGridViewBank.Rows[startIndex - 1].DividerHeight = 2;
            }

            // Adds the 16 bank columns at indexes 2 to 17, headed "Bank 1" to "Bank 16" in
            // English, and replaces each column's default text cells according to the row type.
            for (int i = 2; i < BANK_MAX + 2; i++)
            {
                dataGridViewBank.Columns.Add(new DataGridViewTextBoxColumn());
                if (AppConfig.Instance.Lan == "en")
                {
                    dataGridViewBank.Columns[i].HeaderText = "Bank " + (i - 1);
                }
                else
                {
                    dataGridViewBank.Columns[i].HeaderText = "库 " + (i - 1);
                }

                for (int j = 0; j < dataGridViewBank.Rows.Count; j++)
                {
                    // Combo items are added in the order the read and write paths assume. For enum
                    // rows the item index plus 1 is the value stored in the configuration; for
                    // yes/no rows index 1 means true.
                    if (_comboCellIndexs.Contains(j))
                    {
                        var cbcell = new DataGridViewComboBoxCell();
                        dataGridViewBank[i, j] = cbcell;
                        if (j == (int)ItemIndex_E.DecodeType)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cbcell.Items.AddRange("Standard", "Advanced", "Expert");
                                // Default until OnLoadSucc overwrites it from the device settings.
                                dataGridViewBank[i, j].Value = "Advanced";
                            }
                            else
                            {
                                cbcell.Items.AddRange("轻量级", "中量级", "重量级");
                                dataGridViewBank[i, j].Value = "中量级";
                            }
                        }
                        else if (j == (int)ItemIndex_E.Polarizing)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cbcell.Items.AddRange("Disable", "Enable");
                                dataGridViewBank[i, j].Value = "Disable";
                            }
                            else
                            {
                                cbcell.Items.AddRange("关", "开");
                                dataGridViewBank[i, j].Value = "关";
                            }
                        }
                        else if (j == (int)ItemIndex_E.Filter1Type || j == (int)ItemIndex_E.Filter2Type
                            || j == (int)ItemIndex_E.Filter3Type || j == (int)ItemIndex_E.Filter4Type)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cbcell.Items.AddRange("Disable",
                                "Equalize",
                                "Dilation",
                                "Erosion",
                                "Morphological Open",
                                "Morphological Close",
                                "Median Filter",
                                "Sharpen");
                                dataGridViewBank[i, j].Value = "Disable";
                            }
                            else
                            {
                                cbcell.Items.AddRange("禁用", "均衡化", "扩展", "收缩", "开运算", "闭运算", "中值", "锐化");
                                dataGridViewBank[i, j].Value = "禁用";
                            }
                        }
                        else if (j == (int)ItemIndex_E.OutputDirection)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cbcell.Items.AddRange("Forward", "Reverse");
                                dataGridViewBank[i, j].Value = "Forward";
                            }
                            else
                            {
                                cbcell.Items.AddRange("正向", "反向");
                                dataGridViewBank[i, j].Value = "正向";
                            }
                        }
                        else
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cbcell.Items.AddRange("Disable", "Enable");
                                dataGridViewBank[i, j].Value = "Disable";
                            }
                            else
                            {
                                cbcell.Items.AddRange("禁用", "启用");
                                dataGridViewBank[i, j].Value = "禁用";
                            }
                        }
                    }
                    else if (_btnCellIndexs.Contains(j))
                    {
                        dataGridViewBank[i, j].ReadOnly = true;
                        dataGridViewBank[i, j].Value = 1;
                    }
                    else if (_textNumCellIndexs.Keys.Contains(j))
                    {
                        if (j == (int)ItemIndex_E.TryCount)
                        {
                            dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 32);
                        }
                        else if (j == (int)ItemIndex_E.DecTimeout)
                        {
                            dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 100000);
                        }
                        else if (j == (int)ItemIndex_E.ShutterDly)
                        {
                            dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 2550);
                        }
                        else if (j == (int)ItemIndex_E.OutputLength)
                        {
                            dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 8000);
                        }
                        else if (j == (int)ItemIndex_E.StartPosition)
                        {
                            dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 7999);
                        }
                        else if (j == (int)ItemIndex_E.Exposure)
                        {
                            dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 10000);
                        }
                        else if (j == (int)ItemIndex_E.Gain)
                        {
                            dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 84);
                        }
                        else if (j == (int)ItemIndex_E.Filter1Cnt
                            || j == (int)ItemIndex_E.Filter2Cnt
                            || j == (int)ItemIndex_E.Filter3Cnt
                            || j == (int)ItemIndex_E.Filter4Cnt)
                        {
                            dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 16);
                        }
                    }
                }
            }

            // Locks the layout so that row and column indexes keep matching ItemIndex_E and the
            // bank numbers.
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
            // Numeric cells are written to the configuration whenever they are validated, but the
            // ROI row only while it is in edit mode, so moving through the ROI cell without
            // editing does not re-parse its text. UpdateTextCellValue ignores all other rows.
            dataGridViewBank.CellValidating += (sender, e) => 
            {
                if (e.RowIndex != (int)ItemIndex_E.ROI || dataGridViewBank.IsCurrentCellInEditMode)
                    UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
            };
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count);
            // A cell enters edit mode on a keystroke or F2, so selecting a text cell alone does
            // not start an edit.
            dataGridViewBank.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            // The output direction row is locked in every bank and the shutter delay row is
            // hidden, but OnLoadSucc still fills both.
            dataGridViewBank.Rows[(int)ItemIndex_E.OutputDirection].ReadOnly = true;
            dataGridViewBank.Rows[(int)ItemIndex_E.ShutterDly].Visible = false;

            SetLanControl();
        }

        /// <summary>
        /// Only English gets runtime relabelling; otherwise the designer's Chinese texts stay. The
        /// Arial font is set on the top-level controls and reaches children that have no font of
        /// their own; grid cells keep the Segoe UI set explicitly in StyleDataGridView.
        /// </summary>
        private void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                doubleBufferedGroupBox1.Text = "Multi-barcode setting";
                _btnDetail.Text = "Detail";
                label1.Text = "Number of codes read";
                _chkBoxEnableLess.Text = "Allow less than number limit";
                foreach (var c in Controls)
                    ((Control)c).Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            }
        }

        /// <summary>
        /// Any committed cell value change, including commits forced by
        /// dataGridViewBank_CurrentCellDirtyStateChanged, notifies UploadBankHandler with true.
        /// </summary>
        private void DataGridViewBank_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Copies one numeric or ROI cell into bank col - 2 of the configuration from
        /// ChangingConfig; label columns and all other rows return without effect. It stops with a
        /// message box unless the bank list is non-empty and has exactly one bank per bank column
        /// (16), so a configuration with any other bank count gets no updates from the grid.
        /// </summary>
        private void UpdateTextCellValue(int row, int col)
        {
            if (row == 5 || _textNumCellIndexs.Keys.Contains(row))
            {
                if (col <= 1)
                    return;
                var cfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);

                if (cfg == null || cfg.NormalCfg == null || cfg.NormalCfg.BankOpt == null || cfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2
                    || cfg.NormalCfg.BankOpt.Banks.Count == 0)
                {
                    MessageBox.Show("BankOpt is null or bank count != column count");
                    return;
                }

                var bankOpt = cfg.NormalCfg.BankOpt.Banks[col - 2];

                // Only the ZDataGridViewTextBoxNumericCell instances created in the constructor
                // expose CurrentValue; a cell of any other type is skipped silently. Filter counts
                // are written only when the bank has enough filters, e.g. Filter3Cnt needs at
                // least 3.
                if (_textNumCellIndexs.Keys.Contains(row))
                {
                    var tbCel = dataGridViewBank[col, row] as ZDataGridViewTextBoxNumericCell;
                    if (tbCel != null)
                    {
                        switch ((ItemIndex_E)row)
                        {
                            case ItemIndex_E.TryCount:
                                bankOpt.CommonOpt.TryCount = tbCel.CurrentValue;
                                break;
                            case ItemIndex_E.DecTimeout:
                                bankOpt.CommonOpt.DecodeTimeout = tbCel.CurrentValue;
                                break;
                            case ItemIndex_E.ShutterDly:
                                bankOpt.CommonOpt.ShutterDelay = tbCel.CurrentValue;
                                break;
                            case ItemIndex_E.OutputLength:
                                bankOpt.CodeOpt.OutputLen = tbCel.CurrentValue;
                                break;
                            case ItemIndex_E.StartPosition:
                                bankOpt.CodeOpt.StartOffset = tbCel.CurrentValue;
                                break;
                            case ItemIndex_E.Exposure:
                                bankOpt.SensorOpt.Exposure = tbCel.CurrentValue;
                                break;
                            case ItemIndex_E.Gain:
                                bankOpt.SensorOpt.Gain = tbCel.CurrentValue;
                                break;
                            case ItemIndex_E.Filter1Cnt:
                                if (bankOpt.Filters.Count > 0)
                                    bankOpt.Filters[0].Count = tbCel.CurrentValue;
                                break;
                            case ItemIndex_E.Filter2Cnt:
                                if (bankOpt.Filters.Count > 1)
                                    bankOpt.Filters[1].Count = tbCel.CurrentValue;
                                break;
                            case ItemIndex_E.Filter3Cnt:
                                if (bankOpt.Filters.Count > 2)
                                    bankOpt.Filters[2].Count = tbCel.CurrentValue;
                                break;
                            case ItemIndex_E.Filter4Cnt:
                                if (bankOpt.Filters.Count > 3)
                                    bankOpt.Filters[3].Count = tbCel.CurrentValue;
                                break;
                        }
                    }

                }
                else
                {
                    // ROI text formats: "-1" stores the single id -1; "a-b" stores every id from a
                    // to b inclusive, e.g. "3-5" gives 3, 4, 5; a plain number stores that one id;
                    // empty text shows an error and leaves RoiIds unchanged. A reversed range such
                    // as "5-3" yields no ids and clears the list. Text that Convert.ToInt32
                    // rejects, such as "1-" or "-2", throws and is reported by the catch.
                    try
                    {
                        var roisIdx = new List<int>();
                        bool bError = false;
                        // A null cell value throws here and ends in the catch's message.
                        var roiStr = dataGridViewBank[col, row].Value.ToString();
                        if (roiStr == "-1")
                        {
                            roisIdx.Add(-1);
                        }
                        else
                        {
                            if (roiStr.Contains("-"))
                            {
                                var rois = roiStr.Split('-');
                                for (int k = Convert.ToInt32(rois[0]); k <= Convert.ToInt32(rois[1]); k++)
                                {
                                    roisIdx.Add(k);
                                }
                            }
                            else if (roiStr != "")
                            {
                                roisIdx.Add(Convert.ToInt32(roiStr));
                            }
                            else
                            {
                                bError = true;
                            }

                            if (bError)
                            {
                                MessageBox.Show("ROI编号格式有误");
                            }
                        }

                        // RoiIds is cleared and refilled only after parsing has finished without
                        // error, so a failed parse leaves the previous list in place.
                        if (!bError)
                        {
                            bankOpt.CommonOpt.RoiIds.Clear();
                            foreach (var i in roisIdx)
                                bankOpt.CommonOpt.RoiIds.Add(i);
                        }

                        Logger.Debug("Update ROIs:" + roiStr);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("ROI编号格式有误");
                    }
                }
            }
        }

        /// <summary>
        /// Runs after CellValidating for the same cell, so a committed edit reaches
        /// UpdateTextCellValue again with its final value.
        /// </summary>
        private void DataGridViewBank_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Logger.Debug("Cell " + e.RowIndex);
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
        }

        private void DataGridViewBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Writes a combo selection into the bank configuration. It acts only when CellBeginEdit
        /// has tagged the current cell and the drop-down is closed, so leaving a cell while its
        /// list is open does nothing. It clears the tag first, then EndEdit commits the edit.
        /// Yes/no rows store index == 1, and enum rows store index + 1: choosing "Expert" (index 2)
        /// stores DecoderType_E value 3, and Polarizing "Disable" (index 0) stores 1.
        /// </summary>
        private void DataGridViewBank_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewBank.CurrentCell != null && dataGridViewBank.CurrentCell.Tag != null && (CellStatus_E)dataGridViewBank.CurrentCell.Tag == CellStatus_E.BeginEdit
                && !(_currentComboBox != null && _currentComboBox.DroppedDown))
            {
                dataGridViewBank.CurrentCell.Tag = CellStatus_E.Idle;
                dataGridViewBank.EndEdit();
                // Only bank columns map to a configuration entry; the same count check as in
                // UpdateTextCellValue guards the index e.ColumnIndex - 2.
                if (e.ColumnIndex > 1)
                {
                    var cfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                    if (cfg == null || cfg.NormalCfg == null || cfg.NormalCfg.BankOpt == null
                        || cfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2
                        || cfg.NormalCfg.BankOpt.Banks.Count == 0)
                    {
                        MessageBox.Show("BankOpt is null or bank count != column count");
                        return;
                    }

                    var bankOpt = cfg.NormalCfg.BankOpt.Banks[e.ColumnIndex - 2];

                    // _currentComboBox is the editing control captured in EditingControlShowing;
                    // while it is null, nothing is written.
                    if (_comboCellIndexs.FindIndex(0, x => x == e.RowIndex) >= 0)
                    {
                        switch ((ItemIndex_E)e.RowIndex)
                        {
                            case ItemIndex_E.Enable:
                                if (_currentComboBox != null)
                                {
                                    bankOpt.CommonOpt.Enable = _currentComboBox.SelectedIndex == 1;
                                    Logger.Debug("-----------BANK:"+ (e.ColumnIndex-1) 
                                                 + "\tEnable:" + bankOpt.CommonOpt.Enable);
                                }
                                break;
                            case ItemIndex_E.DecodeType:
                                if (_currentComboBox != null)
                                    bankOpt.CommonOpt.DecoderType = (DecoderType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.InverseRead:
                                if (_currentComboBox != null)
                                    bankOpt.CommonOpt.BInverseRead = _currentComboBox.SelectedIndex == 1;
                                break;
                            case ItemIndex_E.OutputLengthLimit:
                                if (_currentComboBox != null)
                                    bankOpt.CodeOpt.OutputLenLimit = _currentComboBox.SelectedIndex == 1;
                                break;
                            case ItemIndex_E.OutputDirection:
                                if (_currentComboBox != null)
                                    bankOpt.CodeOpt.CodeMode = (CodeOpt.Types.CodeMode_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Polarizing:
                                if (_currentComboBox != null)
                                    bankOpt.LightOpt.Polarization = (LightOpt.Types.Polarizing_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter1Type:
                                if (_currentComboBox != null && bankOpt.Filters.Count > 0)
                                    bankOpt.Filters[0].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter2Type:
                                if (_currentComboBox != null && bankOpt.Filters.Count > 1)
                                    bankOpt.Filters[1].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter3Type:
                                if (_currentComboBox != null && bankOpt.Filters.Count > 2)
                                    bankOpt.Filters[2].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter4Type:
                                if (_currentComboBox != null && bankOpt.Filters.Count > 3)
                                    bankOpt.Filters[3].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                        }
                    }
                   
                }
            }
        }

        /// <summary>
        /// Marks the current cell so that the next CellLeave knows an edit was started there.
        /// </summary>
        private void DataGridViewBank_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dataGridViewBank.CurrentCell.Tag = CellStatus_E.BeginEdit;
        }

        /// <summary>
        /// Created in the constructor for dataGridViewBank and shown on row 7 of the bank columns
        /// by dataGridView_CellMouseEnter.
        /// </summary>
        private ZCellButton _ZCellButton;
        /// <summary>
        /// Column c maps to bank c - 1, so column 2 is bank 1, matching the header number. For the
        /// CodeDetail row it opens FrmSymbology on that bank's CodeOpt; when the dialog returns OK
        /// it re-runs OnLoadSucc so the grid shows the changed settings. A bank without CodeOpt or
        /// Codes gets a message instead.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            var roiIdx = e.ColumnIndex - 1;
            var roiChOpt = BankChannelOpt(roiIdx);
            if (e.RowIndex == (int)ItemIndex_E.CodeDetail) //Symbology
            {
                if (roiChOpt == null || roiChOpt.CodeOpt == null || roiChOpt.CodeOpt.Codes == null)
                {
                    MessageBox.Show("加载的条码未赋值");
                }
                else
                {
                    var frm = new FrmSymbology(roiIdx, roiChOpt.CodeOpt);
                    if (DialogResult.OK == frm.ShowDialog())
                        OnLoadSucc();
                }
            }

        }

        /// <summary>
        /// The last combo editing control shown in a bank column; it is refreshed each time
        /// EditingControlShowing fires on a combo row and is read by DataGridViewBank_CellLeave.
        /// </summary>
        private ComboBox _currentComboBox;
        void DataGridViewBank_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridViewBank.CurrentCell.ColumnIndex > 1 && _comboCellIndexs.FindIndex(0, x => x == dataGridViewBank.CurrentCell.RowIndex) >= 0)
            {
                _currentComboBox = e.Control as ComboBox;
            }
        }

        /// <summary>
        /// Called in the constructor before any rows exist. Turning off AllowUserToAddRows here
        /// keeps the placeholder row out of Rows.Count, which the cell-creation loop relies on.
        /// Exceptions are only written to the console.
        /// </summary>
        public void StyleDataGridView(DataGridView dgv)
        {
            try
            {
                dgv.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                dgv.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlDark;
                dgv.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

                //deault
                dgv.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);

                //border stype
                dgv.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
                dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
                dgv.DefaultCellStyle.BackColor = System.Drawing.Color.Empty;

                dgv.AllowUserToAddRows = false;
                dgv.RowHeadersVisible = false;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Fills each bank column from Reader's bank options, moving rowStart down the rows in
        /// ItemIndex_E order, so each step here must line up with that enum. A bank with no Id or
        /// an Id above 16 is skipped; Id n goes to column n + 1. _isNoise is raised for the whole
        /// fill so dirty-state commits are not forced while cells are set.
        /// </summary>
        public override void OnLoadSucc()
        {
            var bankOpt = Reader?.BankOpt();
            if (bankOpt == null || bankOpt.Banks == null) return;

            _isNoise = true;
            if (bankOpt.MultiCodeOpt != null)
            {
                // This ".Value" read assumes CodeCnt is set whenever MultiCodeOpt is present.
                _numEditCodeCnt.Value = bankOpt.MultiCodeOpt.CodeCnt.Value;
                _chkBoxEnableLess.Checked = bankOpt.MultiCodeOpt.BSupportLessCodes.GetValueOrDefault();
            }
            // Also covers the case with no MultiCodeOpt, where the box keeps its current value.
            _CodeCount = (int)_numEditCodeCnt.Value;

            foreach (var chOpt in bankOpt.Banks)
            {
                if (chOpt.Id == null || chOpt.Id > BANK_MAX)
                    continue;
                var col = chOpt.Id.Value + 1;
                int rowStart = 0;
                // Combo cells are set to one of their own items. Yes/no flags pick item 1 for true
                // and item 0 for false; enum values pick item value - 1, so DecoderType 2 selects
                // "Advanced". An enum value of zero leaves the cell at its previous value.
                dataGridViewBank[col, rowStart].Value = (dataGridViewBank[col, rowStart] as DataGridViewComboBoxCell)?.Items[chOpt.CommonOpt.Enable.Value ? 1 : 0]; //Enable
                rowStart++;
                if(chOpt.CommonOpt.DecoderType > 0)
                    dataGridViewBank[col, rowStart].Value = (dataGridViewBank[col, rowStart] as DataGridViewComboBoxCell)?.Items[(int)chOpt.CommonOpt.DecoderType - 1]; //DecType
                rowStart++;
                dataGridViewBank[col, rowStart++].Value = chOpt.CommonOpt.TryCount.Value;                                           //TryCount
                dataGridViewBank[col, rowStart++].Value = chOpt.CommonOpt.DecodeTimeout.Value;                                      //Timeout
                dataGridViewBank[col, rowStart++].Value = chOpt.CommonOpt.ShutterDelay.Value;                                       //Shutter
                // A single ROI id is shown as one number. Several ids show the smallest and
                // largest of the sorted list joined by '-', e.g. {4, 2, 3} shows "2-4", and no ids
                // show "-1". Saving that text through UpdateTextCellValue stores every id in the
                // range.
                string str = "";
                if (chOpt.CommonOpt.RoiIds != null)
                {
                    if (chOpt.CommonOpt.RoiIds.Count == 1)
                    {
                        str = chOpt.CommonOpt.RoiIds[0].Value.ToString();
                    }
                    else if (chOpt.CommonOpt.RoiIds.Count > 1)
                    {
                        var ints = chOpt.CommonOpt.RoiIds.ToList();
                        ints.Sort();
                        str = ints[0].Value + "-" + ints[chOpt.CommonOpt.RoiIds.Count - 1].Value;
                    }
                }
                dataGridViewBank[col, rowStart++].Value =
                    str.Length == 0 ? "-1" : str;
                dataGridViewBank[col, rowStart].Value = (dataGridViewBank[col, rowStart] as DataGridViewComboBoxCell)?.Items[chOpt.CommonOpt.BInverseRead.Value ? 1 : 0]; //Inverse
                rowStart++;
                // The CodeDetail row shows what CodeNamesEnabled returns for this bank id.
                dataGridViewBank[col, rowStart++].Value = CodeNamesEnabled(chOpt.Id.Value);
                dataGridViewBank[col, rowStart].Value = (dataGridViewBank[col, rowStart] as DataGridViewComboBoxCell)?.Items[chOpt.CodeOpt.OutputLenLimit.Value ? 1 : 0]; //Limit
                rowStart++;
                if((int)chOpt.CodeOpt.CodeMode != 0)
                    dataGridViewBank[col, rowStart].Value = (dataGridViewBank[col, rowStart] as DataGridViewComboBoxCell)?.Items[(int)chOpt.CodeOpt.CodeMode - 1]; //CodeMode
                rowStart++;
                dataGridViewBank[col, rowStart++].Value = chOpt.CodeOpt.OutputLen.Value;                                            //OutLen
                dataGridViewBank[col, rowStart++].Value = chOpt.CodeOpt.StartOffset.Value;                                          //StartPos
                // Polarization 1 selects item 0 and any other positive value selects item 1; this
                // inverts the index + 1 mapping in DataGridViewBank_CellLeave.
                if (chOpt.LightOpt.Polarization > 0)
                {
                    int idx = (int)chOpt.LightOpt.Polarization;
                    dataGridViewBank[col, rowStart].Value = (dataGridViewBank[col, rowStart] as DataGridViewComboBoxCell)?.Items[idx == 1 ? 0 : 1]; //偏振光
                }
                rowStart++;
                dataGridViewBank[col, rowStart++].Value = chOpt.SensorOpt.Exposure.Value;                                           //Expo
                dataGridViewBank[col, rowStart++].Value = chOpt.SensorOpt.Gain.Value;                                               //Gain

                // Each filter fills two rows, type then count, starting at row 15; filter types
                // use the same value - 1 item mapping as the other enum rows.
                for (int i = 0; i < chOpt.Filters.Count; i++)
                {
                    if((int)chOpt.Filters[i].Type != 0)
                        dataGridViewBank[col, rowStart].Value = (dataGridViewBank[col, rowStart] as DataGridViewComboBoxCell)?.Items[(int)chOpt.Filters[i].Type - 1];
                    rowStart++;
                    dataGridViewBank[col, rowStart++].Value = chOpt.Filters[i].Count.Value;
                }
            }
            _isNoise = false;
        }

        /// <summary>
        /// The constructor enumerates this to lay out the rows, so the group order and item counts
        /// must match ItemIndex_E.
        /// </summary>
        private Dictionary<string, List<string>> _ItemGroups = new Dictionary<string, List<string>>();
        /// <summary>
        /// Rows that get a cell button; 7 is CodeDetail.
        /// </summary>
        private List<int> _btnCellIndexs = new List<int> { 7 };
        /// <summary>
        /// Rows that get numeric cells: TryCount, DecTimeout, ShutterDly, OutputLength,
        /// StartPosition, Exposure, Gain and the four filter counts. The constructor and
        /// UpdateTextCellValue check the keys; the accepted ranges come from the
        /// ZDataGridViewTextBoxNumericCell constructor arguments.
        /// </summary>
        private Dictionary<int, ValRange> _textNumCellIndexs = new Dictionary<int, ValRange>
        {
            { 2, new ValRange{ Min = 0, Max = 100 }},
            { 3, new ValRange{ Min = 0, Max = 100 }},
            { 4, new ValRange{ Min = 0, Max = 100 }},
            { 10, new ValRange{ Min = 0, Max = 100 }},
            { 11, new ValRange{ Min = 0, Max = 100 }},
            { 13, new ValRange{ Min = 0, Max = 100 }},
            { 14, new ValRange{ Min = 0, Max = 100 }},
            { 16, new ValRange{ Min = 0, Max = 100 }},
            { 18, new ValRange{ Min = 0, Max = 100 }},
            { 20, new ValRange{ Min = 0, Max = 100 }},
            { 22, new ValRange{ Min = 0, Max = 100 }},
        };
        /// <summary>
        /// Rows that get combo cells: Enable, DecodeType, InverseRead, OutputLengthLimit,
        /// OutputDirection, Polarizing and the four filter types. Any combo row without its own
        /// branch in the constructor gets the Disable/Enable items.
        /// </summary>
        private List<int> _comboCellIndexs = new List<int> { 0, 1, 6, 8, 9, 12, 15, 17, 19, 21 };

        /// <summary>
        /// Shows the cell button when the mouse enters row 7 of a bank column; header cells, whose
        /// index is -1, are ignored.
        /// </summary>
        private void dataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            if (e.ColumnIndex > 1 && _btnCellIndexs.Contains(e.RowIndex))
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }
        }

        void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Combo selections reach the configuration through this call when the mouse leaves a
            // cell. The current cell, not the cell the mouse left, picks the bank and row.
            var cur = dataGridViewBank.CurrentCell;
            if (cur != null)
                DataGridViewBank_CellLeave(sender, new DataGridViewCellEventArgs(cur.ColumnIndex, cur.RowIndex));
            if ((sender as DataGridView).RectangleToScreen(((Control)_ZCellButton).Bounds).Contains(MousePosition))
            {
                //is inside grid view, don't hide it
                return;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Opens FrmCodeLimit modally for Reader. The designer creates this button hidden, so this
        /// runs only once the button is made visible.
        /// </summary>
        private void _btnDetail_Click(object sender, EventArgs e)
        {
            var frm = new FrmCodeLimit(Reader);
            frm.ShowDialog();
        }

        /// <summary>
        /// Empty text is ignored so the box can be cleared while typing. Any other text is pushed
        /// into Value, whose designer range is 1 to 200; a lone minus sign or a number out of that
        /// range is ignored too.
        /// </summary>
        private void _numEditCodeCnt_TextChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Text);
            int cnt;
            if (_numEditCodeCnt.Text == "" || !int.TryParse(_numEditCodeCnt.Text, out cnt)
                || cnt < _numEditCodeCnt.Minimum || cnt > _numEditCodeCnt.Maximum)
                return;
            // Setting Value raises ValueChanged, which notifies UploadBankHandler and stores the
            // new count.
            _numEditCodeCnt.Value = cnt;
        }

        /// <summary>
        /// Attached in InitializeComponent, so it runs before the constructor's lambda that writes
        /// CodeCnt and _CodeCount.
        /// </summary>
        private void _numEditCodeCnt_ValueChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Value.ToString());
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Commits each edit as soon as the cell becomes dirty, so CellValueChanged fires on each
        /// change rather than on leaving the cell; this is skipped while OnLoadSucc sets values.
        /// </summary>
        private void dataGridViewBank_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_isNoise)
                return;
            if (dataGridViewBank.IsCurrentCellDirty)
            {
                dataGridViewBank.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// True only while OnLoadSucc is filling the grid.
        /// </summary>
        private bool _isNoise;

        /// <summary>
        /// Notifies UploadBankHandler before copying the checkbox into
        /// MultiCodeOpt.BSupportLessCodes; when there is no MultiCodeOpt, the check is shown but
        /// not stored.
        /// </summary>
        private void _chkBoxEnableLess_CheckedChanged(object sender, EventArgs e)
        {
            UploadBankHandler?.Invoke(true);
            var cfg = BankOpt();
            if(cfg != null && cfg.MultiCodeOpt != null)
                cfg.MultiCodeOpt.BSupportLessCodes = _chkBoxEnableLess.Checked;
        }

        /// <summary>
        /// Handling DataError stops DataGridView from showing its default error dialog. With this
        /// empty body, a value that a cell cannot format or parse, such as a combo value not among
        /// its items, is ignored.
        /// </summary>
        private void dataGridViewBank_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
    }
}
