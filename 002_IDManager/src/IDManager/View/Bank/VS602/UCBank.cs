/*
 * A settings grid for up to sixteen reader banks. Each bank is a column and each setting is a row:
 * the rows are built from localized group lists in ItemIndex_E order, and every bank column gets a
 * combo, button or numeric cell per row. OnLoadSucc fills the cells from the reader's BankOpt,
 * with _isNoise set so that loading does not commit edits. User edits go back into the
 * DeviceConfig returned by ChangingConfig(DeviceSN): combo choices are written in
 * DataGridViewBank_CellLeave, and numeric and ROI text in UpdateTextCellValue. Value changes call
 * UploadBankHandler(true). Under the grid, a code-count box and a check box edit MultiCodeOpt.
 */
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Storage.Configuration;
using IDManager.ZComponent;
using Ixtelin.Reader.Bank;
using ZTools;
using ZTools.UI.DataGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Ixtelin.Reader.Bank.FilterOpt.Types;
using static Ixtelin.Reader.Bank.LightOpt.Types;
using static Ixtelin.Reader.Bank.CodeOpt.Types;
using DevExpress.Utils;

namespace IDManager.View.Bank.VS602
{
    /// <summary>
    /// Column 0 holds the group name, column 1 the item name, and columns 2 to BANK_MAX+1 one bank
    /// each. Row indexes equal ItemIndex_E values throughout.
    /// </summary>
    public class UCBank : IUCBank
    {
        /// <summary>
        /// Number of bank columns added in the constructor. OnLoadSucc skips any bank whose Id is
        /// above this value.
        /// </summary>
        const int BANK_MAX = 16;
        /// <summary>
        /// Stored in a cell's Tag. DataGridViewBank_CellBeginEdit sets BeginEdit, and
        /// DataGridViewBank_CellLeave acts only on cells still marked BeginEdit, then resets them
        /// to Idle.
        /// </summary>
        private enum CellStatus_E
        {
            Idle = 0,
            BeginEdit = 1
        }

        /// <summary>
        /// Grid row order. The constructor adds rows by walking _ItemGroups, so the labels there
        /// must stay in this exact order and count (7+5+1+2+8 = 23) or every row index here points
        /// at the wrong setting.
        /// </summary>
        private enum ItemIndex_E
        {
            Enable = 0,
            DecodeType,
            TryCount,
            DecTimeout,
            ShutterDly,
            ROI,
            InverseRead,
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
        /// Group name mapped to its item labels, filled in the constructor in either English or
        /// Chinese. Dictionary insertion order decides the row order.
        /// </summary>
        private Dictionary<string, List<string>> _ItemGroups = new Dictionary<string, List<string>>();
        /// <summary>
        /// Rows that show a cell button on hover. 7 is ItemIndex_E.CodeDetail.
        /// </summary>
        private List<int> _btnCellIndexs = new List<int> { 7 };
        /// <summary>
        /// Marks which rows hold numeric text cells. The limits actually enforced are the ones
        /// passed to ZDataGridViewTextBoxNumericCell in the constructor.
        /// </summary>
        private Dictionary<int, ValRange> _textNumCellIndexs = new Dictionary<int, ValRange> {
            {(int)ItemIndex_E.TryCount, new ValRange{ Min = 0, Max = 100 }},
            {(int)ItemIndex_E.DecTimeout, new ValRange{ Min = 0, Max = 100} },
            {(int)ItemIndex_E.ShutterDly, new ValRange{ Min = 0, Max = 100} },
            {(int)ItemIndex_E.OutputLength, new ValRange{ Min = 0, Max = 100}},
            {(int)ItemIndex_E.StartPosition, new ValRange{ Min = 0, Max = 100} },

            {(int)ItemIndex_E.Exposure, new ValRange{Min =0, Max= 100} },
            {(int)ItemIndex_E.Gain, new ValRange{Min =0, Max= 100} },

            {(int)ItemIndex_E.Filter1Cnt, new ValRange{Min =0, Max= 100} },
            {(int)ItemIndex_E.Filter2Cnt, new ValRange{Min =0, Max= 100} },
            {(int)ItemIndex_E.Filter3Cnt, new ValRange{Min =0, Max= 100} },
            {(int)ItemIndex_E.Filter4Cnt, new ValRange{Min =0, Max= 100} },
        };

        /// <summary>
        /// Rows that get a DataGridViewComboBoxCell. For each of them, DataGridViewBank_CellLeave
        /// maps the selected item index into the bank config.
        /// </summary>
        private List<int> _comboCellIndexs = new List<int> {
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
        /// Draws the hover button on CodeDetail cells and raises OnClick, which opens the symbology
        /// dialog.
        /// </summary>
        private ZCellButton _ZCellButton;
        /// <summary>
        /// The combo editor of the cell being edited, captured in
        /// DataGridViewBank_EditingControlShowing. CellLeave reads its SelectedIndex and checks
        /// DroppedDown so that it does not end an edit while the list is open.
        /// </summary>
        private ComboBox _currentComboBox;
        /// <summary>
        /// Static copy of the code-count value. It is updated by the constructor's ValueChanged
        /// handler and by OnLoadSucc, and is shared by every instance.
        /// </summary>
        public static int _CodeCount = 0;
        /// <summary>
        /// True while OnLoadSucc writes cells. During that time
        /// dataGridViewBank_CurrentCellDirtyStateChanged does not commit edits.
        /// </summary>
        private bool _isNoise;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Adds extended style 0x02000000 (WS_EX_COMPOSITED), so the control and its children paint
        /// double-buffered, which cuts flicker when the wide grid redraws.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Builds the whole grid. Rows come first, from _ItemGroups; then bank columns are added
        /// and each cell is replaced by the right cell type with a default value; last, the editing
        /// events are wired. Events are attached after cells are filled, so the default values do
        /// not trigger CellValueChanged uploads.
        /// </summary>
        public UCBank()
        {
            InitializeComponent();
            // Commits combo changes as soon as they go dirty, so CellValueChanged fires at once
            // instead of when the cell loses focus.
            dataGridViewBank.CurrentCellDirtyStateChanged += dataGridViewBank_CurrentCellDirtyStateChanged;
            // Keeps MultiCodeOpt.CodeCnt and _CodeCount in step with the box. The designer
            // separately wires _numEditCodeCnt_ValueChanged, which triggers the upload.
            _numEditCodeCnt.ValueChanged += (s, e) =>
            {
                var bankOpt = BankOpt();
                if (bankOpt != null && bankOpt.MultiCodeOpt != null)
                    bankOpt.MultiCodeOpt.CodeCnt = (int)_numEditCodeCnt.Value;
                _CodeCount = (int)_numEditCodeCnt.Value;
            };
            // Styling turns AllowUserToAddRows off. That has to happen before rows are added, so
            // that Rows.Count and the tmp+j indexes below count only setting rows, with no
            // trailing new-row placeholder.
            StyleDataGridView(dataGridViewBank);
            // Must be created before the CellMouseEnter handler uses it.
            _ZCellButton = new ZCellButton(dataGridViewBank);
            _ZCellButton.OnClick += _ZCellButton_OnClick;

            // Only the language decides the labels; group sizes and order are the same in both
            // branches.
            if (AppConfig.Instance.Lan == "en")
            {
                _ItemGroups.Add("Common", new List<string> { "Alternate", "Decode Algorithm", "Repeat read attempts", "Decode timeout(ms)", "Shutter delay(ms)", "Decoding area", "Inverse read" });
                _ItemGroups.Add("Code", new List<string> { "Code detail setting", "Output Length Limitation", "Mode", "Output Length", "Starting position" });
                _ItemGroups.Add("Light", new List<string> { "Internal Light" });
                _ItemGroups.Add("Camera", new List<string> { "Exposure(us)", "Gain" });
                _ItemGroups.Add("Image filter", new List<string> { "Image filter 1", "Image filter 1 count", "Image filter 2", "Image filter 2 count" , "Image filter 3", "Image filter 3 count", "Image filter 4", "Image filter 4 count"});
            }
            else
            {
                _ItemGroups.Add("通用", new List<string> { "交替", "解码方式", "重试次数", "解码超时时间(ms)", "快门延迟时间(ms)", "解码范围", "黑白反转" });
                _ItemGroups.Add("条码", new List<string> { "条码详细设置", "输出长度限制", "限制位数输出方向", "限制输出的有效位数", "限制长度输入的开始位置" });
                _ItemGroups.Add("照明", new List<string> { "偏光滤光镜" });
                _ItemGroups.Add("相机参数", new List<string> { "曝光(us)", "增益" });
                _ItemGroups.Add("图像预处理", new List<string> { "图像预处理1", "图像预处理1 次数", "图像预处理 2", "图像预处理2 次数" , "图像预处理 3", "图像预处理3 次数", "图像预处理4", "图像预处理4 次数" });
            }

            // The group and item label columns are never editable, and later handlers ignore
            // columns 0 and 1.
            dataGridViewBank.Columns[0].ReadOnly = true;
            dataGridViewBank.Columns[1].ReadOnly = true;

            // Adds ColGroup to the RowMergeView merge list, on top of any names the designer
            // loaded from resources.
            dataGridViewBank.MergeColumnNames.Add("ColGroup");
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count);

            // tmp is the index of the first row of the current group. For example, the "Code"
            // group starts at 7 because "Common" added rows 0 to 6.
            var tmp = 0;
            foreach (var item in _ItemGroups)
            {
                int j = 0;
                foreach (var cell in item.Value)
                {
                    dataGridViewBank.Rows.Add();

                    dataGridViewBank[1, tmp + j].Value = cell;
                    dataGridViewBank[0, tmp + j].Value = item.Key;
                    j++;
                }
                tmp += j;
                // Draws a thicker line under the last row of each group to separate groups
                // visually.
                dataGridViewBank.Rows[tmp - 1].DividerHeight = 2;
            }
            // Column i shows header "Bank (i-1)", so column 2 is Bank 1 and column 17 is Bank 16.
            // OnLoadSucc uses col = Id + 1 to match this.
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
                // Each row of the new column gets a cell type from the three index sets; rows in
                // none of them (ROI) stay plain text cells.
                for (int j = 0; j < dataGridViewBank.Rows.Count; j++)
                {
                    if (_comboCellIndexs.Contains(j))
                    {
                        DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                        dataGridViewBank[i, j] = cell;
                        // Row 1 is DecodeType. Its item order must match DecoderType_E minus one,
                        // because CellLeave stores SelectedIndex + 1 and OnLoadSucc selects item
                        // (value - 1).
                        if (j == 1)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cell.Items.AddRange("Standard", "Advanced", "Expert");
                                dataGridViewBank[i, j].Value = "Advanced";
                            }
                            else
                            {
                                cell.Items.AddRange("轻量级", "中量级", "重量级");
                                dataGridViewBank[i, j].Value = "中量级";
                            }
                        }
                        else if (j == (int)ItemIndex_E.Polarizing)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cell.Items.AddRange("Disable", "Enable");
                                dataGridViewBank[i, j].Value = "Disable";
                            }
                            else
                            {
                                cell.Items.AddRange("关", "开");
                                dataGridViewBank[i, j].Value = "关";
                            }
                        }
                        else if (j == (int)ItemIndex_E.Filter1Type || j == (int)ItemIndex_E.Filter2Type || j == (int)ItemIndex_E.Filter3Type || j == (int)ItemIndex_E.Filter4Type)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cell.Items.AddRange("Disable", "Equalize", "Dilation", "Erosion", "Morphological Open", "Morphological Close", "Median Filter", "Sharpen");
                                dataGridViewBank[i, j].Value = "Disable";
                            }
                            else
                            {
                                cell.Items.AddRange("禁用", "均衡化", "扩展", "收缩", "开运算", "闭运算", "中值", "锐化");
                                dataGridViewBank[i, j].Value = "禁用";
                            }
                        }
                        else if (j == (int)ItemIndex_E.OutputDirection)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cell.Items.AddRange("Forward", "Reverse");
                                dataGridViewBank[i, j].Value = "Forward";
                            }
                            else
                            {
                                cell.Items.AddRange("正向", "反向");
                                dataGridViewBank[i, j].Value = "正向";
                            }
                        }
                        else
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cell.Items.AddRange("Disable", "Enable");
                                dataGridViewBank[i, j].Value = "Disable";
                            }
                            else
                            {
                                cell.Items.AddRange("禁用", "启用");
                                dataGridViewBank[i, j].Value = "禁用";
                            }
                        }
                    }
                    else if (_btnCellIndexs.Contains(j))
                    {
                        // The CodeDetail cell is read-only because it is edited only through the
                        // cell button and FrmSymbology. OnLoadSucc overwrites the placeholder 1
                        // with CodeNamesEnabled text.
                        dataGridViewBank[i, j].ReadOnly = true;
                        dataGridViewBank[i, j].Value = 1;
                    }
                    else if (_textNumCellIndexs.Keys.Contains(j))
                    {
                        switch (j)
                        {
                            case (int)ItemIndex_E.TryCount:
                                // Each numeric row gets its own bounds here, e.g. TryCount 0 to
                                // 32, Gain 0 to 84, and filter counts 1 to 16.
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 32);
                                break;
                            case (int)ItemIndex_E.DecTimeout:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 100000);
                                break;
                            case (int)ItemIndex_E.ShutterDly:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 2550);
                                break;
                            case (int)ItemIndex_E.OutputLength:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 8000);
                                break;
                            case (int)ItemIndex_E.StartPosition:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 7999);
                                break;
                            case (int)ItemIndex_E.Exposure:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 5000000);
                                break;
                            case (int)ItemIndex_E.Gain:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 84);
                                break;
                            case (int)ItemIndex_E.Filter1Cnt:
                            case (int)ItemIndex_E.Filter2Cnt:
                            case (int)ItemIndex_E.Filter3Cnt:
                            case (int)ItemIndex_E.Filter4Cnt:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 16);
                                break;
                        }
                    }
                }
            }

            dataGridViewBank.AllowUserToDeleteRows = false;
            dataGridViewBank.AllowUserToResizeRows = false;
            dataGridViewBank.AllowUserToResizeColumns = false;
            // Sorting or auto-sizing would reorder or reshape rows and columns whose positions
            // every handler treats as fixed indexes.
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.AutoSizeMode = DataGridViewAutoSizeColumnMode.None);

            dataGridViewBank.CellMouseEnter += dataGridView_CellMouseEnter;
            dataGridViewBank.CellMouseLeave += dataGridView_CellMouseLeave;
            // Any value change, including an immediate combo commit, notifies UploadBankHandler
            // with true.
            dataGridViewBank.CellValueChanged += DataGridViewBank_CellValueChanged;
            dataGridViewBank.CellBeginEdit += DataGridViewBank_CellBeginEdit;
            dataGridViewBank.EditingControlShowing += DataGridViewBank_EditingControlShowing;
            dataGridViewBank.CellEndEdit += DataGridViewBank_CellEndEdit;
            dataGridViewBank.CellLeave += DataGridViewBank_CellLeave;
            // Writes numeric and ROI text into the config before the cell is left.
            dataGridViewBank.CellValidating += (sender, e) =>
            {
                // The ROI row is parsed only when it was really being edited, so passing through
                // it does not re-parse and reset RoiIds or show format errors. Every other row is
                // always passed on; UpdateTextCellValue ignores non-numeric rows.
                if (e.RowIndex != (int)ItemIndex_E.ROI || dataGridViewBank.IsCurrentCellInEditMode)
                    UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
            };

            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count);
            // Cells open for editing only on a keystroke or F2, so a plain click does not start
            // editing.
            dataGridViewBank.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;

            // Direction can be displayed but not changed from the grid. CellLeave still maps it
            // when an edit does happen.
            dataGridViewBank.Rows[(int)ItemIndex_E.OutputDirection].ReadOnly = true;
            // The ShutterDly row is hidden, but its cells are still filled by OnLoadSucc and
            // written by UpdateTextCellValue.
            dataGridViewBank.Rows[(int)ItemIndex_E.ShutterDly].Visible = false;
            SetLanControl();

        }

        /// <summary>
        /// For English, replaces the designer's Chinese texts and sets Arial 9pt on the top-level
        /// controls only. Nested controls inherit the font unless they set their own.
        /// </summary>
        private void SetLanControl()
        {
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                doubleBufferedGroupBox1.Text = "Multi-barcode setting";
                _btnDetail.Text = "Detail";
                label1.Text = "Number of codes read";
                _chkBoxEnableLess.Text = "Allow less than number limit";
                Control.ControlCollection ct = this.Controls;
                foreach (Control l in ct)
                {
                    l.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
            }
        }

        /// <summary>
        /// Fires for every committed cell change, including combo commits from the dirty-state
        /// handler, but not while _isNoise has suppressed commits during loading.
        /// </summary>
        private void DataGridViewBank_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UploadBankHandler?.Invoke(true);

        }

        /// <summary>
        /// Copies one edited text cell into the matching bank of the changing DeviceConfig. Numeric
        /// rows take CurrentValue from the numeric cell. The ROI row is parsed from text into
        /// RoiIds. Calls for label columns, or for rows that are neither numeric nor ROI, return
        /// without touching the config.
        /// </summary>
        private void UpdateTextCellValue(int row, int col)
        {
            if (row == (int)ItemIndex_E.ROI || _textNumCellIndexs.Keys.Contains(row))
            {
                // Columns 0 and 1 are labels; bank data starts at column 2.
                if (col <= 1) return;
                DeviceConfig deviceCfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                // The config must have exactly one bank per bank column (16); otherwise col - 2
                // could index the wrong bank or run past the list.
                if (deviceCfg == null || deviceCfg.NormalCfg == null || deviceCfg.NormalCfg.BankOpt == null || deviceCfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2 || deviceCfg.NormalCfg.BankOpt.Banks.Count == 0)
                {
                    MessageBox.Show("BankOpt is null or bank count != column count");
                    return;
                }
                // Column 2 maps to Banks[0], column 17 to Banks[15].
                var bank = deviceCfg.NormalCfg.BankOpt.Banks[col - 2];
                if (_textNumCellIndexs.Keys.Contains(row))
                {
                    var numCell = dataGridViewBank[col, row] as ZDataGridViewTextBoxNumericCell;
                    // A row whose cell is not a numeric cell is skipped silently.
                    if (numCell == null) return;

                    switch (row)
                    {
                        case (int)ItemIndex_E.TryCount:
                            bank.CommonOpt.TryCount = numCell.CurrentValue;
                            break;
                        case (int)ItemIndex_E.DecTimeout:
                            bank.CommonOpt.DecodeTimeout = numCell.CurrentValue;
                            break;
                        case (int)ItemIndex_E.ShutterDly:
                            bank.CommonOpt.ShutterDelay = numCell.CurrentValue;
                            break;
                        case (int)ItemIndex_E.OutputLength:
                            bank.CodeOpt.OutputLen =numCell.CurrentValue;
                            break;
                        case (int)ItemIndex_E.StartPosition:
                            bank.CodeOpt.StartOffset = numCell.CurrentValue;
                            break;
                        case (int)ItemIndex_E.Exposure:
                            bank.SensorOpt.Exposure = numCell.CurrentValue;
                            break;
                        case (int)ItemIndex_E.Gain:
                            bank.SensorOpt.Gain = numCell.CurrentValue;
                            break;

                        case (int)ItemIndex_E.Filter1Cnt:
                            // Filter rows are written only if the bank has that many filters. With
                            // two filters, for example, edits to filter 3 and 4 counts are
                            // dropped.
                            if (bank.Filters.Count > 0) bank.Filters[0].Count = numCell.CurrentValue;
                            break;

                        case (int)ItemIndex_E.Filter2Cnt:
                            if (bank.Filters.Count > 1) bank.Filters[1].Count = numCell.CurrentValue;
                            break;

                        case (int)ItemIndex_E.Filter3Cnt:
                            if (bank.Filters.Count > 2) bank.Filters[2].Count = numCell.CurrentValue;
                            break;

                        case (int)ItemIndex_E.Filter4Cnt:
                            if (bank.Filters.Count > 3) bank.Filters[3].Count = numCell.CurrentValue;
                            break;
                    }
                }
                else
                {
                    try
                    {
                        // ROI text forms: "-1" gives [-1], "3-5" gives [3,4,5] inclusive, and "4"
                        // gives [4]. Empty text reports an error and leaves RoiIds unchanged.
                        List<int> idArr = new List<int>();
                        bool isError = false;
                        var text = dataGridViewBank[col, row].Value.ToString();
                        // Checked before the dash split, since splitting "-1" on '-' would give an
                        // empty first part.
                        if (text == "-1")
                        {
                            idArr.Add(-1);
                        }
                        else
                        {
                            // Only the first two parts are used. "5-3" gives an empty list,
                            // because the loop start is already past the end.
                            if (text.Contains("-"))
                            {
                                var ids = text.Split('-');
                                for (int i = Convert.ToInt32(ids[0]); i <= Convert.ToInt32(ids[1]); i++)
                                {
                                    idArr.Add(i);
                                }
                            }
                            else if (text != "")
                            {
                                idArr.Add(Convert.ToInt32(text));
                            }
                            else
                            {
                                isError = true;
                            }
                            if (isError)
                            {
                                MessageBox.Show("ROI编号格式有误");
                            }
                        }
                        // RoiIds is cleared and refilled only after parsing succeeds, so bad text
                        // leaves the previous ROI list in place.
                        if (!isError)
                        {
                            bank.CommonOpt.RoiIds.Clear();
                            foreach (var roiId in idArr)
                            {
                                bank.CommonOpt.RoiIds.Add(roiId);
                            }
                        }
                        Logger.Debug("Update ROIs:" + text);
                    }
                    catch (Exception)
                    {
                        // Non-numeric parts make Convert.ToInt32 throw; the config is left
                        // unchanged.
                        MessageBox.Show("ROI编号格式有误");
                    }
                }
            }
        }

        /// <summary>
        /// Second path into UpdateTextCellValue, after an edit finishes; the CellValidating handler
        /// may already have written the same value.
        /// </summary>
        private void DataGridViewBank_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Logger.Debug("Cell " + e.RowIndex);
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Swallows Enter so that the grid's default Enter handling does not run.
        /// </summary>
        private void DataGridViewBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Commits a combo edit into the config. It runs only when the current cell was marked
        /// BeginEdit and its dropdown list is closed. It is also called from
        /// dataGridView_CellMouseLeave, so moving the pointer off a cell can finish the edit.
        /// </summary>
        private void DataGridViewBank_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewBank.CurrentCell != null && dataGridViewBank.CurrentCell.Tag != null &&
                (CellStatus_E)dataGridViewBank.CurrentCell.Tag == CellStatus_E.BeginEdit &&
                !(_currentComboBox != null && _currentComboBox.DroppedDown))
            {
                // Reset before EndEdit so that a second CellLeave or MouseLeave for the same edit
                // does not apply the value again.
                dataGridViewBank.CurrentCell.Tag = CellStatus_E.Idle;
                e = new DataGridViewCellEventArgs(dataGridViewBank.CurrentCell.ColumnIndex, dataGridViewBank.CurrentCell.RowIndex);
                // Ends the edit so the grid cell holds the chosen item before the config is
                // updated.
                dataGridViewBank.EndEdit();
                if (e.ColumnIndex <= 1) return;
                DeviceConfig deviceCfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                // Same one-bank-per-column check as in UpdateTextCellValue.
                if (deviceCfg == null || deviceCfg.NormalCfg == null || deviceCfg.NormalCfg.BankOpt == null || deviceCfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2 || deviceCfg.NormalCfg.BankOpt.Banks.Count == 0)
                {
                    MessageBox.Show("BankOpt is null or bank count != column count");
                    return;
                }
                // Column 2 is bank index 0.
                var bankIndex = e.ColumnIndex - 2;
                var bank = deviceCfg.NormalCfg.BankOpt.Banks[bankIndex];
                // The value comes from _currentComboBox, the editor captured in
                // DataGridViewBank_EditingControlShowing, while the row and bank come from the
                // current cell.
                if (_comboCellIndexs.FindIndex(0, x => x == e.RowIndex) >= 0 && _currentComboBox != null)
                {
                    // Item index maps to config values. For two-item combos, index 1
                    // ("Enable"/"启用") means true. For enum rows, index i is stored as enum value
                    // i+1, the reverse of OnLoadSucc's (value - 1) lookup.
                    switch ((ItemIndex_E)e.RowIndex)
                    {
                        case ItemIndex_E.Enable:
                            bank.CommonOpt.Enable = (_currentComboBox.SelectedIndex == 1);
                            Logger.Debug("-----------BANK:" + (e.ColumnIndex - 1) + "\tEnable:" + bank.CommonOpt.Enable);
                            break;
                        case ItemIndex_E.DecodeType:
                            // E.g. "Advanced" at index 1 is stored as DecoderType_E value 2.
                            bank.CommonOpt.DecoderType = (DecoderType_E)(_currentComboBox.SelectedIndex + 1);
                            break;
                        case ItemIndex_E.InverseRead:
                            bank.CommonOpt.BInverseRead = (_currentComboBox.SelectedIndex == 1);
                            break;
                        case ItemIndex_E.OutputLengthLimit:
                            bank.CodeOpt.OutputLenLimit = (_currentComboBox.SelectedIndex == 1);
                            break;
                        case ItemIndex_E.OutputDirection:
                            bank.CodeOpt.CodeMode =  (CodeOpt.Types.CodeMode_E)(_currentComboBox.SelectedIndex + 1);
                            break;
                        case ItemIndex_E.Polarizing:
                            bank.LightOpt.Polarization = (LightOpt.Types.Polarizing_E)(_currentComboBox.SelectedIndex + 1);
                            break;
                        case ItemIndex_E.Filter1Type:
                            // As in UpdateTextCellValue, filter types are written only for filters
                            // the bank already has.
                            if (bank.Filters.Count > 0)  bank.Filters[0].Type = (FilterType_E)(_currentComboBox.SelectedIndex + 1);
                            break;
                        case ItemIndex_E.Filter2Type:
                            if (bank.Filters.Count > 1) bank.Filters[1].Type = (FilterType_E)(_currentComboBox.SelectedIndex + 1);
                            break;
                        case ItemIndex_E.Filter3Type:
                            if (bank.Filters.Count > 2) bank.Filters[2].Type = (FilterType_E)(_currentComboBox.SelectedIndex + 1);
                            break;
                        case ItemIndex_E.Filter4Type:
                            if (bank.Filters.Count > 3) bank.Filters[3].Type = (FilterType_E)(_currentComboBox.SelectedIndex + 1);
                            break;
                        default:
                            return;
                    }
                }

            }

        }

        /// <summary>
        /// Marks the cell so that CellLeave knows an edit was actually started on it.
        /// </summary>
        private void DataGridViewBank_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dataGridViewBank.CurrentCell.Tag = CellStatus_E.BeginEdit;
        }

        /// <summary>
        /// ColumnIndex - 1 gives the bank number, so column 2 is bank 1, matching the headers and
        /// OnLoadSucc's col = Id + 1.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            int bankIndex = e.ColumnIndex - 1;
            var bank = BankChannelOpt(bankIndex);
            if (e.RowIndex == (int)ItemIndex_E.CodeDetail)
            {
                if (bank == null || bank.CodeOpt == null || bank.CodeOpt.Codes == null)
                {
                    MessageBox.Show("加载的条码未赋值");
                    return;
                }
                FrmSymbology win = new FrmSymbology(bankIndex, bank.CodeOpt);
                // On OK the whole grid is reloaded, so the CodeDetail text reflects the codes
                // chosen in the dialog.
                if (DialogResult.OK == win.ShowDialog()) OnLoadSucc();
            }
        }

        /// <summary>
        /// Keeps a reference to the combo editor only for bank columns of combo rows. For other
        /// cells the previous combo stays in _currentComboBox, which CellLeave guards by checking
        /// the row.
        /// </summary>
        private void DataGridViewBank_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if(dataGridViewBank.CurrentCell.ColumnIndex > 1 &&  _comboCellIndexs.FindIndex(0, x => x == dataGridViewBank.CurrentCell.RowIndex) >= 0)
            {
                _currentComboBox = e.Control as ComboBox;
            }
        }

        /// <summary>
        /// Sets fonts, borders and header look. Turning off AllowUserToAddRows and row headers is
        /// what makes row and column indexes line up with ItemIndex_E and the bank columns.
        /// Exceptions are only written to the console.
        /// </summary>
        public void StyleDataGridView(DataGridView dgv)
        {

            try
            {
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point);
                dgv.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.ControlDark;
                dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point);
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                dgv.DefaultCellStyle.BackColor = Color.Empty;
                dgv.AllowUserToAddRows = false;
                dgv.RowHeadersVisible = false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Fills every bank column from Reader's BankOpt and the multi-code box from MultiCodeOpt.
        /// Row is advanced one step per ItemIndex_E entry in order, so the sequence below must
        /// match the enum. Nothing happens without a reader or banks.
        /// </summary>
        public override void OnLoadSucc()
        {
            var bankOpt = Reader?.BankOpt();
            if (bankOpt == null || bankOpt.Banks == null) return;
            // Stops the dirty-state handler from committing while cells are set here.
            _isNoise = true;
            if(bankOpt.MultiCodeOpt != null)
            {
                // Setting Value raises the constructor's ValueChanged handler and the designer's
                // upload handler.
                _numEditCodeCnt.Value = (decimal)bankOpt.MultiCodeOpt.CodeCnt;
                _chkBoxEnableLess.Checked = bankOpt.MultiCodeOpt.BSupportLessCodes.GetValueOrDefault();
            }
            // Set again so that the static count matches the box even when MultiCodeOpt is absent.
            _CodeCount = (int)_numEditCodeCnt.Value;
            foreach (var bank in bankOpt.Banks)
            {
                // Banks without an Id, or with an Id above 16, have no column and are skipped.
                if (!bank.Id.HasValue || bank.Id.Value > BANK_MAX) continue;
                // Bank Id 1 goes to column 2 and Id 16 to column 17.
                int col = bank.Id.Value + 1;
                int row = 0;
                // 启用
                dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[bank.CommonOpt.Enable.Value ? 1 : 0];
                // DecoderType 0 leaves the cell's current item; any other value v selects item v -
                // 1.
                row++;
                // 解码方式
                if (bank.CommonOpt.DecoderType > 0) dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)(bank.CommonOpt.DecoderType) - 1];
                row++;
                //重试次数
                dataGridViewBank[col, row++].Value = bank.CommonOpt.TryCount.Value;
                //解码超时
                dataGridViewBank[col, row++].Value = bank.CommonOpt.DecodeTimeout.Value;
                //快门延迟
                dataGridViewBank[col, row++].Value = bank.CommonOpt.ShutterDelay.Value;
                //解码区域
                string roiIds = "";
                // The ROI cell shows one id as is, several ids as "lowest-highest", and none (or
                // null) as "-1".
                if (bank.CommonOpt.RoiIds != null)
                {
                    if (bank.CommonOpt.RoiIds.Count == 1)
                    {
                        roiIds = bank.CommonOpt.RoiIds[0].ToString();
                    }
                    else if (bank.CommonOpt.RoiIds.Count > 1)
                    {
                        var rois = bank.CommonOpt.RoiIds.ToList();
                        rois.Sort();
                        // E.g. RoiIds {5, 3, 4} sorts to [3, 4, 5] and shows "3-5".
                        roiIds = rois[0] + "-" + rois[bank.CommonOpt.RoiIds.Count - 1];
                    }
                }
                dataGridViewBank[col, row++].Value = roiIds.Length == 0 ? "-1" : roiIds;
                //反向解码
                dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[bank.CommonOpt.BInverseRead.Value ? 1 : 0];
                row++;
                // The CodeDetail cell shows the text from CodeNamesEnabled for this bank Id.
                dataGridViewBank[col, row++].Value = CodeNamesEnabled((int)bank.Id.Value);

                //限制输出长度
                dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[bank.CodeOpt.OutputLenLimit.Value ? 1 : 0];
                row++;

                //限制输出方向
                if (bank.CodeOpt.CodeMode != CodeMode_E.None) dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)(bank.CodeOpt.CodeMode) - 1];
                row++;

                //输出长度
                dataGridViewBank[col, row++].Value = bank.CodeOpt.OutputLen.Value;

                //输出起始偏移
                dataGridViewBank[col, row++].Value = bank.CodeOpt.StartOffset.Value;

                //偏光滤光镜
                if (bank.LightOpt.Polarization > LightOpt.Types.Polarizing_E.PolarUnknown)
                {
                    int index = (int)(bank.LightOpt.Polarization);
                    // Value 1 selects item 0 ("Disable"/"关"), and any other value above PolarUnknown
                    // selects item 1.
                    dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(index == 1 ? 0 : 1)];
                }
                row++;
                //曝光
                dataGridViewBank[col, row++].Value = bank.SensorOpt.Exposure.Value;
                //增益
                dataGridViewBank[col, row++].Value = bank.SensorOpt.Gain.Value;

                // Each filter fills two rows, type then count. Filter i therefore starts at row 15
                // + 2i, and rows of filters the bank does not have keep their old values.
                for (int i = 0; i < bank.Filters.Count; i++)
                {
                    if (bank.Filters[i].Type != FilterType_E.FilterUnknown) dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)(bank.Filters[i].Type) - 1];
                    row++;
                    dataGridViewBank[col, row++].Value = bank.Filters[i].Count.Value;
                }
            }

            // Cleared only at the end; an exception thrown above would leave it set.
            _isNoise = false;
        }
        /// <summary>
        /// Shows the cell button when the pointer enters a CodeDetail cell in a bank column;
        /// negative indexes are header cells.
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
        /// Runs the CellLeave commit logic with the mouse-leave cell indexes. CellLeave reads the
        /// grid's current cell, not these indexes.
        /// </summary>
        private void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewBank_CellLeave(sender, e);
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(Cursor.Position))
            {
            }
        }

        /// <summary>
        /// Adds nothing to the base painting.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Opens the code-limit dialog modally for Reader; nothing here reads its result.
        /// </summary>
        private void _btnDetail_Click(object sender, EventArgs e)
        {
            FrmCodeLimit win = new FrmCodeLimit(Reader);
            win.ShowDialog();
        }

        private void _numEditCodeCnt_TextChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Text);
            // An empty box while typing, text that is not a whole number, or a number outside
            // Value's range of 1 to 200 is left alone; any other text is pushed into Value.
            int val;
            if (_numEditCodeCnt.Text == "" || !int.TryParse(_numEditCodeCnt.Text, out val) || val < _numEditCodeCnt.Minimum || val > _numEditCodeCnt.Maximum)
                return;
            else
                _numEditCodeCnt.Value = val;
        }

        /// <summary>
        /// Triggers the upload after the code count changes. The constructor's handler copies the
        /// value into MultiCodeOpt.
        /// </summary>
        private void _numEditCodeCnt_ValueChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Value.ToString());
            UploadBankHandler?.Invoke(true);
        }
        /// <summary>
        /// Commits a dirty cell right away, so combo choices raise CellValueChanged at once, except
        /// while OnLoadSucc is filling the grid.
        /// </summary>
        private void dataGridViewBank_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_isNoise) return;
            if (dataGridViewBank.IsCurrentCellDirty)
            {
                dataGridViewBank.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Designer-created controls. The multi-code group box and the Detail button start hidden
        /// (Visible = false in InitializeComponent).
        /// </summary>
        private ZTools.UI.DataGrid.RowMergeView dataGridViewBank;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private IDManager.ZComponent.DoubleBufferedGroupBox doubleBufferedGroupBox1;
        private System.Windows.Forms.Label label1;
        private IDManager.ZComponent.NumericTextBox _numEditCodeCnt;
        private System.Windows.Forms.Button _btnDetail;
        private System.Windows.Forms.CheckBox _chkBoxEnableLess;

        /// <summary>
        /// Uploads first and then stores Checked into MultiCodeOpt.BSupportLessCodes, when a
        /// MultiCodeOpt exists.
        /// </summary>
        private void _chkBoxEnableLess_CheckedChanged(object sender, EventArgs e)
        {
            UploadBankHandler?.Invoke(true);
            var bankOpt = BankOpt();
            if (bankOpt != null && bankOpt.MultiCodeOpt != null)
                bankOpt.MultiCodeOpt.BSupportLessCodes = _chkBoxEnableLess.Checked;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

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
            this.doubleBufferedGroupBox1.Size = new System.Drawing.Size(806, 38);
            this.doubleBufferedGroupBox1.TabIndex = 2;
            this.doubleBufferedGroupBox1.TabStop = false;
            this.doubleBufferedGroupBox1.Text = "多条码设置";
            this.doubleBufferedGroupBox1.Visible = false;
            // 
            // _btnDetail
            // 
            this._btnDetail.Location = new System.Drawing.Point(734, 12);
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
            this._numEditCodeCnt.Limit = IDManager.ZComponent.LimitType.Integer;
            this._numEditCodeCnt.Location = new System.Drawing.Point(118, 14);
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
            this._chkBoxEnableLess.Location = new System.Drawing.Point(226, 16);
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
        #endregion
    }
}
