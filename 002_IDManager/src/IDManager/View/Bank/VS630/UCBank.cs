/*
 * Shows a reader's per-bank decoding settings as a grid with one row per setting and one column
 * per bank, and copies user edits into the device's changing configuration. The constructor builds
 * the fixed rows from the localized group lists. It then adds 16 bank columns whose cells are
 * combo boxes, numeric cells or a button cell, depending on the row index in ItemIndex_E.
 * OnLoadSucc fills the grid and the multi-code controls from the reader's bank options. Edits flow
 * back two ways: numeric and ROI cells through UpdateTextCellValue on validation and end of edit,
 * and combo cells through DataGridViewBank_CellLeave, which reads the captured editing combo box.
 * Row indices, ItemIndex_E values and the order of the _ItemGroups entries must stay aligned,
 * because every handler addresses rows by these numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Google.Protobuf;
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Storage.Configuration;
using Ixtelin.Reader;
using Ixtelin.Reader.Bank;
using ZTools;
using ZTools.UI;
using ZTools.UI.DataGrid;
using Application = System.Windows.Forms.Application;
using Clipboard = System.Windows.Forms.Clipboard;
using DialogResult = System.Windows.Forms.DialogResult;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using CheckedListBox = System.Windows.Forms.CheckedListBox;
using Control = System.Windows.Forms.Control;
using DataGrid = System.Windows.Forms.DataGrid;
using DataGridViewCellEventArgs = System.Windows.Forms.DataGridViewCellEventArgs;
using DataGridViewColumn = System.Windows.Forms.DataGridViewColumn;
using DataGridViewColumnSortMode = System.Windows.Forms.DataGridViewColumnSortMode;
using DataGridViewComboBoxCell = System.Windows.Forms.DataGridViewComboBoxCell;
using DataGridViewEditingControlShowingEventArgs = System.Windows.Forms.DataGridViewEditingControlShowingEventArgs;
using DataGridViewTextBoxColumn = System.Windows.Forms.DataGridViewTextBoxColumn;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using ImageList = System.Windows.Forms.ImageList;
using Label = System.Windows.Forms.Label;
using ListViewItem = System.Windows.Forms.ListViewItem;
using MessageBox = System.Windows.Forms.MessageBox;
using Panel = System.Windows.Forms.Panel;
using TextBox = System.Windows.Forms.TextBox;
using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;
namespace IDManager.View.Bank.VS630
{
    public partial class UCBank : IUCBank
    {
        /// <summary>
        /// Draws a clickable button over a hovered bank cell of the code-detail row; its clicks go
        /// to _ZCellButton_OnClick, which opens the symbology dialog for that bank.
        /// </summary>
        private ZCellButton _ZCellButton;
        /// <summary>
        /// Stored in a cell's Tag. BeginEdit is set when an edit starts; DataGridViewBank_CellLeave
        /// acts only on a cell still tagged BeginEdit and then resets the tag to Idle.
        /// </summary>
        private enum CellStatus_E
        {
            Idle = 0,
            BeginEdit
        }
        /// <summary>
        /// Each value is a grid row index. The constructor creates rows in the order of the
        /// _ItemGroups lists (7 common, 5 code, 1 light, 2 camera and 8 filter rows, 23 in all), so
        /// that order must match this enum item for item; e.g. Polarizing = 12 is the single light
        /// row, after 7 + 5 earlier rows.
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
            Filter4Cnt
        }
        /// <summary>
        /// Number of bank columns added after the two caption columns, giving the grid 18 columns;
        /// OnLoadSucc also skips any bank whose Id exceeds this value.
        /// </summary>
        private const int BANK_MAX = 16;
        /// <summary>
        /// Maps a group caption to its row captions; it is filled in the constructor in display
        /// order, and that order defines the row indices.
        /// </summary>
        Dictionary<string, List<string>> _ItemGroups = new Dictionary<string, List<string>>();
        /// <summary>
        /// Row indices that get a read-only cell reached through the cell button; 7 is
        /// ItemIndex_E.CodeDetail.
        /// </summary>
        List<int> _btnCellIndexs = new List<int> { 7 };
        /// <summary>
        /// Its keys choose the rows that receive ZDataGridViewTextBoxNumericCell cells and whose
        /// edits UpdateTextCellValue copies into the config; the limits of those cells are set per
        /// row in the constructor switch.
        /// </summary>
        Dictionary<int, ValRange> _textNumCellIndexs = new Dictionary<int, ValRange>
        {
            {(int)ItemIndex_E.TryCount, new ValRange{Min = 0,Max = 100} },
            {(int)ItemIndex_E.DecTimeout, new ValRange{Min = 0,Max = 100} },
            {(int)ItemIndex_E.ShutterDly, new ValRange{Min = 0,Max = 100} },
            {(int)ItemIndex_E.OutputLength, new ValRange{Min = 0,Max = 100} },
            {(int)ItemIndex_E.StartPosition, new ValRange{Min = 0,Max = 100} },
            {(int)ItemIndex_E.Exposure, new ValRange{Min = 0,Max = 100} },
            {(int)ItemIndex_E.Gain, new ValRange{Min = 0,Max = 100} },
            {(int)ItemIndex_E.Filter1Cnt, new ValRange{Min = 0,Max = 100} },
            {(int)ItemIndex_E.Filter2Cnt, new ValRange{Min = 0,Max = 100} },
            {(int)ItemIndex_E.Filter3Cnt, new ValRange{Min = 0,Max = 100} },
            {(int)ItemIndex_E.Filter4Cnt, new ValRange{Min = 0,Max = 100} },
        };
        /// <summary>
        /// Rows whose bank cells are combo boxes. The constructor picks each row's item list and
        /// default value, and DataGridViewBank_CellLeave turns the selected index back into a
        /// config value.
        /// </summary>
        List<int> _comboCellIndexs = new List<int>
        {
            (int)ItemIndex_E.Enable,
            (int)ItemIndex_E.DecodeType,
            (int)ItemIndex_E.OutputLengthLimit,
            (int)ItemIndex_E.OutputDirection,
            (int)ItemIndex_E.Polarizing,
            (int)ItemIndex_E.InverseRead,
            (int)ItemIndex_E.Filter1Type,
            (int)ItemIndex_E.Filter2Type,
            (int)ItemIndex_E.Filter3Type,
            (int)ItemIndex_E.Filter4Type,
        };
        /// <summary>
        /// 条码数量
        /// </summary>
        public static int _CodeCount = 0;

        /// <summary>
        /// Adds one extended window style bit to the base creation parameters of the control's
        /// window.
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

        #region 事件处理
        /// <summary>
        /// Builds the whole grid once; the rows, bank columns and cell types created here are the
        /// layout that every later handler indexes into.
        /// </summary>
        public UCBank()
        {
            InitializeComponent();
            dataGridViewBank.CurrentCellDirtyStateChanged += dataGridViewBank_CurrentCellDirtyStateChanged;
            // Runs next to the designer-wired _numEditCodeCnt_ValueChanged. It copies the new
            // count into the multi-code options returned by BankOpt() when they exist, and into
            // the static _CodeCount, which every instance shares.
            _numEditCodeCnt.ValueChanged += (s, e) => 
            {
                SetBankOpt opt = BankOpt();
                if (opt != null && opt.MultiCodeOpt != null)
                    opt.MultiCodeOpt.CodeCnt = (int)_numEditCodeCnt.Value;
                _CodeCount = (int)_numEditCodeCnt.Value;
            };
            // Styling runs before any row is added and turns off AllowUserToAddRows, so Rows.Count
            // later counts only the 23 setting rows and no trailing new-row line.
            StyleDataGridView(dataGridViewBank);
            _ZCellButton = new ZCellButton(dataGridViewBank);
            _ZCellButton.OnClick += _ZCellButton_OnClick;
            // Both language branches add the same five groups with the same item counts, so the
            // row indices are the same in either language.
            if (AppConfig.Instance.Lan == "en")
            {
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

            // The group and item caption columns are never edited. ColGroup is listed in
            // MergeColumnNames, and every row of a group carries the same group name in that
            // column.
            dataGridViewBank.Columns[0].ReadOnly = true;
            dataGridViewBank.Columns[1].ReadOnly = true;
            dataGridViewBank.MergeColumnNames.Add("ColGroup");
            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count);
            var rowCount = 0;
            // rowCount is the index of the first row of the current group and offset the position
            // within it. After "Common" with 7 items, rowCount becomes 7 and row 6 gets a 2-pixel
            // divider that separates it from the next group.
            foreach (KeyValuePair<string, List<string>> item in _ItemGroups)
            {
                var offset = 0;
                foreach (var val in item.Value)
                {
                    dataGridViewBank.Rows.Add();
                    dataGridViewBank[1, rowCount + offset].Value = val;
                    dataGridViewBank[0, rowCount + offset].Value = item.Key;
                    offset++;
                }
                rowCount += offset;
                dataGridViewBank.Rows[rowCount - 1].DividerHeight = 2;
            }

            // Columns 2 to 17 hold banks 1 to 16, hence headers numbered x - 1. Each row's cell
            // type is picked by index: combo rows first, then the button row, then numeric rows;
            // any other row, such as ROI, keeps the default text cell.
            for (var x = 2; x < 2 + BANK_MAX; x++)
            {
                dataGridViewBank.Columns.Add(new DataGridViewTextBoxColumn());
                if (AppConfig.Instance.Lan == "en")
                {
                    dataGridViewBank.Columns[x].HeaderText = "Bank " + (x - 1);
                }
                else
                {
                    dataGridViewBank.Columns[x].HeaderText = "库 " + (x - 1);
                }

                for (var y = 0; y < dataGridViewBank.Rows.Count; y++)
                {
                    //combobox
                    if (_comboCellIndexs.Contains(y))
                    {
                        var cell = new DataGridViewComboBoxCell();
                        dataGridViewBank[x, y] = cell;
                        // Row 1 is DecodeType; its three items map to DecoderType_E values 1 to 3
                        // through SelectedIndex + 1 in DataGridViewBank_CellLeave.
                        if (y == 1)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cell.Items.AddRange("Standard", "Advanced", "Expert");
                                dataGridViewBank[x, y].Value = "Advanced";
                            }
                            else
                            {
                                cell.Items.AddRange("轻量级", "中量级", "重量级");
                                dataGridViewBank[x, y].Value = "中量级";
                            }
                        }
                        else if (y == 12)
                        {
                            // Row 12 is Polarizing; item 0 goes with Polarizing_E value 1 and item
                            // 1 with value 2, both when loading and when saving.
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cell.Items.AddRange("Disable", "Enable");
                                dataGridViewBank[x, y].Value = "Disable";
                            }
                            else
                            {
                                cell.Items.AddRange("关", "开");
                                dataGridViewBank[x, y].Value = "关";
                            }
                        }
                        else if (y == 15 || y == 17 || y == 19 || y == 21)
                        {
                            // Rows 15, 17, 19 and 21 are the four filter type rows; the eight
                            // items map to FilterType_E values 1 to 8 by index + 1.
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cell.Items.AddRange("Disable", "Equalize", "Dilation", "Erosion", "Morphological Open", "Morphological Close", "Median Filter", "Sharpen");
                                dataGridViewBank[x, y].Value = "Disable";
                            }
                            else
                            {
                                cell.Items.AddRange("禁用", "均衡化", "扩展", "收缩", "开运算", "闭运算", "中值", "锐化");

                                dataGridViewBank[x, y].Value = "禁用";
                            }
                        }
                        else if (y == 9)
                        {
                            // Row 9 is OutputDirection, which is made read-only later; its two
                            // items map to CodeMode_E values 1 and 2.
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cell.Items.AddRange("Forward", "Reverse");
                                dataGridViewBank[x, y].Value = "Forward";
                            }
                            else
                            {
                                cell.Items.AddRange("正向", "反向");
                                dataGridViewBank[x, y].Value = "正向";
                            }
                        }
                        else
                        {
                            // The remaining combo rows (Enable, InverseRead, OutputLengthLimit)
                            // are on/off switches, read back as SelectedIndex == 1.
                            if (AppConfig.Instance.Lan == "en")
                            {
                                cell.Items.AddRange("Disable", "Enable");
                                dataGridViewBank[x, y].Value = "Disable";
                            }
                            else
                            {
                                cell.Items.AddRange("禁用", "启用");
                                dataGridViewBank[x, y].Value = "禁用";
                            }
                        }
                    }
                    else if (_btnCellIndexs.Contains(y))
                    {
                        // The code-detail cell cannot be typed into; its settings are changed
                        // through the cell button and the symbology dialog.
                        dataGridViewBank[x, y].ReadOnly = true;
                        dataGridViewBank[x, y].Value = 1;
                    }
                    else if (_textNumCellIndexs.Keys.Contains(y))
                    {
                         // Each numeric row gets its own limits here; e.g. TryCount accepts 0 to
                         // 32 and Gain 0 to 84, whatever the ranges in _textNumCellIndexs say.
                         switch (y)
                        {
                            case (int)ItemIndex_E.TryCount:
                                dataGridViewBank[x, y] = new ZDataGridViewTextBoxNumericCell(minVal: 0, maxVal: 32);
                                break;
                            case (int)ItemIndex_E.DecTimeout:
                                dataGridViewBank[x, y] = new ZDataGridViewTextBoxNumericCell(minVal: 1, maxVal: 100000);
                                break;
                            case (int)ItemIndex_E.ShutterDly:
                                dataGridViewBank[x, y] = new ZDataGridViewTextBoxNumericCell(minVal: 0, maxVal: 2550);
                                break;
                            case (int)ItemIndex_E.OutputLength:
                                dataGridViewBank[x, y] = new ZDataGridViewTextBoxNumericCell(minVal: 1, maxVal: 8000);
                                break;
                            case (int)ItemIndex_E.StartPosition:
                                dataGridViewBank[x, y] = new ZDataGridViewTextBoxNumericCell(minVal: 0, maxVal: 7999);
                                break;
                            case (int)ItemIndex_E.Exposure:
                                dataGridViewBank[x, y] = new ZDataGridViewTextBoxNumericCell(minVal: 1, maxVal: 5000000);
                                break;
                            case (int)ItemIndex_E.Gain:
                                dataGridViewBank[x, y] = new ZDataGridViewTextBoxNumericCell(minVal: 0, maxVal: 84);
                                break;
                            case (int)ItemIndex_E.Filter1Cnt:
                            case (int)ItemIndex_E.Filter2Cnt:
                            case (int)ItemIndex_E.Filter3Cnt:
                            case (int)ItemIndex_E.Filter4Cnt:
                                dataGridViewBank[x, y] = new ZDataGridViewTextBoxNumericCell(minVal: 1, maxVal: 16);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            // Locks the layout: rows cannot be deleted or resized, columns cannot be resized, and
            // sorting is off, so the row order always matches ItemIndex_E.
            dataGridViewBank.AllowUserToDeleteRows = false;
            dataGridViewBank.AllowUserToResizeRows = false;
            dataGridViewBank.AllowUserToResizeColumns = false;
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.AutoSizeMode = DataGridViewAutoSizeColumnMode.None);

            dataGridViewBank.CellMouseEnter += dataGridView_CellMouseEnter;
            dataGridViewBank.CellMouseLeave += dataGridView_CellMouseLeave;
            // Every committed cell value change, including those made by OnLoadSucc, raises
            // UploadBankHandler with true.
            dataGridViewBank.CellValueChanged += DataGridViewBank_CellValueChanged;
            dataGridViewBank.CellBeginEdit += DataGridViewBank_CellBeginEdit;
            dataGridViewBank.EditingControlShowing += DataGridViewBank_EditingControlShowing;
            
            dataGridViewBank.CellEndEdit += DataGridViewBank_CellEndEdit; //编辑完成事件
            dataGridViewBank.CellLeave += DataGridViewBank_CellLeave;
            // The ROI row is validated only while it is being edited, so merely moving focus past
            // it does not re-parse its text and show an error; numeric rows are copied to the
            // config on every validation.
            dataGridViewBank.CellValidating += (object sender, DataGridViewCellValidatingEventArgs e)=> {
                if (e.RowIndex == (int)ItemIndex_E.ROI && !dataGridViewBank.IsCurrentCellInEditMode) return;
                UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
            };//验证单元格事件

            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count);

            // Editing starts only on a keystroke or F2, not when a cell is merely selected.
            dataGridViewBank.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;//单元格编辑方式
            // The direction row becomes read-only and the shutter delay row is hidden; their cells
            // still exist, so no row index shifts.
            dataGridViewBank.Rows[(int)ItemIndex_E.OutputDirection].ReadOnly = true;
            dataGridViewBank.Rows[(int)ItemIndex_E.ShutterDly].Visible = false;       
            SetLanControl();
        }

        /// <summary>
        /// For English, replaces the captions of the multi-code controls and gives each top-level
        /// child control a 9 pt Arial font; for any other language the designer texts stay.
        /// </summary>
        void SetLanControl()
        {
            if(AppConfig.Instance.Lan == "en")
            {
                doubleBufferedGroupBox1.Text = "Multi-barcode setting";
                _btnDetail.Text = "Detail";
                label1.Text = "Number of codes read";
                _chkBoxEnableLess.Text = "Allow less than number limit";

                foreach (Control item in Controls)
                {
                    item.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
            }
        }

        /// <summary>
        /// Any committed value change in the grid reports pending bank changes through
        /// UploadBankHandler.
        /// </summary>
        void DataGridViewBank_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Copies one edited numeric or ROI cell into its bank in the changing device
        /// configuration; other rows and the two caption columns (col &lt;= 1) are ignored. The
        /// config must hold one bank per bank column, or a message is shown and nothing is written.
        /// Column col maps to Banks[col - 2], e.g. column 2 to Banks[0].
        /// </summary>
        void UpdateTextCellValue(int row, int col)
        {
            if (row == (int)ItemIndex_E.ROI || _textNumCellIndexs.Keys.Contains(row))
            {
                if (col <= 1) return;
                var cfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                if (cfg == null || cfg.NormalCfg == null || cfg.NormalCfg.BankOpt == null
                    || cfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2
                    || cfg.NormalCfg.BankOpt.Banks.Count == 0)
                {
                    MessageBox.Show("BankOpt is null or bank count != column count"); return;
                }
                var bank = cfg.NormalCfg.BankOpt.Banks[col - 2];
                if (_textNumCellIndexs.Keys.Contains(row))
                {
                    // Cells that are not numeric cells fail the cast and are skipped; a filter
                    // count is written only if the bank has that many filters.
                    var cell = dataGridViewBank[col, row] as ZDataGridViewTextBoxNumericCell;
                    if (cell != null)
                        switch (row)
                        {
                            case (int)ItemIndex_E.TryCount:
                                bank.CommonOpt.TryCount = cell.CurrentValue; break;
                            case (int)ItemIndex_E.DecTimeout:
                                bank.CommonOpt.DecodeTimeout = cell.CurrentValue; break;
                            case (int)ItemIndex_E.ShutterDly:
                                bank.CommonOpt.ShutterDelay = cell.CurrentValue; break;
                            case (int)ItemIndex_E.OutputLength:
                                bank.CodeOpt.OutputLen = cell.CurrentValue; break;
                            case (int)ItemIndex_E.StartPosition:
                                bank.CodeOpt.StartOffset = cell.CurrentValue; break;
                            case (int)ItemIndex_E.Exposure:
                                bank.SensorOpt.Exposure = cell.CurrentValue; break;
                            case (int)ItemIndex_E.Gain:
                                bank.SensorOpt.Gain = cell.CurrentValue; break;
                            case (int)ItemIndex_E.Filter1Cnt:
                                if (bank.Filters.Count > 0) bank.Filters[0].Count = cell.CurrentValue; break;
                            case (int)ItemIndex_E.Filter2Cnt:
                                if (bank.Filters.Count > 1) bank.Filters[1].Count = cell.CurrentValue; break;
                            case (int)ItemIndex_E.Filter3Cnt:
                                if (bank.Filters.Count > 2) bank.Filters[2].Count = cell.CurrentValue; break;
                            case (int)ItemIndex_E.Filter4Cnt:
                                if (bank.Filters.Count > 3) bank.Filters[3].Count = cell.CurrentValue; break;
                            default:
                                break;
                        }
                }
                else
                {
                    // ROI text rules: "-1" gives the single id -1, "a-b" gives every id from a to
                    // b inclusive (e.g. "3-5" gives 3, 4, 5), a plain number gives that id, and
                    // empty text is an error. "-1" is tested before the dash split because
                    // splitting it yields an empty first part that Convert.ToInt32 cannot parse.
                    try
                    {
                        var vs = new List<int>();
                        bool error = false;
                        string txt = dataGridViewBank[col, row].Value.ToString();
                        if (txt == "-1")
                        {
                            vs.Add(-1);
                        }
                        else
                        {
                            if (txt.Contains("-"))
                            {
                                var nums = txt.Split('-');
                                for (int i = Convert.ToInt32(nums[0]); i <= Convert.ToInt32(nums[1]); i++)
                                {
                                    vs.Add(i);
                                }
                            }
                            else if (txt != "")
                                vs.Add(Convert.ToInt32(txt));
                            else
                                error = true;

                            if (error)
                            {
                                MessageBox.Show("ROI编号格式有误");
                                //ROI格式错误
                            }
                        }


                        // On error the existing RoiIds stay as they were; otherwise they are
                        // replaced as a whole. A range whose start is above its end adds no id, so
                        // RoiIds end up empty.
                        if (!error)
                        {
                            bank.CommonOpt.RoiIds.Clear();
                            foreach (var val in vs)
                                bank.CommonOpt.RoiIds.Add(val);
                        }
                        Logger.Debug("Update ROIs:" + txt);
                    }
                    catch (Exception)
                    {
                        // Non-numeric parts and a null cell value end up here, leaving RoiIds
                        // unchanged.
                        MessageBox.Show("ROI编号格式有误");
                    }
                }
            }

        }

        /// <summary>
        /// Ending an edit writes numeric and ROI cells to the config; combo rows are written by
        /// DataGridViewBank_CellLeave.
        /// </summary>
        void DataGridViewBank_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Logger.Debug("Cell " + e.RowIndex);
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Suppresses the Enter key press so it does not reach the grid's default handling.
        /// </summary>
        void DataGridViewBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Writes a combo choice back to the bank config. It acts only when the current cell is
        /// tagged BeginEdit and no drop-down is open, so an open drop-down does not end the edit.
        /// It is also called by the mouse-leave handler, whose arguments describe the hovered cell,
        /// so the arguments are rebuilt from the current cell first.
        /// </summary>
        void DataGridViewBank_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewBank.CurrentCell == null || dataGridViewBank.CurrentCell.Tag == null || (CellStatus_E)dataGridViewBank.CurrentCell.Tag != CellStatus_E.BeginEdit
                || (_currentComboBox != null && _currentComboBox.DroppedDown))
                return;
            dataGridViewBank.CurrentCell.Tag = CellStatus_E.Idle;
            e = new DataGridViewCellEventArgs(dataGridViewBank.CurrentCell.ColumnIndex, dataGridViewBank.CurrentCell.RowIndex);
            // Commits the pending edit before the combo selection is read.
            dataGridViewBank.EndEdit();

            
            if (e.ColumnIndex > 1)
            {
                var cfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                if (cfg == null || cfg.NormalCfg == null || cfg.NormalCfg.BankOpt == null
                    || cfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount-2
                    || cfg.NormalCfg.BankOpt.Banks.Count == 0)
                { MessageBox.Show("BankOpt is null or bank count != column count"); return; }
                var bank = cfg.NormalCfg.BankOpt.Banks[e.ColumnIndex - 2];
                // Only combo rows are written, using the editing control captured in
                // DataGridViewBank_EditingControlShowing. Enum rows store SelectedIndex + 1, e.g.
                // the third filter item (index 2) stores FilterType_E value 3; switch rows store
                // index 1 as true.
                if (_comboCellIndexs.FindIndex(0, x => x == e.RowIndex) >= 0
                    && _currentComboBox != null)
                {
                    switch ((ItemIndex_E)e.RowIndex)
                    {
                        case ItemIndex_E.Enable:
                            bank.CommonOpt.Enable = _currentComboBox.SelectedIndex == 1;
                            Logger.Debug("-----------BANK:" + (e.ColumnIndex - 1) + "\tEnable:" + bank.CommonOpt.Enable);
                            break;
                        case ItemIndex_E.DecodeType:
                            bank.CommonOpt.DecoderType = (DecoderType_E)(_currentComboBox.SelectedIndex + 1);
                            break;
                        case ItemIndex_E.InverseRead:
                            bank.CommonOpt.BInverseRead = _currentComboBox.SelectedIndex == 1;
                            break;
                        case ItemIndex_E.OutputLengthLimit:
                            bank.CodeOpt.OutputLenLimit = _currentComboBox.SelectedIndex == 1;
                            break;
                        case ItemIndex_E.OutputDirection:
                            bank.CodeOpt.CodeMode = (CodeOpt.Types.CodeMode_E)(_currentComboBox.SelectedIndex + 1);
                            break;
                        case ItemIndex_E.Polarizing:
                            bank.LightOpt.Polarization = (LightOpt.Types.Polarizing_E)(_currentComboBox.SelectedIndex + 1);
                            break;
                        case ItemIndex_E.Filter1Type:
                            if(bank.Filters.Count>0) bank.Filters[0].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                            break;
                        case ItemIndex_E.Filter2Type:
                            if (bank.Filters.Count > 1) bank.Filters[1].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                            break;
                        case ItemIndex_E.Filter3Type:
                            if (bank.Filters.Count > 2) bank.Filters[2].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                            break;
                        case ItemIndex_E.Filter4Type:
                             if (bank.Filters.Count > 3) bank.Filters[3].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Editing combo box of the bank combo cell edited most recently; set in
        /// DataGridViewBank_EditingControlShowing and read in DataGridViewBank_CellLeave.
        /// </summary>
        ComboBox _currentComboBox;
        /// <summary>
        /// Tags the cell being edited so DataGridViewBank_CellLeave knows an edit is pending.
        /// </summary>
        void DataGridViewBank_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

            dataGridViewBank.CurrentCell.Tag = CellStatus_E.BeginEdit;
        }

        /// <summary>
        /// Column 2 is bank 1, so the bank number is ColumnIndex - 1. Only the code-detail row
        /// reacts: it opens the symbology dialog on that bank's code options and, when the dialog
        /// returns OK, reloads the whole grid from the reader.
        /// </summary>
        void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            int bank = e.ColumnIndex - 1;
            var channel = BankChannelOpt(bank);
            if (e.RowIndex == (int)ItemIndex_E.CodeDetail)
            {
                if (channel == null || channel.CodeOpt == null || channel.CodeOpt.Codes == null)
                {
                    MessageBox.Show("加载的条码未赋值");
                    return;
                }
                var frm = new FrmSymbology(bank, channel.CodeOpt);
                if (DialogResult.OK == frm.ShowDialog())
                    OnLoadSucc();
            }
        }

        /// <summary>
        /// Captures the editing combo box only for bank combo rows; for any other cell the earlier
        /// reference stays.
        /// </summary>
        void DataGridViewBank_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridViewBank.CurrentCell.ColumnIndex > 1 && _comboCellIndexs.FindIndex(0, x => x == dataGridViewBank.CurrentCell.RowIndex) >= 0)
            {
                _currentComboBox = e.Control as ComboBox;
            }
        }
        #endregion

        #region 动态布局绘图
        /// <summary>
        /// 设置表格样式
        /// </summary>
        /// <param name="dgv">DataGridView控件</param>
        public void StyleDataGridView(DataGridView dgv)
        {
            // Sets header and cell fonts, colors and borders, hides row headers and removes the
            // new-row line; an exception is written to the console and skips the remaining
            // settings.
            try
            {
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9, FontStyle.Bold, GraphicsUnit.Point); ;
                dgv.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.ControlDark;   //设置列标题的背景色    
                dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;  //设置列标题居中

                dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9, FontStyle.Regular, GraphicsUnit.Point);
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;//设置单元格边框为指定边框  
                dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                dgv.DefaultCellStyle.BackColor = Color.Empty;

                dgv.AllowUserToAddRows = false;   //设置删除最后的自动空白行
                dgv.RowHeadersVisible = false;  //去除每行标题（左侧）
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Refills the multi-code controls and every bank column from the reader's bank options,
        /// and does nothing when the reader, the options or the bank list is missing. Assigning the
        /// count, the checkbox and the cells raises their change handlers, which also invoke
        /// UploadBankHandler.
        /// </summary>
        public override void OnLoadSucc()
        {
            var opt = Reader?.BankOpt(); if (opt == null || opt.Banks == null) return;

            // While _isNoise is true, the dirty-state handler does not commit edits.
            _isNoise = true;
            if (opt.MultiCodeOpt != null)
            {
                _numEditCodeCnt.Value = (decimal)opt.MultiCodeOpt.CodeCnt;
                _chkBoxEnableLess.Checked = opt.MultiCodeOpt.BSupportLessCodes.GetValueOrDefault();
            }
            _CodeCount = (int)_numEditCodeCnt.Value;
            foreach (var bank in opt.Banks)
            {
                // Bank Id n goes to column n + 1, so Id 1 fills column 2 (header "Bank 1"); ids
                // with no value or above 16 are skipped. row then walks the rows in ItemIndex_E
                // order and advances once per row, even when no value is written.
                if (!bank.Id.HasValue || bank.Id.Value >BANK_MAX) continue;
                var col = bank.Id.Value + 1; var row = 0;
                dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[bank.CommonOpt.Enable.Value ? 1 : 0]; row++;
                // On enum rows item 0 stands for enum value 1, so each value is shifted down by
                // one; a zero value leaves the cell's current entry.
                if (bank.CommonOpt.DecoderType > 0)
                    dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)bank.CommonOpt.DecoderType - 1]; row++;
                dataGridViewBank[col, row++].Value = (int)bank.CommonOpt.TryCount;
                dataGridViewBank[col, row++].Value = (int)bank.CommonOpt.DecodeTimeout ;
                dataGridViewBank[col, row++].Value = (int)bank.CommonOpt.ShutterDelay ;
                // Several ROI ids are shown as "lowest-highest" of the sorted list, e.g. {4, 2, 3}
                // gives "2-4"; only the two ends are kept, so {1, 5} also shows as "1-5". One id
                // is shown as is, and none as "-1", the form UpdateTextCellValue parses back.
                var roiTxt = "";
                if (bank.CommonOpt.RoiIds != null)
                {
                    if (bank.CommonOpt.RoiIds.Count == 1)
                    { roiTxt = bank.CommonOpt.RoiIds[0]+""; }
                    else if (bank.CommonOpt.RoiIds.Count > 1)
                    {
                        var lst = bank.CommonOpt.RoiIds.ToList();
                        lst.Sort();
                        roiTxt = lst[0] + "-" + lst[bank.CommonOpt.RoiIds.Count-1];
                    }
                }
                dataGridViewBank[col, row++].Value =roiTxt.Length == 0? "-1": roiTxt;
                dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[bank.CommonOpt.BInverseRead.Value ? 1 : 0]; row++;
                dataGridViewBank[col, row++].Value = CodeNamesEnabled(bank.Id.Value);
                dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[bank.CodeOpt.OutputLenLimit.Value ? 1 : 0]; row++;
                if ((int)bank.CodeOpt.CodeMode != 0) dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)bank.CodeOpt.CodeMode - 1]; row++;
                dataGridViewBank[col, row++].Value = bank.CodeOpt.OutputLen;
                dataGridViewBank[col, row++].Value = bank.CodeOpt.StartOffset ;
                // Polarization value 1 selects item 0 and any other positive value item 1; the row
                // still advances when the value is 0.
                if ((int)bank.LightOpt.Polarization > 0)
                {
                    var polar = (int)bank.LightOpt.Polarization;
                    dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[polar == 1 ? 0 : 1];
                }
                row++;

                dataGridViewBank[col, row++].Value = bank.SensorOpt.Exposure ;
                dataGridViewBank[col, row++].Value = bank.SensorOpt.Gain ;

                // Each filter fills a type row and the count row after it, starting at
                // Filter1Type; a type of 0 leaves the type cell unchanged.
                for (int i = 0; i < bank.Filters.Count; i++)
                {
                    if ((int)bank.Filters[i].Type != 0) dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[(int)bank.Filters[i].Type - 1];
                    row++;
                    dataGridViewBank[col, row++].Value = bank.Filters[i].Count.Value;
                }
            }
            _isNoise = false;
        }

        #region Events
        /// <summary>
        /// Hovering over a bank cell of the code-detail row shows the cell button there; header and
        /// caption cells are ignored.
        /// </summary>
        void dataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            if (e.ColumnIndex > 1&& _btnCellIndexs.Contains(e.RowIndex))
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }
        }

        /// <summary>
        /// Leaving a cell with the mouse runs the same logic as leaving it by focus, so a pending
        /// combo edit is written once the pointer moves away.
        /// </summary>
        void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewBank_CellLeave(sender, e);
        }

        #endregion


        #region 通用条码详细设置

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Opens the code-limit dialog for the current reader; the designer creates this button
        /// hidden.
        /// </summary>
        private void _btnDetail_Click(object sender, EventArgs e)
        {
            FrmCodeLimit frm = new FrmCodeLimit(Reader);//传递ReaderHelper
            frm.ShowDialog();
        }


        /// <summary>
        /// Copies typed text into Value only when it parses as an integer within Minimum..Maximum
        /// (1 to 200 in the designer); e.g. "250" or empty text leaves Value unchanged. Setting
        /// Value raises both ValueChanged handlers.
        /// </summary>
        private void _numEditCodeCnt_TextChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Text);
            int cnt;
            if (_numEditCodeCnt.Text == "" || !int.TryParse(_numEditCodeCnt.Text, out cnt)
                || cnt < _numEditCodeCnt.Minimum || cnt > _numEditCodeCnt.Maximum)
            {
                return;
            }
            _numEditCodeCnt.Value = cnt;
        }
        #endregion

        /// <summary>
        /// A change of the count reports pending bank changes; the constructor lambda copies the
        /// count into the options separately.
        /// </summary>
        private void _numEditCodeCnt_ValueChanged(object sender, EventArgs e)
        {
            Logger.Debug(_numEditCodeCnt.Value.ToString());
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Set by OnLoadSucc while it fills the grid from the device.
        /// </summary>
        bool _isNoise = false;//是否是用于 是否被动触发
        /// <summary>
        /// Commits a dirty current cell at once, so a combo selection raises CellValueChanged
        /// before the cell is left.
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
        /// Reports a change, then copies the checkbox state into the multi-code options when
        /// BankOpt() returns options that have them.
        /// </summary>
        private void _chkBoxEnableLess_CheckedChanged(object sender, EventArgs e)
        {
            UploadBankHandler?.Invoke(true);
            var opt = BankOpt();
            if (opt != null && opt.MultiCodeOpt != null)
                opt.MultiCodeOpt.BSupportLessCodes = _chkBoxEnableLess.Checked;
        }
    }
}
