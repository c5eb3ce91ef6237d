/*
 * Shows and edits per-bank reader settings in a grid: one row per setting and one column per bank,
 * with 16 bank columns after a group column and an item column. The constructor builds the rows
 * from language-specific label groups in ItemIndex_E order, then gives most bank cells a combo
 * box, numeric text cell or button according to the row. OnLoadSucc copies the reader's bank
 * options into the cells while _isNoise is set. Edits flow back the other way: numeric and ROI
 * cells go through UpdateTextCellValue on validating or end-edit, and combo cells go through
 * DataGridViewBank_CellLeave using the combo captured in EditingControlShowing. Both write into
 * the configuration returned by ChangingConfig for DeviceSN, and value changes raise
 * UploadBankHandler(true).
 */
using Google.Protobuf;
using IDManager.Common;
using IDManager.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZTools;
using ZTools.UI.DataGrid;

namespace IDManager.View.Bank.VS120
{
    public partial class UCBank : IUCBank
    {
        #region 参数设置界面
        protected override CreateParams CreateParams
        {
            get
            {
                // Adding the composited extended style makes Windows paint this control and its
                // children together with double buffering, which reduces flicker when the many
                // grid cells redraw.
                CreateParams myCp = base.CreateParams;
                myCp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return myCp;
            }
        }
        /// <summary>
        /// Edit state kept in a cell's Tag. CellBeginEdit sets BeginEdit, and
        /// DataGridViewBank_CellLeave writes a combo choice back only when it finds BeginEdit, then
        /// resets the tag to Idle so the same edit is not written twice.
        /// </summary>
        enum CellStatus_E
        {
            Idle,
            BeginEdit
        }

        /// <summary>
        /// Row labels keyed by group name. The constructor appends the rows group by group, so the
        /// order and count of labels must line up with ItemIndex_E: 7 + 5 + 1 + 2 + 8 = 23 rows,
        /// from Enable at row 0 to Filter4Cnt at row 22.
        /// </summary>
        Dictionary<string, List<string>> _ItemGroups = new Dictionary<string, List<string>>();

        /// <summary>
        /// The integer value of each member is its row number in the grid. Adding or reordering a
        /// member shifts every handler that casts rows to this enum, and OnLoadSucc walks the rows
        /// in exactly this order.
        /// </summary>
        enum ItemIndex_E
        {
            //comBox  Start
            Enable,
            DecodeType,
            //comBox End
            TryCount,
            DecTimeout,
            ShutterDly,
            ROI,
            InverseRead,
            CodeDetail,
            //comBox  Start
            OutputLengthLimit,
            OutputDirection,
            //comBox End
            OutputLength,
            StartPosition,
            //comBox  Start
            Polarizing,
            //comBox End
            Exposure,
            Gain,
            //comBox  Start
            Filter1Type,
            //comBox End
            Filter1Cnt,
            //comBox  Start
            Filter2Type,
            //comBox End
            Filter2Cnt,
            //comBox  Start
            Filter3Type,
            //comBox End
            Filter3Cnt,
            //comBox  Start
            Filter4Type,
            //comBox End
            Filter4Cnt,
        }

        /// <summary>
        /// Code count from the multi-barcode box. It is static, so every UCBank instance shares it
        /// and it holds the last value set by any of them.
        /// </summary>
        public static int _CodeCount = 0;
        /// <summary>
        /// Number of bank columns added after the two label columns. Bank N lives in column N + 1,
        /// and bank ids above this value are skipped on load.
        /// </summary>
        const int BANK_MAX = 16;
        /// <summary>
        /// Floating button shown over CodeDetail cells when the mouse enters them; its clicks go to
        /// _ZCellButton_OnClick.
        /// </summary>
        ZCellButton _ZCellButton;
        /// <summary>
        /// Editing combo box of the current combo cell. EditingControlShowing captures it, and
        /// DataGridViewBank_CellLeave reads its SelectedIndex and DroppedDown.
        /// </summary>
        ComboBox _currentComboBox;
        /// <summary>
        /// True while OnLoadSucc fills the grid. dataGridViewBank_CurrentCellDirtyStateChanged
        /// returns early while it is set.
        /// </summary>
        bool _isNoise;
        List<int> _btnCellIndexs = new List<int> { (int)ItemIndex_E.CodeDetail }; // 需要显示按钮的行
        /// <summary>
        /// Rows that get numeric text cells. Lookups here use only the keys; the per-row limits are
        /// passed when the cells are created in the constructor.
        /// </summary>
        Dictionary<int, ValRange> _textNumCellIndexs = new Dictionary<int, ValRange>()
        { //需要显示输入框的行
            {(int)ItemIndex_E.TryCount, new ValRange{Min=0,Max=100}}, //次数1 0表示无限重试
            {(int)ItemIndex_E.DecTimeout, new ValRange{Min=0,Max=100}}, //解码超时时间ms
            {(int)ItemIndex_E.ShutterDly, new ValRange{Min=0,Max=100}}, //快门延时ms 0 to 2550
            {(int)ItemIndex_E.OutputLength, new ValRange{Min=0,Max=100}}, //条码输出长度 1-8000
            {(int)ItemIndex_E.StartPosition, new ValRange{Min=0,Max=100}}, // 限制输入第x个字符开始  0-7999
            {(int)ItemIndex_E.Exposure, new ValRange{Min=0,Max=100}}, //曝光us 1-5000000
            {(int)ItemIndex_E.Gain, new ValRange{Min=0,Max=100}},//增益db 0-84
            {(int)ItemIndex_E.Filter1Cnt, new ValRange{Min=0,Max=100}}, //图像预处理次数
            {(int)ItemIndex_E.Filter2Cnt, new ValRange{Min=0,Max=100}},
            {(int)ItemIndex_E.Filter3Cnt, new ValRange{Min=0,Max=100}},
            {(int)ItemIndex_E.Filter4Cnt, new ValRange{Min=0,Max=100}}
        };
        /// <summary>
        /// Rows that get combo-box cells. For these rows the item order inside each combo defines
        /// the mapping to the stored option value.
        /// </summary>
        List<int> _comboCellIndexs = new List<int>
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
        private void SetLanControl()
        {
            // Only "en" switches the captions to English; any other value keeps the Chinese
            // designer text.
            if(AppConfig.Instance.Lan=="en")
            {
                doubleBufferedGroupBox1.Text = "Multi-barcode setting";
                _btnDetail.Text = "Detail";
                label1.Text = "Number of codes read";
                _chkBoxEnableLess.Text = "Allow less than number limit";
                // Only direct children are visited. Nested controls get the Arial font only by
                // inheriting it from their parent, unless they set a font of their own.
                foreach (var i in Controls)
                {
                    Control c = i as Control;
                    c.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
             }
        }
        #region 初始化
        /// <summary>
        /// Builds the grid once, in this order: labels, then 16 bank columns with per-row cell
        /// types and defaults, then event wiring, row visibility and language captions. The rows
        /// must exist before the bank columns are added so the inner loop can replace their cells.
        /// </summary>
        public UCBank()
        {
            InitializeComponent();
            // These paint styles, together with OptimizedDoubleBuffer, work alongside the
            // composited style from CreateParams to cut flicker.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.Selectable |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint|ControlStyles.OptimizedDoubleBuffer, true);
            // Keeps MultiCodeOpt.CodeCnt and _CodeCount in step with the box. When BankOpt()
            // returns null or has no MultiCodeOpt, only _CodeCount changes.
            _numEditCodeCnt.ValueChanged += (s, e) =>
            {
                var co = BankOpt();
                if (co != null && co.MultiCodeOpt != null) co.MultiCodeOpt.CodeCnt = (int)_numEditCodeCnt.Value;
                _CodeCount = (int)_numEditCodeCnt.Value;
            };
            // Styling runs before any rows are added. It turns off AllowUserToAddRows, so
            // Rows.Count in the column loop below has no trailing new-row entry.
            StyleDataGridView(dataGridViewBank);
            // The cell button is attached to the grid here and is shown by
            // dataGridView_CellMouseEnter.
            _ZCellButton = new ZCellButton(dataGridViewBank);
            _ZCellButton.OnClick += _ZCellButton_OnClick;

            //多语言
            if (AppConfig.Instance.Lan == "en")
            {
                // Each English list must keep the same length and order as its Chinese
                // counterpart, because both are matched to ItemIndex_E rows.
                _ItemGroups.Add("Common", new List<string> { "Alternate", "Decode Algorithm", "Repeat read attempts", "Decode timeout(ms)", "Shutter delay(ms)", "Decoding area", "Inverse read" });
                _ItemGroups.Add("Code", new List<string> { "Code detail setting", "Output Length Limitation", "Mode", "Output Length", "Starting position" });
                _ItemGroups.Add("Light", new List<string> { "Internal Light" });
                _ItemGroups.Add("Camera", new List<string> { "Exposure(us)", "Gain" });
                _ItemGroups.Add("Image filter", new List<string> { "Image filter 1", "Image filter 1 count", "Image filter 2", "Image filter 2 count", "Image filter 3", "Image filter 3 count", "Image filter 4", "Image filter 4 count" });
            }
            else
            {
                _ItemGroups.Add("通用", new List<string> { "交替", "解码方式", "重试次数", "解码超时时间(ms)", "快门延迟时间(ms)", "解码范围", "黑白反转" });
                _ItemGroups.Add("条码", new List<string> { "条码详细设置", "输出长度限制", "限制位数输出方向", "限制输出的有效位数", "限制长度输入的开始位置" });
                _ItemGroups.Add("照明", new List<string> { "偏光滤光镜" });
                _ItemGroups.Add("相机参数", new List<string> { "曝光(us)", "增益" });
                _ItemGroups.Add("图像预处理", new List<string> { "图像预处理1", "图像预处理1 次数", "图像预处理 2", "图像预处理2 次数", "图像预处理 3", "图像预处理3 次数", "图像预处理4", "图像预处理4 次数" });
            }
            // Both label columns are read-only. The bank columns added below stay editable, and
            // the handlers skip columns 0 and 1 by checking for ColumnIndex > 1.
            dataGridViewBank.Columns[0].ReadOnly = true;
            dataGridViewBank.Columns[1].ReadOnly = true;
            // Adds ColGroup to the grid's MergeColumnNames list, which the RowMergeView reads.
            // Every row of a group carries the same group name in this column.
            dataGridViewBank.MergeColumnNames.Add("ColGroup");
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count);
            // Index of the first row of the current group.
            int row = 0;
            foreach (var g in _ItemGroups)
            {
                int i = 0;
                foreach (var item in g.Value)
                {
                    // Each new row is filled at row + i. With groups of 7, 5, 1, 2 and 8 labels,
                    // the second group starts at row 7 (CodeDetail) and the last at row 15.
                    dataGridViewBank.Rows.Add();
                    dataGridViewBank[1, row + i].Value = item;
                    dataGridViewBank[0, row + i].Value = g.Key;
                    i++;
                }
                row += i;
                // A thicker divider under the last row of each group separates the groups, for
                // example under row 6 after the first group.
                dataGridViewBank.Rows[row - 1].DividerHeight = 2;
            }

            //列 搜索INIT 固定增加16列 根据语言增加 库1-16
            for (var id = 2; id < 2 + BANK_MAX; id++)
            {
                // Column id holds bank id - 1: column 2 is headed "Bank 1" and column 17 is headed
                // "Bank 16".
                dataGridViewBank.Columns.Add(new DataGridViewTextBoxColumn());
                if (AppConfig.Instance.Lan == "en")
                {
                    dataGridViewBank.Columns[id].HeaderText = "Bank " + (id - 1);
                }
                else
                {
                    dataGridViewBank.Columns[id].HeaderText = "库 " + (id - 1);
                }



                //行-
                for (var r = 0; r < dataGridViewBank.Rows.Count; r++)
                {
                    // For every existing row, the cell in the new bank column is replaced with the
                    // type that row needs. Rows in no list, such as ROI, keep the default text
                    // cell.
                    if (_comboCellIndexs.Contains(r))
                    {
                        DataGridViewComboBoxCell dgvComboBox = new DataGridViewComboBoxCell();
                        dataGridViewBank[id, r] = dgvComboBox;
                        // The item order is the mapping used by the other handlers. CellLeave
                        // stores SelectedIndex + 1, and OnLoadSucc selects item (value - 1). So
                        // "Advanced", at index 1, means decoder type 2.
                        if (r == (int)ItemIndex_E.DecodeType)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                dgvComboBox.Items.AddRange("Standard", "Advanced", "Expert");
                                dataGridViewBank[id, r].Value = "Advanced";
                            }
                            else
                            {
                                dgvComboBox.Items.AddRange("轻量级", "中量级", "重量级");
                                dataGridViewBank[id, r].Value = "中量级";
                            }
                        }
                        else if (r == (int)ItemIndex_E.Polarizing)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                dgvComboBox.Items.AddRange("All off", "Lighting1", "Lighting2", "All on");
                                dataGridViewBank[id, r].Value = "All off";
                            }
                            else
                            {
                                dgvComboBox.Items.AddRange("全关", "开上部", "开下部", "全开");
                                dataGridViewBank[id, r].Value = "全关";
                            }
                        }
                        else if (r == (int)ItemIndex_E.Filter1Type || r == (int)ItemIndex_E.Filter2Type || r == (int)ItemIndex_E.Filter3Type || r == (int)ItemIndex_E.Filter4Type)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                dgvComboBox.Items.AddRange("Disable", "Equalize", "Dilation", "Erosion", "Morphological Open", "Morphological Close", "Median Filter", "Sharpen");
                                dataGridViewBank[id, r].Value = "Disable";
                            }
                            else
                            {
                                dgvComboBox.Items.AddRange("禁用", "均衡化", "扩展", "收缩", "开运算", "闭运算", "中值", "锐化");
                                dataGridViewBank[id, r].Value = "禁用";
                            }
                        }
                        else if (r == (int)ItemIndex_E.OutputDirection)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                dgvComboBox.Items.AddRange("Forward", "Reverse");
                                dataGridViewBank[id, r].Value = "Forward";
                            }
                            else
                            {
                                dgvComboBox.Items.AddRange("正向", "反向");
                                dataGridViewBank[id, r].Value = "正向";
                            }
                        }
                        else
                        {
                            // The remaining combo rows (Enable, InverseRead, OutputLengthLimit)
                            // have two states, and index 1 means true.
                            if (AppConfig.Instance.Lan == "en")
                            {
                                dgvComboBox.Items.AddRange("Disable", "Enable");
                                dataGridViewBank[id, r].Value = "Disable";
                            }
                            else
                            {
                                dgvComboBox.Items.AddRange("禁用", "启用");
                                dataGridViewBank[id, r].Value = "禁用";
                            }
                        }
                    }
                    else if (_btnCellIndexs.Contains(r))
                    {
                        // The CodeDetail cell is read-only so it cannot be typed into. Its
                        // placeholder 1 is replaced on load by CodeNamesEnabled, and clicks reach
                        // it through the cell button.
                        dataGridViewBank[id, r].ReadOnly = true;
                        dataGridViewBank[id, r].Value = 1;
                    }
                    else if (_textNumCellIndexs.Keys.Contains(r))
                    {
                        // Each numeric cell gets the range for its row, for example TryCount 0 to
                        // 32, Exposure 1 to 5000000, and filter counts 1 to 16.
                        switch (r)
                        {
                            case (int)ItemIndex_E.TryCount://次数1 0表示无限重试
                                dataGridViewBank[id, r] = new ZDataGridViewTextBoxNumericCell(0, 32);
                                break;
                            case (int)ItemIndex_E.DecTimeout://解码超时时间ms
                                dataGridViewBank[id, r] = new ZDataGridViewTextBoxNumericCell(1, 100000);
                                break;
                            case (int)ItemIndex_E.ShutterDly://快门延时ms
                                dataGridViewBank[id, r] = new ZDataGridViewTextBoxNumericCell(0, 2550);
                                break;
                            case (int)ItemIndex_E.OutputLength://条码输出长度
                                dataGridViewBank[id, r] = new ZDataGridViewTextBoxNumericCell(1, 8000);
                                break;
                            case (int)ItemIndex_E.StartPosition://限制输入第x个字符开始
                                dataGridViewBank[id, r] = new ZDataGridViewTextBoxNumericCell(0, 7999);
                                break;
                            case (int)ItemIndex_E.Exposure://曝光us
                                dataGridViewBank[id, r] = new ZDataGridViewTextBoxNumericCell(1, 5000000);
                                break;
                            case (int)ItemIndex_E.Gain://增益db
                                dataGridViewBank[id, r] = new ZDataGridViewTextBoxNumericCell(0, 84);
                                break;
                            case (int)ItemIndex_E.Filter1Cnt://图像预处理次数
                            case (int)ItemIndex_E.Filter2Cnt:
                            case (int)ItemIndex_E.Filter3Cnt:
                            case (int)ItemIndex_E.Filter4Cnt:
                                dataGridViewBank[id, r] = new ZDataGridViewTextBoxNumericCell(1, 16);
                                break;
                        }
                    }
                }
            }

            // Row deletion, resizing and sorting are turned off so that row positions keep
            // matching ItemIndex_E.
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
            // Non-ROI rows are always written back, and UpdateTextCellValue ignores rows that are
            // neither numeric nor ROI. The ROI row is written only while in edit mode, so just
            // moving across an ROI cell neither reparses it nor raises the format message.
            dataGridViewBank.CellValidating += (sender, e) =>
            {
                Logger.Debug("CellValidating");
                if (e.RowIndex != (int)ItemIndex_E.ROI || dataGridViewBank.IsCurrentCellInEditMode)
                    UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
            };
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count);
            // A plain click selects a cell without entering edit mode; typing or pressing F2
            // starts editing.
            dataGridViewBank.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
           
            // Output direction is shown but cannot be changed here. The ShutterDly row is hidden,
            // yet OnLoadSucc still fills it and UpdateTextCellValue still handles it.
            dataGridViewBank.Rows[(int)ItemIndex_E.OutputDirection].ReadOnly = true;
            dataGridViewBank.Rows[(int)ItemIndex_E.ShutterDly].Visible = false;
            // Runs last so the caption and font changes apply after all controls exist.
            SetLanControl();
        }
        #endregion
        private void DataGridViewBank_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Every committed cell value change reports a pending upload. This includes changes
            // committed at once by the dirty-state handler.
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Writes a numeric or ROI cell of bank column col into the configuration being changed for
        /// DeviceSN. Other rows and the two label columns are ignored.
        /// </summary>
        void UpdateTextCellValue(int row, int col)
        {
            if (row == (int)ItemIndex_E.ROI || _textNumCellIndexs.Keys.Contains(row))
            {
                if (col <= 1) return;
                var dev = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                // Mapping column col to Banks[col - 2] needs exactly one bank per bank column,
                // which is 16 here. Otherwise nothing is written and a message is shown.
                if (dev == null || dev.NormalCfg == null || dev.NormalCfg.BankOpt == null || dev.NormalCfg.BankOpt.Banks.Count != (dataGridViewBank.ColumnCount - 2) || dev.NormalCfg.BankOpt.Banks.Count == 0)
                {
                    MessageBox.Show("BankOpt is null or bank count != column count");
                    return;
                }
                var bank = dev.NormalCfg.BankOpt.Banks[col - 2];
                if (_textNumCellIndexs.Keys.Contains(row))
                {
                    // The cell's CurrentValue is copied into the field that matches the row. A
                    // filter count is written only when that filter exists; for example,
                    // Filter3Cnt needs at least 3 filters.
                    if (dataGridViewBank[col, row] is ZDataGridViewTextBoxNumericCell numCell)
                        switch (row)
                        {
                            case (int)ItemIndex_E.TryCount://次数1 0表示无限重试
                                bank.CommonOpt.TryCount = numCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.DecTimeout://解码超时时间ms
                                bank.CommonOpt.DecodeTimeout = numCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.ShutterDly://快门延时ms
                                bank.CommonOpt.ShutterDelay = numCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.OutputLength://条码输出长度
                                bank.CodeOpt.OutputLen = numCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.StartPosition://限制输入第x个字符开始
                                bank.CodeOpt.StartOffset = numCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Exposure://曝光us
                                bank.SensorOpt.Exposure = numCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Gain://增益db
                                bank.SensorOpt.Gain = numCell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Filter1Cnt:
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
                    // ROI text forms: "-1" gives [-1]; "a-b" gives every id from a to b, so "2-4"
                    // gives 2, 3, 4; a single number gives that id. Empty text shows the format
                    // message and leaves RoiIds as they were.
                    try
                    {
                        List<int> tmp = new List<int>();
                        bool bExp = false;
                        string str = dataGridViewBank[col, row].Value.ToString();
                        // "-1" is tested before the range case because splitting it on '-' gives
                        // an empty first part, which Convert.ToInt32 cannot parse.
                        if (str == "-1")
                        {
                            tmp.Add(-1);
                        }
                        else if (str.Contains("-"))
                        {
                            string[] roids = str.Split('-');
                            // When a > b, as in "5-2", the loop adds nothing and RoiIds ends up
                            // cleared.
                            for (int i = Convert.ToInt32(roids[0]); i <= Convert.ToInt32(roids[1]); i++)
                            {
                                tmp.Add(i);
                            }
                        }
                        else if (str != "")
                        {
                            tmp.Add(Convert.ToInt32(str));
                        }
                        else
                        {
                            bExp = true;
                        }
                        if (bExp)
                        {
                            MessageBox.Show("ROI编号格式有误");
                        }
                        else
                        {
                            // RoiIds is replaced as a whole only after parsing succeeds, so a
                            // thrown parse error leaves the old ids in place.
                            bank.CommonOpt.RoiIds.Clear();
                            foreach (var r in tmp)
                            {
                                bank.CommonOpt.RoiIds.Add(r);
                            }
                        }
                        Logger.Debug("Update ROIs:" + str);
                    }
                    catch (Exception)
                    {
                        // Non-numeric parts, a null cell value, or a missing bound such as "3-"
                        // all end here.
                        MessageBox.Show("ROI编号格式有误");
                    }
                }
            }
        }

        private void DataGridViewBank_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Logger.Debug("Cell " + e.RowIndex);
            // Writes back numeric and ROI cells when editing ends. Combo rows are written in
            // DataGridViewBank_CellLeave instead.
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
        }
        private void DataGridViewBank_KeyDown(object sender, KeyEventArgs e)
        {
            // When attached to the grid, this stops the Return key press from reaching it.
            if (e.KeyCode == Keys.Return) e.SuppressKeyPress = true;
        }
        /// <summary>
        /// Writes the selected combo option of a bank cell into the matching field of the bank
        /// being changed. It is also called from dataGridView_CellMouseLeave with the current
        /// cell's position.
        /// </summary>
        private void DataGridViewBank_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only on a cell that CellBeginEdit tagged BeginEdit and whose drop-down is
            // closed, so an open list is not committed halfway.
            if (dataGridViewBank.CurrentCell == null || dataGridViewBank.CurrentCell.Tag == null || (CellStatus_E)dataGridViewBank.CurrentCell.Tag != CellStatus_E.BeginEdit
                || (_currentComboBox != null && _currentComboBox.DroppedDown))
                return;
            dataGridViewBank.CurrentCell.Tag = CellStatus_E.Idle;
            // EndEdit commits the editor into the cell first. The bank field is then set from the
            // combo's SelectedIndex, not from the cell value.
            dataGridViewBank.EndEdit();
            Logger.Debug("EndEdit()");
            if (e.ColumnIndex > 1)
            {
                var dev = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                if (dev == null || dev.NormalCfg == null || dev.NormalCfg.BankOpt == null || dev.NormalCfg.BankOpt.Banks.Count != (dataGridViewBank.ColumnCount - 2) || dev.NormalCfg.BankOpt.Banks.Count == 0)
                {
                    MessageBox.Show("BankOpt is null or bank count != column count");
                    return;
                }
                var bank = dev.NormalCfg.BankOpt.Banks[e.ColumnIndex - 2];

                //条码信息
                if (_comboCellIndexs.FindIndex(delegate (int x) { return x == e.RowIndex; }) >= 0 && _currentComboBox != null)
                {
                    switch ((ItemIndex_E)e.RowIndex)
                    {
                        case ItemIndex_E.Enable:
                            {
                                // Index 1 ("Enable" or "启用") means enabled; any other index means
                                // disabled.
                                bank.CommonOpt.Enable = _currentComboBox.SelectedIndex == 1;
                                Logger.Debug("-----------BANK:" + (e.ColumnIndex - 1) + "\tEnable:" + bank.CommonOpt.Enable);
                                break;
                            }
                        case ItemIndex_E.DecodeType://解码类型
                            {
                                // Adding 1 maps index 0 to enum value 1; for example, "重量级" at
                                // index 2 gives DecoderType 3. The cases below use the same
                                // offset.
                                bank.CommonOpt.DecoderType = (Ixtelin.Reader.Bank.DecoderType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            }
                        case ItemIndex_E.InverseRead://黑白反转
                            {
                                bank.CommonOpt.BInverseRead = _currentComboBox.SelectedIndex == 1;
                                break;
                            }
                        case ItemIndex_E.OutputLengthLimit://输出长度限制
                            {
                                bank.CodeOpt.OutputLenLimit = _currentComboBox.SelectedIndex == 1;
                                break;
                            }
                        case ItemIndex_E.OutputDirection://输出方向
                            {
                                bank.CodeOpt.CodeMode = (Ixtelin.Reader.Bank.CodeOpt.Types.CodeMode_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            }
                        case ItemIndex_E.Polarizing://偏光滤光镜
                            {
                                bank.LightOpt.Polarization = (Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            }
                        case ItemIndex_E.Filter1Type:
                            {
                                // A filter's type is written only when that filter slot exists in
                                // bank.Filters.
                                if (bank.Filters.Count > 0) bank.Filters[0].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            }
                        case ItemIndex_E.Filter2Type:
                            {
                                if (bank.Filters.Count > 1) bank.Filters[1].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            }
                        case ItemIndex_E.Filter3Type:
                            {
                                if (bank.Filters.Count > 2) bank.Filters[2].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            }
                        case ItemIndex_E.Filter4Type:
                            {
                                if (bank.Filters.Count > 3) bank.Filters[3].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
        }

        private void DataGridViewBank_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Marks the current cell so the next cell leave or mouse leave knows an edit is open.
            dataGridViewBank.CurrentCell.Tag = CellStatus_E.BeginEdit;
            Logger.Debug("BeginEdit");
        }

        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            // Column to bank id: column 2 is bank 1.
            var id = e.ColumnIndex - 1;
            var bank = BankChannelOpt(id);
            if (e.RowIndex == (int)ItemIndex_E.CodeDetail)
            {
                if (bank == null || bank.CodeOpt == null || bank.CodeOpt.Codes == null)
                {
                    MessageBox.Show("加载的条码未赋值");
                    return;
                }
                // Opens the symbology dialog for that bank's CodeOpt. On OK the whole grid is
                // reloaded, so the CodeDetail summary is refreshed.
                FrmSymbology fs = new FrmSymbology(id, bank.CodeOpt);
                if (DialogResult.OK == fs.ShowDialog()) OnLoadSucc();
            }
        }

        private void DataGridViewBank_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Captures the editor only for bank-column cells in combo rows. For other cells
            // _currentComboBox keeps the combo it held before.
            if (dataGridViewBank.CurrentCell.ColumnIndex <= 1 || _comboCellIndexs.FindIndex(delegate (int x) { return x == dataGridViewBank.CurrentCell.RowIndex; }) < 0) return;
            _currentComboBox  = e.Control as ComboBox;
        }
        #region CELL显示

        /// <summary>
        /// 样式dgv
        /// </summary>
        /// <param name="dgv">DataGridView控件</param>
        public void StyleDataGridView(DataGridView dgv)
        {
            // Any exception while styling is written to the console, and the rest of the styling
            // is skipped.
            try
            {
                dgv.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                dgv.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlDark;
                dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //colomn标题字体样式

                dgv.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                dgv.DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                dgv.AllowUserToAddRows = false;
                dgv.RowHeadersVisible = false;



            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Fills the grid from the reader's bank options, one bank per column, walking the rows in
        /// ItemIndex_E order. _isNoise is set for the duration so the dirty-state handler does not
        /// commit the cells as they are assigned.
        /// </summary>
        public override void OnLoadSucc()
        {
            // Returns without changes when there is no reader or no bank list.
            Ixtelin.Reader.Bank.SetBankOpt bank = Reader?.BankOpt(); if (bank == null || bank.Banks == null) return;
            _isNoise = true;
            if (bank.MultiCodeOpt != null)
            {
                // Assigning the box value also runs the constructor's ValueChanged handler, if the
                // box raises that event.
                _numEditCodeCnt.Value = (decimal)bank.MultiCodeOpt.CodeCnt.Value;
                _chkBoxEnableLess.Checked = bank.MultiCodeOpt.BSupportLessCodes.GetValueOrDefault();
            }
            _CodeCount = (int)_numEditCodeCnt.Value;
            foreach (var b in bank.Banks)
            {
                // Ids map to column id + 1, so bank 1 fills column 2. Banks without an id or above
                // 16 are skipped.
                if (!b.Id.HasValue || b.Id.Value > BANK_MAX) continue;
                int col = b.Id.Value + 1;
                // The row++ after each unbraced if runs even when the if body is skipped. A zero
                // enum value therefore leaves the cell's default, but the next setting still lands
                // on its own row.
                int row = 0;
                // Selects item 1 when enabled and item 0 otherwise.
                dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[b.CommonOpt.Enable.Value ? 1 : 0]; row++;
                if (b.CommonOpt.DecoderType > 0)
                    dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)b.CommonOpt.DecoderType - 1]; row++;

                dataGridViewBank[col, row++].Value = b.CommonOpt.TryCount.Value;
                dataGridViewBank[col, row++].Value = b.CommonOpt.DecodeTimeout.Value;
                dataGridViewBank[col, row++].Value = b.CommonOpt.ShutterDelay.Value;
                // Several ids are shown as "min-max" of the sorted list; for example, {7, 3, 5}
                // becomes "3-7". No ids becomes "-1". Both match the parse rules in
                // UpdateTextCellValue.
                string roiVal = "";
                if (b.CommonOpt.RoiIds != null)
                {
                    if (b.CommonOpt.RoiIds.Count == 1)
                    {
                        roiVal = b.CommonOpt.RoiIds[0].Value.ToString();
                    }
                    else if (b.CommonOpt.RoiIds.Count > 1)
                    {
                        var l = b.CommonOpt.RoiIds.ToList();
                        l.Sort();
                        roiVal = l[0].Value.ToString() + "-" + l[(int)b.CommonOpt.RoiIds.Count - 1].Value.ToString();
                    }
                }
                dataGridViewBank[col, row++].Value = roiVal.Length == 0 ? "-1" : roiVal;

                dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[b.CommonOpt.BInverseRead.Value ? 1 : 0]; row++;
                dataGridViewBank[col, row++].Value = CodeNamesEnabled(b.Id.Value);
                dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[b.CodeOpt.OutputLenLimit.Value ? 1 : 0]; row++;
                if (b.CodeOpt.CodeMode != 0)
                    dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)b.CodeOpt.CodeMode - 1]; row++;
                dataGridViewBank[col, row++].Value = b.CodeOpt.OutputLen.Value;
                dataGridViewBank[col, row++].Value = b.CodeOpt.StartOffset.Value;

                if (b.LightOpt.Polarization > 0)
                    dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)b.LightOpt.Polarization - 1]; row++;

                dataGridViewBank[col, row++].Value = b.SensorOpt.Exposure.Value;
                dataGridViewBank[col, row++].Value = b.SensorOpt.Gain.Value;
                // Filter i fills the type row 15 + 2i and the count row 16 + 2i, so filter 0 goes
                // to rows 15 and 16.
                for (var i = 0; i < b.Filters.Count; i++)
                {
                    if (b.Filters[i].Type != 0)
                        dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)b.Filters[i].Type - 1]; row++;
                    dataGridViewBank[col, row++].Value = b.Filters[i].Count.Value;
                }
            }
            // Cleared so later user edits are committed as soon as a cell turns dirty.
            _isNoise = false;
        }

        private void dataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            // The cell button appears only over CodeDetail cells in bank columns.
            if (e.ColumnIndex > 1 && _btnCellIndexs.Contains(e.RowIndex))
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }
        }

        private void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving any cell with the mouse runs the CellLeave logic for the current cell. A
            // combo choice is therefore written back as soon as the pointer moves away, before
            // focus changes.
            var cur = dataGridViewBank.CurrentCell;
            if (cur != null) DataGridViewBank_CellLeave(sender, new DataGridViewCellEventArgs(cur.ColumnIndex, cur.RowIndex));
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(Control.MousePosition))
            {
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

        }

        private void _btnDetail_Click(object sender, EventArgs e)
        {
            // Opens the code-limit dialog for the same reader, modally.
            FrmCodeLimit frm = new FrmCodeLimit(this.Reader);
            frm.ShowDialog();
        }

        /// <summary>
        /// Parses typed text into the box value within its 1 to 200 range. Empty, non-numeric or
        /// out-of-range text, such as "250", leaves Value unchanged.
        /// </summary>
        private void _numEditCodeCnt_TextChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Text);
            if (_numEditCodeCnt.Text == "")
            {
            }
            else
            {
                if (int.TryParse(_numEditCodeCnt.Text, out int cnt) && cnt >= _numEditCodeCnt.Minimum && cnt <= _numEditCodeCnt.Maximum)
                    _numEditCodeCnt.Value = cnt;
            }
            // The upload notice is raised on every text change, whether or not Value was updated.
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Commits an edit as soon as the cell turns dirty, so a combo selection reaches
        /// CellValueChanged at once rather than when the cell is left. This is skipped during
        /// OnLoadSucc.
        /// </summary>
        private void dataGridViewBank_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_isNoise) return;
            if(dataGridViewBank.IsCurrentCellDirty)
            {
                dataGridViewBank.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Raises the upload notice and stores the checkbox state in MultiCodeOpt. The state is
        /// stored only when BankOpt() returns options that include MultiCodeOpt.
        /// </summary>
        private void _chkBoxEnableLess_CheckedChanged(object sender, EventArgs e)
        {
            UploadBankHandler?.Invoke(true);
            var co = BankOpt();
            if (co != null && co.MultiCodeOpt != null) co.MultiCodeOpt.BSupportLessCodes = _chkBoxEnableLess.Checked;
        }
    }
}
