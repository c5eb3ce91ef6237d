/*
 * Shows a 16-bank settings grid for a reader device and keeps it in step with that device's
 * pending configuration. The constructor builds one row per setting item, in ItemIndex_E order,
 * and one column per bank. Each row gets a combo, numeric, button or plain text cell. OnLoadSucc
 * copies the reader's bank options into the grid. Edits flow back through the begin-edit,
 * editing-control, value-changed, validating and end-edit handlers, which write into the bank at
 * index column minus 2 of the device's changing configuration. Most edit paths end by raising
 * UploadBankHandler(true).
 */
using HidLibrary;
using IDManager.DAL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZTools;

namespace IDManager.View.Bank
{
    public class UCBank600 : IUCBank
    { 
        /// <summary>
        /// Number of bank columns added after the group and item columns, so bank columns run from
        /// index 2 to 17. OnLoadSucc also uses it to skip banks whose Id is larger.
        /// </summary>
        private const int BANK_MAX = 16;

        /// <summary>
        /// Kept in a cell's Tag. BeginEdit marks an edit that DataGridViewBank_CellLeave has not
        /// yet committed.
        /// </summary>
        enum CellStatus_E {
            Idle,   BeginEdit
        }
        /// <summary>
        /// Each value is also the grid row index of that item. The item lists in _ItemGroups must
        /// therefore list their items in this order, and OnLoadSucc's running row counter must
        /// advance in the same order. For example, Common's seven items fill rows 0 to 6, so
        /// CodeDetail lands on row 7.
        /// </summary>
        enum ItemIndex_E {
            Enable = 0, DecodeType, TryCount, DecTimeout, ShutterDly, ROI, InverseRead, CodeDetail , OutputLengthLimit, OutputDirection, OutputLength, StartPosition, Polarizing, Exposure, Gain, Filter1Type,Filter1Cnt,Filter2Type,Filter2Cnt,Filter3Type,Filter3Cnt,Filter4Type,Filter4Cnt
        };

        // 弹框类型的项目按钮
        private ZCellButton _ZCellButton;
        /// <summary>
        /// Maps a group caption to its item captions. The constructor fills it in the chosen
        /// language and lays rows out by enumerating it.
        /// </summary>
        private Dictionary<string, List<string>> _ItemGroups = new Dictionary<string, List<string>> { };
        /// <summary>
        /// Rows whose bank cells are read-only and open a dialog through _ZCellButton instead of
        /// being edited in place.
        /// </summary>
        private List<int> _btnCellIndexs = new List<int> {                 
            (int)ItemIndex_E.CodeDetail
        };

        /// <summary>
        /// Rows that get a numeric text cell. Only the keys are read in the shown code; the bounds
        /// given to each numeric cell are set in the constructor's switch.
        /// </summary>
        private Dictionary<int, ValRange> _textNumCellIndexs = new Dictionary<int, ValRange>
        {
            {(int)ItemIndex_E.TryCount                      , new ValRange{Min=0,Max=100 } },
            {(int)ItemIndex_E.DecTimeout                    , new ValRange{Min=0,Max=100 } },
            {(int)ItemIndex_E.ShutterDly                    , new ValRange{Min=0,Max=100 } },
            {(int)ItemIndex_E.OutputLength                  , new ValRange{Min=0,Max=100 } },
            {(int)ItemIndex_E.StartPosition                 , new ValRange{Min=0,Max=100 } },
            {(int)ItemIndex_E.Exposure                      , new ValRange{Min=0,Max=100 } },
            {(int)ItemIndex_E.Gain                          , new ValRange{Min=0,Max=100 } },
            {(int)ItemIndex_E.Filter1Cnt                    , new ValRange{Min=0,Max=100 } },  
            {(int)ItemIndex_E.Filter2Cnt                    , new ValRange{Min=0,Max=100 } },  
            {(int)ItemIndex_E.Filter3Cnt                    , new ValRange{Min=0,Max=100 } },  
            {(int)ItemIndex_E.Filter4Cnt                    , new ValRange{Min=0,Max=100 } }   
        };

        /// <summary>
        /// Rows whose bank cells are combo boxes. Enable/disable lists map selected index 1 to true
        /// when written back.
        /// </summary>
        private List<int> _comboCellIndexs = new List<int> {
            (int)ItemIndex_E.Enable,
            (int)ItemIndex_E.DecodeType, 
            (int)ItemIndex_E.OutputLengthLimit, 
            (int)ItemIndex_E.OutputDirection,
            (int)ItemIndex_E.InverseRead,
            (int)ItemIndex_E.Polarizing,
            (int)ItemIndex_E.Filter1Type,
            (int)ItemIndex_E.Filter2Type,
            (int)ItemIndex_E.Filter3Type,
            (int)ItemIndex_E.Filter4Type
        };
        /// <summary>
        /// Editing control of the combo cell being edited. It is captured in
        /// DataGridViewBank_EditingControlShowing and read in DataGridViewBank_CellLeave to get
        /// SelectedIndex.
        /// </summary>
        private ComboBox _currentComboBox;

        public UCBank600()
        {
            InitializeComponent();
            dataGridViewBank.Columns[0].Visible = false;

            // The helper button appears over CodeDetail cells on mouse enter; its click opens the
            // symbology dialog for that bank.
            _ZCellButton = new ZCellButton(dataGridViewBank);
            _ZCellButton.OnClick += _ZCellButton_OnClick;

            // Turns off AllowUserToAddRows before any rows are added, so Rows.Count later equals
            // the number of setting items (23) with no extra new-row entry.
            StyleDataGridView(dataGridViewBank);//美化表格样式
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                _ItemGroups.Add("Common", new List<string> { "Alternate", "Decode Algorithm", "Repeat read attempts", "Decode timeout(ms)", "Shutter delay(ms)", "Decoding area", "Inverse read"});
                _ItemGroups.Add("Code", new List<string> { "Code detail setting", "Output Length Limitation", "Mode", "Output Length", "Starting position"});
                _ItemGroups.Add("Light", new List<string> { "Internal Light" });
                _ItemGroups.Add("Camera", new List<string> { "Exposure(us)",  "Gain" });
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
            dataGridViewBank.Columns[0].ReadOnly = true;
            dataGridViewBank.Columns[1].ReadOnly = true;

            // Adds the group column to the merge list so repeated group captions in that column
            // can be shown as one block.
            dataGridViewBank.MergeColumnNames.Add("ColGroup");

            System.Console.WriteLine("Row:" + dataGridViewBank.Rows.Count.ToString());

            // row is the index of the first row of the current group. col counts items within it,
            // so each item lands on row + col. For example, the Code group starts at row 7 and its
            // fifth item lands on row 11 (StartPosition).
            int row = 0;
            foreach(var group in _ItemGroups)
            {
                int col = 0;
                foreach (string item in group.Value)
                {
                    dataGridViewBank.Rows.Add();
                    dataGridViewBank[1, row + col].Value = item;
                    dataGridViewBank[0, row + col].Value = group.Key;
                    col++;
                }
                row += col;
                // Thickens the divider under the last row of each group. After Common, row is 7,
                // so row 6 (InverseRead) gets it.
                dataGridViewBank.Rows[row - 1].DividerHeight = 2;
            }

            // Adds bank columns 2 to 17 with headers numbered from 1. Column i therefore shows
            // bank i - 1.
            for (var i = 2; i < BANK_MAX + 2; i++)
            {
                dataGridViewBank.Columns.Add(new DataGridViewTextBoxColumn());
                if (IDManager.Common.AppConfig.Instance.Lan == "en")
                {
                    dataGridViewBank.Columns[i].HeaderText = "Bank " + (i - 1).ToString();
                }
                else
                {
                    dataGridViewBank.Columns[i].HeaderText = "库 " + (i - 1).ToString();
                }


                // Chooses the cell type row by row. A row that is in none of the three lists (ROI)
                // keeps the column's default text cell.
                for (int j = 0; j < dataGridViewBank.Rows.Count; j ++)
                {
                    if (_comboCellIndexs.Contains(j))
                    {
                        DataGridViewComboBoxCell dgvcb = new DataGridViewComboBoxCell();
                        dataGridViewBank[i, j] = dgvcb;

                        if (j == (int)ItemIndex_E.DecodeType)
                        {
                            if (IDManager.Common.AppConfig.Instance.Lan == "en")
                               dgvcb.Items.AddRange("Standard","Advanced","Expert");
                            else dgvcb.Items.AddRange("轻量级", "中量级", "重量级");
                            // Default selection is the second of the three decode entries. When
                            // written back it becomes decoder type 2, because the enum value is
                            // SelectedIndex + 1.
                            dataGridViewBank[i, j].Value = (IDManager.Common.AppConfig.Instance.Lan == "en"? "Advanced" : "中量级");
                        }
                        else if (j == (int)ItemIndex_E.Polarizing)
                        {
                            if (IDManager.Common.AppConfig.Instance.Lan == "en")
                                dgvcb.Items.AddRange("Disable", "Enable");
                            else dgvcb.Items.AddRange("关", "开");
                            dataGridViewBank[i, j].Value = IDManager.Common.AppConfig.Instance.Lan == "en" ? "Disable" : "关";
                        }
                        else if (j == (int)ItemIndex_E.Filter1Type || j == (int)ItemIndex_E.Filter2Type || j == (int)ItemIndex_E.Filter3Type || j == (int)ItemIndex_E.Filter4Type)
                        {
                            if (IDManager.Common.AppConfig.Instance.Lan == "en")
                                dgvcb.Items.AddRange("Disable", "Equalize", "Dilation", "Erosion", "Morphological Open", "Morphological Close", "Median Filter", "Sharpen");
                            else dgvcb.Items.AddRange("禁用", "均衡化", "扩展", "收缩", "开运算", "闭运算", "中值", "锐化");
                            dataGridViewBank[i, j].Value = IDManager.Common.AppConfig.Instance.Lan == "en" ? "Disable" : "禁用";

                        }
                        else if (j == (int)ItemIndex_E.OutputDirection)
                        {
                            if (IDManager.Common.AppConfig.Instance.Lan == "en")
                                dgvcb.Items.AddRange("Forward", "Reverse");
                            else
                                dgvcb.Items.AddRange("正向", "反向");
                            dataGridViewBank[i, j].Value = IDManager.Common.AppConfig.Instance.Lan == "en" ? "Forward" : "正向";
                        }
                        else 
                        {
                            if (IDManager.Common.AppConfig.Instance.Lan == "en")
                                dgvcb.Items.AddRange("Disable", "Enable");
                            else 
                                dgvcb.Items.AddRange("禁用", "启用");
                            dataGridViewBank[i, j].Value = IDManager.Common.AppConfig.Instance.Lan == "en" ? "Disable" : "禁用";
                        }
                    }
                    else if (_btnCellIndexs.Contains(j))
                    {
                        // Value 1 is only a placeholder; OnLoadSucc replaces it with
                        // CodeNamesEnabled for the bank.
                        dataGridViewBank[i, j].ReadOnly = true;
                        dataGridViewBank[i, j].Value = 1;
                    }
                    else if (_textNumCellIndexs.Keys.Contains(j))
                    {
                        switch (j)
                        {
                            // The two arguments are the bounds passed to the ZTools numeric cell;
                            // for example, TryCount is given 0 and 32.
                            case (int)ItemIndex_E.TryCount:dataGridViewBank[i, j] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(0, 32); break;
                            case (int)ItemIndex_E.DecTimeout: dataGridViewBank[i, j] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 100000); break;
                            case (int)ItemIndex_E.ShutterDly: dataGridViewBank[i, j] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(0, 2550); break;
                            case (int)ItemIndex_E.OutputLength: dataGridViewBank[i, j] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 8000); break;
                            case (int)ItemIndex_E.StartPosition: dataGridViewBank[i, j] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(0, 7999); break;
                            case (int)ItemIndex_E.Exposure:
                                {
                                    // Reader is read while the grid is being built. When it is
                                    // null or not the VS600 model, the wider exposure bound of
                                    // 5000000 applies. The break after the if/else covers both
                                    // branches.
                                    if(Reader?.DeviceModel == Ixtelin.Reader.Dev.DeviceType_E.DtypeVs600)
                                        dataGridViewBank[i, j] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 10000);
                                    else
                                        dataGridViewBank[i, j] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 5000000); break;
                                }
                            case (int)ItemIndex_E.Gain: dataGridViewBank[i, j] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(0, 84); break;
                            case (int)ItemIndex_E.Filter1Cnt:
                            case (int)ItemIndex_E.Filter2Cnt:
                            case (int)ItemIndex_E.Filter3Cnt:
                            case (int)ItemIndex_E.Filter4Cnt:
                                dataGridViewBank[i, j] = new ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell(1, 16); break;
                        }
                    }
                }
            }
            // Rows are fixed and not sortable, so a row index always keeps meaning the same
            // ItemIndex_E item.
            dataGridViewBank.AllowUserToDeleteRows = false;
            dataGridViewBank.AllowUserToResizeRows = false;
            dataGridViewBank.AllowUserToResizeColumns = false;

            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.AutoSizeMode = DataGridViewAutoSizeColumnMode.None);

            dataGridViewBank.CellMouseEnter += dataGridView_CellMouseEnter;
            dataGridViewBank.CellMouseLeave += dataGridView_CellMouseLeave;
            // Value changes first run the commit logic of DataGridViewBank_CellLeave and then
            // always raise UploadBankHandler(true). Assignments made in OnLoadSucc also raise this
            // event.
            dataGridViewBank.CellValueChanged += DataGridViewBank_CellValueChanged;
            dataGridViewBank.CellBeginEdit += DataGridViewBank_CellBeginEdit;
            dataGridViewBank.EditingControlShowing += DataGridViewBank_EditingControlShowing;
            dataGridViewBank.CellEndEdit += DataGridViewBank_CellEndEdit;
            // Validating and end-edit both call UpdateTextCellValue, so numeric and ROI text reach
            // the bank before and after the edit ends.
            dataGridViewBank.CellValidating += (sender, e) =>
            {
                UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
            };

            System.Console.WriteLine("Row:" + dataGridViewBank.Rows.Count.ToString());
            // These rows stay in the grid and are still filled by OnLoadSucc, but are hidden.
            // Enable, CodeDetail, Polarizing, Exposure and Gain remain visible.
            dataGridViewBank.Rows[(int)ItemIndex_E.DecodeType].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.TryCount].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.DecTimeout].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.ShutterDly].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.ROI].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.InverseRead].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.OutputLengthLimit].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.OutputDirection].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.OutputLength].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.StartPosition].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.Filter1Type].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.Filter1Cnt].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.Filter2Type].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.Filter2Cnt].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.Filter3Type].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.Filter3Cnt].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.Filter4Type].Visible = false;
            dataGridViewBank.Rows[(int)ItemIndex_E.Filter4Cnt].Visible = false;
            SetLanControl();
        }

        /// <summary>
        /// In English mode, switches the direct child controls to Arial 9. Nested controls are not
        /// visited by this loop.
        /// </summary>
        private void SetLanControl()
        {
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                foreach (Control x in Controls)
                {
                    x.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
            }
        }
        /// <summary>
        /// Routes every committed value change through the same path as leaving an edited cell,
        /// then requests an upload whether or not the configuration differs.
        /// </summary>
        private void DataGridViewBank_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewBank_CellLeave(sender, e);
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Copies a numeric or ROI cell into the matching bank of the changing configuration for
        /// DeviceSN. Rows other than ROI and the numeric rows, and columns 0 and 1, are ignored.
        /// </summary>
        private void UpdateTextCellValue(int row, int col)
        {
            if (row == (int)ItemIndex_E.ROI || _textNumCellIndexs.Keys.Contains(row))
            {
                if (col <= 1) return;
                var checkingDevCfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                // The grid and the configuration must have the same number of banks (ColumnCount -
                // 2, that is 16), because the bank is picked by position. Otherwise nothing is
                // written.
                if (checkingDevCfg == null || checkingDevCfg.NormalCfg == null || checkingDevCfg.NormalCfg.BankOpt == null 
                    || checkingDevCfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2 || checkingDevCfg.NormalCfg.BankOpt.Banks.Count == 0)
                {
                    MessageBox.Show("BankOpt is null or bank count != column count");
                    return;
                }
                var tgt = checkingDevCfg.NormalCfg.BankOpt.Banks[col - 2];

                if (_textNumCellIndexs.Keys.Contains(row))
                {
                    // A cell that is not the ZTools numeric type is skipped silently. Filter
                    // counts are written only when the bank has that many filter entries, for
                    // example Filter3Cnt needs at least three.
                    var cell = dataGridViewBank[col, row] as ZTools.UI.DataGrid.ZDataGridViewTextBoxNumericCell;
                    if (cell != null)
                    {
                        switch (row)
                        {
                            case (int)ItemIndex_E.TryCount: tgt.CommonOpt.TryCount = cell.CurrentValue; break;
                            case (int)ItemIndex_E.DecTimeout: tgt.CommonOpt.DecodeTimeout = cell.CurrentValue; break;
                            case (int)ItemIndex_E.ShutterDly: tgt.CommonOpt.ShutterDelay = cell.CurrentValue; break;
                            case (int)ItemIndex_E.OutputLength: tgt.CodeOpt.OutputLen = cell.CurrentValue; break;
                            case (int)ItemIndex_E.StartPosition: tgt.CodeOpt.StartOffset = cell.CurrentValue; break;
                            case (int)ItemIndex_E.Exposure: tgt.SensorOpt.Exposure = cell.CurrentValue; break;
                            case (int)ItemIndex_E.Gain: tgt.SensorOpt.Gain = cell.CurrentValue; break;
                            case (int)ItemIndex_E.Filter1Cnt: if (tgt.Filters.Count > 0) tgt.Filters[0].Count = cell.CurrentValue; break;
                            case (int)ItemIndex_E.Filter2Cnt: if (tgt.Filters.Count > 1) tgt.Filters[1].Count = cell.CurrentValue; break;
                            case (int)ItemIndex_E.Filter3Cnt: if (tgt.Filters.Count > 2) tgt.Filters[2].Count = cell.CurrentValue; break;
                            case (int)ItemIndex_E.Filter4Cnt: if (tgt.Filters.Count > 3) tgt.Filters[3].Count = cell.CurrentValue; break;
                        }
                    }
                    return;
                }

                //单元格类型ROI
                try
                {
                    List<int> roiIds = new List<int>();
                    bool error = false;
                    // A null ROI value throws here and is handled by the catch below, which shows
                    // the same format message.
                    string roiStr = dataGridViewBank[col, row].Value.ToString();
                    // "-1" is the marker for no ROI list and is stored as a single -1 entry.
                    // OnLoadSucc shows an empty list this way.
                    if (roiStr == "-1")
                    {
                        roiIds.Add(-1);
                    }
                    else
                    {
                        // Every comma-separated part must be a positive integer not seen before.
                        // For example, "2,5" stores [2,5], while "2,2", "0" or a trailing comma
                        // set error. On error, the previous RoiIds are kept unchanged.
                        roiStr.Split(',').ToList().ForEach(x =>
                        {
                            int nX = 0;
                            if (x.Length > 0 && int.TryParse(x, out nX) && nX > 0 && !roiIds.Contains(nX))
                            {
                                roiIds.Add(nX);
                            }
                            else
                            {
                                error = true;
                            }
                        });

                        if (error)
                        {
                            MessageBox.Show("ROI编号格式有误");
                        }
                    }
                    if (!error)
                    {
                        tgt.CommonOpt.RoiIds.Clear();
                        foreach (var nId in roiIds)
                        {
                            tgt.CommonOpt.RoiIds.Add(nId);
                        }
                    }
                    ZTools.Logger.Debug("Update ROIs:" + roiStr);
                }
                catch (Exception)
                {
                    MessageBox.Show("ROI编号格式有误");
                }
            }
        }

        /// <summary>
        /// Commits numeric and ROI cells when editing ends. Combo rows are handled through
        /// DataGridViewBank_CellLeave.
        /// </summary>
        private void DataGridViewBank_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ZTools.Logger.Debug("Cell " + e.RowIndex);
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// When attached as a KeyDown handler, it swallows the Return key so it is not passed on to
        /// the grid.
        /// </summary>
        private void DataGridViewBank_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Commits a pending combo edit into the bank, then raises UploadBankHandler when the
        /// changing configuration differs from the current one.
        /// </summary>
        private void DataGridViewBank_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Only a cell tagged BeginEdit by DataGridViewBank_CellBeginEdit is handled. The Tag
            // is reset before EndEdit, because EndEdit can raise CellValueChanged, which calls
            // back into this method. With the Tag already Idle, that nested call does nothing.
            if (this.dataGridViewBank.CurrentCell != null && this.dataGridViewBank.CurrentCell.Tag != null && (CellStatus_E)this.dataGridViewBank.CurrentCell.Tag == CellStatus_E.BeginEdit)
            {
                this.dataGridViewBank.CurrentCell.Tag = CellStatus_E.Idle;
                this.dataGridViewBank.EndEdit();

                if (e.ColumnIndex > 1)
                {
                    var checkingDevCfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                    if (checkingDevCfg == null || checkingDevCfg.NormalCfg == null || checkingDevCfg.NormalCfg.BankOpt == null 
                        || checkingDevCfg.NormalCfg.BankOpt.Banks.Count != dataGridViewBank.ColumnCount - 2 || checkingDevCfg.NormalCfg.BankOpt.Banks.Count == 0)
                    {
                        MessageBox.Show("BankOpt is null or bank count != column count");
                        return;
                    }
                    var tgt = checkingDevCfg.NormalCfg.BankOpt.Banks[e.ColumnIndex - 2];

                    // The write uses the captured combo box's SelectedIndex, not the cell's text.
                    // Rows outside _comboCellIndexs, or a missing editing control, skip this step.
                    if(_comboCellIndexs.FindIndex(0, x => x == e.RowIndex) >= 0 && _currentComboBox != null)
                    {
                        switch ((ItemIndex_E)e.RowIndex)
                        {
                            case ItemIndex_E.Enable:
                                tgt.CommonOpt.Enable = _currentComboBox.SelectedIndex == 1;
                                ZTools.Logger.Debug("-----------BANK:" + (e.ColumnIndex - 1) + "\tEnable:" + tgt.CommonOpt.Enable);
                                break;
                            // Enum values are SelectedIndex + 1. For example, picking the first
                            // direction entry stores CodeMode value 1. OnLoadSucc subtracts 1 to
                            // pick the item back.
                            case ItemIndex_E.DecodeType: tgt.CommonOpt.DecoderType = (Ixtelin.Reader.Bank.DecoderType_E)(_currentComboBox.SelectedIndex + 1); break;
                            case ItemIndex_E.InverseRead: tgt.CommonOpt.BInverseRead = _currentComboBox.SelectedIndex == 1; break;
                            case ItemIndex_E.OutputLengthLimit: tgt.CodeOpt.OutputLenLimit = _currentComboBox.SelectedIndex == 1; break;
                            case ItemIndex_E.OutputDirection: tgt.CodeOpt.CodeMode = (Ixtelin.Reader.Bank.CodeOpt.Types.CodeMode_E)(_currentComboBox.SelectedIndex + 1); break;
                            case ItemIndex_E.Polarizing: tgt.LightOpt.Polarization = (Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E)(_currentComboBox.SelectedIndex + 1); break;
                            case ItemIndex_E.Filter1Type: if (tgt.Filters.Count > 0) tgt.Filters[0].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1); break;
                            case ItemIndex_E.Filter2Type: if (tgt.Filters.Count > 1) tgt.Filters[1].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1); break;
                            case ItemIndex_E.Filter3Type: if (tgt.Filters.Count > 2) tgt.Filters[2].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1); break;
                            case ItemIndex_E.Filter4Type: if (tgt.Filters.Count > 3) tgt.Filters[3].Type = (Ixtelin.Reader.Bank.FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1); break;
                        }
                    }
                }
                // This comparison runs for any handled cell, including columns 0 and 1. It reads
                // the configurations without DeviceSN, unlike the lookup above.
                var devCfg = CoreUIManager.Instance.DeviceManager.ChangingConfig();
                var curDevCfg = CoreUIManager.Instance.DeviceManager.CurrentConfig();
                var nCfg = devCfg.NormalCfg;
                var oCfg = curDevCfg.NormalCfg;
                var cCfg = devCfg.GlobalCfg;
                var oCCfg = curDevCfg.GlobalCfg;
                if (!nCfg.Equals(oCfg) || !cCfg.Equals(oCCfg))
                {
                    UploadBankHandler?.Invoke(true);
                }
            }
        }

        /// <summary>
        /// Marks the cell as being edited so the next value change or leave commits it.
        /// </summary>
        private void DataGridViewBank_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.dataGridViewBank.CurrentCell.Tag = CellStatus_E.BeginEdit;
        }

        /// <summary>
        /// bank is the 1-based bank number, so column 2 gives bank 1. Only the CodeDetail row acts;
        /// any other row does nothing.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            int bank = (e.ColumnIndex - 1);
            var tgtCfg = this.BankChannelOpt(bank);
            if (e.RowIndex == (int)ItemIndex_E.CodeDetail)
            {
                if( tgtCfg == null || tgtCfg.CodeOpt == null ||tgtCfg.CodeOpt.Codes == null)
                {
                    MessageBox.Show("加载的条码未赋值");
                }
                else
                {
                    // Opens the symbology dialog modally on the bank's CodeOpt. On OK, the whole
                    // grid is reloaded from the reader.
                    var frm = new FrmSymbology(bank, tgtCfg.CodeOpt);
                    if (DialogResult.OK == frm.ShowDialog())
                        OnLoadSucc();
                }
            }
        }

        /// <summary>
        /// Keeps a reference to the combo editor only for bank columns on combo rows. Other editors
        /// leave _currentComboBox unchanged.
        /// </summary>
        private void DataGridViewBank_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.dataGridViewBank.CurrentCell.ColumnIndex > 1)
            {
                if (_comboCellIndexs.FindIndex(0, x => x == this.dataGridViewBank.CurrentCell.RowIndex) >= 0)
                {
                    _currentComboBox = e.Control as ComboBox;
                }
            }
        }

        /// <summary>
        /// 美化表格样式，此方法需要调用
        /// </summary>
        /// <param name="dgv"></param>
        public void StyleDataGridView(DataGridView dgv)
        {
            // Any exception while styling is written to the console and does not stop
            // construction.
            try
            {
                //自定义表格的表头格式
                dgv.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
                dgv.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.ControlDark;
                dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //自定义表格内容样式
                dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point); 
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                dgv.DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                dgv.AllowUserToAddRows = false;
                dgv.RowHeadersVisible = false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Fills bank column Id + 1 from each reader bank, walking a row counter in ItemIndex_E
        /// order. It returns early when the reader or its bank list is null, and skips banks
        /// without an Id or with an Id above BANK_MAX.
        /// </summary>
        public override void OnLoadSucc()
        {
            var bankOpt = Reader?.BankOpt();
            if (bankOpt == null || bankOpt.Banks == null)
                return;

            foreach (var bank in bankOpt.Banks)
            {
                if (!bank.Id.HasValue || (int)bank.Id > BANK_MAX)
                    continue;

                int col = bank.Id.Value + 1;
                int row = 0;

                // Enable maps true to combo item 1 and false to item 0. The row counter is
                // advanced separately after each combo assignment.
                dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[bank.CommonOpt.Enable.Value ? 1 : 0]; row++;
                int decodeType = (int)bank.CommonOpt.DecoderType;
                // A zero enum value leaves the combo's current selection untouched, but the row
                // counter still moves on.
                if (decodeType > 0)
                    dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[decodeType - 1];
                row++;
                dataGridViewBank[col, row++].Value = bank.CommonOpt.TryCount.Value;
                dataGridViewBank[col, row++].Value = bank.CommonOpt.DecodeTimeout.Value;
                dataGridViewBank[col, row++].Value = bank.CommonOpt.ShutterDelay.Value;
                string roiStr = "";
                if(bank.CommonOpt.RoiIds != null)
                {
                    foreach(var id in bank.CommonOpt.RoiIds)
                    {
                        if (roiStr == "")
                        {
                            roiStr = id.ToString();
                        }
                        else
                        {
                            roiStr += "," + id.ToString();
                        }
                    }
                }
                // RoiIds are joined with commas, for example [3,7] becomes "3,7". An empty or null
                // list is shown as "-1".
                dataGridViewBank[col, row++].Value = roiStr.Length == 0 ? "-1" : roiStr;
                dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[bank.CommonOpt.BInverseRead.Value ? 1 : 0]; row++;

                // The CodeDetail cell shows whatever CodeNamesEnabled returns for this bank's Id.
                dataGridViewBank[col, row++].Value = CodeNamesEnabled((int)bank.Id);
                dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[bank.CodeOpt.OutputLenLimit.Value ? 1 : 0]; row++;
                int codeMode = (int)bank.CodeOpt.CodeMode;
                if (codeMode > 0)
                    dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[codeMode - 1];
                row++;
                dataGridViewBank[col, row++].Value = bank.CodeOpt.OutputLen.Value;
                dataGridViewBank[col, row++].Value = bank.CodeOpt.StartOffset.Value;

                int polarizing = (int)bank.LightOpt.Polarization;
                // Polarization 1 selects the first item and any other positive value selects the
                // second. This matches the SelectedIndex + 1 used when writing back.
                if(polarizing > 0)
                    dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[polarizing == 1 ? 0 : 1];
                row++;
                dataGridViewBank[col, row++].Value = bank.SensorOpt.Exposure.Value;
                dataGridViewBank[col, row++].Value = bank.SensorOpt.Gain.Value;

                // Each filter entry fills two rows in turn, its type and then its count, starting
                // at Filter1Type (row 15).
                for(int i = 0; i < bank.Filters.Count; i ++)
                {
                    int filterType = (int)bank.Filters[i].Type;
                    if (filterType > 0)
                        dataGridViewBank[col, row].Value = (dataGridViewBank[col, row] as DataGridViewComboBoxCell)?.Items[filterType - 1];
                    row++;
                    dataGridViewBank[col, row++].Value = bank.Filters[i].Count.Value;
                }
            }
        }

        /// <summary>
        /// Header cells (negative indices) are ignored. The cell button is shown only over button
        /// rows in bank columns.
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
        /// Leaving a cell does nothing, whether or not the mouse is over the cell button.
        /// </summary>
        private void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(MousePosition))
            {
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Opens the code-limit form modally for the current reader.
        /// </summary>
        private void _btnDetail_Click(object sender, EventArgs e)
        {
            var frm = new FrmCodeLimit(Reader); frm.ShowDialog();
        }

        /// <summary>
        /// Any text change in the code-count editor requests a bank upload.
        /// </summary>
        private void _numEditCodeCnt_TextChanged(object sender, EventArgs e)
        {
            UploadBankHandler?.Invoke(true);
        }

        private void doubleBufferedGroupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer components container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two fixed columns and docks the grid in a one-column layout, with a 9-pixel
        /// bottom row. Merge column names are loaded from resources; the constructor then adds
        /// ColGroup to them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IDManager.View.Bank.UCBank200));
            this.dataGridViewBank = new ZTools.UI.DataGrid.RowMergeView();
            this.ColGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBank)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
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
            this.dataGridViewBank.Size = new System.Drawing.Size(812, 392);
            this.dataGridViewBank.TabIndex = 0;
            // 
            // ColGroup
            // 
            this.ColGroup.HeaderText = "设置项目";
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
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(818, 407);
            this.tableLayoutPanel1.TabIndex = 1;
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
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Row-merging grid holding all settings; row index is the ItemIndex_E value and column
        /// index minus 2 is the bank position.
        /// </summary>
        private ZTools.UI.DataGrid.RowMergeView dataGridViewBank;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
