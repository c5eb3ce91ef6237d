/*
 * Shows the reader's bank settings as a grid and writes the user's edits back into the device
 * configuration. The grid has one row per setting, in ItemIndex_E order and grouped under merged
 * group labels, and one column per bank. OnLoadSucc fills the cells from Reader's BankOpt().
 * Numeric and ROI cells are written to the bank in ChangingConfig(DeviceSN) by UpdateTextCellValue
 * on validate and end-edit; combo choices are written in DataGridViewBank_CellLeave once
 * CellBeginEdit has tagged the cell. Value changes call UploadBankHandler(true), and the
 * multi-code count and checkbox are kept in MultiCodeOpt.
 */
using Ixtelin.Reader.Bank;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZTools;
using ZTools.UI.DataGrid;
using static Ixtelin.Reader.Bank.FilterOpt.Types;
using static Ixtelin.Reader.Bank.CodeOpt.Types;
using static Ixtelin.Reader.Bank.LightOpt.Types;
using System.Linq;
using IDManager.Common;
using IDManager.DAL.Storage.Configuration;
using IDManager.DAL;
using System.Collections.Generic;
using IDManager.ZComponent;



namespace IDManager.View.Bank.VS601
{
    public partial class UCBank : IUCBank
    {
        /// <summary>
        /// Number of bank columns, placed at grid columns 2 to 17. A bank with Id n shows in column
        /// n + 1, so Id 1 is column 2 with header "Bank 1"; OnLoadSucc skips any Id above this
        /// value.
        /// </summary>
        private const int BANK_MAX = 16;
        /// <summary>
        /// Changes the window creation parameters so the control paints composited, which cuts
        /// flicker while the large grid redraws.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which double-buffers
                // the painting of this window and all its child windows.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// Maps each group label to its row labels. The constructor builds rows by enumerating this
        /// in insertion order, so the Add calls must give the same order as ItemIndex_E.
        /// </summary>
        private Dictionary<string, List<string>> _ItemGroups = new Dictionary<string, List<string>>();
        /// <summary>
        /// Rows whose bank cells are read-only and show a ZCellButton on hover. Clicking the button
        /// opens a dialog instead of editing the cell.
        /// </summary>
        private List<int> _btnCellIndexs = new List<int>() { (int)ItemIndex_E.CodeDetail };
        /// <summary>
        /// Membership of a row index in these keys makes the constructor give it a
        /// ZDataGridViewTextBoxNumericCell and makes UpdateTextCellValue copy that cell's
        /// CurrentValue into the config. The limits those cells enforce are the ones passed to
        /// their constructors.
        /// </summary>
        private Dictionary<int, ValRange> _textNumCellIndexs = new Dictionary<int, ValRange>()
        {
            { (int)ItemIndex_E.TryCount, new ValRange(){Min=0,Max=100}},
            { (int)ItemIndex_E.DecTimeout, new ValRange(){Min=0,Max=100}},
            { (int)ItemIndex_E.ShutterDly,new ValRange(){Min=0,Max=100}},
            { (int)ItemIndex_E.OutputLength,new ValRange(){Min=0,Max=100}},
            { (int)ItemIndex_E.StartPosition,new ValRange(){Min=0,Max=100}},
            { (int)ItemIndex_E.Exposure,new ValRange(){Min=0,Max=100}},
            { (int)ItemIndex_E.Gain,new ValRange(){Min=0,Max=100}},
            { (int)ItemIndex_E.Filter1Cnt,new ValRange(){Min=0,Max=100}},
            { (int)ItemIndex_E.Filter2Cnt,new ValRange(){Min=0,Max=100}},
            { (int)ItemIndex_E.Filter3Cnt,new ValRange(){Min=0,Max=100}},
            { (int)ItemIndex_E.Filter4Cnt,new ValRange(){Min=0,Max=100}}
        };
        /// <summary>
        /// Rows that get a DataGridViewComboBoxCell in every bank column and whose SelectedIndex is
        /// mapped to a config field in DataGridViewBank_CellLeave.
        /// </summary>
        private List<int> _comboCellIndexs = new List<int>() {
            (int)ItemIndex_E.Enable,
            (int)ItemIndex_E.DecodeType,
            (int)ItemIndex_E.OutputLengthLimit,
            (int)ItemIndex_E.InverseRead,
            (int)ItemIndex_E.OutputDirection,
            (int)ItemIndex_E.Polarizing,
            (int)ItemIndex_E.Filter1Type,
            (int)ItemIndex_E.Filter2Type,
            (int)ItemIndex_E.Filter3Type,
            (int)ItemIndex_E.Filter4Type
        }; //条码开关、条码类型、交替识读、输出方式、偏光滤镜
        /// <summary>
        /// Each value is a grid row index. The 23 values must match the rows built from _ItemGroups
        /// (7 + 5 + 1 + 2 + 8) and the row-by-row walk in OnLoadSucc.
        /// </summary>
        enum ItemIndex_E
        {
            Enable=0,
            DecodeType,
            TryCount,
            DecTimeout,
            ShutterDly,
            /// <summary>
            /// A plain text cell that is neither combo nor numeric. It holds "-1", a single ROI
            /// number or a range such as "2-4", and UpdateTextCellValue parses it.
            /// </summary>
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
            Filter4Cnt
        }
        /// <summary>
        /// Stored in the current cell's Tag. BeginEdit marks a pending edit that
        /// DataGridViewBank_CellLeave writes once and then resets to Idle.
        /// </summary>
        enum CellStatus_E
        {
            Idle=0,
            BeginEdit,
        }
        /// <summary>
        /// Static, so all instances share it. It holds the last code count from the numeric box,
        /// set by the ValueChanged lambda and by OnLoadSucc.
        /// </summary>
        public static int _CodeCount = 0;
        /// <summary>
        /// Draws the hover button for _btnCellIndexs rows and raises OnClick with the cell's row
        /// and column.
        /// </summary>
        private ZCellButton _ZCellButton;
        /// <summary>
        /// The combo editing control captured by EditingControlShowing. DataGridViewBank_CellLeave
        /// reads its SelectedIndex, and its DroppedDown state postpones the write while the list is
        /// open.
        /// </summary>
        ComboBox _currentComboBox = null;
        /// <summary>
        /// True only while OnLoadSucc fills cells, so dataGridViewBank_CurrentCellDirtyStateChanged
        /// does not commit those changes.
        /// </summary>
        bool _isNoise = false;
        public UCBank()
        {
            InitializeComponent();
            // Commits a combo choice as soon as the cell becomes dirty, so CellValueChanged fires
            // without the user leaving the cell.
            dataGridViewBank.CurrentCellDirtyStateChanged += dataGridViewBank_CurrentCellDirtyStateChanged;
            // Runs in addition to _numEditCodeCnt_ValueChanged, which is wired in
            // InitializeComponent. This one stores the count in MultiCodeOpt.CodeCnt and in
            // _CodeCount.
            _numEditCodeCnt.ValueChanged += (s, e) =>
            {
                var opt = BankOpt();
                if (opt != null && opt.MultiCodeOpt != null) opt.MultiCodeOpt.CodeCnt = (int)_numEditCodeCnt.Value;
                _CodeCount = (int)_numEditCodeCnt.Value;

            };
            // Called before any rows exist. It turns off AllowUserToAddRows, so Rows.Count in the
            // loops below counts only the 23 setting rows and no new-row placeholder.
            StyleDataGridView(dataGridViewBank);

            // Handles the hover button used on the CodeDetail row in bank columns.
            _ZCellButton = new ZCellButton(dataGridViewBank);
            _ZCellButton.OnClick += _ZCellButton_OnClick;

            if (AppConfig.Instance.Lan == "en")
            {
                _ItemGroups.Add("Common", new List<string> { "Alternate", "Decode Algorithm", "Repeat read attempts", "Decode timeout(ms)", "Shutter delay(ms)", "Decoding area","Inverse read" });
                _ItemGroups.Add("Code", new List<string> { "Code detail setting", "Output Length Limitation", "Mode", "Output Length", "Starting position" });
                _ItemGroups.Add("Light", new List<string> { "Internal Light" });
                _ItemGroups.Add("Camera", new List<string> { "Exposure(us)", "Gain" });
                _ItemGroups.Add("Image filter", new List<string> { "Image filter 1", "Image filter 1 count", "Image filter 2", "Image filter 2 count", "Image filter 3", "Image filter 3 count", "Image filter 4", "Image filter 4 count"});
            }
            else
            {
                _ItemGroups.Add("通用", new List<string> { "交替", "解码方式", "重试次数", "解码超时时间(ms)", "快门延迟时间(ms)", "解码范围", "黑白反转" });
                _ItemGroups.Add("条码", new List<string> { "条码详细设置", "输出长度限制", "限制位数输出方向", "限制输出的有效位数", "限制长度输入的开始位置" });
                _ItemGroups.Add("照明", new List<string> { "偏光滤光镜" });
                _ItemGroups.Add("相机参数", new List<string> { "曝光(us)", "增益" });
                _ItemGroups.Add("图像预处理", new List<string> { "图像预处理1", "图像预处理1 次数", "图像预处理 2", "图像预处理2 次数", "图像预处理 3", "图像预处理3 次数", "图像预处理4", "图像预处理4 次数" });
            }

            // The group and item label columns are read-only. Merging ColGroup shows each group
            // name once across its rows.
            dataGridViewBank.Columns[0].ReadOnly = true;
            dataGridViewBank.Columns[1].ReadOnly = true;
            dataGridViewBank.MergeColumnNames.Add("ColGroup");
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count.ToString());
            // ix is the index of the first row of the current group. For example, after the 7
            // common rows ix becomes 7 and row 6 gets a 2-pixel divider that closes the group.
            int ix = 0;
            foreach (var g in _ItemGroups)
            {
                int j = 0;
                foreach (var item in g.Value)
                {
                    dataGridViewBank.Rows.Add();
                    dataGridViewBank[1, ix + j].Value = item;
                    dataGridViewBank[0, ix + j].Value = g.Key;
                    j++;
                }
                ix += j;
                dataGridViewBank.Rows[ix - 1].DividerHeight = 2;
            }

            // Adds the BANK_MAX bank columns. Column i gets header number i - 1, so columns 2 to
            // 17 read "Bank 1" to "Bank 16" (or the Chinese equivalent).
            for (int i = 2; i < BANK_MAX + 2; i++)
            {
                dataGridViewBank.Columns.Add(new DataGridViewTextBoxColumn());
                if (AppConfig.Instance.Lan == "en")
                {
                    dataGridViewBank.Columns[i].HeaderText = "Bank " + (i - 1).ToString();
                }
                else
                {
                    dataGridViewBank.Columns[i].HeaderText = "库 " + (i - 1).ToString();
                }

                // Picks the cell type for each row of the new column: combo, read-only button row,
                // or numeric; ROI keeps the default text cell.
                for (int r = 0; r < dataGridViewBank.Rows.Count; r++)
                {
                    if (_comboCellIndexs.Contains(r))
                    {
                        DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                        dataGridViewBank[i, r] = cell;
                        // Item order matters: DataGridViewBank_CellLeave stores SelectedIndex + 1
                        // as DecoderType_E, and OnLoadSucc shows item DecoderType - 1. The default
                        // is the middle item.
                        if (r == (int)ItemIndex_E.DecodeType)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cell.Items.AddRange(new object[] { "Standard", "Advanced", "Expert" });
                                dataGridViewBank[i, r].Value = "Advanced";
                            }
                            else
                            {
                                cell.Items.AddRange(new object[] { "轻量级", "中量级", "重量级" });
                                dataGridViewBank[i, r].Value = "中量级";
                            }

                        }
                        else if (r == (int)ItemIndex_E.Polarizing)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cell.Items.AddRange(new object[] { "Disable", "Enable" });
                                dataGridViewBank[i, r].Value = "Disable";
                            }
                            else
                            {
                                cell.Items.AddRange(new object[] { "关", "开" });
                                dataGridViewBank[i, r].Value = "关";
                            }
                        }
                        else if (r == (int)ItemIndex_E.Filter1Type || r == (int)ItemIndex_E.Filter2Type
                            || r == (int)ItemIndex_E.Filter3Type || r == (int)ItemIndex_E.Filter4Type)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cell.Items.AddRange(new object[] { "Disable", "Equalize", "Dilation", "Erosion", "Morphological Open", "Morphological Close", "Median Filter", "Sharpen" });
                                dataGridViewBank[i, r].Value = "Disable";
                            }
                            else
                            {
                                cell.Items.AddRange(new object[] { "禁用", "均衡化", "扩展", "收缩", "开运算", "闭运算", "中值", "锐化" });
                                dataGridViewBank[i, r].Value = "禁用";
                            }
                        }
                        else if (r == (int)ItemIndex_E.OutputDirection)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cell.Items.AddRange(new object[] { "Forward", "Reverse" });
                                dataGridViewBank[i, r].Value = "Forward";
                            }
                            else
                            {
                                cell.Items.AddRange(new object[] { "正向", "反向" });
                                dataGridViewBank[i, r].Value = "正向";
                            }
                        }
                        else
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cell.Items.AddRange(new object[] { "Disable", "Enable" });
                                dataGridViewBank[i, r].Value = "Disable";
                            }
                            else
                            {
                                cell.Items.AddRange(new object[] { "禁用", "启用" });
                                dataGridViewBank[i, r].Value = "禁用";
                            }
                        }
                    }
                    else if (_btnCellIndexs.Contains(r))
                    {
                        // Placeholder until OnLoadSucc puts the CodeNamesEnabled text here. The
                        // cell stays read-only because it is changed only through the hover
                        // button's dialog.
                        dataGridViewBank[i, r].ReadOnly = true;
                        dataGridViewBank[i, r].Value = 1;
                    }
                    else if (_textNumCellIndexs.Keys.Contains(r))
                    {
                        switch (r)
                        {
                            // Each numeric cell gets its own minimum and maximum, for example 1 to
                            // 100000 for the decode timeout and 0 to 84 for gain.
                            case (int)ItemIndex_E.TryCount:
                                dataGridViewBank[i, r] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(0, 32);
                                break;
                            case (int)ItemIndex_E.DecTimeout:   
                                dataGridViewBank[i, r] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 100000);
                                break;
                            case (int)ItemIndex_E.ShutterDly: 
                                dataGridViewBank[i, r] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(0, 2550);
                                break;
                            case (int)ItemIndex_E.OutputLength: 
                                dataGridViewBank[i, r] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 8000);
                                break;
                            case (int)ItemIndex_E.StartPosition:
                                dataGridViewBank[i, r] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(0, 7999);
                                break;
                            case (int)ItemIndex_E.Exposure:  
                                dataGridViewBank[i, r] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 5000000);
                                break;
                            case (int)ItemIndex_E.Gain:
                                dataGridViewBank[i, r] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(0, 84);
                                break;
                            case (int)ItemIndex_E.Filter1Cnt:   
                            case (int)ItemIndex_E.Filter2Cnt:   
                            case (int)ItemIndex_E.Filter3Cnt:   
                            case (int)ItemIndex_E.Filter4Cnt:   
                                dataGridViewBank[i, r] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 16);
                                break;

                        }
                    }
                }
            }
            dataGridViewBank.AllowUserToDeleteRows = false;
            dataGridViewBank.AllowUserToResizeRows = false;
            dataGridViewBank.AllowUserToResizeColumns = false;
            // Sorting is turned off because a sort would reorder the rows, and every handler
            // assumes row index equals ItemIndex_E.
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None);
            dataGridViewBank.CellMouseEnter += dataGridView_CellMouseEnter;
            dataGridViewBank.CellMouseLeave += dataGridView_CellMouseLeave;
            dataGridViewBank.CellValueChanged += DataGridViewBank_CellValueChanged;
            dataGridViewBank.CellBeginEdit += DataGridViewBank_CellBeginEdit;
            dataGridViewBank.EditingControlShowing += DataGridViewBank_EditingControlShowing;
            dataGridViewBank.CellEndEdit += DataGridViewBank_CellEndEdit;
            dataGridViewBank.CellLeave += DataGridViewBank_CellLeave;
            // For every row except ROI, the value is written when the cell validates. The ROI row
            // is parsed only while its cell is in edit mode, so merely moving through it does not
            // re-parse it or show the format error.
            dataGridViewBank.CellValidating += (s, e) =>
            {
                if (e.RowIndex != (int)ItemIndex_E.ROI || dataGridViewBank.IsCurrentCellInEditMode)
                    UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
            };
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count.ToString());
            // Editing starts only on a keystroke or F2, so a plain click selects a cell without
            // calling CellBeginEdit.
            dataGridViewBank.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            dataGridViewBank.Rows[(int)ItemIndex_E.OutputDirection].ReadOnly = true;
            // The shutter delay row stays in the grid, so row indexes do not change, but it is not
            // shown.
            dataGridViewBank.Rows[(int)ItemIndex_E.ShutterDly].Visible = false;
            SetLanControl();
        }

        /// <summary>
        /// Applies English captions and font only when the language is "en"; otherwise the Chinese
        /// captions from InitializeComponent stay.
        /// </summary>
        private void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                doubleBufferedGroupBox1.Text = "Multi-barcode setting";
                _btnDetail.Text = "Detail";
                label1.Text = "Number of codes read";
                _chkBoxEnableLess.Text = "Allow less than number limit";
                ControlCollection cl = this.Controls;
                // Only the direct children get the font. Nested controls inherit it as the ambient
                // font unless they set their own, as the grid's cell styles do.
                foreach (Control c in cl)
                {
                    c.Font = new System.Drawing.Font("Arial", (float)9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
            }
        }

        /// <summary>
        /// Fires for every cell value change, including values set by OnLoadSucc, because _isNoise
        /// only gates the dirty-state commit.
        /// </summary>
        private void DataGridViewBank_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Copies one numeric or ROI cell into the bank that column col stands for. The target is
        /// the positional Banks[col - 2], so column 2 writes Banks[0]. This matches the Id + 1
        /// column mapping of OnLoadSucc when Banks[k] has Id k + 1.
        /// </summary>
        private void UpdateTextCellValue(int row, int col)
        {
            if (row == (int)ItemIndex_E.ROI || _textNumCellIndexs.Keys.Contains(row))
            {
                // Columns 0 and 1 hold labels, not bank values.
                if (col <= 1) return;
                DeviceConfig cfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                // The update runs only when the config has exactly one bank per bank column (16).
                // Otherwise a message box is shown and nothing changes.
                if (cfg != null && cfg.NormalCfg != null && cfg.NormalCfg.BankOpt != null
                    && cfg.NormalCfg.BankOpt.Banks.Count == dataGridViewBank.ColumnCount - 2
                    && cfg.NormalCfg.BankOpt.Banks.Count > 0)
                {
                    var bankOpt = cfg.NormalCfg.BankOpt.Banks[col - 2];
                    if (_textNumCellIndexs.Keys.Contains(row))
                    {
                        // The cast fails, and the write is skipped, for any row whose cell is not
                        // the numeric type.
                        var cell = dataGridViewBank[col, row] as ZDataGridViewTextBoxNumericCell;
                        if (cell != null)
                        {
                            switch (row)
                            {
                                case (int)ItemIndex_E.TryCount:
                                    bankOpt.CommonOpt.TryCount = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.DecTimeout:
                                    bankOpt.CommonOpt.DecodeTimeout = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.ShutterDly:
                                    bankOpt.CommonOpt.ShutterDelay = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.OutputLength:
                                    bankOpt.CodeOpt.OutputLen = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.StartPosition:
                                    bankOpt.CodeOpt.StartOffset = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.Exposure:
                                    bankOpt.SensorOpt.Exposure = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.Gain:
                                    bankOpt.SensorOpt.Gain = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.Filter1Cnt:
                                    // Each filter count is written only if that filter exists in
                                    // the bank. Filter n uses index n - 1.
                                    if (bankOpt.Filters.Count > 0) bankOpt.Filters[0].Count = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.Filter2Cnt:
                                    if (bankOpt.Filters.Count > 1) bankOpt.Filters[1].Count = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.Filter3Cnt:
                                    if (bankOpt.Filters.Count > 2) bankOpt.Filters[2].Count = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.Filter4Cnt:
                                    if (bankOpt.Filters.Count > 3) bankOpt.Filters[3].Count = cell.CurrentValue;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // ROI parsing: "-1" gives [-1]; "3-5" splits on '-' and adds 3, 4 and 5;
                        // "4" gives [4]; an empty string sets bErr. A non-numeric part makes
                        // Convert throw, which the catch turns into the same message.
                        try
                        {
                            List<int> rois = new List<int>();
                            bool bErr = false;
                            var val = dataGridViewBank[col, row].Value.ToString();
                            if (val == "-1")
                            {
                                rois.Add(-1);
                            }
                            else
                            {
                                if (val.Contains("-"))
                                {
                                    var ns = val.Split('-');
                                    // The range is inclusive. If the first number is larger, for
                                    // example "5-3", the loop adds nothing and the bank's RoiIds
                                    // end up cleared.
                                    for (int n = Convert.ToInt32(ns[0]); n <= Convert.ToInt32(ns[1]); n++)
                                    {
                                        rois.Add(n);
                                    }
                                }
                                else if (val != "")
                                    rois.Add(Convert.ToInt32(val));
                                else
                                {
                                    bErr = true;
                                }
                                if (bErr)
                                {
                                    MessageBox.Show("ROI编号格式有误");
                                }
                            }
                            // On a format error the bank's existing RoiIds are kept. Otherwise
                            // they are replaced completely, not merged.
                            if (!bErr)
                            {
                                bankOpt.CommonOpt.RoiIds.Clear();
                                foreach (var roi in rois)
                                {
                                    bankOpt.CommonOpt.RoiIds.Add(roi);
                                }
                            }
                            Logger.Debug("Update ROIs:" + val);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("ROI编号格式有误");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("BankOpt is null or bank count != column count");
                }
            }
        }
        /// <summary>
        /// Commits a finished numeric or ROI edit. CellValidating may have written the same value
        /// before this.
        /// </summary>
        private void DataGridViewBank_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Logger.Debug("Cell " + e.RowIndex);
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex);

        }

        /// <summary>
        /// Marks the Enter key as suppressed so its key press is not processed further.
        /// </summary>
        private void DataGridViewBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) e.SuppressKeyPress = true;
        }

        private void DataGridViewBank_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Combo choices are written to the config only here, and only if CellBeginEdit tagged
            // the current cell. The tag goes back to Idle before EndEdit so that a second leave
            // does not write again. It runs from the grid's CellLeave and the mouse-leave handler,
            // using the ComboBox captured in EditingControlShowing.
            if (dataGridViewBank.CurrentCell != null && dataGridViewBank.CurrentCell.Tag != null
               && (CellStatus_E)dataGridViewBank.CurrentCell.Tag == CellStatus_E.BeginEdit
               && !(_currentComboBox != null && _currentComboBox.DroppedDown))
            {
                // Reset before EndEdit, so a second leave event for the same cell, such as from
                // the mouse-leave path, finds Idle and writes nothing.
                dataGridViewBank.CurrentCell.Tag = CellStatus_E.Idle;
                // Rebuilt from the current cell because, when called from
                // dataGridView_CellMouseLeave, e describes the cell the mouse left, which may not
                // be the cell being edited.
                e = new DataGridViewCellEventArgs(dataGridViewBank.CurrentCell.ColumnIndex, dataGridViewBank.CurrentCell.RowIndex);
                dataGridViewBank.EndEdit();

                // Bank columns only. Bank k is Banks[ColumnIndex - 2], the same positional mapping
                // as UpdateTextCellValue.
                if (e.ColumnIndex > 1)
                {
                    DeviceConfig cfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                    if (cfg != null && cfg.NormalCfg != null && cfg.NormalCfg.BankOpt != null
                    && cfg.NormalCfg.BankOpt.Banks.Count == dataGridViewBank.ColumnCount - 2
                    && cfg.NormalCfg.BankOpt.Banks.Count > 0)
                    {
                        var bankOpt = cfg.NormalCfg.BankOpt.Banks[e.ColumnIndex - 2];
                        // The row must be a combo row and a combo editing control must have been
                        // captured, or nothing is written.
                        if (_comboCellIndexs.FindIndex(0, x => x == e.RowIndex) >= 0 && _currentComboBox != null)
                        {
                            switch ((ItemIndex_E)(e.RowIndex))
                            {
                                // Item 1 ("Enable" or "启用") means true. The debug line reports the
                                // bank number as ColumnIndex - 1.
                                case ItemIndex_E.Enable:
                                    bankOpt.CommonOpt.Enable = _currentComboBox.SelectedIndex == 1;
                                    Logger.Debug("-----------BANK:" + (e.ColumnIndex - 1).ToString() + "\tEnable:" + bankOpt.CommonOpt.Enable);
                                    break;
                                case ItemIndex_E.DecodeType:
                                    // For example, picking "Advanced" (SelectedIndex 1) stores
                                    // DecoderType_E value 2. OnLoadSucc shows it again as item 2 -
                                    // 1 = 1.
                                    bankOpt.CommonOpt.DecoderType = (DecoderType_E)(_currentComboBox.SelectedIndex + 1);
                                    break;
                                case ItemIndex_E.InverseRead:
                                    bankOpt.CommonOpt.BInverseRead = _currentComboBox.SelectedIndex == 1;
                                    break;
                                case ItemIndex_E.OutputLengthLimit:
                                    bankOpt.CodeOpt.OutputLenLimit = _currentComboBox.SelectedIndex == 1;
                                    break;
                                case ItemIndex_E.OutputDirection:
                                    bankOpt.CodeOpt.CodeMode = (CodeMode_E)(_currentComboBox.SelectedIndex + 1);
                                    break;

                                case ItemIndex_E.Polarizing:
                                    bankOpt.LightOpt.Polarization = (Polarizing_E)(_currentComboBox.SelectedIndex + 1);
                                    break;
                                case ItemIndex_E.Filter1Type:
                                    // Filter types are written only for filters that exist, the
                                    // same as the counts in UpdateTextCellValue.
                                    if (bankOpt.Filters.Count > 0) bankOpt.Filters[0].Type = (FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                    break;
                                case ItemIndex_E.Filter2Type:
                                    if (bankOpt.Filters.Count > 1) bankOpt.Filters[1].Type = (FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                    break;
                                case ItemIndex_E.Filter3Type:
                                    if (bankOpt.Filters.Count > 2) bankOpt.Filters[2].Type = (FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                    break;
                                case ItemIndex_E.Filter4Type:
                                    if (bankOpt.Filters.Count > 3) bankOpt.Filters[3].Type = (FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                    break;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("BankOpt is null or bank count != column count");
                    }

                }
            }
        }

        /// <summary>
        /// Tags the edited cell so DataGridViewBank_CellLeave knows a choice is pending. Non-combo
        /// cells are tagged too, but CellLeave writes only combo rows.
        /// </summary>
        private void DataGridViewBank_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dataGridViewBank.CurrentCell.Tag = CellStatus_E.BeginEdit;
        }


        /// <summary>
        /// Column c is bank c - 1, so column 2 opens bank 1, matching OnLoadSucc. A confirmed
        /// dialog reloads the grid to show the edited codes.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            int iBank = e.ColumnIndex - 1;
            BankChannelOpt bankOpt = BankChannelOpt(iBank);

            if (e.RowIndex == (int)ItemIndex_E.CodeDetail) //条码详细
            {
                // BankChannelOpt(iBank) may give null, or a bank without CodeOpt or Codes. Then
                // only a message is shown.
                if (bankOpt == null || bankOpt.CodeOpt == null || bankOpt.CodeOpt.Codes == null)
                {
                    MessageBox.Show("加载的条码未赋值");
                }
                else
                {
                    FrmSymbology frm = new FrmSymbology(iBank, bankOpt.CodeOpt);
                    var ret = frm.ShowDialog();
                    if (DialogResult.OK == ret) OnLoadSucc();
                }
            }
        }
        /// <summary>
        /// Captures the combo editing control only for combo rows in bank columns. For other cells
        /// the earlier reference stays, and the row check in DataGridViewBank_CellLeave keeps it
        /// from being used there.
        /// </summary>
        private void DataGridViewBank_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            if (dataGridViewBank.CurrentCell.ColumnIndex > 1
                && _comboCellIndexs.FindIndex(0, x => x == dataGridViewBank.CurrentCell.RowIndex) >= 0)
            {
                _currentComboBox = e.Control as ComboBox;
            }

        }

        /// <summary>
        /// Sets header and cell fonts, borders and colors, and hides row headers. Any exception is
        /// only written to the console, so styling failures do not stop construction.
        /// </summary>
        public void StyleDataGridView(DataGridView dgv)
        {
            try
            {
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
                dgv.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlDark;
                dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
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
        /// Fills the grid from Reader's BankOpt(). It does nothing if Reader, the options or Banks
        /// are null.
        /// </summary>
        public override void OnLoadSucc()
        {
            var opt = Reader?.BankOpt();
            if (opt == null || opt.Banks == null) return;
            // Blocks the dirty-state commit while cells are set. Setting _numEditCodeCnt.Value and
            // the checkbox below still runs their change handlers, which write the same values
            // back and call UploadBankHandler.
            _isNoise = true;
            if (opt.MultiCodeOpt != null)
            {
                _numEditCodeCnt.Value = opt.MultiCodeOpt.CodeCnt.Value;
                _chkBoxEnableLess.Checked = opt.MultiCodeOpt.BSupportLessCodes.GetValueOrDefault();
            }
            _CodeCount = (int)_numEditCodeCnt.Value;
            foreach (var bank in opt.Banks)
            {
                // Banks without an Id, or with an Id above BANK_MAX, are skipped. For example, Id
                // 3 goes to column 4.
                if (bank.Id == null || bank.Id.Value > BANK_MAX) continue;
                // r walks the rows in ItemIndex_E order. Every r++ below must stay in step with
                // the enum, or later values land in the wrong rows.
                int i = bank.Id.Value + 1, r = 0;//i:列号，r：行号
                                                 //公共参数Group
                dataGridViewBank[i, r].Value = (dataGridViewBank[i, r] as DataGridViewComboBoxCell)?.Items[bank.CommonOpt.Enable.Value ? 1 : 0];
                r++;
                // A DecoderType of 0 leaves the default combo item but still advances r.
                if (bank.CommonOpt.DecoderType > 0) dataGridViewBank[i, r].Value = (dataGridViewBank[i, r] as DataGridViewComboBoxCell)?.Items[(int)bank.CommonOpt.DecoderType - 1];
                r++;
                dataGridViewBank[i, r++].Value = bank.CommonOpt.TryCount.Value;
                dataGridViewBank[i, r++].Value = bank.CommonOpt.DecodeTimeout.Value;
                dataGridViewBank[i, r++].Value = bank.CommonOpt.ShutterDelay.Value;
                // The ROI cell shows one id as "n". Several ids are sorted and shown as "min-max",
                // for example {7, 3, 5} as "3-7". No ids gives "-1".
                string roi = "";
                if (bank.CommonOpt.RoiIds != null)
                {
                    if (bank.CommonOpt.RoiIds.Count == 1)
                    {
                        roi = bank.CommonOpt.RoiIds[0].Value.ToString();
                    }
                    else if (bank.CommonOpt.RoiIds.Count > 1)
                    {
                        List<int?> rois = bank.CommonOpt.RoiIds.ToList();
                        rois.Sort();
                        roi = rois[0].Value + "-" + rois[bank.CommonOpt.RoiIds.Count - 1].Value;
                    }

                }
                dataGridViewBank[i, r++].Value = roi.Length == 0 ? "-1" : roi;
                dataGridViewBank[i, r].Value = (dataGridViewBank[i, r] as DataGridViewComboBoxCell)?.Items[bank.CommonOpt.BInverseRead.Value ? 1 : 0];
                r++;
                //条码参数Group
                dataGridViewBank[i, r++].Value = CodeNamesEnabled(bank.Id.Value);
                dataGridViewBank[i, r].Value = (dataGridViewBank[i, r] as DataGridViewComboBoxCell)?.Items[bank.CodeOpt.OutputLenLimit.Value ? 1 : 0];
                r++;
                if (bank.CodeOpt.CodeMode != 0) dataGridViewBank[i, r].Value = (dataGridViewBank[i, r] as DataGridViewComboBoxCell)?.Items[(int)bank.CodeOpt.CodeMode - 1];
                r++;
                dataGridViewBank[i, r++].Value = bank.CodeOpt.OutputLen.Value;
                dataGridViewBank[i, r++].Value = bank.CodeOpt.StartOffset.Value;
                //照明Group
                if (bank.LightOpt.Polarization > 0)
                {
                    int polarity = (int)bank.LightOpt.Polarization;
                    dataGridViewBank[i, r].Value = (dataGridViewBank[i, r] as DataGridViewComboBoxCell)
                        ?.Items[polarity == 1 ? 0 : 1];
                }

                r++;
                //SensorGroup
                dataGridViewBank[i, r++].Value = bank.SensorOpt.Exposure.Value;
                dataGridViewBank[i, r++].Value = bank.SensorOpt.Gain.Value;
                //filter
                for (int f = 0; f < bank.Filters.Count; f++)
                {
                    if (bank.Filters[f].Type != 0)
                        dataGridViewBank[i, r].Value = (dataGridViewBank[i, r] as DataGridViewComboBoxCell)?.Items[(int)bank.Filters[f].Type - 1];
                    r++;
                    dataGridViewBank[i, r++].Value = bank.Filters[f].Count.Value;
                }
            }
            _isNoise = false;
        }
        /// <summary>
        /// Shows the hover button only on button rows in bank columns; header cells have negative
        /// indexes and are ignored.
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

        /// <summary>
        /// Leaving a cell with the mouse runs the same commit as leaving the cell, so a combo
        /// choice is saved even if the current cell does not change.
        /// </summary>
        private void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewBank_CellLeave(sender, e);
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(Control.MousePosition))
            {
                return;
            }

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Opens FrmCodeLimit modally for the current Reader. The button starts hidden in
        /// InitializeComponent.
        /// </summary>
        private void _btnDetail_Click(object sender, EventArgs e)
        {
            FrmCodeLimit frm = new FrmCodeLimit(Reader);
            frm.ShowDialog();
        }

        /// <summary>
        /// Copies typed text into Value only if it parses as an int within Minimum and Maximum (1
        /// to 200). For example, "12" sets Value to 12, while "", "abc" or "250" leave Value as it
        /// was.
        /// </summary>
        private void _numEditCodeCnt_TextChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Text);
            int cnt;
            if (_numEditCodeCnt.Text == "" || !int.TryParse(_numEditCodeCnt.Text, out cnt)
                || cnt < _numEditCodeCnt.Minimum || cnt > _numEditCodeCnt.Maximum) return;
            _numEditCodeCnt.Value = cnt;
        }

        /// <summary>
        /// Wired in InitializeComponent. It only marks the bank settings for upload; the
        /// constructor's lambda updates MultiCodeOpt.
        /// </summary>
        private void _numEditCodeCnt_ValueChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Value.ToString());
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Skipped while OnLoadSucc is loading. Otherwise a dirty cell is committed at once so
        /// combo choices raise CellValueChanged.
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
        /// Marks the settings for upload and stores the checkbox state as
        /// MultiCodeOpt.BSupportLessCodes, if BankOpt() returns options with MultiCodeOpt.
        /// </summary>
        private void _chkBoxEnableLess_CheckedChanged(object sender, EventArgs e)
        {
            UploadBankHandler?.Invoke(true);
            var opt = BankOpt();
            if (opt != null && opt.MultiCodeOpt != null) opt.MultiCodeOpt.BSupportLessCodes = _chkBoxEnableLess.Checked;
        }
    }
}
