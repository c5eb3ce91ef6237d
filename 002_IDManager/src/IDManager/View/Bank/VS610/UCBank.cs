/*
 * Builds and drives a grid editor for up to 16 banks of reader decode settings. Each row is one
 * setting and each bank has its own column: column 2 holds bank 1 and column 17 holds bank 16. The
 * constructor fills the two label columns from a language-specific table, then puts a combo,
 * numeric or button cell in each bank column according to the row. OnLoadSucc copies the reader's
 * bank options into the cells while _isNoise is set. The edit handlers write changes back, bank by
 * bank, into the device's changing configuration, which is looked up by DeviceSN. Combo rows are
 * written when the cell is left, numeric and ROI rows on validation and end of edit, and most
 * changes also invoke UploadBankHandler with true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HidLibrary;
using IDManager.Common;
using IDManager.DAL;
using IDManager.View.Common;
using Ixtelin.Reader.Bank;
using ZTools;
using ZTools.UI.DataGrid;
using Control = System.Windows.Forms.Control;
using UserControl = System.Windows.Forms.UserControl;

namespace IDManager.View.Bank.VS610
{
    public partial class UCBank : IUCBank
    {
        /// <summary>
        /// Adds the composited extended style to whatever extended styles the base class already
        /// sets. The control and its children are then painted together, which reduces flicker when
        /// the wide grid redraws.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                param.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return param;
            }
        }

        /// <summary>
        /// Number of bank columns added after the two label columns; OnLoadSucc skips a loaded bank
        /// whose Id is above it.
        /// </summary>
        private const int BANK_MAX = 16;
        /// <summary>
        /// Static, so one value is shared by every UCBank instance. It follows the code count box,
        /// which allows 1 to 200 in the designer, and is refreshed both when the box changes and
        /// when options are loaded.
        /// </summary>
        public static int _CodeCount = 0;
        /// <summary>
        /// Maps a group caption to its item captions. The constructor turns it into one row per
        /// item, in the order the groups were added, and repeats the group caption in column 0.
        /// </summary>
        private Dictionary<string, List<string>> _ItemGroups = new Dictionary<string, List<string>>();
        /// <summary>
        /// Each value is the row index of that setting, and every handler casts row indexes to this
        /// enum. The order here must therefore match the items in _ItemGroups: 7 common items give
        /// rows 0 to 6, 5 code items give rows 7 to 11, the empty light group gives none, 2 camera
        /// items give rows 12 and 13, and 8 filter items give rows 14 to 21.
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
        /// Rows whose bank cells act as buttons; only the code detail row is listed, and hovering
        /// those cells shows _ZCellButton.
        /// </summary>
        List<int> _btnCellIndexs = new List<int>() { (int)ItemIndex_E.CodeDetail };
        /// <summary>
        /// Rows holding numeric text cells. Only the keys are read in this class; each cell's
        /// limits come from the ZDataGridViewTextBoxNumericCell arguments in the constructor, not
        /// from these ValRange values.
        /// </summary>
        Dictionary<int, ValRange> _textNumCellIndexs = new Dictionary<int, ValRange>()
        {
            {(int)ItemIndex_E.TryCount, new ValRange(){Min=0,Max=100 } },
            {(int)ItemIndex_E.DecTimeout, new ValRange(){Min=0,Max=100 } },
            {(int)ItemIndex_E.ShutterDly, new ValRange(){Min=0,Max=100 } },
            {(int)ItemIndex_E.OutputLength, new ValRange(){Min=0,Max=100 } },
            {(int)ItemIndex_E.StartPosition, new ValRange(){Min=0,Max=100 } },
            {(int)ItemIndex_E.Exposure, new ValRange(){Min=0,Max=100 } },
            {(int)ItemIndex_E.Gain, new ValRange(){Min=0,Max=100 } },
            {(int)ItemIndex_E.Filter1Cnt, new ValRange(){Min=0, Max=100 } },
            {(int)ItemIndex_E.Filter2Cnt, new ValRange(){Min=0, Max=100 } },
            {(int)ItemIndex_E.Filter3Cnt, new ValRange(){Min=0, Max=100 } },
            {(int)ItemIndex_E.Filter4Cnt, new ValRange(){Min=0, Max=100 } },

        };
        /// <summary>
        /// Rows whose bank cells are combo boxes. A selection is stored as SelectedIndex + 1 for
        /// enum settings, or as index 1 meaning true for on/off settings, and OnLoadSucc reverses
        /// that mapping.
        /// </summary>
        List<int> _comboCellIndexs = new List<int>()
        {
            (int)ItemIndex_E.Enable,
            (int)ItemIndex_E.DecodeType,
            (int)ItemIndex_E.InverseRead,
            (int)ItemIndex_E.OutputLengthLimit,
            (int)ItemIndex_E.OutputDirection,
            (int)ItemIndex_E.Filter1Type,
            (int)ItemIndex_E.Filter2Type,
            (int)ItemIndex_E.Filter3Type,
            (int)ItemIndex_E.Filter4Type,
        };

        /// <summary>
        /// Overlay button placed on a code detail cell when the mouse enters it; its click opens
        /// the symbology dialog.
        /// </summary>
        private ZCellButton _ZCellButton;
        /// <summary>
        /// Editing combo captured in EditingControlShowing. DataGridViewBank_CellLeave reads its
        /// SelectedIndex, and checks its DroppedDown state so it does not end an edit while the
        /// list is open.
        /// </summary>
        private ComboBox _currentComboBox;
        /// <summary>
        /// True while OnLoadSucc fills the cells, so dataGridViewBank_CurrentCellDirtyStateChanged
        /// does not commit those writes as edits.
        /// </summary>
        private bool _isNoise;
        /// <summary>
        /// Stored in a cell's Tag: CellBeginEdit sets BeginEdit, and it is reset to Idle once
        /// CellLeave has committed the edit.
        /// </summary>
        enum CellStatus_E
        {
            Idle,
            BeginEdit,
        }

        /// <summary>
        /// Order matters here. Styling comes first so AllowUserToAddRows is off before rows are
        /// added. Rows are built before the bank columns so each new column can give every row its
        /// cell type. Event handlers are attached only after all cells have their defaults.
        /// </summary>
        public UCBank()
        {
            InitializeComponent();
            // Commits combo changes as soon as a cell turns dirty, which raises CellValueChanged
            // straight away instead of on leaving the cell.
            dataGridViewBank.CurrentCellDirtyStateChanged += dataGridViewBank_CurrentCellDirtyStateChanged;

            // A second ValueChanged handler next to the one wired in the designer. Handlers run in
            // subscription order, so UploadBankHandler is invoked before this one writes CodeCnt
            // into the bank options and refreshes _CodeCount.
            _numEditCodeCnt.ValueChanged += (s, e) =>
            {
                SetBankOpt opt = BankOpt();
                if (opt != null && opt.MultiCodeOpt != null)
                    opt.MultiCodeOpt.CodeCnt = (int)_numEditCodeCnt.Value;
                _CodeCount = (int)_numEditCodeCnt.Value;
            };
            // Must come before rows are added: it turns off AllowUserToAddRows, otherwise
            // Rows.Count in the loops below would include the blank new row.
            StyleDataGridView(dataGridViewBank);
            _ZCellButton = new ZCellButton(dataGridViewBank);
            this._ZCellButton.OnClick += new System.EventHandler<ZCellButton.ClickEventArgs>(this._ZCellButton_OnClick);

            #region 设置列1、列2
            // Both branches must list the same number of items per group in the same order,
            // because rows are tied to ItemIndex_E rather than to the captions.
            if (AppConfig.Instance.Lan == "en")
            {
                _ItemGroups.Add("Common", new List<string>() { "Alternate", "Decode Algorithm", "Repeat read attempts", "Decode timeout(ms)", "Shutter delay(ms)", "Decoding area", "Inverse read" });
                _ItemGroups.Add("Code", new List<string>() { "Code detail setting", "Output Length Limitation", "Mode", "Output Length", "Starting position" });
                _ItemGroups.Add("Light", new List<string>() { });
                _ItemGroups.Add("Camera", new List<string>() { "Exposure(us)", "Gain" });
                _ItemGroups.Add("Image filter", new List<string>() { "Image filter 1", "Image filter 1 count", "Image filter 2", "Image filter 2 count", "Image filter 3", "Image filter 3 count", "Image filter 4", "Image filter 4 count" });
            }
            else
            {
                _ItemGroups.Add("通用", new List<string>() { "交替", "解码方式", "重试次数", "解码超时时间(ms)", "快门延迟时间(ms)", "解码范围", "黑白反转" });
                _ItemGroups.Add("条码", new List<string>() { "条码详细设置", "输出长度限制", "限制位数输出方向", "限制输出的有效位数", "限制长度输入的开始位置" });
                _ItemGroups.Add("照明", new List<string>() { });
                _ItemGroups.Add("相机参数", new List<string>() { "曝光(us)", "增益" });
                _ItemGroups.Add("图像预处理", new List<string>() { "图像预处理1", "图像预处理1 次数", "图像预处理 2", "图像预处理2 次数", "图像预处理 3", "图像预处理3 次数", "图像预处理4", "图像预处理4 次数" });
            }

            // The label columns are read-only, and ColGroup is added to the grid's merge column
            // list.
            dataGridViewBank.Columns[0].ReadOnly = true;
            dataGridViewBank.Columns[1].ReadOnly = true;
            dataGridViewBank.MergeColumnNames.Add("ColGroup");
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count.ToString());
            // index is the row where the current group starts. Each item adds a row and writes the
            // item caption to column 1 and the group caption to column 0. After each group, the
            // row before index gets a thicker divider, so the group's last row is underlined. An
            // empty group such as the light group adds nothing and only marks the previous group's
            // last row again.
            int index = 0;
            foreach (var item in _ItemGroups)
            {
                int count = 0;
                foreach (var itemValue in item.Value)
                {
                    dataGridViewBank.Rows.Add();
                    dataGridViewBank[1, index + count].Value = itemValue;
                    dataGridViewBank[0, index + count].Value = item.Key;
                    count++;
                }
                index += count;
                dataGridViewBank.Rows[index - 1].DividerHeight = 2;
            }
            #endregion 设置列1、列2

            #region 添加16列
            // Columns 2 to 17 become banks 1 to 16, so the header number is i - 1; for example, i
            // = 2 gives "Bank 1".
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
                // Each row picks its cell type by index. Combo rows get a new combo cell with a
                // language-specific list and default. The button row keeps its text cell, made
                // read-only. Numeric rows get a bounded numeric cell. The ROI row (5) keeps the
                // plain text cell of the new column.
                for (int j = 0; j < dataGridViewBank.Rows.Count; j++)
                {
                    if (_comboCellIndexs.Contains(j))
                    {
                        DataGridViewComboBoxCell dgvComboBoxCell = new DataGridViewComboBoxCell();
                        dataGridViewBank[i, j] = dgvComboBoxCell;
                        // Item order is significant: DecoderType is stored as SelectedIndex + 1,
                        // so the three levels map to values 1, 2 and 3, and the middle one is the
                        // default.
                        if (j == (int)ItemIndex_E.DecodeType)    //- 显示下拉列表
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                dgvComboBoxCell.Items.AddRange("Standard", "Advanced", "Expert");
                                dataGridViewBank[i, j].Value = "Advanced";
                            }
                            else
                            {
                                dgvComboBoxCell.Items.AddRange("轻量级", "中量级", "重量级");
                                dataGridViewBank[i, j].Value = "中量级";
                            }
                        }
                        else if (j == (int)ItemIndex_E.Filter1Type || j == (int)ItemIndex_E.Filter2Type || j == (int)ItemIndex_E.Filter3Type || j == (int)ItemIndex_E.Filter4Type)    //- 显示下拉列表
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                // Eight filter choices, stored as SelectedIndex + 1, so the second
                                // entry is value 2; the first entry is the default.
                                dgvComboBoxCell.Items.AddRange("Disable", "Equalize", "Dilation", "Erosion", "Morphological Open", "Morphological Close", "Median Filter", "Sharpen");
                                dataGridViewBank[i, j].Value = "Disable";
                            }
                            else
                            {
                                dgvComboBoxCell.Items.AddRange("禁用", "均衡化", "扩展", "收缩", "开运算", "闭运算", "中值", "锐化");
                                dataGridViewBank[i, j].Value = "禁用";
                            }
                        }
                        else if (j == (int)ItemIndex_E.OutputDirection)    //- 显示下拉列表
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                // Forward is index 0 and is stored as CodeMode 1; reverse is
                                // stored as 2.
                                dgvComboBoxCell.Items.AddRange("Forward", "Reverse");
                                dataGridViewBank[i, j].Value = "Forward";
                            }
                            else
                            {
                                dgvComboBoxCell.Items.AddRange("正向", "反向");
                                dataGridViewBank[i, j].Value = "正向";
                            }
                        }
                        else
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                // On/off rows (Enable, InverseRead, OutputLengthLimit): index 1
                                // reads as true when the cell is left.
                                dgvComboBoxCell.Items.AddRange("Disable", "Enable");
                                dataGridViewBank[i, j].Value = "Disable";
                            }
                            else
                            {
                                dgvComboBoxCell.Items.AddRange("禁用", "启用");
                                dataGridViewBank[i, j].Value = "禁用";
                            }
                        }
                    }
                    else if (_btnCellIndexs.Contains(j))
                    {
                        // The value is only a placeholder until OnLoadSucc writes the enabled code
                        // names into this row.
                        dataGridViewBank[i, j].ReadOnly = true;
                        dataGridViewBank[i, j].Value = 1;   // 使下拉框按钮显示
                    }
                    else if (_textNumCellIndexs.Keys.Contains(j))
                    {
                        // Each numeric row gets its own bounds here; for example, a try count cell
                        // accepts 0 to 32 and a filter count cell 1 to 16.
                        if (j == (int)ItemIndex_E.TryCount)
                            dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 32);
                        else if (j == (int)ItemIndex_E.DecTimeout)
                            dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 100000);
                        else if (j == (int)ItemIndex_E.ShutterDly)
                            dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 2550);

                        else if (j == (int)ItemIndex_E.OutputLength)
                            dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 8000);
                        else if (j == (int)ItemIndex_E.StartPosition)
                            dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 7999);

                        else if (j == (int)ItemIndex_E.Exposure)
                            dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 5000000);
                        else if (j == (int)ItemIndex_E.Gain)
                            dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 84);

                        else if (j == (int)ItemIndex_E.Filter1Cnt || j == (int)ItemIndex_E.Filter2Cnt || j == (int)ItemIndex_E.Filter3Cnt || j == (int)ItemIndex_E.Filter4Cnt)
                            dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 16);

                    }


                }
            }
            #endregion

            dataGridViewBank.AllowUserToDeleteRows = false;
            dataGridViewBank.AllowUserToResizeRows = false;
            dataGridViewBank.AllowUserToResizeColumns = false;

            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);//禁止排序
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.AutoSizeMode = DataGridViewAutoSizeColumnMode.None);//列宽不自动调节
            // Hover tracking shows the overlay button on code detail cells, and the leave handler
            // also commits any pending edit.
            dataGridViewBank.CellMouseEnter += dataGridView_CellMouseEnter;
            dataGridViewBank.CellMouseLeave += dataGridView_CellMouseLeave;
            // Fires for every committed cell value, including values written by OnLoadSucc, and
            // each one invokes UploadBankHandler with true.
            dataGridViewBank.CellValueChanged += DataGridViewBank_CellValueChanged;

            dataGridViewBank.CellBeginEdit += DataGridViewBank_CellBeginEdit;
            dataGridViewBank.EditingControlShowing += DataGridViewBank_EditingControlShowing;
            dataGridViewBank.CausesValidation = false;
            dataGridViewBank.CellEndEdit += new DataGridViewCellEventHandler(DataGridViewBank_CellEndEdit);
            dataGridViewBank.CellLeave += new DataGridViewCellEventHandler(DataGridViewBank_CellLeave);
            // Numeric rows are written on validation whether or not the cell was edited. The ROI
            // row is parsed only in edit mode, so just leaving an untouched ROI cell does not run
            // the parser. CellEndEdit calls the same method, so an edited value can be written
            // twice with the same number.
            dataGridViewBank.CellValidating += (sender, e) => {
                if (e.RowIndex != (int)ItemIndex_E.ROI || dataGridViewBank.IsCurrentCellInEditMode)
                    UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
            };
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count.ToString());
            // Editing starts on a keystroke or F2 rather than on entering a cell, so CellBeginEdit
            // and the BeginEdit tag follow an actual edit start.
            dataGridViewBank.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            // Row 9 is OutputDirection in ItemIndex_E, so its combo cells cannot be changed; row 4
            // is ShutterDly.
            dataGridViewBank.Rows[9].ReadOnly = true;
            dataGridViewBank.Rows[4].Visible = false;   // 隐藏快门延迟
            SetLanControl();
        }
        /// <summary>
        /// Only the English setting changes anything; otherwise the designer texts stay.
        /// this.Controls holds only tableLayoutPanel1, so the Arial font reaches nested controls
        /// through font inheritance wherever a child sets no font of its own. The grid's explicit
        /// cell style fonts from StyleDataGridView stay.
        /// </summary>
        private void SetLanControl()
        {
            if(AppConfig.Instance.Lan=="en")
            {
                doubleBufferedGroupBox1.Text = "Multi-barcode setting";
                _btnDetail.Text = "Detail";
                label1.Text = "Number of codes read";
                _chkBoxEnableLess.Text = "Allow less than number limit";
                Control.ControlCollection allControls = this.Controls;
                foreach (Control c in allControls)
                {
                    c.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
            }
        }
        private void DataGridViewBank_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// 更新文本列的值
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        void UpdateTextCellValue(int row, int col)
        {
            // Only numeric rows and the ROI row are handled, and only in bank columns.
            if (row == (int)ItemIndex_E.ROI || _textNumCellIndexs.Keys.Contains(row))
            {
                if (col <= 1)
                    return;
                // The config is fetched by DeviceSN on each call. It must hold exactly one bank
                // per bank column, 16 here; otherwise a message is shown and nothing is written.
                var cfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                if (cfg == null || cfg.NormalCfg == null || cfg.NormalCfg.BankOpt == null || cfg.NormalCfg.BankOpt.Banks.Count != (dataGridViewBank.ColumnCount - 2) || cfg.NormalCfg.BankOpt.Banks.Count == 0)
                {
                    MessageBox.Show("BankOpt is null or bank count != column count");
                    return;
                }
                // Maps the column to a 0-based list index, so column 2 is Banks[0].
                var bankCopt = cfg.NormalCfg.BankOpt.Banks[col - 2];
                if (_textNumCellIndexs.Keys.Contains(row))
                {
                    // A cell that is not a numeric cell yields null and is skipped. The value
                    // comes from CurrentValue, not from the cell's Value.
                    ZDataGridViewTextBoxNumericCell cell = dataGridViewBank[col, row] as ZDataGridViewTextBoxNumericCell;
                    if (cell != null)
                    {
                        switch ((ItemIndex_E)row)
                        {
                            case ItemIndex_E.TryCount:
                                bankCopt.CommonOpt.TryCount = (int)cell.CurrentValue;
                                break;
                            case ItemIndex_E.DecTimeout:
                                bankCopt.CommonOpt.DecodeTimeout = cell.CurrentValue;
                                break;
                            case ItemIndex_E.ShutterDly:
                                bankCopt.CommonOpt.ShutterDelay = cell.CurrentValue;
                                break;
                            case ItemIndex_E.OutputLength:
                                bankCopt.CodeOpt.OutputLen = cell.CurrentValue;
                                break;
                            case ItemIndex_E.StartPosition:
                                bankCopt.CodeOpt.StartOffset = cell.CurrentValue;
                                break;
                            case ItemIndex_E.Exposure:
                                bankCopt.SensorOpt.Exposure = cell.CurrentValue;
                                break;
                            case ItemIndex_E.Gain:
                                bankCopt.SensorOpt.Gain = cell.CurrentValue;
                                break;
                            // Filter counts are written only if the bank has that many filters;
                            // with two filters, for example, the rows for filters 3 and 4 are
                            // ignored.
                            case ItemIndex_E.Filter1Cnt:
                                if (bankCopt.Filters.Count > 0)
                                    bankCopt.Filters[0].Count = cell.CurrentValue;
                                break;
                            case ItemIndex_E.Filter2Cnt:
                                if (bankCopt.Filters.Count > 1)
                                    bankCopt.Filters[1].Count = cell.CurrentValue;
                                break;
                            case ItemIndex_E.Filter3Cnt:
                                if (bankCopt.Filters.Count > 2)
                                    bankCopt.Filters[2].Count = cell.CurrentValue;
                                break;
                            case ItemIndex_E.Filter4Cnt:
                                if (bankCopt.Filters.Count > 3)
                                    bankCopt.Filters[3].Count = cell.CurrentValue;
                                break;
                        }

                    }
                }
                else
                {
                    // Accepted ROI forms: "-1" gives the single id -1, "a-b" gives every id from a
                    // to b (for example, "3-6" gives 3, 4, 5, 6), and a plain number gives that
                    // id. An empty string shows the format message and leaves RoiIds unchanged.
                    try
                    {
                        List<int> ids = new List<int>();
                        bool hasErr = false;
                        string input = dataGridViewBank[col, row].Value.ToString();
                        // Checked before the dash test, because "-1" also contains "-".
                        if (input == "-1")
                        {
                            ids.Add(-1);
                        }
                        else
                        {
                            if (input.Contains("-"))
                            {
                                // If the first number is larger than the second, the loop adds
                                // nothing, and RoiIds ends up cleared. Text like "-3" splits into
                                // an empty first part, which makes Convert.ToInt32 throw and lands
                                // in the catch below.
                                string[] ss = input.Split('-');
                                for (int i = Convert.ToInt32(ss[0]); i <= Convert.ToInt32(ss[1]); i++)
                                {
                                    ids.Add(i);
                                }
                            }
                            else if (input != "")
                            {
                                ids.Add(Convert.ToInt32(input));
                            }
                            else
                            {
                                hasErr = true;
                            }
                            if (hasErr)
                            {
                                MessageBox.Show("ROI编号格式有误");
                            }
                        }
                        if (!hasErr)
                        {
                            // The list is replaced as a whole only after parsing succeeds, so an
                            // exception above leaves the old ids in place.
                            bankCopt.CommonOpt.RoiIds.Clear();
                            foreach (var id in ids)
                            {
                                bankCopt.CommonOpt.RoiIds.Add(id);
                            }
                        }
                        Logger.Debug("Update ROIs:" + input);
                    }
                    catch (Exception)
                    {
                        // Conversion errors and a null cell value end here, with the same message
                        // and no change to RoiIds.
                        MessageBox.Show("ROI编号格式有误");
                    }
                }
            }
        }
        /// <summary>
        /// Runs after CellValidating for an edited cell and writes the same value again through
        /// UpdateTextCellValue.
        /// </summary>
        private void DataGridViewBank_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Logger.Debug("Cell " + e.RowIndex.ToString());
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
        }

        private void DataGridViewBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// 需要在CurrentCell改变时调用，否则文本不能正确的更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridViewBank_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only on a cell whose edit was started (Tag is BeginEdit) and whose drop-down
            // list is closed. Clearing the tag first stops a second call, such as the one from
            // CellMouseLeave, from writing again.
            if (dataGridViewBank.CurrentCell != null && dataGridViewBank.CurrentCell.Tag != null && (CellStatus_E)dataGridViewBank.CurrentCell.Tag == CellStatus_E.BeginEdit
                && !(_currentComboBox != null && _currentComboBox.DroppedDown))
            {
                dataGridViewBank.CurrentCell.Tag = CellStatus_E.Idle;
                // The arguments are rebuilt from CurrentCell. The call from
                // dataGridView_CellMouseLeave passes the cell under the mouse, and this keeps the
                // write aimed at the cell being edited.
                e = new DataGridViewCellEventArgs(dataGridViewBank.CurrentCell.ColumnIndex, dataGridViewBank.CurrentCell.RowIndex);
                // Commits the editing control's text to the cell before the combo's index is read.
                dataGridViewBank.EndEdit();
                if (e.ColumnIndex > 1)
                {
                    var cfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                    if (cfg == null || cfg.NormalCfg == null || cfg.NormalCfg.BankOpt == null || cfg.NormalCfg.BankOpt.Banks.Count != (dataGridViewBank.ColumnCount - 2) || cfg.NormalCfg.BankOpt.Banks.Count == 0)
                    {
                        MessageBox.Show("BankOpt is null or bank count != column count");
                        return;
                    }
                    var bankCopt = cfg.NormalCfg.BankOpt.Banks[e.ColumnIndex - 2];
                    // Only combo rows are written here, using the index of the combo last captured
                    // in EditingControlShowing.
                    if (_comboCellIndexs.FindIndex(0, x => x == e.RowIndex) >= 0 && _currentComboBox != null)
                    {
                        switch ((ItemIndex_E)e.RowIndex)
                        {
                            case ItemIndex_E.Enable:
                                {
                                    // Index 1 is the enable entry, giving true; index 0 gives
                                    // false.
                                    bankCopt.CommonOpt.Enable = (_currentComboBox.SelectedIndex == 1);
                                    Logger.Debug("-----------BANK:" + (e.ColumnIndex - 1).ToString() + "\tEnable:" + bankCopt.CommonOpt.Enable.ToString());
                                }
                                break;
                            case ItemIndex_E.DecodeType:
                                // SelectedIndex + 1, so the middle level (index 1) becomes
                                // DecoderType value 2; OnLoadSucc subtracts 1 again.
                                bankCopt.CommonOpt.DecoderType = (Ixtelin.Reader.Bank.DecoderType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.InverseRead:
                                bankCopt.CommonOpt.BInverseRead = (_currentComboBox.SelectedIndex == 1);
                                break;
                            case ItemIndex_E.OutputLengthLimit:
                                bankCopt.CodeOpt.OutputLenLimit = (_currentComboBox.SelectedIndex == 1);
                                break;
                            case ItemIndex_E.OutputDirection:
                                bankCopt.CodeOpt.CodeMode = (Ixtelin.Reader.Bank.CodeOpt.Types.CodeMode_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            // Filter types follow the same + 1 mapping and are skipped if the bank
                            // has fewer filters than the row's filter number.
                            case ItemIndex_E.Filter1Type:
                                if (bankCopt.Filters.Count > 0)
                                    bankCopt.Filters[0].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter2Type:
                                if (bankCopt.Filters.Count > 1)
                                    bankCopt.Filters[1].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter3Type:
                                if (bankCopt.Filters.Count > 2)
                                    bankCopt.Filters[2].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter4Type:
                                if (bankCopt.Filters.Count > 3)
                                    bankCopt.Filters[3].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        private void DataGridViewBank_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Marks the cell so DataGridViewBank_CellLeave knows an edit is under way.
            dataGridViewBank.CurrentCell.Tag = CellStatus_E.BeginEdit;
        }
        /// <summary>
        /// 查询条码类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            // Column 2 is bank 1, so column - 1 gives the 1-based bank number shown in the header.
            // This differs from the 0-based list index used in UpdateTextCellValue.
            int bankIndex = e.ColumnIndex - 1;
            var opt=BankChannelOpt(bankIndex);
            if (e.RowIndex == (int)ItemIndex_E.CodeDetail)
            {//- 查询本地所有条码
                if (opt == null || opt.CodeOpt == null || opt.CodeOpt.Codes == null)
                {
                    MessageBox.Show("加载的条码未赋值");
                    return;
                }
                FrmSymbology frm = new FrmSymbology(bankIndex, opt.CodeOpt);
                // On OK the grid is reloaded from the reader, so every bank column shows the
                // options again.
                if (frm.ShowDialog() == DialogResult.OK)
                    OnLoadSucc();
            }
        }
        private void DataGridViewBank_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // A combo is captured only for combo rows in bank columns; in other cells
            // _currentComboBox keeps the last one captured.
            if (dataGridViewBank.CurrentCell.ColumnIndex > 1 && _comboCellIndexs.FindIndex(0, x => x == dataGridViewBank.CurrentCell.RowIndex) >= 0)
            {
                _currentComboBox = e.Control as ComboBox;
            }
        }
        /// <summary>
        /// 设置Datagridview的样式
        /// </summary>
        /// <param name="dgv">所要设置的Datagridview的对象</param>
        public void StyleDataGridView(DataGridView dgv)
        {
            // Runs before any rows exist. Turning off AllowUserToAddRows here keeps the
            // constructor's row loops and ItemIndex_E indexes free of the new-row placeholder. Any
            // exception is only written to the console.
            try
            {
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9, FontStyle.Bold, GraphicsUnit.Point);//font 
                dgv.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlDark;
                dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9, FontStyle.Regular, GraphicsUnit.Point);//font 
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single; //Cell 's border style
                dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;//table header's border style
                dgv.DefaultCellStyle.BackColor = Color.Empty;
                dgv.AllowUserToAddRows = false;
                dgv.RowHeadersVisible = false; //前面第一行的边框
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }
        public override void OnLoadSucc()
        {
            // Nothing changes if the reader, its options or the bank list are missing.
            var baopt = Reader?.BankOpt();
            if (baopt == null || baopt.Banks == null) return;
            // Set for the whole fill so the dirty-state handler does not commit these writes as
            // edits; CellValueChanged still fires for them.
            _isNoise = true;
            if (baopt.MultiCodeOpt != null)
            {
                // Loads the multi-code count and the fewer-codes flag when multi-code options
                // exist, and refreshes _CodeCount from the box.
                _numEditCodeCnt.Value = (int)baopt.MultiCodeOpt.CodeCnt;
                _CodeCount = (int)_numEditCodeCnt.Value;
                _chkBoxEnableLess.Checked = baopt.MultiCodeOpt.BSupportLessCodes.GetValueOrDefault();
            }
            foreach (var bopt in baopt.Banks)
            {
                // Bank ids are 1-based: col = Id + 1 puts Id 1 in column 2. Ids without a value,
                // or above 16, are skipped.
                if (!bopt.Id.HasValue || bopt.Id.Value > BANK_MAX) continue;
                int col = bopt.Id.Value + 1;
                // row steps through the ItemIndex_E order one row at a time, so each write below
                // must stay in the enum's order.
                int row = 0;
                // On/off values pick combo item 1 for true and item 0 for false.
                dataGridViewBank[col, row].Value = ((dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[bopt.CommonOpt.Enable.Value ? 1 : 0]);
                row++;
                // Enum values start at 1 for the first combo item, so 0 leaves the cell's current
                // value; DecoderType 3, for example, selects item index 2.
                if ((int)bopt.CommonOpt.DecoderType > 0)
                    dataGridViewBank[col, row].Value = ((dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)bopt.CommonOpt.DecoderType - 1]);
                row++;
                dataGridViewBank[col, row++].Value = bopt.CommonOpt.TryCount.Value;
                dataGridViewBank[col, row++].Value = bopt.CommonOpt.DecodeTimeout.Value;
                dataGridViewBank[col, row++].Value = bopt.CommonOpt.ShutterDelay.Value;
                // ROI text: a null or empty list gives "-1", one id gives that id, and several ids
                // give "smallest-largest" after sorting, so ids 7, 2, 4 show as "2-7".
                string rois = "";
                if (bopt.CommonOpt.RoiIds != null)
                {
                    if (bopt.CommonOpt.RoiIds.Count == 1)
                    {
                        rois = bopt.CommonOpt.RoiIds[0].Value.ToString();
                    }
                    else if (bopt.CommonOpt.RoiIds.Count > 1)
                    {
                        var tmp = bopt.CommonOpt.RoiIds.ToList();
                        tmp.Sort();
                        rois = tmp[0].Value.ToString() + "-" + tmp[bopt.CommonOpt.RoiIds.Count - 1].Value.ToString();
                    }
                }
                dataGridViewBank[col, row++].Value = rois.Length == 0 ? "-1" : rois;
                dataGridViewBank[col, row].Value = ((dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[bopt.CommonOpt.BInverseRead.Value ? 1 : 0]);
                row++;
                // The button row shows the names returned by CodeNamesEnabled for this bank id.
                dataGridViewBank[col, row++].Value = CodeNamesEnabled(bopt.Id.Value);
                dataGridViewBank[col, row].Value = ((dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[bopt.CodeOpt.OutputLenLimit.Value ? 1 : 0]);
                row++;
                if ((int)bopt.CodeOpt.CodeMode != 0)
                    dataGridViewBank[col, row].Value = ((dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)bopt.CodeOpt.CodeMode - 1]);
                row++;
                dataGridViewBank[col, row++].Value = bopt.CodeOpt.OutputLen.Value;
                dataGridViewBank[col, row++].Value = bopt.CodeOpt.StartOffset.Value;
                dataGridViewBank[col, row++].Value = bopt.SensorOpt.Exposure.Value;
                dataGridViewBank[col, row++].Value = bopt.SensorOpt.Gain.Value;
                // Each filter takes a type row and a count row, starting at row 14; filter 2 (i =
                // 1) fills rows 16 and 17.
                for (int i = 0; i < bopt.Filters.Count; i++)
                {
                    if ((int)bopt.Filters[i].Type != 0)
                        dataGridViewBank[col, row].Value = ((dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)bopt.Filters[i].Type - 1]);
                    row++;
                    dataGridViewBank[col, row++].Value = bopt.Filters[i].Count.Value;
                }
            }
            _isNoise = false;
        }
        private void dataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return; // not a data cell
            // Only bank columns of the code detail row get the overlay button.
            if (e.ColumnIndex > 1 && _btnCellIndexs.Contains(e.RowIndex))
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);

            }
        }
        private void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Moving the mouse off a cell runs the same commit as leaving it by keyboard, so an
            // edited combo is written back once the pointer moves on, unless its list is open.
            DataGridViewBank_CellLeave(sender,e);
            if ((sender as DataGridView).RectangleToScreen(this._ZCellButton.Bounds).Contains(Control.MousePosition))
            {
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        private void _btnDetail_Click(object sender, EventArgs e)
        {
            // Opens the code limit dialog for Reader modally; nothing is reloaded afterwards.
            FrmCodeLimit frm = new FrmCodeLimit(Reader);
            frm.ShowDialog();
        }

        private void _numEditCodeCnt_TextChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Text);
            // Typed text goes into Value only when it parses as an integer within the box's range
            // (1 to 200 in the designer): "12" becomes 12, while "250" or "abc" is ignored. Empty
            // text leaves Value as it was.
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

        private void _numEditCodeCnt_ValueChanged(object sender, EventArgs e)
        {
            // Runs for every count change the box reports, before the constructor's handler
            // updates CodeCnt and _CodeCount.
            Logger.Debug(_numEditCodeCnt.Value.ToString());
            UploadBankHandler?.Invoke(true);
        }

        private void dataGridViewBank_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Skipped while _isNoise is set. Otherwise a dirty cell, such as a combo after a new
            // selection, is committed at once, so CellValueChanged fires without leaving the cell.
            if (_isNoise) return;
            if (dataGridViewBank.IsCurrentCellDirty)
            {
                dataGridViewBank.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void _chkBoxEnableLess_CheckedChanged(object sender, EventArgs e)
        {
            // The upload is signalled before BSupportLessCodes is set on the options from
            // BankOpt(). Nothing is stored if those options or their MultiCodeOpt are null.
            UploadBankHandler?.Invoke(true);
            SetBankOpt opt = BankOpt();
            if (opt != null && opt.MultiCodeOpt != null)
                opt.MultiCodeOpt.BSupportLessCodes =_chkBoxEnableLess.Checked;
        }
    }
}
