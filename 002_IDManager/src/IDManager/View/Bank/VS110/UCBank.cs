/*
 * Shows and edits the settings of up to 16 reader banks in a grid whose rows are parameters
 * grouped by category and whose columns 2 to 17 are banks. The constructor builds the rows in
 * ItemIndex_E order and gives each bank cell a combo, numeric, button or plain text cell, chosen
 * by which row list holds that row. OnLoadSucc fills the grid from Reader.BankOpt() with _isNoise
 * set. User edits go back into the config from ChangingConfig(DeviceSN): numeric and ROI cells
 * through UpdateTextCellValue, and combo cells through DataGridViewBank_CellLeave, which reads the
 * ComboBox captured in EditingControlShowing. Cell, count and check box changes raise
 * UploadBankHandler(true), and the multi-code count and allow-less flag are written to
 * BankOpt().MultiCodeOpt.
 */
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Storage.Configuration;
using IDManager.ZComponent;
using Ixtelin.Reader.Bank;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZTools;
using ZTools.UI;
using ZTools.UI.DataGrid;

namespace IDManager.View.Bank.VS110
{
    public partial class UCBank : IUCBank
    {
        /// <summary>
        /// Sets how many bank columns follow the two label columns, so the grid has 2 + 16 = 18
        /// columns. OnLoadSucc skips banks whose Id exceeds it, and the write-back paths require
        /// the device to report exactly Banks.Count == ColumnCount - 2 banks.
        /// </summary>
        private const int BANK_MAX = 16;

        /// <summary>
        /// Adds one extended window style bit to whatever the base class returns and keeps the rest
        /// of the base parameters; this runs each time the control's handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams topLevelParams = base.CreateParams;
                topLevelParams.ExStyle |= 0x02000000;
                return topLevelParams;
            }
        }

        /// <summary>
        /// Edit state is kept in each cell's Tag. CellBeginEdit sets BeginEdit on the current cell.
        /// CellLeave writes a combo selection back and resets the cell to Idle only when it finds
        /// BeginEdit there.
        /// </summary>
        enum CellStatus_E
        {
            Idle,
            BeginEdit
        }

        //分组显示名称映射到具体项显示
        private Dictionary<string, List<string>> _ItemGroups = new Dictionary<string, List<string>>();
        // 需要设置为按钮模式的单元格索引行
        private List<int> _btnCellIndexs = new List<int>()
        {
            (int)ItemIndex_E.CodeDetail
        };
        //对应库（行）都是文本框输入的单元格索引行
        private Dictionary<int, ValRange> _textNumCellIndexs = new Dictionary<int, ValRange>()
        {
            { (int)ItemIndex_E.TryCount, new ValRange() {Min = 0, Max = 100} },
            { (int)ItemIndex_E.DecTimeout, new ValRange() {Min = 0, Max = 100} },
            { (int)ItemIndex_E.ShutterDly, new ValRange() {Min = 0, Max = 100} },
            { (int)ItemIndex_E.OutputLength, new ValRange() {Min = 0, Max = 100} },
            { (int)ItemIndex_E.StartPosition, new ValRange() {Min = 0, Max = 100} },
            { (int)ItemIndex_E.Exposure, new ValRange() {Min = 0, Max = 100} },
            { (int)ItemIndex_E.Gain, new ValRange() {Min = 0, Max = 100} },
            { (int)ItemIndex_E.Filter1Cnt, new ValRange() {Min = 0, Max = 100} },
            { (int)ItemIndex_E.Filter2Cnt, new ValRange() {Min = 0, Max = 100} },
            { (int)ItemIndex_E.Filter3Cnt, new ValRange() {Min = 0, Max = 100} },
            { (int)ItemIndex_E.Filter4Cnt, new ValRange() {Min = 0, Max = 100} }
        };

        // 对应库（行）都是下拉框类型的集合
        private List<int> _comboCellIndexs = new List<int>()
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
            (int)ItemIndex_E.Filter4Type
        };

        /// <summary>
        /// Row index of each parameter. The constructor creates 23 rows from the _ItemGroups lists
        /// (7 common, 5 code, 1 light, 2 camera, 8 filter), and their order must equal this enum.
        /// The cell-type lists, UpdateTextCellValue, CellLeave and the row-by-row walk in
        /// OnLoadSucc all address rows by these values.
        /// </summary>
        private enum ItemIndex_E
        {
            Enable,
            DecodeType,
            TryCount,
            DecTimeout,
            ShutterDly,
            /// <summary>
            /// ROI (row 5) is in none of the cell-type lists, so it stays a plain text cell holding
            /// "-1", a single id or a "first-last" range.
            /// </summary>
            ROI,
            InverseRead,
            /// <summary>
            /// CodeDetail (row 7) is not edited in place; its cells are read-only and open the
            /// symbology dialog through the hover button.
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
        /// Static, so every UCBank instance shares one count, and it holds whatever the numeric box
        /// last changed to or last loaded.
        /// </summary>
        public static int _CodeCount = 0;
        private ZCellButton _ZCellButton = null;
        /// <summary>
        /// The editing control of the last combo cell edited in a bank column. DataGridView hands
        /// it out in EditingControlShowing, and CellLeave reads its SelectedIndex to write the
        /// choice. Editing other cells does not clear it.
        /// </summary>
        private ComboBox _currentComboBox = null;
        /// <summary>
        /// True only while OnLoadSucc fills the grid, so the dirty-state handler does not commit
        /// value changes made by code as if they were edits.
        /// </summary>
        private bool _isNoise = false;

        public UCBank()
        {
            InitializeComponent();

            // Commits each dirty cell at once, so a combo choice reaches the cell value, and
            // raises CellValueChanged, without waiting for the cell to lose focus.
            dataGridViewBank.CurrentCellDirtyStateChanged +=
                    dataGridViewBank_CurrentCellDirtyStateChanged;
            // Runs in addition to _numEditCodeCnt_ValueChanged, which the designer wires. It
            // copies the new count into the multi-code options returned by BankOpt(), when they
            // exist, and into the static _CodeCount.
            _numEditCodeCnt.ValueChanged += (s, e) =>
            {
                var x = BankOpt();
                if (x != null && x.MultiCodeOpt != null)
                    x.MultiCodeOpt.CodeCnt = (int)_numEditCodeCnt.Value;
                _CodeCount = (int)_numEditCodeCnt.Value;
            };

            StyleDataGridView(dataGridViewBank);
            // One cell button serves the whole grid. It is placed over a cell on mouse enter, and
            // its clicks arrive in _ZCellButton_OnClick with that cell's row and column.
            _ZCellButton = new ZCellButton(dataGridViewBank);
            _ZCellButton.OnClick += _ZCellButton_OnClick;

            // Both language branches must add the same groups with the same item counts in the
            // same order, because row indexes are fixed by ItemIndex_E whatever the label text is.
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                _ItemGroups.Add(
                    "Common",
                    new List<string>() {
                        "Alternate",
                        "Decode Algorithm",
                        "Repeat read attempts",
                        "Decode timeout(ms)",
                        "Shutter delay(ms)",
                        "Decoding area",
                        "Inverse read" });
                _ItemGroups.Add(
                    "Code",
                    new List<string>() {
                        "Code detail setting",
                        "Output Length Limitation",
                        "Mode",
                        "Output Length",
                        "Starting position" });
                _ItemGroups.Add(
                    "Light",
                    new List<string>() {
                        "Internal Light" });
                _ItemGroups.Add(
                    "Camera",
                    new List<string>() {
                        "Exposure(us)",
                        "Gain" });
                _ItemGroups.Add(
                    "Image filter",
                    new List<string>() {
                        "Image filter 1",
                        "Image filter 1 count",
                        "Image filter 2",
                        "Image filter 2 count",
                        "Image filter 3",
                        "Image filter 3 count",
                        "Image filter 4",
                        "Image filter 4 count" });
            }
            else
            {
            // 添加组和对应的显示项
            _ItemGroups.Add(
                    "通用",
                    new List<string>() {
                        "交替",
                        "解码方式",
                        "重试次数",
                        "解码超时时间(ms)",
                        "快门延迟时间(ms)",
                        "解码范围",
                        "黑白反转" });
                _ItemGroups.Add(
                    "条码",
                    new List<string>() {
                        "条码详细设置",
                        "输出长度限制",
                        "限制位数输出方向",
                        "限制输出的有效位数",
                        "限制长度输入的开始位置" });
                _ItemGroups.Add(
                    "照明",
                    new List<string>() {
                        "偏光滤光镜" });
                _ItemGroups.Add(
                    "相机参数",
                    new List<string>() {
                        "曝光(us)",
                        "增益" });
                _ItemGroups.Add(
                    "图像预处理",
                    new List<string>() {
                        "图像预处理1",
                        "图像预处理1 次数",
                        "图像预处理 2",
                        "图像预处理2 次数",
                        "图像预处理 3",
                        "图像预处理3 次数",
                        "图像预处理4",
                        "图像预处理4 次数" });
            }

            //设置组列名、条码项名称列为只读（不允许编辑）
            dataGridViewBank.Columns[0].ReadOnly = true;
            // Column 0 holds the group name and column 1 the item label; both are read-only, so
            // only bank columns can be edited.
            dataGridViewBank.Columns[1].ReadOnly = true;
            // ColGroup is registered with the RowMergeView, and every row in a group repeats the
            // same group name in that column.
            dataGridViewBank.MergeColumnNames.Add("ColGroup");
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count);
            //将分组到的条码项（第二列）添加排列，第一列填充为组名显示
            // 遍历 _ItemGroups 字典
            var i_index = 0;
            // i_index is the first row of the current group and j_index the offset inside it.
            // Example: the common group fills rows 0 to 6, i_index becomes 7 and row 6 gets the
            // thicker divider; the code group then fills rows 7 to 11.
            foreach (var group in _ItemGroups)
            {
                var j_index = 0;
                foreach (var item in group.Value)
                {
                    dataGridViewBank.Rows.Add();
                    dataGridViewBank[1/* Col1 */, i_index + j_index /* Row i  */].Value = item;
                    dataGridViewBank[0/* Col0 */, i_index + j_index /* Row i  */].Value = group.Key;
                    j_index++;
                }
                i_index += j_index;
                // Every group must hold at least one item. An empty group would put the divider on
                // the previous group's last row, or on row -1 for the first group.
                dataGridViewBank.Rows[i_index - 1].DividerHeight = 2;
            }

            //添加按库排列的列（库编号列-行）
            //普通下拉框(Items)
            //普通文本框（普通数字范围编辑）
            //按钮与双击编辑（文件编辑的数字范围本地检查）
            for (int j = 2/*Col 2*/; j < 2 + BANK_MAX; j++)
            {
                dataGridViewBank.Columns.Add(new DataGridViewTextBoxColumn());
                if (IDManager.Common.AppConfig.Instance.Lan == "en")
                {
                    dataGridViewBank.Columns[j].HeaderText = "Bank " + (j - 1);
                }
                else
                {
                    dataGridViewBank.Columns[j].HeaderText = "库 " + (j - 1);
                }
             

                // Rows in none of the lists keep the new column's default text cell: ROI stays
                // editable text, and CodeDetail is made read-only below.
                for (int i = 0; i < dataGridViewBank.Rows.Count; i++)
                {
                    //bank第1项是下拉框 Items[0].Disable ;Items[1].Enable
                    if (_comboCellIndexs.Contains(i))
                    {
                        // The item order in each combo is part of the data mapping. CellLeave
                        // stores SelectedIndex + 1 as the enum value, or SelectedIndex == 1 as
                        // true, and OnLoadSucc picks Items[value - 1], or Items[1] / Items[0].
                        // Reordering items here changes what is written to the device.
                        var combo = new DataGridViewComboBoxCell();
                        dataGridViewBank[j, i] = combo;
                        if(i == (int)ItemIndex_E.DecodeType)
                        {
                            if(IDManager.Common.AppConfig.Instance.Lan == "en")
                            {
                                combo.Items.AddRange("Standard", "Advanced", "Expert");
                                // The middle entry is the decoder shown before any load; if it is
                                // written back, it becomes enum value 2.
                                dataGridViewBank[j, i].Value = "Advanced";
                            }
                            else
                            {
                                combo.Items.AddRange("轻量级", "中量级", "重量级");
                                dataGridViewBank[j, i].Value = "中量级";
                            }
                           
                        }
                        else if(i == (int)ItemIndex_E.Polarizing)
                        {
                            if (IDManager.Common.AppConfig.Instance.Lan == "en")
                            {
                                combo.Items.AddRange("All off", "Lighting1", "Lighting2", "All on");
                                dataGridViewBank[j, i].Value = "All off";
                            }
                            else
                            {
                                combo.Items.AddRange("全关", "开上部", "开下部", "全开");
                                dataGridViewBank[j, i].Value = "全关";
                            }
                        }
                        else if ((i == (int)ItemIndex_E.Filter1Type)||
                                 (i == (int)ItemIndex_E.Filter2Type)||
                                 (i == (int)ItemIndex_E.Filter3Type)||
                                 (i == (int)ItemIndex_E.Filter4Type))
                        {
                            if (IDManager.Common.AppConfig.Instance.Lan == "en")
                            {
                                combo.Items.AddRange(
                                    "Disable",
                                    "Equalize",
                                    "Dilation",
                                    "Erosion",
                                    "Morphological Open",
                                    "Morphological Close",
                                    "Median Filter",
                                    "Sharpen");
                                dataGridViewBank[j, i].Value = "Disable";
                            }
                            else
                            {
                                combo.Items.AddRange(
                                    "禁用",
                                    "均衡化",
                                    "扩展",
                                    "收缩",
                                    "开运算",
                                    "闭运算",
                                    "中值",
                                    "锐化");
                                dataGridViewBank[j, i].Value = "禁用";
                            }
                        }
                        else if(i == (int)ItemIndex_E.OutputDirection)
                        {
                            if (IDManager.Common.AppConfig.Instance.Lan == "en")
                            {
                                combo.Items.AddRange("Forward", "Reverse");
                                dataGridViewBank[j, i].Value = "Forward";
                            }
                            else
                            {
                                combo.Items.AddRange("正向", "反向");
                                dataGridViewBank[j, i].Value = "正向";
                            }
                        }
                        else
                        {
                            // The remaining combo rows (Enable, InverseRead, OutputLengthLimit)
                            // have two states: index 0 is read as false and index 1 as true.
                            if (IDManager.Common.AppConfig.Instance.Lan == "en")
                            {
                                combo.Items.AddRange("Disable", "Enable");
                                dataGridViewBank[j, i].Value = "Disable";
                            }
                            else
                            {
                                combo.Items.AddRange("禁用", "启用");
                                dataGridViewBank[j, i].Value = "禁用";
                            }
                        }
                    
                    }
                    else if (_btnCellIndexs.Contains(i))
                    {
                        // Value 1 is a placeholder until OnLoadSucc replaces it with the result of
                        // CodeNamesEnabled for the bank.
                        dataGridViewBank[j, i].ReadOnly = true;
                        dataGridViewBank[j, i].Value = 1;
                    }
                    else if (_textNumCellIndexs.Keys.Contains(i))
                    {
                        // Each numeric row gets its own pair of bounds from these constructor
                        // arguments, for example 0 and 32 for TryCount or 1 and 5000000 for
                        // Exposure, rather than from the ValRange entries in _textNumCellIndexs.
                        switch(i)
                        {
                            case (int)ItemIndex_E.TryCount:
                                dataGridViewBank[j, i] = new ZDataGridViewTextBoxNumericCell(0,32);
                                break;
                            case (int)ItemIndex_E.DecTimeout:
                                dataGridViewBank[j, i] = new ZDataGridViewTextBoxNumericCell(1,100000);
                                break;
                            case (int)ItemIndex_E.ShutterDly:
                                dataGridViewBank[j, i] = new ZDataGridViewTextBoxNumericCell(0,2550);
                                break;
                            case (int)ItemIndex_E.OutputLength:
                                dataGridViewBank[j, i] = new ZDataGridViewTextBoxNumericCell(1,8000);
                                break;
                            case (int)ItemIndex_E.StartPosition:
                                dataGridViewBank[j, i] = new ZDataGridViewTextBoxNumericCell(0,7999);
                                break;
                            case (int)ItemIndex_E.Exposure:
                                dataGridViewBank[j, i] = new ZDataGridViewTextBoxNumericCell(1,5000000);
                                break;
                            case (int)ItemIndex_E.Gain:
                                dataGridViewBank[j, i] = new ZDataGridViewTextBoxNumericCell(0,84);
                                break;
                            case (int)ItemIndex_E.Filter1Cnt:
                            case (int)ItemIndex_E.Filter2Cnt:
                            case (int)ItemIndex_E.Filter3Cnt:
                            case (int)ItemIndex_E.Filter4Cnt:
                                dataGridViewBank[j, i] = new ZDataGridViewTextBoxNumericCell(1, 16);
                                break;
                        }
                    }
                }
            }

            dataGridViewBank.AllowUserToDeleteRows = false;
            //允许用户调整行 高度
            dataGridViewBank.AllowUserToResizeRows = false;
            // 禁止调整列宽、禁用列排序
            dataGridViewBank.AllowUserToResizeColumns = false;
            // These settings apply to every column, including the 16 bank columns added above, so
            // they must stay after the column loop.
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.AutoSizeMode = DataGridViewAutoSizeColumnMode.None);
            //悬停在单元格上鼠标为小手
            dataGridViewBank.CellMouseEnter += new DataGridViewCellEventHandler(dataGridView_CellMouseEnter);
            dataGridViewBank.CellMouseLeave += new DataGridViewCellEventHandler(dataGridView_CellMouseLeave);
            // Fires for every value change, including changes made by OnLoadSucc, because only the
            // dirty-state handler checks _isNoise.
            dataGridViewBank.CellValueChanged += new DataGridViewCellEventHandler(DataGridViewBank_CellValueChanged);
            //DataGridView编辑状态控制
            dataGridViewBank.CellBeginEdit += new DataGridViewCellCancelEventHandler(DataGridViewBank_CellBeginEdit);
            //下拉框选中分发控制（解码方式、图像预处理）
            dataGridViewBank.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DataGridViewBank_EditingControlShowing);
            dataGridViewBank.KeyPress += new KeyPressEventHandler(DataGridViewBank_KeyPress);
            dataGridViewBank.CellEndEdit += new DataGridViewCellEventHandler(DataGridViewBank_CellEndEdit);
            dataGridViewBank.CellLeave += new DataGridViewCellEventHandler(DataGridViewBank_CellLeave);

            //can update text cell
            dataGridViewBank.CellValidating += (sender, e) => { if (e.RowIndex != (int)ItemIndex_E.ROI || dataGridViewBank.IsCurrentCellInEditMode) UpdateTextCellValue(e.RowIndex, e.ColumnIndex); };
                

            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count);
            // Editing starts on a keystroke or F2, not on a single click.
            dataGridViewBank.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            // Row 9 is ItemIndex_E.OutputDirection, made read-only. Row 4 is
            // ItemIndex_E.ShutterDly, hidden but still filled by OnLoadSucc.
            dataGridViewBank.Rows[9].ReadOnly = true;
            dataGridViewBank.Rows[4].Visible = false;
            // Runs last so that, in English, its texts overwrite the designer captions.
            SetLanControl();
        }

        private void DataGridViewBank_KeyPress(object sender, KeyPressEventArgs e)
        {
            Logger.Debug("KeyPress" + e.KeyChar);
        }


        /// <summary>
        /// Only the English setting changes anything; other languages keep the designer captions.
        /// The font is set on the direct child controls, and nested controls take it unless they
        /// set their own, so the explicit grid fonts from StyleDataGridView stay.
        /// </summary>
        private void SetLanControl()
        {
            if(IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                doubleBufferedGroupBox1.Text = "Multi-barcode setting";
                _btnDetail.Text = "Detail";
                label1.Text = "Number of codes read";
                _chkBoxEnableLess.Text = "Allow less than number limit";
                foreach (var ctrl in this.Controls)
                {
                    (ctrl as Control).Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
                }
            }
        }
        /// <summary>
        /// Signals a pending upload for any cell change. The bank data itself is written by
        /// UpdateTextCellValue or CellLeave.
        /// </summary>
        private void DataGridViewBank_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        ///  ROI编辑从文本区获取数据
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        private void UpdateTextCellValue(int row, int col)
        {
            // Only the ROI row and the numeric rows are handled; every other row returns without
            // touching the config.
            if (row == (int)ItemIndex_E.ROI || _textNumCellIndexs.ContainsKey(row))
            {
                //因为文本数据从第二列开始，所以列需要大于等于2
                if (col <= 1) return;

                // Values go into the editable config for this device serial number; the grid is
                // only the input.
                DeviceConfig dev = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);

                // The bank list must line up one-to-one with the bank columns. If it does not, an
                // error box is shown and nothing is written.
                if (dev == null ||
                    dev.NormalCfg == null ||
                    dev.NormalCfg.BankOpt == null ||
                    dev.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2 ||
                    dev.NormalCfg.BankOpt.Banks.Count == 0)
                {
                    MessageBox.Show("BankOpt is null or bank count != column count"); return;
                }

                // Example: column 2 (Bank 1) writes Banks[0], and column 17 (Bank 16) writes
                // Banks[15].
                Ixtelin.Reader.Bank.BankChannelOpt bankSet = dev.NormalCfg.BankOpt.Banks[col - 2];//因为数组从0开始，列数从1开始，-2才是下标索引号
                if (_textNumCellIndexs.ContainsKey(row))
                {
                    // Values come from the numeric cell's CurrentValue; a cell that is not a
                    // ZDataGridViewTextBoxNumericCell is skipped.
                    if (dataGridViewBank[col, row] is ZDataGridViewTextBoxNumericCell cell)
                        switch (row)
                        {
                            case (int)ItemIndex_E.TryCount:
                                {
                                    bankSet.CommonOpt.TryCount = cell.CurrentValue;
                                    break;
                                }
                            case (int)ItemIndex_E.DecTimeout:
                                {
                                    bankSet.CommonOpt.DecodeTimeout = cell.CurrentValue;
                                    break;
                                }
                            case (int)ItemIndex_E.ShutterDly:
                                {
                                    bankSet.CommonOpt.ShutterDelay = cell.CurrentValue;
                                    break;
                                }
                            case (int)ItemIndex_E.OutputLength:
                                {
                                    bankSet.CodeOpt.OutputLen = cell.CurrentValue;
                                    break;
                                }
                            case (int)ItemIndex_E.StartPosition:
                                {
                                    bankSet.CodeOpt.StartOffset = cell.CurrentValue;
                                    break;
                                }
                            case (int)ItemIndex_E.Exposure:
                                {
                                    bankSet.SensorOpt.Exposure = cell.CurrentValue;
                                    break;
                                }
                            case (int)ItemIndex_E.Gain:
                                {
                                    bankSet.SensorOpt.Gain = cell.CurrentValue;
                                    break;
                                }
                            case (int)ItemIndex_E.Filter1Cnt:
                                {
                                    // A filter count is written only when the bank has that many
                                    // filter entries, so a bank with two filters ignores edits to
                                    // filters 3 and 4.
                                    if (bankSet.Filters.Count > 0)
                                        bankSet.Filters[0].Count = cell.CurrentValue;
                                    break;
                                }
                            case (int)ItemIndex_E.Filter2Cnt:
                                {
                                    if (bankSet.Filters.Count > 1)
                                        bankSet.Filters[1].Count = cell.CurrentValue;
                                    break;
                                }
                            case (int)ItemIndex_E.Filter3Cnt:
                                {
                                    if (bankSet.Filters.Count > 2)
                                        bankSet.Filters[2].Count = cell.CurrentValue;
                                    break;
                                }
                            case (int)ItemIndex_E.Filter4Cnt:
                                {
                                    if (bankSet.Filters.Count > 3)
                                        bankSet.Filters[3].Count = cell.CurrentValue;
                                    break;
                                }
                        }
                }
                else
                {
                    try
                    {
                        // Accepted forms: "-1" gives [-1], "3-5" gives [3, 4, 5], and "7" gives
                        // [7]. A reversed range such as "5-3" gives an empty list, which then
                        // clears RoiIds.
                        var arrayRoi = new List<int>();
                        var ok = false;
                        var str = dataGridViewBank[col, row].Value.ToString();
                        if (str == "-1")
                        {
                            arrayRoi.Add(-1);
                        }
                        else if (str.Contains("-"))
                        {
                            // Only the first two parts are used. Text that is not a number, such
                            // as "-3", whose first part is empty, throws in Convert.ToInt32 and
                            // ends in the catch.
                            var roiIds = str.Split('-');
                            for(var j = Convert.ToInt32(roiIds[0]);j <= Convert.ToInt32(roiIds[1]);j++)
                            {
                                arrayRoi.Add(j);
                            }
                        }
                        else if (str!="")
                        {
                            arrayRoi.Add(Convert.ToInt32(str));
                        }
                        else
                        {
                            // ok is set only for an empty cell and means the input is rejected:
                            // the message is shown and RoiIds keep their old contents.
                            ok = true;
                        }
                        if(ok)
                        {
                            MessageBox.Show("ROI编号格式有误");
                        }
                        else
                        {
                            // The old ids are replaced, not merged, so the list matches the last
                            // accepted cell text.
                            bankSet.CommonOpt.RoiIds.Clear();
                            foreach(var id in arrayRoi)
                                bankSet.CommonOpt.RoiIds.Add(id);
                        }
                        Logger.Debug("Update ROIs:" + str);
                    }
                    catch (Exception)
                    {
                        // A null cell value or text that is not a number lands here, and the
                        // config is left as it was.
                        MessageBox.Show("ROI编号格式有误");
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The same cell usually also passes through CellValidating, so its value may be written
        /// twice. Each write is a plain assignment, so repeating it gives the same result.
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
        /// cell 失去焦点应用BankConfig.cs做的配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridViewBank_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Tag is null on cells that were never edited, so those cells are skipped.
            if (dataGridViewBank.CurrentCell != null && dataGridViewBank.CurrentCell.Tag != null)
            {
                // While the combo list is open, the edit is kept. Otherwise the mouse leaving the
                // cell for the drop-down would end the edit before a choice is made.
                if ((CellStatus_E)dataGridViewBank.CurrentCell.Tag == CellStatus_E.BeginEdit
                    && !(_currentComboBox != null && _currentComboBox.DroppedDown))
                {
                    dataGridViewBank.CurrentCell.Tag = CellStatus_E.Idle;
                    // e is rebuilt from the current cell because this handler is also called from
                    // CellMouseLeave, whose arguments name the cell under the mouse rather than
                    // the one being edited.
                    e = new DataGridViewCellEventArgs(dataGridViewBank.CurrentCell.ColumnIndex, dataGridViewBank.CurrentCell.RowIndex);
                    // The edit is ended first so the cell value is committed before the selection
                    // is copied into the config.
                    dataGridViewBank.EndEdit();

                    if (e.ColumnIndex > 1)
                    {
                        DeviceConfig dev = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);

                        if (dev == null ||
                            dev.NormalCfg == null ||
                            dev.NormalCfg.BankOpt == null ||
                            dev.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2 ||
                            dev.NormalCfg.BankOpt.Banks.Count == 0)
                        {
                            MessageBox.Show("BankOpt is null or bank count != column count"); return;
                        }

                        Ixtelin.Reader.Bank.BankChannelOpt bankSet = dev.NormalCfg.BankOpt.Banks[e.ColumnIndex - 2];//因为数组从0开始，列数从1开始，-2才是下标索引号
                        // Only combo rows are written here, and only after an editing combo has
                        // been captured; numeric and ROI rows are written by UpdateTextCellValue.
                        if (_comboCellIndexs.FindIndex((x) => { return x == e.RowIndex && _currentComboBox != null; }) >= 0)
                        {
                            switch ((ItemIndex_E)e.RowIndex)
                            {
                                case ItemIndex_E.Enable:
                                    {
                                        // Index 1 is the enable entry, so any other index stores
                                        // false.
                                        bankSet.CommonOpt.Enable = (_currentComboBox.SelectedIndex == 1);
                                        Logger.Debug("-----------BANK:" + (e.ColumnIndex - 1) + "\tEnable:" + bankSet.CommonOpt.Enable);
                                        break;
                                    }
                                // Combo index 0 maps to enum value 1, so the first item is never
                                // stored as 0; OnLoadSucc reverses this with value - 1.
                                case ItemIndex_E.DecodeType:
                                    {
                                        //Standard：轻量级、Advanced：中量级、Expert：重量级
                                        bankSet.CommonOpt.DecoderType = (DecoderType_E)(_currentComboBox.SelectedIndex + 1);
                                        break;
                                    }
                                case ItemIndex_E.InverseRead:
                                    {
                                        bankSet.CommonOpt.BInverseRead = (_currentComboBox.SelectedIndex == 1);
                                        break;
                                    }
                                case ItemIndex_E.OutputLengthLimit:
                                    {
                                        bankSet.CodeOpt.OutputLenLimit = (_currentComboBox.SelectedIndex == 1);
                                        break;
                                    }
                                case ItemIndex_E.OutputDirection:
                                    {
                                        //正向：Forward = Ixtelin.Reader.CodeOpt.Types.CodeMode_E.Forward = 1
                                        //反向： Reverse = 2
                                        bankSet.CodeOpt.CodeMode = (Ixtelin.Reader.Bank.CodeOpt.Types.CodeMode_E)(_currentComboBox.SelectedIndex + 1);
                                        break;
                                    }
                                case ItemIndex_E.Polarizing:
                                    {
                                        // Example: "All off" at index 0 is stored as 1, and "All
                                        // on" at index 3 is stored as 4.
                                        bankSet.LightOpt.Polarization = (LightOpt.Types.Polarizing_E)(_currentComboBox.SelectedIndex + 1);
                                        break;
                                    }
                                case ItemIndex_E.Filter1Type:
                                    {
                                        // Filter types use the same +1 mapping: "Disable" at index
                                        // 0 becomes 1, and "Sharpen" at index 7 becomes 8. Entries
                                        // beyond the bank's filter count are ignored.
                                        if (bankSet.Filters.Count > 0)
                                            bankSet.Filters[0].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                        break;
                                    }
                                case ItemIndex_E.Filter2Type:
                                    {
                                        if (bankSet.Filters.Count > 1)
                                            bankSet.Filters[1].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                        break;
                                    }
                                case ItemIndex_E.Filter3Type:
                                    {
                                        if (bankSet.Filters.Count > 2)
                                            bankSet.Filters[2].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                        break;
                                    }
                                case ItemIndex_E.Filter4Type:
                                    {
                                        if (bankSet.Filters.Count > 3)
                                            bankSet.Filters[3].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                        break;
                                    }
                            }
                        }
                    }
                }
            }
        }
        private void DataGridViewBank_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // CurrentCell is the cell entering edit mode, and this mark is what CellLeave waits
            // for.
            dataGridViewBank.CurrentCell.Tag = CellStatus_E.BeginEdit;
        }

        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            // Example: column 2 gives bank 1 and column 17 gives bank 16. This one-based number,
            // not a list index, is passed to BankChannelOpt and to the dialog.
            var bank = e.ColumnIndex - 1; // 1-16
            var bankSet = BankChannelOpt(bank);
            // Only the CodeDetail row carries the button, so clicks on other rows do nothing.
            if (e.RowIndex == (int)ItemIndex_E.CodeDetail)
            {
                if (bankSet == null || bankSet.CodeOpt == null || bankSet.CodeOpt.Codes == null)
                {
                    MessageBox.Show("加载的条码未赋值"); return;
                }
                //打开条码详细设置对话框
                FrmSymbology frm = new FrmSymbology(bank, bankSet.CodeOpt);
                // On OK, the whole grid is reloaded through OnLoadSucc, which also refreshes the
                // CodeDetail cell text; any other result leaves the grid as it is.
                if (DialogResult.OK == frm.ShowDialog())
                    OnLoadSucc();
            }
        }

        private void DataGridViewBank_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only combo rows in bank columns update _currentComboBox; for other cells the
            // previous reference is kept.
            if (dataGridViewBank.CurrentCell.ColumnIndex > 1 && _comboCellIndexs.FindIndex(
                (x) => x == dataGridViewBank.CurrentCell.RowIndex) >= 0)
            {
                _currentComboBox = e.Control as ComboBox;
            }
        }

        /// <summary>
        /// Public, so the same look can be applied to another grid. An exception while styling is
        /// written to the console, and the remaining settings in the block are skipped.
        /// </summary>
        public void StyleDataGridView(DataGridView dgv)
        {
            try
            {
                //标题居中加粗
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
                dgv.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlDark;
                dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                //内容 普通字体
                dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);

                //设置网格
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

                dgv.DefaultCellStyle.BackColor = System.Drawing.Color.Empty;

                //显示与隐藏
                dgv.AllowUserToAddRows = false;//禁止编辑添加行（显示末尾添加行）
                dgv.RowHeadersVisible = false;//禁止显示行号

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Fills the grid from the reader's bank options and returns without changes when there is
        /// no reader, no options or no bank list.
        /// </summary>
        public override void OnLoadSucc()
        {
            var opt = Reader?.BankOpt();
            if (opt == null || opt.Banks == null) return;
            // Raised for the whole fill, from the first assignment to the last.
            _isNoise = true;
            if (opt.MultiCodeOpt != null)
            {
                // Setting Value fires both ValueChanged handlers, which write the count back into
                // BankOpt()'s multi-code options and raise UploadBankHandler. Setting Checked does
                // the same through _chkBoxEnableLess_CheckedChanged.
                _numEditCodeCnt.Value = (decimal)opt.MultiCodeOpt.CodeCnt;
                _chkBoxEnableLess.Checked = opt.MultiCodeOpt.BSupportLessCodes.GetValueOrDefault();
            }
            _CodeCount = (int)_numEditCodeCnt.Value;
            foreach (var item in opt.Banks)
            {
                // Banks with no Id, or an Id above 16, have no column and are skipped.
                if (item.Id == null || item.Id > BANK_MAX) continue;
                // Bank Id 1 goes to column 2, which matches the "Bank 1" header.
                var j = (int)item.Id + 1;
                // i walks the rows in ItemIndex_E order, so each increment below must match
                // exactly one row. Combo rows are addressed with i and then incremented
                // separately.
                var i = 0;
                dataGridViewBank[j, i].Value = (dataGridViewBank[j, i] as DataGridViewComboBoxCell)?.Items[(bool)item.CommonOpt.Enable ? 1 : 0];
                i++;
                // An enum value of 0 leaves the current combo text, because there is no item at
                // index -1.
                if (item.CommonOpt.DecoderType > 0)
                    dataGridViewBank[j, i].Value = (dataGridViewBank[j, i] as DataGridViewComboBoxCell)?.Items[(int)item.CommonOpt.DecoderType - 1];
                i++;
                dataGridViewBank[j, i++].Value = item.CommonOpt.TryCount;
                dataGridViewBank[j, i++].Value = item.CommonOpt.DecodeTimeout;
                dataGridViewBank[j, i++].Value = item.CommonOpt.ShutterDelay;

                // RoiIds are shown as one id, or as "min-max" after sorting, so [5, 3, 4] becomes
                // "3-5". Gaps are not shown: [1, 3] displays as "1-3", and parsing that back gives
                // 1, 2, 3. An empty or null list shows "-1".
                var arrayString = "";
                if (item.CommonOpt.RoiIds != null)
                {
                    if(item.CommonOpt.RoiIds.Count == 1)
                    {
                        arrayString = item.CommonOpt.RoiIds[0].ToString();
                    }
                    else if(item.CommonOpt.RoiIds.Count > 1)
                    {
                        var array = item.CommonOpt.RoiIds.ToList();
                        array.Sort();
                        arrayString = array[0] + "-" + array[item.CommonOpt.RoiIds.Count - 1];
                    }
                }
                dataGridViewBank[j, i++].Value = arrayString.Length==0?"-1":arrayString;
                dataGridViewBank[j, i].Value = (dataGridViewBank[j, i] as DataGridViewComboBoxCell)?.Items[(bool)item.CommonOpt.BInverseRead ? 1 : 0];
                i++;
                // The CodeDetail cell shows CodeNamesEnabled for the bank id, replacing the
                // placeholder 1.
                dataGridViewBank[j, i++].Value = CodeNamesEnabled((int)item.Id);
                dataGridViewBank[j, i].Value = (dataGridViewBank[j, i] as DataGridViewComboBoxCell)?.Items[(bool)item.CodeOpt.OutputLenLimit ? 1 : 0];
                i++;
                if (item.CodeOpt.CodeMode != 0)
                    dataGridViewBank[j, i].Value = (dataGridViewBank[j, i] as DataGridViewComboBoxCell)?.Items[(int)item.CodeOpt.CodeMode - 1];
                i++;
                dataGridViewBank[j, i++].Value = item.CodeOpt.OutputLen;
                dataGridViewBank[j, i++].Value = item.CodeOpt.StartOffset;
                if (item.LightOpt.Polarization > 0)
                    dataGridViewBank[j, i].Value = (dataGridViewBank[j, i] as DataGridViewComboBoxCell)?.Items[(int)item.LightOpt.Polarization - 1];
                i++;
                dataGridViewBank[j, i++].Value = item.SensorOpt.Exposure;
                dataGridViewBank[j, i++].Value = item.SensorOpt.Gain;
                // Each filter fills two rows, type then count, starting at Filter1Type. A bank
                // with fewer than four filters leaves the later filter rows as they were.
                for (int k = 0; k < item.Filters.Count; k++)
                {
                    if (item.Filters[k].Type != 0)
                        dataGridViewBank[j, i].Value = (dataGridViewBank[j, i] as DataGridViewComboBoxCell)?.Items[(int)item.Filters[k].Type - 1];
                    i++;
                    dataGridViewBank[j, i++].Value = item.Filters[k].Count;
                }
            }
            _isNoise = false;
        }

        private void dataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            // The button is shown only over CodeDetail cells in bank columns.
            if (e.ColumnIndex > 1 && _btnCellIndexs.Contains(e.RowIndex))
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }
        }

        private void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Moving the mouse off a cell runs the same commit as moving focus off it, so an edit
            // ends when the pointer leaves the cell unless the combo list is open.
            DataGridViewBank_CellLeave(sender, e);

            /*检查 CellButton 是否隐藏*/
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(Control.MousePosition))
            {
                return;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        private void _btnDetail_Click(object sender, EventArgs e)
        {
            // Opens the code limit dialog for the current reader modally and does not use its
            // result; the designer keeps this button hidden.
            var frmCodeLimit = new FrmCodeLimit(Reader);
            frmCodeLimit.ShowDialog();
        }

        private void _numEditCodeCnt_TextChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Text);
            // A cleared box, or text that is not a count in range, is skipped until a digit is
            // typed.
            int cnt;
            // Example: typing "12" sets Value to 12 at once, while "250" is above Maximum 200 and
            // leaves Value unchanged.
            if (_numEditCodeCnt.Text == "" || !int.TryParse(_numEditCodeCnt.Text, out cnt)
                || cnt < _numEditCodeCnt.Minimum || cnt > _numEditCodeCnt.Maximum) return;
            _numEditCodeCnt.Value = cnt;
        }

        private void _numEditCodeCnt_ValueChanged(object sender, EventArgs e)
        {
            // Runs alongside the constructor's ValueChanged lambda; this handler only logs and
            // signals an upload.
            Logger.Debug(_numEditCodeCnt.Value.ToString());
            UploadBankHandler?.Invoke(true);
        }

        private void dataGridViewBank_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_isNoise) return;
            if (dataGridViewBank.IsCurrentCellDirty)
            {
                // The value is committed as soon as the cell first becomes dirty, so a combo
                // selection raises CellValueChanged right away.
                dataGridViewBank.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void _chkBoxEnableLess_CheckedChanged(object sender, EventArgs e)
        {
            // The upload signal is raised before the flag is written into BankOpt()'s multi-code
            // options, and the flag is not written when those options are missing.
            UploadBankHandler?.Invoke(true);
            Ixtelin.Reader.Bank.SetBankOpt opt = BankOpt();
            if (opt != null && opt.MultiCodeOpt != null)
                opt.MultiCodeOpt.BSupportLessCodes = _chkBoxEnableLess.Checked;

        }
    }
}
