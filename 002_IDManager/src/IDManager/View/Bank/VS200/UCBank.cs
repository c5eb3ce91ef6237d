/*
 * Shows one reader's bank settings as a grid, with one row per setting, grouped by category, and
 * one column for each of the 16 banks, plus a small multi-barcode panel below it. OnLoadSucc
 * copies the Reader's bank options into the cells, holding _isNoise so dirty-cell commits are
 * skipped while it does. User edits flow back into the config returned by
 * ChangingConfig(DeviceSN). Numeric and ROI cells are written through UpdateTextCellValue on
 * validate or end-edit. Combo cells are written in DataGridViewBank_CellLeave from the ComboBox
 * captured in EditingControlShowing. Most changes also raise UploadBankHandler(true). Every method
 * addresses rows by ItemIndex_E, so the grid's row order must match that enum.
 */
using IDManager.Common;
using IDManager.DAL;
using Ixtelin.Reader.Bank;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZTools;
using ZTools.UI;
using ZTools.UI.DataGrid;

namespace IDManager.View.Bank.VS200
{
    public partial class UCBank : IUCBank
    {
        /// <summary>
        /// Stored in a cell's Tag. CellBeginEdit sets BeginEdit, and CellLeave acts only on a cell
        /// tagged BeginEdit, resetting it to Idle so one edit is handled once.
        /// </summary>
        private enum CellStatus_E
        {
            Idle,
            BeginEdit
        }

        /// <summary>
        /// Each value is a grid row index, so the order here must match the order in which the
        /// constructor adds item labels. The groups hold 7 common, 5 code, 1 light, 2 camera and 8
        /// filter rows, giving rows 0 to 22; CodeDetail, for example, is row 7.
        /// </summary>
        private enum ItemIndex_E
        {
            Enable,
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
            Filter4Cnt
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the WS_EX_COMPOSITED extended window style, so Windows paints this control
                // and its children together off-screen, which reduces flicker while the grid
                // redraws.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Number of bank columns. Bank columns start at grid column 2, so they span columns 2 to
        /// 17, and OnLoadSucc skips any bank whose Id is above this.
        /// </summary>
        private const int BANK_MAX = 16;
        /// <summary>
        /// Group label mapped to its item labels. It is filled once in the constructor, and the
        /// rows are built by walking it in that order.
        /// </summary>
        private Dictionary<string, List<string>> _ItemGroups = new Dictionary<string, List<string>>();
        /// <summary>
        /// Rows whose bank cells hold no editable value. Instead they show a button drawn by
        /// _ZCellButton when the pointer hovers over them.
        /// </summary>
        private List<int> _btnCellIndexs = new List<int> { (int)ItemIndex_E.CodeDetail };
        /// <summary>
        /// Only the keys are read in this file: they pick the rows that get numeric cells and that
        /// UpdateTextCellValue writes back. The limits each cell enforces are passed to the
        /// ZDataGridViewTextBoxNumericCell constructor instead.
        /// </summary>
        private Dictionary<int, ValRange> _textNumCellIndexs = new Dictionary<int, ValRange>
        {
            { (int)ItemIndex_E.TryCount, new ValRange{Min=0, Max=100} },
            { (int)ItemIndex_E.DecTimeout, new ValRange{Min=0, Max=100}},
            { (int)ItemIndex_E.ShutterDly, new ValRange{Min=0, Max=100}},
            { (int)ItemIndex_E.OutputLength, new ValRange{Min=0, Max=100}},
            { (int)ItemIndex_E.StartPosition, new ValRange{Min=0, Max=100}},

            { (int)ItemIndex_E.Exposure, new ValRange{Min=0, Max=100}},
            { (int)ItemIndex_E.Gain, new ValRange{Min=0, Max=100}},
            { (int)ItemIndex_E.Filter1Cnt, new ValRange{Min=0, Max=100}},
            { (int)ItemIndex_E.Filter2Cnt, new ValRange{Min=0, Max=100}},
            { (int)ItemIndex_E.Filter3Cnt, new ValRange{Min=0, Max=100}},
            { (int)ItemIndex_E.Filter4Cnt, new ValRange{Min=0, Max=100}},
        };

        /// <summary>
        /// Rows whose bank cells become DataGridViewComboBoxCell. CellLeave turns a combo's
        /// SelectedIndex back into a config value for exactly these rows.
        /// </summary>
        private List<int> _comboCellIndexs = new List<int>
        {
            (int)ItemIndex_E.Enable, (int)ItemIndex_E.DecodeType, (int)ItemIndex_E.InverseRead, (int)ItemIndex_E.OutputLengthLimit, (int)ItemIndex_E.OutputDirection, (int)ItemIndex_E.Polarizing,
            (int)ItemIndex_E.Filter1Type, (int)ItemIndex_E.Filter2Type, (int)ItemIndex_E.Filter3Type, (int)ItemIndex_E.Filter4Type,
        };

        private ZCellButton _ZCellButton;
        /// <summary>
        /// The editing ComboBox last shown for a combo row. It stays set after editing, and
        /// CellLeave reads its SelectedIndex and DroppedDown state.
        /// </summary>
        private ComboBox _currentComboBox;
        /// <summary>
        /// Static, so every UCBank instance shares the last code count set, either from the numeric
        /// box or from OnLoadSucc.
        /// </summary>
        public static int _CodeCount;
        /// <summary>
        /// True only while OnLoadSucc writes cells, so CurrentCellDirtyStateChanged does not commit
        /// those programmatic changes.
        /// </summary>
        private bool _isNoise = false;

        public UCBank()
        {
            InitializeComponent();
            // Subscribed here rather than in the designer, so each dirty combo selection is
            // committed at once (see dataGridViewBank_CurrentCellDirtyStateChanged).
            dataGridViewBank.CurrentCellDirtyStateChanged += dataGridViewBank_CurrentCellDirtyStateChanged;
            // Runs alongside the designer-wired _numEditCodeCnt_ValueChanged: this handler copies
            // the count into BankOpt().MultiCodeOpt and _CodeCount, while the other raises
            // UploadBankHandler.
            this._numEditCodeCnt.ValueChanged += (s, e) =>
            {
                SetBankOpt bankOpt = BankOpt();
                if (bankOpt != null && bankOpt.MultiCodeOpt != null)bankOpt.MultiCodeOpt.CodeCnt = (int)_numEditCodeCnt.Value;
                _CodeCount = (int)this._numEditCodeCnt.Value;			
            };
            // Styled before any rows are added. It turns off AllowUserToAddRows, so Rows.Count
            // below counts only the labelled rows, with no trailing new-row placeholder.
            StyleDataGridView(dataGridViewBank);
            this._ZCellButton = new ZCellButton(this.dataGridViewBank);
            this._ZCellButton.OnClick += _ZCellButton_OnClick;

            //加载数据
            if (AppConfig.Instance.Lan == "en")
            {
                // Both language branches add the same groups with the same item counts in the same
                // order. Only the text differs, so row indices stay equal to ItemIndex_E in either
                // language.
                _ItemGroups.Add("Common", new List<string> { "Alternate", "Decode Algorithm", "Repeat read attempts", "Decode timeout(ms)", "Shutter delay(ms)", "Decoding area", "Inverse read" });
                _ItemGroups.Add("Code", new List<string> 
                { 
                    "Code detail setting", "Output Length Limitation", "Mode", "Output Length", "Starting position" 
                });
                
                _ItemGroups.Add("Light", new List<string> { "Internal Light" });
                _ItemGroups.Add("Camera", new List<string> { "Exposure(us)", "Gain" });
                _ItemGroups.Add("Image filter", new List<string> { "Image filter 1", "Image filter 1 count", "Image filter 2", "Image filter 2 count",
                    "Image filter 3", "Image filter 3 count", "Image filter 4", "Image filter 4 count"

                });
            }
            else
            {
                
                _ItemGroups.Add("通用", new List<string> { "交替", "解码方式", "重试次数", "解码超时时间(ms)", "快门延迟时间(ms)", "解码范围", "黑白反转" });
                _ItemGroups.Add("条码", new List<string> 
                { 
                    "条码详细设置", "输出长度限制", "限制位数输出方向", "限制输出的有效位数", "限制长度输入的开始位置" 
                });
                _ItemGroups.Add("照明", new List<string> { "偏光滤光镜" });
                _ItemGroups.Add("相机参数", new List<string> { "曝光(us)", "增益" });
                _ItemGroups.Add("图像预处理", new List<string> { 
                    "图像预处理1", "图像预处理1 次数", "图像预处理 2", 
                    "图像预处理2 次数", "图像预处理 3", "图像预处理3 次数", 
                    "图像预处理4", "图像预处理4 次数" });
            }
           
            // Columns 0 and 1 hold the group and item labels. They are set read-only before any
            // bank columns exist, so the bank columns stay editable.
            dataGridViewBank.Columns[0].ReadOnly = true;
            dataGridViewBank.Columns[1].ReadOnly = true;


            // Registers the group-label column in the grid's MergeColumnNames list, alongside
            // whatever names the designer loaded from resources.
            this.dataGridViewBank.MergeColumnNames.Add("ColGroup");
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count);

            //为datagridview添加行表头                                                                                                                             
            int index = 0;
 
            // index is the first row of the current group. For example, after "Common" (7 items)
            // index becomes 7, so the first "Code" item lands on row 7 (CodeDetail).
            foreach (var keyValuePair in _ItemGroups)
            {
                int i = 0;
                foreach (var item in keyValuePair.Value)
                {
                    dataGridViewBank.Rows.Add();
                    dataGridViewBank[1, index + i].Value = item;                    
                    dataGridViewBank[0, index + i].Value = keyValuePair.Key;
                    i++;
                }
                index += i;
                // A thicker divider under the last row of each group marks the boundary between
                // categories.
                dataGridViewBank.Rows[index - 1].DividerHeight = 2;
            }

            // i is the grid column. The header shows i - 1, so column 2 is labelled "Bank 1" and
            // column 17 is "Bank 16", matching the bank Id + 1 mapping used in OnLoadSucc.
            for (int i = 2; i < BANK_MAX + 2; i++)
            {
                dataGridViewBank.Columns.Add(new DataGridViewTextBoxColumn());
       
                if(AppConfig.Instance.Lan == "en")
                {
                    dataGridViewBank.Columns[i].HeaderText = "Bank " + (i - 1).ToString();
                }
                else
                {
                    dataGridViewBank.Columns[i].HeaderText = "库 " + (i - 1).ToString();
                }


                // Every row of the new column gets a cell type chosen by the row's ItemIndex_E
                // value. Rows in none of the three lists, such as ROI, keep the plain text cell.
                for (int j = 0; j < dataGridViewBank.Rows.Count; j++)
                {
                    if (_comboCellIndexs.Contains(j))
                    {
                        DataGridViewComboBoxCell comboBoxCell = new DataGridViewComboBoxCell();
                        // The combo cell is placed in the grid before its items and value are set.
                        // Each item's position is the index that CellLeave and OnLoadSucc convert
                        // to and from enum values.
                        dataGridViewBank[i, j] = comboBoxCell;//comboxcell使用index方便                                              

                        if (j == (int)ItemIndex_E.DecodeType)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                comboBoxCell.Items.AddRange(new[] { "Standard", "Advanced", "Expert" });
                                // The default is item 1. If it is saved unchanged, CellLeave
                                // stores DecoderType (1 + 1) = 2.
                                dataGridViewBank[i, j].Value = "Advanced";
                            }
                            else
                            {
                                comboBoxCell.Items.AddRange(new[] { "轻量级", "中量级", "重量级" });
                                this.dataGridViewBank[i, j].Value = "中量级";
                            }

                        }
                        else if (j == (int)ItemIndex_E.Polarizing)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                comboBoxCell.Items.AddRange(new[] { "All off", "Lighting1", "Lighting2", "All on" });
                                dataGridViewBank[i, j].Value = "All off";
                            }
                            else
                            {
                        
                                comboBoxCell.Items.AddRange(new[] { "全关", "开上部", "开下部", "全开" });
                                this.dataGridViewBank[i, j].Value = "全关";
                            }
                            
                        }
                        else if (j == (int)ItemIndex_E.Filter1Type ||
                            j == (int)ItemIndex_E.Filter2Type || j == (int)ItemIndex_E.Filter3Type || j == (int)ItemIndex_E.Filter4Type)
                        {

                            if (AppConfig.Instance.Lan == "en")
                            {
                                comboBoxCell.Items.AddRange(new[] { "Disable", "Equalize", "Dilation", "Erosion", "Morphological Open", "Morphological Close", "Median Filter", "Sharpen" });
                                dataGridViewBank[i, j].Value = "Disable";
                            }
                            else
                            {
                                comboBoxCell.Items.AddRange(new[] { "禁用", "均衡化", "扩展", "收缩", "开运算", "闭运算", "中值", "锐化" });
                                this.dataGridViewBank[i, j].Value = "禁用";
                            }

                            
                        }

                            
                        else if (j== (int)ItemIndex_E.OutputDirection)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                comboBoxCell.Items.AddRange(new[] { "Forward", "Reverse" });
                                dataGridViewBank[i, j].Value = "Forward";
                            }
                            else
                            {
                                comboBoxCell.Items.AddRange(new[] { "正向", "反向" });
                                this.dataGridViewBank[i, j].Value = "正向";
                            }
                           
                        }
                        else
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                comboBoxCell.Items.AddRange(new[] { "Disable", "Enable" });
                                dataGridViewBank[i, j].Value = "Disable";
                            }
                            else
                            {
                                comboBoxCell.Items.AddRange(new[] { "禁用", "启用" });
                                this.dataGridViewBank[i, j].Value = "禁用";
                            }
                            
                        }
                    }
                    else if (_btnCellIndexs.Contains(j))//在此画按钮
                    {
                        // The button row gets a placeholder value and is read-only, so a click
                        // goes to _ZCellButton instead of starting an edit.
                        dataGridViewBank[i, j].ReadOnly = true;
                        dataGridViewBank[i, j].Value = 1;

                    }
                    else if (_textNumCellIndexs.Keys.Contains(j))
                    {

                        // Per-row limits for the numeric cell. For example, TryCount accepts 0 to
                        // 32 and each filter count 1 to 16, regardless of the ValRange stored in
                        // _textNumCellIndexs.
                        switch (j)
                        {
                            case (int)ItemIndex_E.TryCount:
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
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 10000);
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

                            default: break;
                        }

                    }
                    
                }
            }

            // Set after the rows and columns are built, so the fixed 23-row by 18-column layout
            // cannot be changed by the user.
            this.dataGridViewBank.AllowUserToDeleteRows = false;
            this.dataGridViewBank.AllowUserToResizeRows = false;
            this.dataGridViewBank.AllowUserToResizeColumns = false;
            //关闭列排序
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable); //禁止排序
                                                                                                                                            //禁止列宽调整 
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.AutoSizeMode = DataGridViewAutoSizeColumnMode.None);

            
            // Mouse enter shows the detail button, and mouse leave also finishes any pending combo
            // edit through CellLeave.
            this.dataGridViewBank.CellMouseEnter += dataGridView_CellMouseEnter;
            this.dataGridViewBank.CellMouseLeave += dataGridView_CellMouseLeave;
            this.dataGridViewBank.CellValueChanged += DataGridViewBank_CellValueChanged;
            this.dataGridViewBank.CellBeginEdit += DataGridViewBank_CellBeginEdit;
            this.dataGridViewBank.EditingControlShowing += DataGridViewBank_EditingControlShowing;
            this.dataGridViewBank.CellEndEdit += DataGridViewBank_CellEndEdit;
            this.dataGridViewBank.CellLeave += DataGridViewBank_CellLeave;
            // Non-ROI rows are written back on every validation. The ROI row is parsed only when
            // the cell is actually in edit mode, so merely moving focus away does not re-parse it
            // or pop up its error box.
            this.dataGridViewBank.CellValidating += (sender, e) =>
            {
                if (e.RowIndex != (int)ItemIndex_E.ROI || dataGridViewBank.IsCurrentCellInEditMode)
                    UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
            };
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count);
            // Editing starts only on a keystroke or F2, so a single click selects a cell without
            // entering edit mode.
            this.dataGridViewBank.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;

            // The output-direction combos are filled like the others but cannot be changed by the
            // user.
            this.dataGridViewBank.Rows[(int)ItemIndex_E.OutputDirection].ReadOnly = true;
            // The shutter-delay row is hidden, yet it stays at its index, so OnLoadSucc still
            // fills it and row numbering is unchanged.
            this.dataGridViewBank.Rows[(int)ItemIndex_E.ShutterDly].Visible = false;
            SetLanControl();
        }

        /// <summary>
        /// Only English needs changes here, because the designer text is already Chinese. The new
        /// font is set on each direct child of this control, and nested controls that don't set
        /// their own font inherit it.
        /// </summary>
        private void SetLanControl()
        {
            if(AppConfig.Instance.Lan == "en")
            {
                this.doubleBufferedGroupBox1.Text = "Multi-barcode setting";
                this._btnDetail.Text = "Detail";
                this.label1.Text = "Number of codes read";
                this._chkBoxEnableLess.Text = "Allow less than number limit";

                Control.ControlCollection cs = this.Controls;
                foreach(Control c in cs)
                {
                    c.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
            }
        }

        /// <summary>
        /// Every committed cell value, including ones written by OnLoadSucc, notifies the owner
        /// through UploadBankHandler.
        /// </summary>
        private void DataGridViewBank_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UploadBankHandler?.Invoke(true);
        }
        

        /// <summary>
        /// Writes one ROI or numeric cell of a bank column into the matching bank in the device's
        /// changing config. Label columns (0 and 1) and rows of other kinds are ignored.
        /// </summary>
        private void UpdateTextCellValue(int row, int col)
        {
            if (row == (int)ItemIndex_E.ROI || _textNumCellIndexs.Keys.Contains(row))
            {
                if (col <= 1) return;

                // The config must have exactly one bank per bank column (16), and at least one.
                // Otherwise a message box appears and nothing is written.
                var devCfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                if (devCfg == null || devCfg.NormalCfg == null || devCfg.NormalCfg.BankOpt == null ||
                    devCfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2 || devCfg.NormalCfg.BankOpt.Banks.Count == 0)
                {
                    MessageBox.Show("BankOpt is null or bank count != column count");
                    return;
                }

                // Column 2 maps to Banks[0], so bank columns and the Banks list must share the
                // same order.
                var channelOpt = devCfg.NormalCfg.BankOpt.Banks[col - 2];

                if (_textNumCellIndexs.Keys.Contains(row))
                {
                    //数值范围最大最小有要求
                    var cell = dataGridViewBank[col, row] as ZDataGridViewTextBoxNumericCell;
                    // The cast fails for the button and combo rows, so only numeric cells reach
                    // the switch; CurrentValue is taken from the cell as it stands.
                    if (cell != null)
                    {
                        switch (row)
                        {
                            case (int)ItemIndex_E.TryCount:
                                channelOpt.CommonOpt.TryCount = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.DecTimeout:
                                channelOpt.CommonOpt.DecodeTimeout = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.ShutterDly:
                                channelOpt.CommonOpt.ShutterDelay = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.OutputLength:
                                channelOpt.CodeOpt.OutputLen = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.StartPosition:
                                channelOpt.CodeOpt.StartOffset = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Exposure:
                                channelOpt.SensorOpt.Exposure = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Gain:
                                channelOpt.SensorOpt.Gain = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Filter1Cnt:
                                // Filter rows are written only when the bank has that many filter
                                // entries. For example, Filter3Cnt needs at least 3 filters.
                                if(channelOpt.Filters.Count > 0)channelOpt.Filters[0].Count = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Filter2Cnt:
                                if (channelOpt.Filters.Count > 1) channelOpt.Filters[1].Count = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Filter3Cnt:
                                if (channelOpt.Filters.Count > 2) channelOpt.Filters[2].Count = cell.CurrentValue;
                                break;
                            case (int)ItemIndex_E.Filter4Cnt:
                                if (channelOpt.Filters.Count > 3) channelOpt.Filters[3].Count = cell.CurrentValue;
                                break;

                            default: break;
                        }
                    }
                }
                else
                {


                    try
                    {
                        List<int> roiIds = new List<int>();
                        bool error = false;

                        // A null cell value throws here, and the catch below shows the same format
                        // error box.
                        string roi = dataGridViewBank[col, row].Value.ToString();
                        // "-1" is checked before the range branch, since splitting it on '-' would
                        // give an empty first part.
                        if (roi == "-1")
                        {
                            roiIds.Add(-1);
                        }
                        else
                        {
                            // A range like "3-5" expands to ids 3, 4 and 5. If the first bound is
                            // larger, as in "5-3", no ids are added. A non-number in either part
                            // throws, which the catch turns into a message box.
                            if (roi.Contains("-"))
                            {
                                string[] roiRange = roi.Split('-');
                                for (int id = Convert.ToInt32(roiRange[0]); id <= Convert.ToInt32(roiRange[1]); id++)
                                {
                                    roiIds.Add(id);
                                }
                            }
                            else if (roi != "")
                            {
                                // A single id such as "4" becomes a one-element list. An empty
                                // string sets error and leaves the bank's ROIs untouched.
                                roiIds.Add(Convert.ToInt32(roi));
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
                        // The existing RoiIds list is cleared and refilled in place, not replaced,
                        // so an error leaves the previous ids intact.
                        if (!error)
                        {
                            channelOpt.CommonOpt.RoiIds.Clear();
                            foreach (var id in roiIds)
                            {
                                channelOpt.CommonOpt.RoiIds.Add(id);
                            }
                        }
                        Logger.Debug("Update ROIs:" + roi);


                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("ROI编号格式有误");
                    }
                }


            }
        }

        /// <summary>
        /// Fires after EndEdit, including the one called from CellLeave, so text and numeric cells
        /// are written back there. Combo rows pass through harmlessly.
        /// </summary>
        private void DataGridViewBank_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Logger.Debug($"Cell {e.RowIndex}");
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Marks Return as handled, so the key is not passed on to the grid.
        /// </summary>
        private void DataGridViewBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) e.SuppressKeyPress = true;
        }
        /// <summary>
        /// Finishes an edit begun on the current cell, but only while the combo drop-down is
        /// closed, so choosing from an open list is not cut short. It is also called on mouse
        /// leave, when the event args describe the hovered cell rather than the current one.
        /// </summary>
        private void DataGridViewBank_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewBank.CurrentCell != null && dataGridViewBank.CurrentCell.Tag != null &&
                (CellStatus_E)dataGridViewBank.CurrentCell.Tag == CellStatus_E.BeginEdit &&
                !(_currentComboBox != null && _currentComboBox.DroppedDown))
            {
                // The args are rebuilt from CurrentCell, so the bank column and row written below
                // are those of the cell that was being edited.
                e = new DataGridViewCellEventArgs(dataGridViewBank.CurrentCell.ColumnIndex, dataGridViewBank.CurrentCell.RowIndex);
                dataGridViewBank.CurrentCell.Tag = CellStatus_E.Idle;
                // The Tag is reset before EndEdit, so a second CellLeave for the same edit does
                // nothing.
                dataGridViewBank.EndEdit();
                // Combo values are applied only for bank columns, using the same 16-bank
                // consistency check as UpdateTextCellValue.
                if (e.ColumnIndex > 1)
                {
                    var devCfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                    if (devCfg == null || devCfg.NormalCfg == null || devCfg.NormalCfg.BankOpt == null ||
                        devCfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2 || devCfg.NormalCfg.BankOpt.Banks.Count == 0)
                    {
                        MessageBox.Show("BankOpt is null or bank count != column count");
                        return;
                    }

                    var channelOpt = devCfg.NormalCfg.BankOpt.Banks[e.ColumnIndex - 2];
                    // Only combo rows are handled, and only once an editing ComboBox has been
                    // captured, since its SelectedIndex is the source of the value.
                    if ((_comboCellIndexs.FindIndex(0, x => x == e.RowIndex) >= 0) && _currentComboBox != null)
                    {
                        switch ((ItemIndex_E)e.RowIndex)
                        {
                            case ItemIndex_E.Enable:
                                // Item 1 ("Enable"/"启用") means true and item 0 means false. The
                                // same index rule is used for the other on/off rows.
                                channelOpt.CommonOpt.Enable = _currentComboBox.SelectedIndex == 1 ? true : false;
                                Logger.Debug("-----------BANK:" + (e.ColumnIndex - 1) + "\tEnable:" + channelOpt.CommonOpt.Enable);
                                break;

                            case ItemIndex_E.DecodeType:
                                // Enum values start at 1 while list positions start at 0, so
                                // position 0 ("Standard") becomes 1. OnLoadSucc reverses this with
                                // Items[value - 1].
                                channelOpt.CommonOpt.DecoderType = (DecoderType_E)(_currentComboBox.SelectedIndex + 1);
                                break;

                            case ItemIndex_E.InverseRead:
                                channelOpt.CommonOpt.BInverseRead = _currentComboBox.SelectedIndex == 1 ? true : false;
                                break;
                            case ItemIndex_E.OutputLengthLimit:
                                channelOpt.CodeOpt.OutputLenLimit = _currentComboBox.SelectedIndex == 1 ? true : false;
                                break;
                            case ItemIndex_E.OutputDirection:
                                channelOpt.CodeOpt.CodeMode = (CodeOpt.Types.CodeMode_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Polarizing:
                                channelOpt.LightOpt.Polarization = (LightOpt.Types.Polarizing_E)(_currentComboBox.SelectedIndex + 1);
                                break;

                            case ItemIndex_E.Filter1Type:
                                if (channelOpt.Filters.Count > 0) channelOpt.Filters[0].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter2Type:
                                if (channelOpt.Filters.Count > 1) channelOpt.Filters[1].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter3Type:
                                if (channelOpt.Filters.Count > 2) channelOpt.Filters[2].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;
                            case ItemIndex_E.Filter4Type:
                                if (channelOpt.Filters.Count > 3) channelOpt.Filters[3].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                break;


                            default: break;
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Only tags the cell. The tag lets CellLeave tell a real edit apart from plain focus
        /// movement.
        /// </summary>
        private void DataGridViewBank_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dataGridViewBank.CurrentCell.Tag = CellStatus_E.BeginEdit;
        }

        /// <summary>
        /// bankId is the grid column minus 1, so column 2 is bank 1, matching the header number.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            int bankId = e.ColumnIndex - 1;
            var channelOpt = BankChannelOpt(bankId);
            // Row 7 is ItemIndex_E.CodeDetail, the only row that gets a cell button.
            if (e.RowIndex == 7)
            {
                if (channelOpt == null || channelOpt.CodeOpt == null || channelOpt.CodeOpt.Codes == null)
                {
                    MessageBox.Show("加载的条码未赋值");
                    return;
                }
                FrmSymbology frmSym = new FrmSymbology(bankId, channelOpt.CodeOpt);

                if (DialogResult.OK == frmSym.ShowDialog())
                {
                    // The dialog edits the bank's CodeOpt, so the whole grid is reloaded
                    // afterwards to show the new code list.
                    OnLoadSucc();//读取后需要刷新下界面

                }
            }

        }

        /// <summary>
        /// Captures the editing ComboBox only for combo rows in bank columns. Other cells leave
        /// _currentComboBox as it was.
        /// </summary>
        private void DataGridViewBank_EditingControlShowing(object sender,
            DataGridViewEditingControlShowingEventArgs e)
        {
            // 只有Combo类型会响应此事件
            if (dataGridViewBank.CurrentCell.ColumnIndex > 1 && !(_comboCellIndexs.FindIndex(0, x => x == dataGridViewBank.CurrentCell.RowIndex) < 0))
            {
                _currentComboBox = e.Control as ComboBox;
            }

        }

        /// <summary>
        /// Applies fonts, header colour, borders and hidden row headers, and turns off the
        /// user-added row. Any exception is written to the console and styling stops at that point.
        /// </summary>
        public void StyleDataGridView(DataGridView dgv)
        {
            try
            {
                //设置标题字体，列标题背景色
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
                dgv.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.ControlDark;
                dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                //设置单元格字体
                dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);

                //设置边框样式
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

                dgv.DefaultCellStyle.BackColor = Color.Empty;


                //设置禁止添加行
                dgv.AllowUserToAddRows = false;

                //隐藏行头
                dgv.RowHeadersVisible = false;

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Fills every bank column from the Reader's bank options. Banks whose Id is missing or
        /// above 16 are skipped, and a null Reader or null Banks leaves the grid as it is.
        /// </summary>
        public override void OnLoadSucc()
        {
            var bankOpt = this.Reader?.BankOpt();
            if (bankOpt == null || bankOpt.Banks == null) return;

            // Set before any cell changes and cleared at the end. An exception in between would
            // leave it true and stop dirty-cell commits.
            _isNoise = true;
            if(bankOpt.MultiCodeOpt != null)
            {
                _numEditCodeCnt.Value = (int)bankOpt.MultiCodeOpt.CodeCnt;
                _CodeCount = (int)_numEditCodeCnt.Value;
                _chkBoxEnableLess.Checked = bankOpt.MultiCodeOpt.BSupportLessCodes.GetValueOrDefault();

            }

            foreach (var bank in bankOpt.Banks)
            {
                // Bank Id n goes to column n + 1, so Id 1 fills column 2. rowindex then walks down
                // the rows in ItemIndex_E order, one step per setting.
                if (bank.Id == null || bank.Id > BANK_MAX) continue;

                int columnindex = bank.Id.Value + 1;
                int rowindex = 0;
                //enable    
                dataGridViewBank[columnindex, rowindex].Value = (dataGridViewBank[columnindex, rowindex] as DataGridViewComboBoxCell)?.Items[bank.CommonOpt.Enable.Value ? 1 : 0];
                rowindex++;
                //decode type
                if (bank.CommonOpt.DecoderType > 0)
                    dataGridViewBank[columnindex, rowindex].Value = (dataGridViewBank[columnindex, rowindex] as DataGridViewComboBoxCell)?.Items[(int)bank.CommonOpt.DecoderType - 1];
                // A DecoderType of 0 has no list item, so the combo keeps its current value.
                // CodeMode, Polarization and filter Type follow the same rule.
                rowindex++;


                //try count
                dataGridViewBank[columnindex, rowindex++].Value = bank.CommonOpt.TryCount.Value;

                //dec timeout
                dataGridViewBank[columnindex, rowindex++].Value = bank.CommonOpt.DecodeTimeout.Value;

                //shutter delay
                dataGridViewBank[columnindex, rowindex++].Value = bank.CommonOpt.ShutterDelay.Value;

                // ROI ids are shown as text that UpdateTextCellValue can parse back: an empty list
                // shows "-1", one id shows itself, and several show "min-max".
                string rois = "";
                if (bank.CommonOpt.RoiIds != null)
                {
                    if (bank.CommonOpt.RoiIds.Count == 1)
                    {
                        rois = bank.CommonOpt.RoiIds[0].Value.ToString();

                    }
                    else if (bank.CommonOpt.RoiIds.Count > 1)
                    {//如果是多个roi，排序 前-后
                        // Sorting a copy keeps the bank's own list order untouched. For example,
                        // ids [5, 3, 4] are shown as "3-5".
                        var ids = bank.CommonOpt.RoiIds.ToList();
                        ids.Sort();
                        rois = ids[0] + "-" + ids[bank.CommonOpt.RoiIds.Count - 1];
                    }
                }

                dataGridViewBank[columnindex, rowindex++].Value = rois.Length == 0 ? "-1" : rois;


                //inverse read
                dataGridViewBank[columnindex, rowindex].Value = (dataGridViewBank[columnindex, rowindex] as DataGridViewComboBoxCell)?.Items[bank.CommonOpt.BInverseRead.Value ? 1 : 0];
                // Row 7, the code-detail button row, gets the text returned by CodeNamesEnabled
                // for this bank.
                rowindex++;

                //code detail
                dataGridViewBank[columnindex, rowindex++].Value = CodeNamesEnabled((int)bank.Id);
                //output len limit
                dataGridViewBank[columnindex, rowindex].Value = (dataGridViewBank[columnindex, rowindex] as DataGridViewComboBoxCell)?.Items[bank.CodeOpt.OutputLenLimit.Value ? 1 : 0];
                // The output-length-limit combo uses the same index rule as Enable: true selects
                // item 1.
                rowindex++;
                //output direction
                if (bank.CodeOpt.CodeMode != 0)
                    dataGridViewBank[columnindex, rowindex].Value = (dataGridViewBank[columnindex, rowindex] as DataGridViewComboBoxCell)?.Items[(int)bank.CodeOpt.CodeMode - 1];
                // The output direction is shown from CodeMode even though that row is read-only
                // for the user.
                rowindex++;

                //output len 
                dataGridViewBank[columnindex, rowindex++].Value = bank.CodeOpt.OutputLen.Value;
                //start offset
                dataGridViewBank[columnindex, rowindex++].Value = bank.CodeOpt.StartOffset.Value;

                //lighting
                if ((int)bank.LightOpt.Polarization > 0)
                    dataGridViewBank[columnindex, rowindex].Value = (dataGridViewBank[columnindex, rowindex] as DataGridViewComboBoxCell)?.Items[(int)bank.LightOpt.Polarization - 1];
                // Exposure and gain fill rows 13 and 14 directly from SensorOpt.
                rowindex++;


                //exposure 
                dataGridViewBank[columnindex, rowindex++].Value = bank.SensorOpt.Exposure.Value;

                //gain 
                dataGridViewBank[columnindex, rowindex++].Value = bank.SensorOpt.Gain.Value;

                //convert type
                for (int i = 0; i < bank.Filters.Count; i++)
                {
                    // Each filter takes two rows, type then count, so filter i starts at row 15 +
                    // 2i. Banks with fewer than 4 filters leave the remaining rows unchanged.
                    if ((int)bank.Filters[i].Type != 0)
                        dataGridViewBank[columnindex, rowindex].Value = (dataGridViewBank[columnindex, rowindex] as DataGridViewComboBoxCell)?.Items[(int)bank.Filters[i].Type - 1];
                    rowindex++;

                    dataGridViewBank[columnindex, rowindex++].Value = bank.Filters[i].Count.Value;
                }

            }

            // From here on, dirty combo edits are committed immediately again.
            _isNoise = false;
        }

        /// <summary>
        /// 设置按钮显示
        /// </summary>
        private void dataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Negative indices mean a header, which never shows a button.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            // The button appears only on the code-detail row of a bank column. ColumnIndex > 1
            // excludes the two label columns.
            if (e.ColumnIndex > 1 && _btnCellIndexs.Contains(e.RowIndex))
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
                
            }
        }

        /// <summary>
        /// Reuses the CellLeave logic, so moving the pointer away also finishes a pending combo
        /// edit.
        /// </summary>
        private void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewBank_CellLeave(sender, e);
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(MousePosition))
                return;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// The button is hidden in the designer. When shown, it opens the code-limit dialog for
        /// this Reader modally.
        /// </summary>
        private void _btnDetail_Click(object sender, EventArgs e)
        {
            FrmCodeLimit frmClim = new FrmCodeLimit(this.Reader);
            frmClim.ShowDialog();

        }

        private void _numEditCodeCnt_TextChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Text);
            // The box can be empty, or hold a lone minus sign, while the user is typing. Such text,
            // and a number out of range, is left alone.
            int cnt;
            if (this._numEditCodeCnt.Text == "" || !int.TryParse(this._numEditCodeCnt.Text, out cnt)
                || cnt < this._numEditCodeCnt.Minimum || cnt > this._numEditCodeCnt.Maximum)
            {
                return;
            }
            // Setting Value raises ValueChanged, which runs both the constructor's lambda and
            // _numEditCodeCnt_ValueChanged. Typing "12", for example, stores 12 as soon as it
            // parses within 1 to 200.
            this._numEditCodeCnt.Value = cnt;
            
        }

        /// <summary>
        /// Only notifies the owner. The count itself is copied into MultiCodeOpt by the lambda
        /// attached in the constructor.
        /// </summary>
        private void _numEditCodeCnt_ValueChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Value.ToString());
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Commits a dirty cell at once, so a combo selection raises CellValueChanged, and with it
        /// UploadBankHandler, without waiting for the cell to lose focus.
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
        /// The owner is notified before BSupportLessCodes is updated, and the option is written
        /// only when BankOpt() and its MultiCodeOpt both exist.
        /// </summary>
        private void _chkBoxEnableLess_CheckedChanged(object sender, EventArgs e)
        {
            UploadBankHandler?.Invoke(true);
            SetBankOpt bankOpt = BankOpt();
            if (bankOpt != null && bankOpt.MultiCodeOpt != null) 
                bankOpt.MultiCodeOpt.BSupportLessCodes = _chkBoxEnableLess.Checked;
        }
    }

}
