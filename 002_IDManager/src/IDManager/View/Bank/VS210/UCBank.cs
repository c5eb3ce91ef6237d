/*
 * Edits per-bank reader settings in a grid whose rows are setting items and whose columns, after
 * the group and item name columns, are 16 banks. The constructor builds the rows from _ItemGroups
 * in the order of ItemIndex_E, so an enum value doubles as a row index, and fills each bank column
 * with combo, numeric or button cells. OnLoadSucc copies the reader's SetBankOpt into the cells
 * while _isNoise is set. User edits flow back into the DeviceConfig from ChangingConfig(DeviceSN),
 * with bank column c mapped to Banks[c - 2]: numeric and ROI cells go through UpdateTextCellValue
 * and combo cells through DataGridViewBank_CellLeave. Cell changes and the multi-code controls
 * raise UploadBankHandler.
 */
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Storage.Configuration;
using Ixtelin.Reader.Bank;
using static Ixtelin.Reader.Bank.CodeOpt.Types;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZTools;
using ZTools.UI;
using ZTools.UI.DataGrid;

namespace IDManager.View.Bank.VS210
{
    public partial class UCBank : IUCBank
    {
        /// <summary>
        /// Number of bank columns added after the two name columns; OnLoadSucc also skips any bank
        /// whose Id exceeds it.
        /// </summary>
        private const int BANK_MAX = 16;
        /// <summary>
        /// Adds WS_EX_COMPOSITED (0x02000000) to the extended window style, so Windows paints the
        /// control and its children together off-screen, which reduces flicker while the large grid
        /// redraws.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var paras = base.CreateParams;
                paras.ExStyle = paras.ExStyle | 0x02000000;
                return paras;
            }
        }
        /// <summary>
        /// Row indices of the grid. The values must keep the same order and count as the items
        /// added to _ItemGroups in the constructor (7 common, 5 code, 1 light, 2 camera, 8 filter,
        /// 23 in all), because cells are addressed by casting these values to row numbers. After
        /// DecodeType = 1 the rest count up, so ROI is 5, CodeDetail 7 and Filter4Cnt 22.
        /// </summary>
        enum ItemIndex_E
        {
            Enable = 0,
        DecodeType = 1,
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
        /// Stored in a cell's Tag to mark that an edit began there. DataGridViewBank_CellLeave
        /// writes a combo selection only for a cell in BeginEdit and then resets it to Idle, so a
        /// second leave call for the same cell writes nothing.
        /// </summary>
        enum CellStatus_E
        {
            Idle,
        BeginEdit,
        }

        /// <summary>
        /// Static, so one value is shared by every UCBank instance; it mirrors
        /// _numEditCodeCnt.Value and is set by the constructor's ValueChanged handler and by
        /// OnLoadSucc.
        /// </summary>
        public static int _CodeCount = 0;

        /// <summary>
        /// Shown over a CodeDetail cell by dataGridView_CellMouseEnter; its clicks go to
        /// _ZCellButton_OnClick.
        /// </summary>
        private ZCellButton _ZCellButton;
        /// <summary>
        /// Editing control of the combo cell being edited, captured in
        /// DataGridViewBank_EditingControlShowing; its SelectedIndex is what
        /// DataGridViewBank_CellLeave converts and stores in the config.
        /// </summary>
        private ComboBox _currentComboBox;
        /// <summary>
        /// True while OnLoadSucc fills the grid, so dataGridViewBank_CurrentCellDirtyStateChanged
        /// does not commit programmatic changes as if they were edits.
        /// </summary>
        private bool _isNoise;

        /// <summary>
        /// Maps each group name to its item names in display order. The constructor turns each item
        /// into one grid row and puts the group name in ColGroup, which is merged so each group
        /// shows once.
        /// </summary>
        private Dictionary<string, List<string>> _ItemGroups = new Dictionary<string, List<string>>();
        /// <summary>
        /// The bank cells in these rows are read-only and are changed through the ZCellButton
        /// dialog instead of by typing.
        /// </summary>
        private List<int> _btnCellIndexs = new List<int> { (int)ItemIndex_E.CodeDetail };//第一个BAR格的第7个格为多码按钮，按钮格
        /// <summary>
        /// The keys pick which rows get numeric cells in the constructor and which rows
        /// UpdateTextCellValue writes back. The bounds each cell enforces are those passed to
        /// ZDataGridViewTextBoxNumericCell there, e.g. 0 to 32 for TryCount.
        /// </summary>
        private Dictionary<int, ValRange> _textNumCellIndexs = new Dictionary<int, ValRange>()
        {
            {(int)ItemIndex_E.TryCount, new ValRange{Min = 0, Max=100} },
            //重试次数，取值0-100次
            {(int)ItemIndex_E.DecTimeout, new ValRange{Min = 0, Max=100} },
            //解码超时时间，取值0-100ms
            {(int)ItemIndex_E.ShutterDly, new ValRange{Min = 0, Max=100} },
            //快门延迟时间，取值0-100ms

            {(int)ItemIndex_E.OutputLength, new ValRange{Min = 0, Max=100} },
            //条码固定长度,(限定输出的条码长度)范围0~100

            {(int)ItemIndex_E.StartPosition, new ValRange{Min = 0, Max=100} },
            //(0~100)

            {(int)ItemIndex_E.Exposure, new ValRange{Min = 0, Max=100} },
            //曝光(0~100)

            {(int)ItemIndex_E.Gain, new ValRange{Min = 0, Max=100} },

            {(int)ItemIndex_E.Filter1Cnt, new ValRange{Min = 0, Max=100} },
            {(int)ItemIndex_E.Filter2Cnt, new ValRange{Min = 0, Max=100} },
            {(int)ItemIndex_E.Filter3Cnt, new ValRange{Min = 0, Max=100} },
            {(int)ItemIndex_E.Filter4Cnt, new ValRange{Min = 0, Max=100} },

        };

        /// <summary>
        /// Rows whose bank cells become DataGridViewComboBoxCell; for these rows
        /// DataGridViewBank_CellLeave turns the combo SelectedIndex into a config value.
        /// </summary>
        private List<int> _comboCellIndexs = new List<int>() {
            //不是条码，下拉框行数,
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
        /// Builds the whole grid once: rows from _ItemGroups, then BANK_MAX columns whose cell type
        /// per row comes from the three index collections, then the editing events. Nothing is read
        /// from the device here; OnLoadSucc fills the values later.
        /// </summary>
        public UCBank()
        {
            InitializeComponent();
            dataGridViewBank.CurrentCellDirtyStateChanged += new EventHandler(dataGridViewBank_CurrentCellDirtyStateChanged);
            // Runs alongside _numEditCodeCnt_ValueChanged, which the designer wires. This handler
            // stores the count into the MultiCodeOpt returned by BankOpt(), when there is one, and
            // updates the static _CodeCount.
            _numEditCodeCnt.ValueChanged += (s, e) =>
            {
                var x = BankOpt();
                if (x != null && x.MultiCodeOpt != null)
                {
                    x.MultiCodeOpt.CodeCnt = (int)_numEditCodeCnt.Value;
                }

                _CodeCount = (int)_numEditCodeCnt.Value;
            };

            // Must run before rows are added. It turns off AllowUserToAddRows, so the grid has no
            // trailing new-row placeholder and Rows.Count later equals the number of items, 23.
            StyleDataGridView(dataGridViewBank);

            _ZCellButton = new ZCellButton(dataGridViewBank);
            _ZCellButton.OnClick += _ZCellButton_OnClick;
            // Language picks only the captions. Both branches add five groups with the same item
            // counts, so the row layout matches ItemIndex_E either way.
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
                    "Inverse read",
                });
                _ItemGroups.Add("Code", new List<string>
                {
                    "Code detail setting",
                    "Output Length Limitation",
                    "Mode",
                    "Output Length",
                    "Starting position",
                });
                _ItemGroups.Add("Light", new List<string>
                {
                    "Internal Light"
                });
                _ItemGroups.Add("Camera", new List<string>
                {
                    "Exposure(us)",
                    "Gain",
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
                    "Image filter 4 count",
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
                    "黑白反转",
                });
                _ItemGroups.Add("条码", new List<string>
                {
                    "条码详细设置",
                    "输出长度限制",
                    "限制位数输出方向",
                    "限制输出的有效位数",
                    "限制长度输入的开始位置",
                });
                _ItemGroups.Add("照明", new List<string>
                {
                    "偏光滤光镜",
                });
                _ItemGroups.Add("相机参数", new List<string>
                {
                    "曝光(us)",
                    "增益",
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
                    "图像预处理4 次数",
                });
            }

            // The group and item name columns are labels and can't be edited.
            dataGridViewBank.Columns[0].ReadOnly = true;
            dataGridViewBank.Columns[1].ReadOnly = true;

            // Registers ColGroup with the RowMergeView so adjacent rows with equal group names are
            // drawn as one merged cell.
            dataGridViewBank.MergeColumnNames.Add(dataGridViewBank.Columns["ColGroup"].Name);

            //将所有数据行添加到dataGridView中
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count.ToString());
            // row_begin is the row of the current group's first item. After the 7 common items it
            // becomes 7, so the code group fills rows 7 to 11.
            int row_begin = 0;
            foreach (KeyValuePair<string, List<string>> group in _ItemGroups)
            {
                int j = 0;
                foreach (string item in group.Value)
                {
                    dataGridViewBank.Rows.Add();
                    dataGridViewBank[1, row_begin + j].Value = item;
                    dataGridViewBank[0, row_begin + j].Value = group.Key;//为第一列赋值，第一列是隐藏的，只在相等时显示
                    j++;
                }
                row_begin += j;//更新起始行号，进入下一轮循环
                // Draws a thicker divider under the last row of each group; this relies on each
                // group having at least one item, as all groups here do.
                dataGridViewBank.Rows[row_begin - 1].DividerHeight = 2;
            }

            //将所有数据列添加到dataGridView中
            for (int i = 2; i < 2 + BANK_MAX; i++)
            {
                // Column i holds bank i - 1: column 2 is "Bank 1" and column 17 is "Bank 16". This
                // matches col = Id + 1 in OnLoadSucc and Banks[col - 2] when writing back.
                dataGridViewBank.Columns.Add(new DataGridViewTextBoxColumn());
                if (AppConfig.Instance.Lan == "en")
                {
                    dataGridViewBank.Columns[i].HeaderText = "Bank " + (i - 1).ToString();
                }
                else
                {
                    dataGridViewBank.Columns[i].HeaderText = "库 " + (i - 1).ToString();
                }

                // Each row of the new column gets its cell type from its row index: combo rows
                // first, then the CodeDetail button row, then numeric rows. The ROI row is in none
                // of the lists and keeps a plain text cell for text such as "-1" or "2-5".
                for (int j = 0; j < dataGridViewBank.Rows.Count; j++)
                {
                    //添加下拉框控件样式及其内容
                    if (_comboCellIndexs.Contains(j))
                    {
                        DataGridViewComboBoxCell comBoxCell = new DataGridViewComboBoxCell();//设置下拉框样式

                        dataGridViewBank[i, j] = comBoxCell;//设置下拉框一列的样式
                        // Option order matters. DataGridViewBank_CellLeave stores SelectedIndex +
                        // 1 as the enum value and OnLoadSucc selects Items[value - 1], so the
                        // middle option maps to DecoderType 2.
                        if (j == (int)ItemIndex_E.DecodeType)
                        {
                            if (AppConfig.Instance.Lan == "en") { comBoxCell.Items.AddRange(new string[] { "Standard", "Advanced", "Expert" }); dataGridViewBank[i, j].Value = "Advanced"; }
                            else { comBoxCell.Items.AddRange(new string[] { "轻量级", "中量级", "重量级" }); dataGridViewBank[i, j].Value = "中量级"; }
                        }
                        else if (j == (int)ItemIndex_E.Polarizing)
                        {
                            // Uses the same index-plus-one mapping to Polarizing_E: the first
                            // option is value 1 and the fourth is value 4.
                            if (AppConfig.Instance.Lan == "en") { comBoxCell.Items.AddRange(new string[] { "All off", "Lighting1", "Lighting2", "All on" }); dataGridViewBank[i, j].Value = "All off"; }
                            else { comBoxCell.Items.AddRange(new string[] { "全关", "开上部", "开下部", "全开" }); dataGridViewBank[i, j].Value = "全关"; }
                        }
                        else if (j == (int)ItemIndex_E.Filter1Type ||
                            j == (int)ItemIndex_E.Filter2Type ||
                            j == (int)ItemIndex_E.Filter3Type ||
                            j == (int)ItemIndex_E.Filter4Type)
                        {

                            // Eight filter choices map to FilterType_E by SelectedIndex + 1, so
                            // the first option is type 1 and the last is type 8.
                            if (AppConfig.Instance.Lan == "en")
                            {
                                comBoxCell.Items.AddRange(new string[] {
                                    "Disable",
                                    "Equalize",
                                    "Dilation",
                                    "Erosion",
                                    "Morphological Open",
                                    "Morphological Close",
                                    "Median Filter",
                                    "Sharpen"});
                                dataGridViewBank[i, j].Value = "Disable";
                            }
                            else
                            {
                                comBoxCell.Items.AddRange(new string[] {
                                    "禁用",
                                    "均衡化",
                                    "扩展",
                                    "收缩",
                                    "开运算",
                                    "闭运算",
                                    "中值",
                                    "锐化"});
                                dataGridViewBank[i, j].Value = "禁用";
                            }

                        }
                        // 限制位数输出方向是"正向/反向"
                        else if (j == (int)ItemIndex_E.OutputDirection)
                        {
                            // Two options map to CodeMode_E values 1 and 2; the constructor later
                            // makes this row read-only.
                            if (AppConfig.Instance.Lan == "en") { comBoxCell.Items.AddRange(new string[] { "Forward", "Reverse" }); dataGridViewBank[i, j].Value = "Forward"; }
                            else { comBoxCell.Items.AddRange(new string[] { "正向", "反向" }); dataGridViewBank[i, j].Value = "正向"; }
                        }
                        //添加下拉框内容
                        else
                        {
                            // The remaining combo rows (Enable, InverseRead, OutputLengthLimit)
                            // hold booleans. Index 0 means false and index 1 means true, both when
                            // CellLeave saves and when OnLoadSucc loads.
                            if (AppConfig.Instance.Lan == "en") { comBoxCell.Items.AddRange(new string[] { "Disable", "Enable" }); dataGridViewBank[i, j].Value = "Disable"; }
                            else { comBoxCell.Items.AddRange(new string[] { "禁用", "启用" }); dataGridViewBank[i, j].Value = "禁用"; }
                        }
                    }
                    else if (_btnCellIndexs.Contains(j))//多码按钮，按钮格
                    {

                        // Keeps typed edits out of the CodeDetail cell. OnLoadSucc replaces the
                        // placeholder 1 with the text from CodeNamesEnabled for the bank, and
                        // changes are made through FrmSymbology.
                        dataGridViewBank[i, j].ReadOnly = true;
                        dataGridViewBank[i, j].Value = 1;
                    }
                    else if (_textNumCellIndexs.Keys.Contains(j))
                    {
                        // Each numeric row replaces the default cell with a
                        // ZDataGridViewTextBoxNumericCell built with that row's bounds, e.g. 1 to
                        // 100000 for the decode timeout and 1 to 16 for each filter count.
                        switch (j)
                        {
                            case (int)ItemIndex_E.TryCount:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 32); break;
                            case (int)ItemIndex_E.DecTimeout:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 100000); break;
                            case (int)ItemIndex_E.ShutterDly:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 2550); break;
                            case (int)ItemIndex_E.OutputLength:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 8000); break;
                            case (int)ItemIndex_E.StartPosition:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 7999); break;
                            case (int)ItemIndex_E.Exposure:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 5000000); break;
                            case (int)ItemIndex_E.Gain:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 84); break;
                            case (int)ItemIndex_E.Filter1Cnt:
                            case (int)ItemIndex_E.Filter2Cnt:
                            case (int)ItemIndex_E.Filter3Cnt:
                            case (int)ItemIndex_E.Filter4Cnt: dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 16); break;
                        }
                    }
                }
            }

            dataGridViewBank.AllowUserToDeleteRows = false;
            dataGridViewBank.AllowUserToResizeRows = false;
            dataGridViewBank.AllowUserToResizeColumns = false;

            // Sorting is turned off on every column because rows are addressed by ItemIndex_E
            // position; a sort would reorder the rows and send edits to the wrong settings.
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.AutoSizeMode = DataGridViewAutoSizeColumnMode.None);
            dataGridViewBank.CellMouseEnter += dataGridView_CellMouseEnter;
            dataGridViewBank.CellMouseLeave += dataGridView_CellMouseLeave;
            dataGridViewBank.CellValueChanged += DataGridViewBank_CellValueChanged;
            dataGridViewBank.CellBeginEdit += DataGridViewBank_CellBeginEdit;
            dataGridViewBank.EditingControlShowing += DataGridViewBank_EditingControlShowing;
            dataGridViewBank.CellEndEdit += DataGridViewBank_CellEndEdit;
            dataGridViewBank.CellLeave += DataGridViewBank_CellLeave;
            dataGridViewBank.CellValidating += (object sender, DataGridViewCellValidatingEventArgs e) =>
            {
                // This runs whenever a cell is about to lose focus, writing numeric values, and ROI
                // values being edited, into the config before the edit ends. CellEndEdit writes them again.
                if (e.RowIndex != (int)ItemIndex_E.ROI || dataGridViewBank.IsCurrentCellInEditMode)
                    UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
            };

            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count.ToString());
            // Editing starts on a keystroke or F2 rather than on entering a cell, and only a
            // started edit raises CellBeginEdit and sets the BeginEdit tag.
            dataGridViewBank.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;

            // The output direction combo can't be changed from the grid, though OnLoadSucc still
            // shows the loaded mode.
            dataGridViewBank.Rows[(int)ItemIndex_E.OutputDirection].ReadOnly = true;
            // The shutter delay row is hidden but still exists, so the row indices after it don't
            // shift and OnLoadSucc still writes its value.
            dataGridViewBank.Rows[(int)ItemIndex_E.ShutterDly].Visible = false;

            SetLanControl();
        }
        /// <summary>
        /// Only the English setting replaces texts; otherwise the designer's captions stay. The
        /// font is set on the control's direct children, and nested controls pick it up through the
        /// ambient font unless they set their own, as the grid's cell styles do.
        /// </summary>
        private void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                doubleBufferedGroupBox1.Text = "Multi-barcode setting";
                _btnDetail.Text = "Detail";
                label1.Text = "Number of codes read";
                _chkBoxEnableLess.Text = "Allow less than number limit";
                var cs = this.Controls;
                foreach (Control c in cs)
                {
                    c.Font = new Font("Arial", 9, FontStyle.Regular);
                }
            }
        }
        /// <summary>
        /// Fires for every cell value change, including values written by OnLoadSucc, and tells the
        /// owner through UploadBankHandler that bank settings changed.
        /// </summary>
        private void DataGridViewBank_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Writes one numeric or ROI cell back into the changing config; other rows and the two
        /// name columns are ignored. With a message box, it refuses to write unless the config
        /// holds exactly as many banks as there are bank columns (16), so column and list index
        /// line up. It is called from CellValidating and again from CellEndEdit, and the second
        /// call repeats the same assignment.
        /// </summary>
        void UpdateTextCellValue(int row, int col)
        {
            if (row == (int)ItemIndex_E.ROI || _textNumCellIndexs.Keys.Contains(row))
            {
                // 第0列是名称，忽略
                if (col <= 1) return;
                DeviceConfig cfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                if (cfg == null || cfg.NormalCfg == null || cfg.NormalCfg.BankOpt == null ||
                    cfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2 ||
                    cfg.NormalCfg.BankOpt.Banks.Count == 0)
                {
                    MessageBox.Show("BankOpt is null or bank count != column count");
                    return;
                }

                // Column 2 maps to Banks[0] and column 17 to Banks[15].
                BankChannelOpt bankOpt = cfg.NormalCfg.BankOpt.Banks[col - 2];
                if (_textNumCellIndexs.Keys.Contains(row))
                {
                    // A cell in a numeric row that isn't a numeric cell writes nothing.
                    ZDataGridViewTextBoxNumericCell zc = dataGridViewBank[col, row] as ZDataGridViewTextBoxNumericCell;
                    if (zc != null)
                    {
                        switch (row)
                        {
                            case (int)ItemIndex_E.TryCount: bankOpt.CommonOpt.TryCount = zc.CurrentValue; break;
                            case (int)ItemIndex_E.DecTimeout: bankOpt.CommonOpt.DecodeTimeout = zc.CurrentValue; break;
                            case (int)ItemIndex_E.ShutterDly: bankOpt.CommonOpt.ShutterDelay = zc.CurrentValue; break;

                            case (int)ItemIndex_E.OutputLength: bankOpt.CodeOpt.OutputLen = zc.CurrentValue; break;
                            case (int)ItemIndex_E.StartPosition: bankOpt.CodeOpt.StartOffset = zc.CurrentValue; break;
                            case (int)ItemIndex_E.Exposure: bankOpt.SensorOpt.Exposure = zc.CurrentValue; break;
                            case (int)ItemIndex_E.Gain: bankOpt.SensorOpt.Gain = zc.CurrentValue; break;
                            // Filter counts are written only when the bank has that many filters;
                            // with two filters, edits to Filter3Cnt and Filter4Cnt are dropped.
                            case (int)ItemIndex_E.Filter1Cnt: if (bankOpt.Filters.Count > 0) bankOpt.Filters[0].Count = zc.CurrentValue; break;
                            case (int)ItemIndex_E.Filter2Cnt: if (bankOpt.Filters.Count > 1) bankOpt.Filters[1].Count = zc.CurrentValue; break;
                            case (int)ItemIndex_E.Filter3Cnt: if (bankOpt.Filters.Count > 2) bankOpt.Filters[2].Count = zc.CurrentValue; break;
                            case (int)ItemIndex_E.Filter4Cnt: if (bankOpt.Filters.Count > 3) bankOpt.Filters[3].Count = zc.CurrentValue; break;
                        }
                    }
                }
                else
                {
                    try
                    {
                        List<int> roiIds = new List<int>();
                        bool isError = false;
                        // Accepted forms are "-1" alone, a single number such as "4", or an
                        // inclusive range "a-b"; "2-5" gives ids 2, 3, 4 and 5.
                        string text = dataGridViewBank[col, row].Value.ToString();
                        // Checked before the "-" test because "-1" would otherwise split into an
                        // empty start and 1 and fail to convert.
                        if (text == "-1")
                        {
                            roiIds.Add(-1);
                        }
                        else
                        {
                            if (text.Contains("-"))
                            {
                                string[] sArray = text.Split('-');
                                // A reversed range such as "5-2" adds no ids, and the bank's
                                // RoiIds then end up empty.
                                for (int i = Convert.ToInt32(sArray[0]); i <= Convert.ToInt32(sArray[1]); i++)
                                {
                                    roiIds.Add(i);
                                }
                            }
                            else if (text != "")
                            {
                                roiIds.Add(Convert.ToInt32(text));
                            }
                            else
                            {
                                // Empty text counts as an error, so the existing RoiIds are kept.
                                isError = true;
                            }

                            if (isError)
                            {
                                MessageBox.Show("ROI编号格式有误");
                            }
                        }

                        if (!isError)
                        {
                            // The list is cleared only after parsing has succeeded, so a
                            // conversion failure caught below leaves the old ids in place.
                            bankOpt.CommonOpt.RoiIds.Clear();
                            foreach (var it in roiIds)
                            {
                                bankOpt.CommonOpt.RoiIds.Add(it);
                            }
                        }
                        Logger.Debug("Update ROIs:" + text);
                    }
                    catch (Exception)
                    {
                        // Reached for non-numeric text, a null cell value, or a range whose ends
                        // don't convert.
                        MessageBox.Show("ROI编号格式有误");
                    }

                }
            }
        }
        /// <summary>
        /// Second write point for numeric and ROI cells after CellValidating; it writes ROI text
        /// even when validation skipped it because the cell was no longer in edit mode.
        /// </summary>
        private void DataGridViewBank_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Logger.Debug("Cell " + e.RowIndex);
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
        }
        private void DataGridViewBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true; // 禁止发出“噔”的声音
        }

        /// <summary>
        /// Writes a combo selection to the config. It runs both when the grid leaves a cell and
        /// from dataGridView_CellMouseLeave, so moving the mouse off the grid's cells commits an
        /// edit in progress. It does nothing while the drop-down list is open, so choosing an item
        /// with the mouse is not cut short, and nothing for a cell not tagged BeginEdit.
        /// </summary>
        private void DataGridViewBank_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewBank.CurrentCell != null && dataGridViewBank.CurrentCell.Tag != null &&
                (CellStatus_E)dataGridViewBank.CurrentCell.Tag == CellStatus_E.BeginEdit
                && !(_currentComboBox != null && _currentComboBox.DroppedDown))
            {
                //cell leave时，格式状态idle
                dataGridViewBank.CurrentCell.Tag = CellStatus_E.Idle;

                // The tag was reset to Idle just above, so a repeated call for this cell, such as
                // the next mouse-leave, fails the check and writes nothing more.
                dataGridViewBank.EndEdit();

                if (e.ColumnIndex > 1)
                {
                    //watch device config list, bankopt 16 base bank list
                    DeviceConfig cfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                    if (cfg == null || cfg.NormalCfg == null || cfg.NormalCfg.BankOpt == null ||
                        cfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2 ||
                        cfg.NormalCfg.BankOpt.Banks.Count == 0)
                    {
                        MessageBox.Show("BankOpt is null or bank count != column count");
                        return;
                    }

                    // Uses the same column-to-bank mapping as UpdateTextCellValue: column 2 is
                    // Banks[0].
                    BankChannelOpt bankOpt = cfg.NormalCfg.BankOpt.Banks[e.ColumnIndex - 2];
                    // Applies only to combo rows, and only once a combo editing control has been
                    // captured; the event supplies the row, while the value comes from
                    // _currentComboBox.
                    if (_comboCellIndexs.FindIndex(0, x => x == e.RowIndex) >= 0 && _currentComboBox != null)
                    {
                        switch ((ItemIndex_E)e.RowIndex)
                        {
                            // Enable is true only for the second option, the one at index 1.
                            case ItemIndex_E.Enable: bankOpt.CommonOpt.Enable = _currentComboBox.SelectedIndex == 1;
                                Logger.Debug("-----------BANK:" + (e.ColumnIndex - 1).ToString() + "\tEnable:" + bankOpt.CommonOpt.Enable.ToString());
                                break;
                            // Enum values are SelectedIndex + 1, so the third option gives
                            // DecoderType 3.
                            case ItemIndex_E.DecodeType: bankOpt.CommonOpt.DecoderType = (DecoderType_E)_currentComboBox.SelectedIndex + 1; break;
                            case ItemIndex_E.InverseRead: bankOpt.CommonOpt.BInverseRead = _currentComboBox.SelectedIndex == 1; break;
                            case ItemIndex_E.OutputLengthLimit: bankOpt.CodeOpt.OutputLenLimit = _currentComboBox.SelectedIndex == 1; break;
                            case ItemIndex_E.OutputDirection: bankOpt.CodeOpt.CodeMode = (CodeMode_E)_currentComboBox.SelectedIndex + 1; break;
                            case ItemIndex_E.Polarizing: bankOpt.LightOpt.Polarization = (Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E)_currentComboBox.SelectedIndex + 1; break;
                            // Filter types are written only when the bank has that many filters,
                            // the same rule as for filter counts.
                            case ItemIndex_E.Filter1Type: if (bankOpt.Filters.Count > 0) bankOpt.Filters[0].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)_currentComboBox.SelectedIndex + 1; break;
                            case ItemIndex_E.Filter2Type: if (bankOpt.Filters.Count > 1) bankOpt.Filters[1].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)_currentComboBox.SelectedIndex + 1; break;
                            case ItemIndex_E.Filter3Type: if (bankOpt.Filters.Count > 2) bankOpt.Filters[2].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)_currentComboBox.SelectedIndex + 1; break;
                            case ItemIndex_E.Filter4Type: if (bankOpt.Filters.Count > 3) bankOpt.Filters[3].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)_currentComboBox.SelectedIndex + 1; break;

                            default: break;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Marks the cell so CellLeave knows a real edit happened; the tag stays on the cell object
        /// until CellLeave resets it.
        /// </summary>
        private void DataGridViewBank_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            //cell begin edit时，格式状态beginedit
            dataGridViewBank.CurrentCell.Tag = CellStatus_E.BeginEdit;
        }

        /// <summary>
        /// Column c gives bank number c - 1 (column 2 is bank 1), which is passed to BankChannelOpt
        /// and FrmSymbology. When the dialog returns OK, the whole grid is reloaded so the
        /// CodeDetail cell shows the new code selection.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            int chIndex = e.ColumnIndex - 1;
            BankChannelOpt bankOpt = BankChannelOpt(chIndex);

            if (e.RowIndex == (int)ItemIndex_E.CodeDetail)//条码详细设置按钮
            {
                if (bankOpt == null || bankOpt.CodeOpt == null || bankOpt.CodeOpt.Codes == null)
                {
                    MessageBox.Show("加载的条码未赋值");
                    return;
                }

                FrmSymbology frmJZM = new FrmSymbology(chIndex, bankOpt.CodeOpt);
                if (DialogResult.OK == frmJZM.ShowDialog())
                {
                    OnLoadSucc();
                }
            }
        }

        /// <summary>
        /// The combo is captured only when editing a combo row of a bank column; for other cells
        /// the field keeps the previous combo.
        /// </summary>
        private void DataGridViewBank_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridViewBank.CurrentCell.ColumnIndex > 1
                &&
                _comboCellIndexs.FindIndex(0, x => x == dataGridViewBank.CurrentCell.RowIndex) >= 0)
            {
                _currentComboBox = e.Control as ComboBox;
            }
        }

        /// <summary>
        /// Sets the grid-wide look: bold centred headers, single borders, no row headers, and
        /// AllowUserToAddRows off. Any exception is written to the console and the remaining
        /// settings are skipped.
        /// </summary>
        public void StyleDataGridView(DataGridView dgv)
        {
            try
            {
                //Style DataGridView  
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9, FontStyle.Bold);  //This Formats your Header Font. 
                dgv.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.ControlDark;  //This Formats your Header BackgroundColor.
                dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9);

                dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;  //the style of the borders in the cells in DataGridView
                dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single; //the border style for the headers

                dgv.DefaultCellStyle.BackColor = Color.Empty; //This Formats the BackgroundColor of every cell.

                dgv.AllowUserToAddRows = false;  // don't want the users to be able to add rows
                dgv.RowHeadersVisible = false; //The first Column you dont need really. 
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Fills every bank column from the reader's current SetBankOpt, walking the rows in
        /// ItemIndex_E order with a running row counter. It returns without touching the grid when
        /// there is no reader or no bank list. _isNoise stays true throughout, but CellValueChanged
        /// still fires for each written cell, and setting _numEditCodeCnt and _chkBoxEnableLess
        /// runs their change handlers.
        /// </summary>
        public override void OnLoadSucc()
        {
            Ixtelin.Reader.Bank.SetBankOpt opt = Reader?.BankOpt();
            if (opt == null || opt.Banks == null)
            {
                return;
            }
            _isNoise = true;
            if (opt.MultiCodeOpt != null)
            {
                _numEditCodeCnt.Value = opt.MultiCodeOpt.CodeCnt.Value;
                _chkBoxEnableLess.Checked = opt.MultiCodeOpt.BSupportLessCodes.GetValueOrDefault();
            }
            _CodeCount = (int)_numEditCodeCnt.Value;

            foreach (BankChannelOpt bank in opt.Banks)
            {
                // Ids map to columns as Id + 1, so Id 1 lands in column 2 ("Bank 1") and Id 16 in
                // column 17; larger ids and banks without an id are skipped.
                if (bank.Id == null || bank.Id.Value > BANK_MAX) continue;
                int col = bank.Id.Value + 1;
                int row = 0;
                // A boolean picks Items[1] for true and Items[0] for false, the same rule
                // CellLeave uses when saving.
                dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[bank.CommonOpt.Enable.Value ? 1 : 0];
                row++;
                // DecoderType 0 leaves the default option; any other value v selects Items[v - 1].
                if (bank.CommonOpt.DecoderType > 0)
                    dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)bank.CommonOpt.DecoderType - 1];
                row++;

                dataGridViewBank[col, row++].Value = bank.CommonOpt.TryCount.Value;
                dataGridViewBank[col, row++].Value = bank.CommonOpt.DecodeTimeout.Value;
                // The hidden shutter delay row still takes its slot in the row counter, so ROI
                // lands on row 5.
                dataGridViewBank[col, row++].Value = bank.CommonOpt.ShutterDelay.Value;
                // RoiIds become the ROI text. One id shows that id, several show the smallest and
                // largest after sorting joined by "-", and none shows "-1"; {7, 3, 4} shows "3-7".
                // This is the form UpdateTextCellValue parses back.
                string text = "";
                if (bank.CommonOpt.RoiIds != null)
                {
                    if (bank.CommonOpt.RoiIds.Count == 1)
                    {
                        text = bank.CommonOpt.RoiIds[0].Value.ToString();
                    }
                    else if (bank.CommonOpt.RoiIds.Count > 1)
                    {
                        var t = bank.CommonOpt.RoiIds.ToList();
                        t.Sort();
                        text = t[0].Value.ToString() + "-" + t[bank.CommonOpt.RoiIds.Count - 1].Value.ToString();
                    }
                }
                dataGridViewBank[col, row++].Value = text.Length == 0 ? "-1" : text;
                dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[bank.CommonOpt.BInverseRead.Value ? 1 : 0];
                row++;
                // The CodeDetail row shows the text CodeNamesEnabled returns for this bank id.
                dataGridViewBank[col, row++].Value = CodeNamesEnabled(bank.Id.Value);
                dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[bank.CodeOpt.OutputLenLimit.Value ? 1 : 0];
                row++;
                // CodeMode None leaves the default option selected.
                if (bank.CodeOpt.CodeMode != CodeOpt.Types.CodeMode_E.None)
                    dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)bank.CodeOpt.CodeMode - 1];
                row++;
                dataGridViewBank[col, row++].Value = bank.CodeOpt.OutputLen.Value;
                dataGridViewBank[col, row++].Value = bank.CodeOpt.StartOffset.Value;

                if (bank.LightOpt.Polarization > 0)
                    dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)bank.LightOpt.Polarization - 1];
                row++;

                dataGridViewBank[col, row++].Value = bank.SensorOpt.Exposure.Value;
                dataGridViewBank[col, row++].Value = bank.SensorOpt.Gain.Value;

                // Each filter fills two consecutive rows, type then count, starting at Filter1Type
                // (row 15). A type of 0 leaves the default option but still advances past the type
                // row.
                for (int filter = 0; filter < bank.Filters.Count; filter++)
                {
                    if (bank.Filters[filter].Type != 0)
                        dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)bank.Filters[filter].Type - 1];
                    row++;
                    dataGridViewBank[col, row++].Value = bank.Filters[filter].Count.Value;
                }
            }

            _isNoise = false;
        }

        //单元格鼠标放上去，单元格的按钮图标创建出来
        private void dataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header rows and header columns report -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            // The button appears only on CodeDetail cells in bank columns, not in the name
            // columns.
            if (e.ColumnIndex > 1 && _btnCellIndexs.Contains(e.RowIndex))
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }
        }

        /// <summary>
        /// Treats the mouse leaving any cell as leaving the current cell, so an open combo edit is
        /// committed once the pointer moves on.
        /// </summary>
        private void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cur = dataGridViewBank.CurrentCell;
            if (cur == null) return;
            DataGridViewBank_CellLeave(sender, new DataGridViewCellEventArgs(cur.ColumnIndex, cur.RowIndex));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// _btnDetail starts hidden in the designer; when shown, it opens the code-limit dialog for
        /// the current Reader modally.
        /// </summary>
        private void _btnDetail_Click(object sender, EventArgs e)
        {
            FrmCodeLimit frm = new FrmCodeLimit(Reader);
            frm.ShowDialog();
        }

        /// <summary>
        /// Copies typed text into Value as soon as it parses to a whole number within Minimum and
        /// Maximum (1 to 200 as designed). Text such as "12" sets 12, while "250", "abc" and empty
        /// text are ignored and Value keeps its last good value.
        /// </summary>
        private void _numEditCodeCnt_TextChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Text);
            if (_numEditCodeCnt.Text == "")
            {
                return;
            }

            int v;
            if (!int.TryParse(_numEditCodeCnt.Text, out v) || v < _numEditCodeCnt.Minimum || v > _numEditCodeCnt.Maximum)
            {
                return;
            }

            _numEditCodeCnt.Value = v;
        }

        /// <summary>
        /// Together with the constructor's handler, a new count both reaches MultiCodeOpt and
        /// signals the owner through UploadBankHandler.
        /// </summary>
        private void _numEditCodeCnt_ValueChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Value.ToString());
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Commits a pending edit at once, so a combo selection raises CellValueChanged, and with
        /// it UploadBankHandler, without waiting for the cell to lose focus. It is skipped while
        /// OnLoadSucc fills the grid.
        /// </summary>
        private void dataGridViewBank_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_isNoise)
            {

            }
            else
            {
                if (dataGridViewBank.IsCurrentCellDirty)
                {

                    dataGridViewBank.CommitEdit(DataGridViewDataErrorContexts.Commit);

                }
            }


        }

        /// <summary>
        /// Signals the owner and stores the checkbox state as BSupportLessCodes in the MultiCodeOpt
        /// from BankOpt(), when there is one. OnLoadSucc setting Checked also runs this handler.
        /// </summary>
        private void _chkBoxEnableLess_CheckedChanged(object sender, EventArgs e)
        {
            UploadBankHandler?.Invoke(true);
            {
                var x = BankOpt();
                if (x != null && x.MultiCodeOpt != null)
                {
                    x.MultiCodeOpt.BSupportLessCodes = _chkBoxEnableLess.Checked;
                }
            }
        }


    }
}
