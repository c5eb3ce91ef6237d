/*
 * Builds and drives a grid editor for 16 reader banks: rows are setting items grouped by category,
 * and columns 2 to 17 hold one bank each. The constructor creates the rows from _ItemGroups, then
 * for every bank column picks a combo, numeric or button cell by row index. OnLoadSucc copies the
 * reader's bank options into the grid. Edits go back into the device's changing configuration in
 * two ways: numeric and ROI rows through UpdateTextCellValue on validating and end-edit, and combo
 * rows through DataGridViewBank_CellLeave, which reads the combo captured in
 * EditingControlShowing. Change events call UploadBankHandler, and the code-count box and checkbox
 * write MultiCodeOpt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using IDManager.Common;
using IDManager.DAL;
using IDManager.ZComponent;

using filterType = Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E;

namespace IDManager.View.Bank.VS111
{
    public partial class UCBank : IUCBank
    {
        /// <summary>
        /// Highest bank Id that OnLoadSucc puts into the grid. It matches the 16 bank columns the
        /// constructor adds (columns 2 to 17).
        /// </summary>
        private const int BANK_MAX = 16;
        /// <summary>
        /// Static, so every UCBank instance shares it. It holds the current code-count value and is
        /// set from the constructor's ValueChanged lambda and from OnLoadSucc.
        /// </summary>
        public static int _CodeCount = 0;

        /// <summary>
        /// Grid row index of each setting item. The values must match the order in which the
        /// constructor adds rows from _ItemGroups (7 Common, 5 Code, 1 Light, 2 Camera, 8 filter
        /// rows, 23 in total). OnLoadSucc's rowIndex walk must follow the same order.
        /// </summary>
        private enum ItemIndex_E
        {
            Enable = 0,
            DecodeType = 1,
            TryCount = 2,
            DecTimeout = 3,
            ShutterDly = 4,
            ROI = 5,
            InverseRead = 6,
            CodeDetail = 7,
            OutputLengthLimit = 8,
            OutputDirection = 9,
            OutputLength = 10,
            StartPosition = 11,
            Polarizing = 12, //偏振
            Exposure = 13,
            Gain = 14,
            Filter1Type = 15,
            Filter1Cnt = 16,
            Filter2Type = 17,
            Filter2Cnt = 18,
            Filter3Type = 19,
            Filter3Cnt = 20,
            Filter4Type = 21,
            Filter4Cnt = 22,
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Composited painting double-buffers the control together with its children. This
                // reduces flicker while the grid and its editing controls redraw.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Maps a group name, shown merged in column 0, to its item labels for column 1. Group and
        /// label order decides which grid row each ItemIndex_E value refers to.
        /// </summary>
        private Dictionary<string, List<string>> _ItemGroups = new Dictionary<string, List<string>>();
        /// <summary>
        /// Helper that draws a clickable button over CodeDetail cells when the mouse is over them;
        /// its OnClick opens the symbology dialog.
        /// </summary>
        private ZCellButton _ZCellButton;
        /// <summary>
        /// The ComboBox editing control shown most recently for a combo row in a bank column.
        /// DataGridViewBank_CellLeave reads its SelectedIndex to update the bank. It stays set
        /// after the edit ends.
        /// </summary>
        private ComboBox _currentComboBox;
        /// <summary>
        /// True while OnLoadSucc fills the grid. During that time
        /// dataGridViewBank_CurrentCellDirtyStateChanged does not commit the cells being filled.
        /// </summary>
        private bool _isNoise;
        /// <summary>
        /// Rows whose bank cells are read-only and edited only through the overlay button.
        /// </summary>
        private List<int> _btnCellIndexs = new List<int>() { (int)ItemIndex_E.CodeDetail };
        /// <summary>
        /// Its keys pick the rows that get numeric text cells and that UpdateTextCellValue writes
        /// to the bank. The cell arguments themselves are set per row in the constructor's switch.
        /// </summary>
        private Dictionary<int, ValRange> _textNumCellIndexs = new Dictionary<int, ValRange>() {
                { (int)ItemIndex_E.TryCount, new ValRange(){Min = 0, Max = 100 } },
                { (int)ItemIndex_E.DecTimeout, new ValRange(){Min = 0, Max = 100 } },
                { (int)ItemIndex_E.ShutterDly, new ValRange(){Min = 0, Max = 100 } },
                { (int)ItemIndex_E.OutputLength, new ValRange(){Min = 0, Max = 100 } },
                { (int)ItemIndex_E.StartPosition, new ValRange(){Min = 0, Max = 100 } },
                { (int)ItemIndex_E.Exposure, new ValRange(){Min = 0, Max = 100 } },
                { (int)ItemIndex_E.Gain, new ValRange(){Min = 0, Max = 100 } },
                { (int)ItemIndex_E.Filter1Cnt, new ValRange(){Min = 0, Max = 100 } },
                { (int)ItemIndex_E.Filter2Cnt, new ValRange(){Min = 0, Max = 100 } },
                { (int)ItemIndex_E.Filter3Cnt, new ValRange(){Min = 0, Max = 100 } },
                { (int)ItemIndex_E.Filter4Cnt, new ValRange(){Min = 0, Max = 100 } },
            };
        /// <summary>
        /// Rows whose bank cells become DataGridViewComboBoxCell. The item order in each combo is
        /// the mapping used when converting to and from the bank option values.
        /// </summary>
        private List<int> _comboCellIndexs = new List<int>() { 
                (int)ItemIndex_E.Enable, (int)ItemIndex_E.DecodeType,
                (int)ItemIndex_E.InverseRead, (int)ItemIndex_E.OutputLengthLimit,
                (int)ItemIndex_E.OutputDirection, (int)ItemIndex_E.Polarizing,
                (int)ItemIndex_E.Filter1Type, (int)ItemIndex_E.Filter2Type,
                (int)ItemIndex_E.Filter3Type, (int)ItemIndex_E.Filter4Type,
            };

        public UCBank()
        {
            InitializeComponent();
            // Registered after InitializeComponent so that combo selections are committed as soon
            // as the cell becomes dirty.
            this.dataGridViewBank.CurrentCellDirtyStateChanged +=
            new System.EventHandler(this.dataGridViewBank_CurrentCellDirtyStateChanged);

            // A second ValueChanged handler, added after the designer's. It copies the box value
            // into MultiCodeOpt.CodeCnt (when BankOpt() and its MultiCodeOpt are non-null) and
            // into the shared _CodeCount.
            _numEditCodeCnt.ValueChanged += (s, e) =>
            {
                var cfg = BankOpt();
                if (cfg != null && cfg.MultiCodeOpt != null)
                    cfg.MultiCodeOpt.CodeCnt = (int)_numEditCodeCnt.Value;

                _CodeCount = (int)_numEditCodeCnt.Value;
            };

            // Must run before rows are added: it turns AllowUserToAddRows off, so Rows.Count
            // equals the 23 item rows and there is no extra new-row line.
            StyleDataGridView(this.dataGridViewBank);

            // Created once for this grid. OnClick dispatches clicks by row and column to
            // _ZCellButton_OnClick.
            _ZCellButton = new ZCellButton(this.dataGridViewBank);
            _ZCellButton.OnClick += _ZCellButton_OnClick;
            // Group names and labels are chosen by language. Both branches have the same counts
            // per group, so row indices stay the same in either language.
            if (AppConfig.Instance.Lan == "en")
            {
                _ItemGroups.Add("Common", new List<string>() { "Alternate", "Decode Algorithm", "Repeat read attempts", "Decode timeout(ms)", "Shutter delay(ms)", "Decoding area", "Inverse read" });
                _ItemGroups.Add("Code", new List<string>() { "Code detail setting", "Output Length Limitation", "Mode", "Output Length", "Starting position" });
                _ItemGroups.Add("Light", new List<string>() { "Internal Light" });
                _ItemGroups.Add("Camera", new List<string>() { "Exposure(us)", "Gain" });
                _ItemGroups.Add("Image filter", new List<string>() { "Image filter 1", "Image filter 1 count", "Image filter 2", "Image filter 2 count", "Image filter 3", "Image filter 3 count", "Image filter 4", "Image filter 4 count" });
            }
            else
            {
                _ItemGroups.Add("通用", new List<string>() { "交替", "解码方式", "重试次数", "解码超时时间(ms)", "快门延迟时间(ms)", "解码范围", "黑白反转" });
                _ItemGroups.Add("条码", new List<string>() { "条码详细设置", "输出长度限制", "限制位数输出方向", "限制输出的有效位数", "限制长度输入的开始位置" });
                _ItemGroups.Add("照明", new List<string>() { "偏光滤光镜" });
                _ItemGroups.Add("相机参数", new List<string>() { "曝光(us)", "增益" });
                _ItemGroups.Add("图像预处理", new List<string>() { "图像预处理1", "图像预处理1 次数", "图像预处理 2", "图像预处理2 次数", "图像预处理 3", "图像预处理3 次数", "图像预处理4", "图像预处理4 次数" });
            }
            // The group and item-name columns are labels only. Every edit happens in columns 2 and
            // above.
            this.dataGridViewBank.Columns[0].ReadOnly = true;
            this.dataGridViewBank.Columns[1].ReadOnly = true;
            // Registering ColGroup lets the merging grid join adjacent cells that hold the same
            // group name into one block.
            dataGridViewBank.MergeColumnNames.Add("ColGroup");

            Console.WriteLine("Row:" + this.dataGridViewBank.Rows.Count);

            // rowIdx is the first row of the current group and curIdx the offset inside it. For
            // example, the Code group starts at row 7 after Common's 7 items.
            var rowIdx = 0;
            foreach (var iGroup in _ItemGroups)
            {
                var curIdx = 0;
                foreach (var it in iGroup.Value)
                {
                    // Each label adds exactly one row, so the row count follows the total label
                    // count in _ItemGroups.
                    this.dataGridViewBank.Rows.Add(); // init in special col, need same count with above
                    this.dataGridViewBank[1, rowIdx + curIdx].Value = it;
                    this.dataGridViewBank[0, rowIdx + curIdx].Value = iGroup.Key;
                    ++curIdx;
                }

                rowIdx += curIdx;
                // A thicker divider under the last row of each group, for example under row 6 for
                // Common, marks the group boundary.
                dataGridViewBank.Rows[rowIdx - 1].DividerHeight = 2;
            }
            //init
            for (int col = 2; col < 18; col++)
            {
                // Adds one column per bank. The header number is col - 1, so column 2 is "Bank 1"
                // and column 17 is "Bank 16", which matches bank Id + 1 in OnLoadSucc.
                this.dataGridViewBank.Columns.Add(new DataGridViewTextBoxColumn());
                if (AppConfig.Instance.Lan == "en")
                {
                    this.dataGridViewBank.Columns[col].HeaderText = "Bank " + (col - 1);
                }
                else
                {
                    this.dataGridViewBank.Columns[col].HeaderText = "库 " + (col - 1);
                }
                for (int row = 0; row < this.dataGridViewBank.Rows.Count; row++)
                {
                    // The cell type is chosen by row. Combo rows are tested first, then button
                    // rows, then numeric rows. Any other row (ROI) keeps the default text cell.
                    if (_comboCellIndexs.Contains(row))
                    {
                        var combo = new DataGridViewComboBoxCell();
                        this.dataGridViewBank[col, row] = combo;

                        // The item order matters. OnLoadSucc selects Items[DecoderType - 1], and
                        // CellLeave writes SelectedIndex + 1, so "Advanced" (index 1) corresponds
                        // to DecoderType value 2.
                        if (row == (int)ItemIndex_E.DecodeType)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                combo.Items.AddRange("Standard", "Advanced", "Expert");
                                this.dataGridViewBank[col, row].Value = "Advanced";
                            }
                            else
                            {
                                combo.Items.AddRange("轻量级", "中量级", "重量级");
                                this.dataGridViewBank[col, row].Value = "中量级";
                            }
                        }
                        else if (row == (int)ItemIndex_E.Polarizing)
                        {
                            // Four items mapped the same way, SelectedIndex + 1 to and from
                            // Polarizing_E. The first item is the default.
                            if (AppConfig.Instance.Lan == "en")
                            {
                                combo.Items.AddRange("All off", "Lighting1", "Lighting2", "All on");
                                this.dataGridViewBank[col, row].Value = "All off";
                            }
                            else
                            {
                                combo.Items.AddRange("全关", "开上部", "开下部", "全开");
                                this.dataGridViewBank[col, row].Value = "全关";
                            }
                        }
                        else if ((int)ItemIndex_E.Filter1Type == row || ItemIndex_E.Filter2Type == (ItemIndex_E)row
                            || ItemIndex_E.Filter3Type == (ItemIndex_E)row || ItemIndex_E.Filter4Type == (ItemIndex_E)row)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                combo.Items.AddRange("Disable", "Equalize", "Dilation", "Erosion", "Morphological Open", "Morphological Close", "Median Filter", "Sharpen");
                                this.dataGridViewBank[col, row].Value = "Disable";
                            }
                            else
                            {
                                combo.Items.AddRange("禁用", "均衡化", "扩展", "收缩", "开运算", "闭运算", "中值", "锐化");
                                this.dataGridViewBank[col, row].Value = "禁用";
                            }
                        }
                        else if (row == (int)ItemIndex_E.OutputDirection)
                        {
                            // Two items; CellLeave stores SelectedIndex + 1 as CodeMode_E.
                            if (AppConfig.Instance.Lan == "en")
                            {
                                combo.Items.AddRange("Forward", "Reverse");
                                this.dataGridViewBank[col, row].Value = "Forward";
                            }
                            else
                            {
                                combo.Items.AddRange("正向", "反向");
                                this.dataGridViewBank[col, row].Value = "正向";
                            }
                        }
                        else
                        {
                            // The remaining combo rows (Enable, InverseRead, OutputLengthLimit)
                            // are two-state. Index 1 ("Enable") means true and index 0 means
                            // false, both when loading and when saving.
                            if (AppConfig.Instance.Lan == "en")
                            {
                                combo.Items.AddRange("Disable", "Enable");
                                this.dataGridViewBank[col, row].Value = "Disable";
                            }
                            else
                            {
                                combo.Items.AddRange("禁用", "启用");
                                this.dataGridViewBank[col, row].Value = "禁用";
                            }
                        }
                    }
                    else if (_btnCellIndexs.Contains(row))
                    {
                        // Read-only so it can't be typed into; it is edited only through the
                        // overlay button. The value 1 stays until OnLoadSucc writes
                        // CodeNamesEnabled for that bank.
                        this.dataGridViewBank[col, row].ReadOnly = true;
                        this.dataGridViewBank[col, row].Value = 1;
                    }
                    else if (_textNumCellIndexs.Keys.Contains(row))
                    {
                        // Each numeric row gets its own ZDataGridViewTextBoxNumericCell with
                        // row-specific arguments, for example 0 and 32 for TryCount or 1 and 16
                        // for the four filter counts. UpdateTextCellValue later reads the cell's
                        // CurrentValue.
                        switch (row)
                        {
                            case (int)ItemIndex_E.TryCount:
                                this.dataGridViewBank[col, row] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(0, 32);
                                break;
                            case (int)ItemIndex_E.DecTimeout:
                                this.dataGridViewBank[col, row] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 100000);
                                break;
                            case (int)ItemIndex_E.ShutterDly:
                                this.dataGridViewBank[col, row] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(0, 2550);
                                break;
                            case (int)ItemIndex_E.OutputLength:
                                this.dataGridViewBank[col, row] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 8000);
                                break;
                            case (int)ItemIndex_E.StartPosition:
                                this.dataGridViewBank[col, row] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(0, 7999);
                                break;
                            case (int)ItemIndex_E.Exposure:
                                this.dataGridViewBank[col, row] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 5000000);
                                break;
                            case (int)ItemIndex_E.Gain:
                                this.dataGridViewBank[col, row] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(0, 84);
                                break;
                            case (int)ItemIndex_E.Filter1Cnt:
                            case (int)ItemIndex_E.Filter2Cnt:
                            case (int)ItemIndex_E.Filter3Cnt:
                            case (int)ItemIndex_E.Filter4Cnt:
                                this.dataGridViewBank[col, row] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 16);
                                break;
                        }
                    }
                }
            }

            this.dataGridViewBank.AllowUserToDeleteRows = false;
            this.dataGridViewBank.AllowUserToResizeRows = false;
            this.dataGridViewBank.AllowUserToResizeColumns = false;

            // Sorting would reorder rows and break the ItemIndex_E row mapping, so no column can
            // be sorted.
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
            // Fixed column widths: auto-sizing is off for every column, including the bank columns
            // added above.
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.AutoSizeMode = DataGridViewAutoSizeColumnMode.None);

            this.dataGridViewBank.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellMouseEnter);
            this.dataGridViewBank.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellMouseLeave);

            // Any committed cell value change, including the values set by OnLoadSucc, leads to
            // UploadBankHandler(true).
            this.dataGridViewBank.CellValueChanged += new DataGridViewCellEventHandler(DataGridViewBank_CellValueChanged);
            this.dataGridViewBank.CellBeginEdit += new DataGridViewCellCancelEventHandler(DataGridViewBank_CellBeginEdit);
            this.dataGridViewBank.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DataGridViewBank_EditingControlShowing);
            this.dataGridViewBank.CellEndEdit += new DataGridViewCellEventHandler(DataGridViewBank_CellEndEdit);
            this.dataGridViewBank.CellLeave += new DataGridViewCellEventHandler(DataGridViewBank_CellLeave);
            // Writes the cell into the bank before validation completes. ROI cells are parsed only
            // while in edit mode, so simply leaving an unedited ROI cell does not reparse it. All
            // other rows are written on every validation.
            this.dataGridViewBank.CellValidating += (object sender, DataGridViewCellValidatingEventArgs e) =>
            {
                if (e.RowIndex != (int)ItemIndex_E.ROI || dataGridViewBank.IsCurrentCellInEditMode)
                    UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
            };
            Console.WriteLine("Row:" + this.dataGridViewBank.Rows.Count);

            // Editing starts only on a keystroke or F2, not on a plain click. CellBeginEdit tags
            // the cell when that happens.
            this.dataGridViewBank.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;

            // Row 9 is OutputDirection, which makes its combos read-only in every bank column.
            this.dataGridViewBank.Rows[9].ReadOnly = true;
            // Row 4 is ShutterDly. It is hidden, but its cells are still created, loaded and
            // written like the others.
            this.dataGridViewBank.Rows[4].Visible = false;

            // Runs last so it can replace the designer's Chinese captions once all controls exist.
            SetLanControl();
        }
        /// <summary>
        /// Only the English setting changes anything. The Chinese captions come from the designer.
        /// The font goes to this control's direct children; nested controls that don't set their
        /// own font take it from their parent.
        /// </summary>
        void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                doubleBufferedGroupBox1.Text = "Multi-barcode setting";
                _btnDetail.Text = "Detail";
                label1.Text = "Number of codes read";
                _chkBoxEnableLess.Text = "Allow less than number limit";
                foreach (Control control in this.Controls)
                {
                    control.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                }
            }
        }
        /// <summary>
        /// Reports any committed grid change to the owner through UploadBankHandler, if one is
        /// subscribed.
        /// </summary>
        private void DataGridViewBank_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UploadBankHandler?.Invoke(true);
        }
        /// <summary>
        /// Copies one numeric or ROI cell into the matching bank of the device's changing
        /// configuration. Other rows and columns 0 and 1 are ignored. The bank index is col - 2, so
        /// column 2 is Banks[0].
        /// </summary>
        private void UpdateTextCellValue(int row, int col)
        {
            if (row == (int)ItemIndex_E.ROI || _textNumCellIndexs.Keys.Contains(row))
            {
                //check ROCIDs
                if (col <= 1) return;

                var cfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                // Requires exactly one bank per bank column (16 with the 18 grid columns) and a
                // non-empty list. Otherwise it shows a message and changes nothing.
                if (cfg == null || cfg.NormalCfg == null || cfg.NormalCfg.BankOpt == null || cfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2
                    || cfg.NormalCfg.BankOpt.Banks.Count == 0)
                {
                    MessageBox.Show("BankOpt is null or bank count != column count");
                    return;
                }

                var bank = cfg.NormalCfg.BankOpt.Banks[col - 2];
                // Each numeric row writes CurrentValue into its field. A filter count is written
                // only if the bank has that filter, for example Filter3Cnt needs at least 3
                // filters.
                if (_textNumCellIndexs.Keys.Contains(row))
                {
                    var currCell = this.dataGridViewBank[col, row] as ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell;
                    if (currCell != null)
                    {
                        switch (row)
                        {
                            case (int)ItemIndex_E.TryCount:
                                bank.CommonOpt.TryCount = currCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.DecTimeout:
                                bank.CommonOpt.DecodeTimeout = currCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.ShutterDly:
                                bank.CommonOpt.ShutterDelay = currCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.OutputLength:
                                bank.CodeOpt.OutputLen = currCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.StartPosition:
                                bank.CodeOpt.StartOffset = currCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Exposure:
                                bank.SensorOpt.Exposure = currCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Gain:
                                bank.SensorOpt.Gain = currCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Filter1Cnt:
                                if (bank.Filters.Count > 0)
                                    bank.Filters[0].Count = currCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Filter2Cnt:
                                if (bank.Filters.Count > 1)
                                    bank.Filters[1].Count = currCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Filter3Cnt:
                                if (bank.Filters.Count > 2)
                                    bank.Filters[2].Count = currCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Filter4Cnt:
                                if (bank.Filters.Count > 3)
                                    bank.Filters[3].Count = currCell.CurrentValue;
                                break;
                        }
                    }
                }
                else
                {
                    // Parses the ROI text. "-1" becomes the single id -1, "a-b" becomes every id
                    // from a to b inclusive ("2-5" gives 2, 3, 4, 5), a plain number becomes one
                    // id, and an empty string is an error. A failed conversion, such as "x" or
                    // "-3", throws and reaches the catch. In both error cases RoiIds keeps its old
                    // content.
                    try
                    {
                        var selected = new List<int>();
                        bool error = false;
                        var value = this.dataGridViewBank[col, row].Value.ToString();
                        // Checked before the "-" split because "-1" also contains a dash.
                        if (value == "-1")
                        {
                            selected.Add(-1);
                        }
                        else
                        {
                            if (value.Contains("-"))
                            {
                                var arr = value.Split('-');
                                for (int i = Convert.ToInt32(arr[0]); i <= Convert.ToInt32(arr[1]); i++)
                                {
                                    selected.Add(i);
                                }
                            }
                            else if (value != "")
                            {
                                selected.Add(Convert.ToInt32(value));
                            }
                            else
                            {
                                error = true;
                            }
                            if (error)
                            {
                                MessageBox.Show("ROI编号格式有误");
                            }
                        }
                        if (!error)
                        {
                            // The old id list is replaced, not merged.
                            bank.CommonOpt.RoiIds.Clear();
                            foreach (var rocid in selected)
                            {
                                bank.CommonOpt.RoiIds.Add(rocid);
                            }
                        }
                        ZTools.Logger.Debug("Update ROIs:" + value);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("ROI编号格式有误");
                    }
                }
            }
        }

        /// <summary>
        /// Commits numeric and ROI edits when editing ends. Together with CellValidating, a value
        /// can be written twice, with the same result both times.
        /// </summary>
        private void DataGridViewBank_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ZTools.Logger.Debug("Cell " + e.RowIndex);
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
        }
        private void DataGridViewBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }
        /// <summary>
        /// Saves combo-row edits into the bank. It runs only when the current cell was tagged
        /// BeginEdit and no drop-down list is open, so a selection isn't saved while the list is
        /// still showing. It is also called from CellMouseLeave.
        /// </summary>
        private void DataGridViewBank_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewBank.CurrentCell != null && dataGridViewBank.CurrentCell.Tag != null
                && (CellStatus_E)dataGridViewBank.CurrentCell.Tag == CellStatus_E.BeginEdit
                && !(_currentComboBox != null && _currentComboBox.DroppedDown))
            {
                // Resetting the tag first means a later CellLeave or mouse-leave call for the same
                // edit does nothing.
                dataGridViewBank.CurrentCell.Tag = CellStatus_E.Idle;
                // The incoming arguments can come from a mouse-leave on another cell, so they are
                // rebuilt from the current cell, the one that was being edited.
                e = new DataGridViewCellEventArgs(dataGridViewBank.CurrentCell.ColumnIndex, dataGridViewBank.CurrentCell.RowIndex);

                dataGridViewBank.EndEdit();
                if (e.ColumnIndex > 1)
                {
                    var cfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                    if (cfg == null || cfg.NormalCfg == null || cfg.NormalCfg.BankOpt == null || cfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2
                        || cfg.NormalCfg.BankOpt.Banks.Count == 0)
                    {
                        MessageBox.Show("BankOpt is null or bank count != column count");
                        return;
                    }

                    var bank = cfg.NormalCfg.BankOpt.Banks[e.ColumnIndex - 2];
                    //for ComboBoxCell
                    if (_comboCellIndexs.FindIndex(0, x => x == (int)e.RowIndex) >= 0 && _currentComboBox != null)
                    {
                        switch ((ItemIndex_E)e.RowIndex)
                        {
                            case ItemIndex_E.Enable:
                                bank.CommonOpt.Enable = this._currentComboBox.SelectedIndex == 1;
                                // The logged bank number is ColumnIndex - 1, so column 2 is logged
                                // as bank 1.
                                ZTools.Logger.Debug("-----------BANK:" + (e.ColumnIndex - 1) + "\tEnable:" + bank.CommonOpt.Enable);
                                break;
                            case ItemIndex_E.DecodeType:
                                bank.CommonOpt.DecoderType = (Ixtelin.Reader.Bank.DecoderType_E)(this._currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.InverseRead:
                                bank.CommonOpt.BInverseRead = this._currentComboBox.SelectedIndex == 1;
                                break;
                            case ItemIndex_E.OutputLengthLimit:
                                bank.CodeOpt.OutputLenLimit = this._currentComboBox.SelectedIndex == 1;
                                break;
                            case ItemIndex_E.OutputDirection:
                                bank.CodeOpt.CodeMode = (Ixtelin.Reader.Bank.CodeOpt.Types.CodeMode_E)(this._currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Polarizing:
                                bank.LightOpt.Polarization = (Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E)(this._currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter1Type:
                                // Filter types are written only if the bank has that many filters,
                                // for example Filter4Type needs 4.
                                if (bank.Filters.Count > 0) bank.Filters[0].Type = (filterType)(this._currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter2Type:
                                if (bank.Filters.Count > 1) bank.Filters[1].Type = (filterType)(this._currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter3Type:
                                if (bank.Filters.Count > 2) bank.Filters[2].Type = (filterType)(this._currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter4Type:
                                if (bank.Filters.Count > 3) bank.Filters[3].Type = (filterType)(this._currentComboBox.SelectedIndex + 1);
                                break;
                        }
                    }
                }
            }
        }

        private void DataGridViewBank_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The tag tells DataGridViewBank_CellLeave that an edit started on this cell and that
            // its combo selection needs saving.
            this.dataGridViewBank.CurrentCell.Tag = CellStatus_E.BeginEdit;
        }

        /// <summary>
        /// Per-cell edit state stored in the cell's Tag; only cells that have been edited have one.
        /// </summary>
        enum CellStatus_E
        {
            Idle,
            BeginEdit,
        }

        /// <summary>
        /// Handles the overlay button. The index is ColumnIndex - 1, the 1-based bank number
        /// (column 2 is 1). Only the CodeDetail row opens a dialog, and only if the bank has
        /// CodeOpt.Codes.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            var index = e.ColumnIndex - 1;
            var bank = BankChannelOpt(index);
            if (e.RowIndex == (int)ItemIndex_E.CodeDetail)
            {
                if (bank == null || bank.CodeOpt == null || bank.CodeOpt.Codes == null)
                {
                    MessageBox.Show("加载的条码未赋值");
                    return;
                }
                var frmSymbology = new FrmSymbology(index, bank.CodeOpt);
                // If the dialog closes with OK, the whole grid is reloaded, which refreshes the
                // CodeDetail cell.
                if (DialogResult.OK == frmSymbology.ShowDialog())
                    OnLoadSucc();
            }
        }

        /// <summary>
        /// Captures the ComboBox editing control only for combo rows in bank columns. Numeric and
        /// ROI edits leave _currentComboBox unchanged.
        /// </summary>
        private void DataGridViewBank_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridViewBank.CurrentCell.ColumnIndex > 1
                && (_comboCellIndexs.FindIndex(0, x => x == (int)dataGridViewBank.CurrentCell.RowIndex) >= 0))
            {
                _currentComboBox = e.Control as ComboBox;
            }
        }

        /// <summary>
        /// Sets header and cell fonts, single borders, and hides row headers and the new-row line.
        /// Any exception is only written to the console.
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
                dgv.AllowUserToAddRows = false;
                dgv.RowHeadersVisible = false;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// Fills the grid from the reader's bank options and does nothing if they or their Banks
        /// list are null. _isNoise stays true while filling. Setting the box, checkbox and cells
        /// still raises their change events, which call UploadBankHandler.
        /// </summary>
        public override void OnLoadSucc()
        {
            var banksOption = Reader?.BankOpt();
            if (banksOption == null || banksOption.Banks == null)
                return;

            _isNoise = true;
            if (banksOption.MultiCodeOpt != null)
            {
                // Setting Value runs both ValueChanged handlers, so MultiCodeOpt.CodeCnt and
                // _CodeCount are written as well.
                _numEditCodeCnt.Value = banksOption.MultiCodeOpt.CodeCnt.Value;
                _chkBoxEnableLess.Checked = banksOption.MultiCodeOpt.BSupportLessCodes.GetValueOrDefault();
            }

            
            _CodeCount = (int)_numEditCodeCnt.Value;

            foreach (var bank in banksOption.Banks)
            {
                // Banks without an Id, or with an Id above 16, have no column and are skipped.
                if (!bank.Id.HasValue || bank.Id.Value > BANK_MAX) continue;

                var colIndex = bank.Id.Value + 1; //col[0]:Group;col[1]: item name.
                var rowIndex = 0;
                // The cells are filled in ItemIndex_E order. rowIndex moves one row after each
                // item, so it ends at 23 after four filters. Two-state combos pick item 1 for true
                // and item 0 for false.
                dataGridViewBank[colIndex, rowIndex].Value = (dataGridViewBank[colIndex, rowIndex] as DataGridViewComboBoxCell)?.Items[bank.CommonOpt.Enable.Value ? 1 : 0];
                rowIndex++;

                // Enum-backed combos pick Items[value - 1]. For example, DecoderType 2 selects
                // "Advanced". A value of 0 leaves the constructor's default.
                if ((int)bank.CommonOpt.DecoderType > 0)
                    dataGridViewBank[colIndex, rowIndex].Value = (dataGridViewBank[colIndex, rowIndex] as DataGridViewComboBoxCell)?.Items[(int)bank.CommonOpt.DecoderType - 1];
                rowIndex++;

                dataGridViewBank[colIndex, rowIndex++].Value = bank.CommonOpt.TryCount.Value;
                dataGridViewBank[colIndex, rowIndex++].Value = bank.CommonOpt.DecodeTimeout.Value;
                dataGridViewBank[colIndex, rowIndex++].Value = bank.CommonOpt.ShutterDelay.Value;
                // One ROI id is shown as-is. Several are sorted and shown as "min-max", for
                // example {5, 2, 3} shows "2-5". None shows "-1". UpdateTextCellValue parses these
                // same forms.
                var roiIds = "";
                if (bank.CommonOpt.RoiIds != null)
                {
                    if (bank.CommonOpt.RoiIds.Count == 1)
                    {//just for display
                        roiIds = bank.CommonOpt.RoiIds[0].ToString();
                    }
                    else if (bank.CommonOpt.RoiIds.Count > 1)
                    {
                        var lstROC = bank.CommonOpt.RoiIds.ToList();
                        lstROC.Sort();
                        roiIds = lstROC[0] + "-" + lstROC[bank.CommonOpt.RoiIds.Count - 1];
                    }
                } 
                dataGridViewBank[colIndex, rowIndex++].Value = roiIds.Length == 0 ? "-1" : roiIds;

                dataGridViewBank[colIndex, rowIndex].Value = (dataGridViewBank[colIndex, rowIndex] as DataGridViewComboBoxCell)?.Items[bank.CommonOpt.BInverseRead.Value ? 1 : 0];
                rowIndex++;

                // CodeDetail row: shows the enabled code names for this bank Id in place of the
                // placeholder 1.
                dataGridViewBank[colIndex, rowIndex++].Value = CodeNamesEnabled(bank.Id.Value);

                dataGridViewBank[colIndex, rowIndex].Value = (dataGridViewBank[colIndex, rowIndex] as DataGridViewComboBoxCell)?.Items[bank.CodeOpt.OutputLenLimit.Value ? 1 : 0];
                rowIndex++;

                if ((int)bank.CodeOpt.CodeMode != 0)
                    dataGridViewBank[colIndex, rowIndex].Value = (dataGridViewBank[colIndex, rowIndex] as DataGridViewComboBoxCell)?.Items[(int)bank.CodeOpt.CodeMode - 1];
                rowIndex++;
                dataGridViewBank[colIndex, rowIndex++].Value = bank.CodeOpt.OutputLen.Value;
                dataGridViewBank[colIndex, rowIndex++].Value = bank.CodeOpt.StartOffset.Value;

                if ((int)bank.LightOpt.Polarization > 0)
                    dataGridViewBank[colIndex, rowIndex].Value = (dataGridViewBank[colIndex, rowIndex] as DataGridViewComboBoxCell)?.Items[(int)bank.LightOpt.Polarization - 1];
                rowIndex++;

                dataGridViewBank[colIndex, rowIndex++].Value = bank.SensorOpt.Exposure.Value;
                dataGridViewBank[colIndex, rowIndex++].Value = bank.SensorOpt.Gain.Value;

                // Each filter fills two rows, its type combo (Items[type - 1] when the type is
                // non-zero) and then its count.
                for (int i = 0; i < bank.Filters.Count; i++)
                {
                    if ((int)bank.Filters[i].Type != 0)
                        dataGridViewBank[colIndex, rowIndex].Value = (dataGridViewBank[colIndex, rowIndex] as DataGridViewComboBoxCell)?.Items[(int)(bank.Filters[i].Type - 1)];
                    rowIndex++;
                    dataGridViewBank[colIndex, rowIndex++].Value = bank.Filters[i].Count.Value;
                }
            }

            // Cleared at the end so later user edits are committed again on dirty state. An early
            // return before this line happens only before _isNoise is set.
            _isNoise = false;
        }

        /// <summary>
        /// Header cells have negative indices and are ignored. Over a CodeDetail cell in a bank
        /// column, the overlay button is shown there.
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

        private void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving a cell with the mouse finishes a pending combo edit through the CellLeave
            // logic, which uses the current cell, not the cell in e.
            DataGridViewBank_CellLeave(sender, e);

            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(Control.MousePosition))
            {
                // Cell is left , but the cell button is still in sight
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Opens the code-limit dialog modally for the current Reader. The designer hides this
        /// button, so it acts only if something makes it visible.
        /// </summary>
        private void _btnDetail_Click(object sender, EventArgs e)
        {
            FrmCodeLimit limit = new FrmCodeLimit(Reader);
            limit.ShowDialog();
        }

        /// <summary>
        /// Copies typed text into Value only when it parses as an integer within Minimum and
        /// Maximum (1 to 200 from the designer). For example, "250" or an empty box changes
        /// nothing, and "12" sets Value to 12.
        /// </summary>
        private void _numEditCodeCnt_TextChanged(object sender, EventArgs e)
        {
            ZTools.Logger.Debug(_numEditCodeCnt.Text);
            int cnt;
            if (_numEditCodeCnt.Text == "" || !int.TryParse(_numEditCodeCnt.Text, out cnt)
                || cnt < _numEditCodeCnt.Minimum || cnt > _numEditCodeCnt.Maximum)
            {
                return;
            }
            _numEditCodeCnt.Value = cnt;
        }

        /// <summary>
        /// Registered by InitializeComponent, so it runs before the constructor's lambda that
        /// writes CodeCnt.
        /// </summary>
        private void _numEditCodeCnt_ValueChanged(object sender, EventArgs e)
        {
            ZTools.Logger.Debug(_numEditCodeCnt.Value + "");
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Committing as soon as a cell becomes dirty raises CellValueChanged right when a combo
        /// item is picked, not only when the cell is left.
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
        /// Notifies the owner first, then writes the checkbox state into
        /// MultiCodeOpt.BSupportLessCodes if BankOpt() and its MultiCodeOpt exist.
        /// </summary>
        private void _chkBoxEnableLess_CheckedChanged(object sender, EventArgs e)
        {
            UploadBankHandler?.Invoke(true);
            var cfg = BankOpt();
            if (cfg != null && cfg.MultiCodeOpt != null)
                cfg.MultiCodeOpt.BSupportLessCodes = _chkBoxEnableLess.Checked;

        }
    }
}
