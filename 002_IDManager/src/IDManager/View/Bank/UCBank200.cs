/*
 * Builds and drives a WinForms grid editor for per-bank reader settings: each row is one setting,
 * whose row index is an ItemIndex_E value, and each of the 16 columns after the two name columns
 * is one bank. The constructor fills the rows from localized item groups, gives each row a cell
 * type (combo box, numeric text, cell button or plain text) and hides most rows. Edits flow into
 * the bank list of the device's changing configuration fetched from CoreUIManager: combo choices
 * through the CellValueChanged path, numeric and ROI text through CellValidating and CellEndEdit.
 * OnLoadSucc goes the other way, filling cells from the reader's bank options, and
 * UploadBankHandler is invoked with true after changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Storage.Configuration;
using Ixtelin.Reader;
using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Dev;
using ZTools;
using ZTools.UI.DataGrid;

namespace IDManager.View.Bank
{
    public partial class UCBank200 : IUCBank
    {
        #region define
        /// <summary>
        /// Edit state kept in the current cell's Tag: CellBeginEdit sets BeginEdit, and
        /// DataGridViewBank_CellLeave acts only while it sees BeginEdit, then resets it to Idle.
        /// </summary>
        enum CellStatus_E
        {
            Idle = 0,
            BeginEdit,
        }
        /// <summary>
        /// Each value is the grid row index of one setting, so the order here must match the order
        /// of the item names added to _ItemGroups (7 + 5 + 1 + 2 + 8 = 23 rows, matching the 23
        /// values from 0 to 22).
        /// </summary>
        enum ItemIndex_E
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
        /// Helper drawn over the grid that shows a button on cells of the rows in _btnCellIndexs
        /// and raises OnClick when it is pressed.
        /// </summary>
        private ZCellButton _ZCellButton;
        /// <summary>
        /// The combo box editing control captured in DataGridViewBank_EditingControlShowing;
        /// DataGridViewBank_CellLeave reads its SelectedIndex to update the bank configuration, so
        /// it must be set before an edit ends.
        /// </summary>
        private ComboBox _currentComboBox;

        /// <summary>
        /// Group name mapped to the item names shown under it; the groups are enumerated in the
        /// order they were added to build the rows, which is what keeps each row index equal to its
        /// ItemIndex_E value.
        /// </summary>
        Dictionary<System.String, List<System.String>> _ItemGroups = new Dictionary<System.String, List<System.String>>();
        /// <summary>
        /// Number of bank columns added after the two name columns, and the largest bank Id that
        /// OnLoadSucc will place in the grid.
        /// </summary>
        private const int BANK_MAX = 16;
        /// <summary>
        /// Rows whose bank cells are read-only and edited through the ZCellButton instead of in
        /// place.
        /// </summary>
        List<int> _btnCellIndexs = new List<int>() { (int)ItemIndex_E.CodeDetail };
        /// <summary>
        /// Only the keys are used here, to pick the rows that get numeric text cells and whose
        /// edits UpdateTextCellValue writes back.
        /// </summary>
        Dictionary<int, ValRange> _textNumCellIndexs = new Dictionary<int, ValRange>() {
        { (int)ItemIndex_E.TryCount, new ValRange(){Min=0,Max=100}},
        { (int)ItemIndex_E.DecTimeout, new ValRange(){Min=0,Max=100}},
        { (int)ItemIndex_E.ShutterDly, new ValRange(){Min=0,Max=100}},
        { (int)ItemIndex_E.OutputLength, new ValRange(){Min=0,Max=100}},
        { (int)ItemIndex_E.StartPosition, new ValRange(){Min=0,Max=100}},
        { (int)ItemIndex_E.Exposure, new ValRange(){Min=0,Max=100}},
        { (int)ItemIndex_E.Gain, new ValRange(){Min=0,Max=100}},
        { (int)ItemIndex_E.Filter1Cnt, new ValRange(){Min=0,Max=100}},
        { (int)ItemIndex_E.Filter2Cnt, new ValRange(){Min=0,Max=100}},        
        { (int)ItemIndex_E.Filter3Cnt, new ValRange(){Min=0,Max=100}},
        { (int)ItemIndex_E.Filter4Cnt, new ValRange(){Min=0,Max=100}}        
        };

        /// <summary>
        /// Rows whose bank cells become combo boxes; their selection is mapped to configuration
        /// values in DataGridViewBank_CellLeave.
        /// </summary>
        List<int> _comboCellIndexs = new List<int>() {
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
        #endregion

        /// <summary>
        /// The order matters: styling turns off the add-row placeholder before rows are added,
        /// cells are typed before defaults are set, and event handlers are attached only after all
        /// cells hold their defaults, so building the grid does not invoke the edit handlers.
        /// </summary>
        public UCBank200()
        {
            InitializeComponent();
            // Column 0 holds the group name and is hidden; column 1 shows the item name and is the
            // first visible column.
            dataGridViewBank.Columns[0].Visible = false;
            // Created before the rows exist; it is only shown later from
            // dataGridView_CellMouseEnter.
            _ZCellButton = new ZCellButton(dataGridViewBank);
            _ZCellButton.OnClick += _ZCellButton_OnClick;
            // Sets AllowUserToAddRows to false, so Rows.Count below counts only the rows added for
            // settings and the per-row loops do not meet a placeholder row.
            StyleDataGridView(dataGridViewBank);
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
            // Both name columns are read-only; only bank columns (index 2 and up) are editable,
            // which is why the handlers below ignore column indexes of 1 or less.
            dataGridViewBank.Columns[0].ReadOnly = true;
            dataGridViewBank.Columns[1].ReadOnly = true;
            // Registers the group column by name in RowMergeView's merge list.
            dataGridViewBank.MergeColumnNames.Add("ColGroup");

            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count.ToString());

            // rowNo is the index of the first row of the current group; for example the first
            // group adds rows 0 to 6, so rowNo becomes 7 and row 6 gets the thicker divider.
            int rowNo = 0;
            foreach (KeyValuePair<string, List<string>> kv in _ItemGroups)
            {
                int itemNo = 0;
                foreach (string item in kv.Value)
                {
                    dataGridViewBank.Rows.Add();
                    dataGridViewBank[1, rowNo + itemNo].Value = item;
                    dataGridViewBank[0, rowNo + itemNo].Value = kv.Key;
                    itemNo++;
                }
                rowNo += itemNo;
                // A divider height of 2 under the last row of each group separates the groups
                // visually.
                dataGridViewBank.Rows[rowNo - 1].DividerHeight = 2;
            }

            // Adds the 16 bank columns at indexes 2 to 17; the header number is i - 1, so column 2
            // is headed as bank 1 and column 17 as bank 16.
            for (int i = 2; i < (BANK_MAX + 2); i++)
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
                for (int j = 0; j < dataGridViewBank.Rows.Count; j++)
                {
                    // Each row gets one cell kind, checked in this order: combo rows, button rows,
                    // numeric rows; any other row (the ROI row) keeps the plain text cell of the
                    // new column.
                    if (_comboCellIndexs.Contains(j))
                    {
                        var dvcb = new DataGridViewComboBoxCell();
                        dataGridViewBank[i, j] = dvcb;
                        // For every combo row the item order is what the configuration mapping
                        // relies on: index 0 is the first item, and enum-valued settings store
                        // index + 1, so the default second decode item stands for decoder value 2.
                        if (j == (int)ItemIndex_E.DecodeType)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                dvcb.Items.AddRange(new[] { "Standard", "Advanced", "Expert" });
                                dataGridViewBank[i, j].Value = "Advanced";
                            }
                            else
                            {
                                dvcb.Items.AddRange(new[] { "轻量级", "中量级", "重量级" });
                                dataGridViewBank[i, j].Value = "中量级";
                            }
                        }
                        else if (j == (int)ItemIndex_E.Polarizing)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                dvcb.Items.AddRange(new[] { "All off", "Lighting1", "Lighting2", "All on" });
                                dataGridViewBank[i, j].Value = "All off";
                            }
                            else
                            {
                                dvcb.Items.AddRange(new[] { "全关", "开上部", "开下部", "全开" });
                                dataGridViewBank[i, j].Value = "全关";
                            }
                        }
                        else if (j == (int)ItemIndex_E.Filter1Type || j == (int)ItemIndex_E.Filter2Type || j == (int)ItemIndex_E.Filter3Type || j == (int)ItemIndex_E.Filter4Type)
                        {
                            if (AppConfig.Instance.Lan == "en")
                            {
                                dvcb.Items.AddRange(new[] { "Disable", "Equalize", "Dilation", "Erosion", "Morphological Open", "Morphological Close", "Median Filter", "Sharpen" });
                                dataGridViewBank[i, j].Value = "Disable";
                            }
                            else
                            {
                                dvcb.Items.AddRange(new[] { "禁用", "均衡化", "扩展", "收缩", "开运算", "闭运算", "中值", "锐化" });
                                dataGridViewBank[i, j].Value = "禁用";
                            }
                        }
                        else if (j == (int)ItemIndex_E.OutputDirection)
                        {

                            if (AppConfig.Instance.Lan == "en")
                            {
                                dvcb.Items.AddRange(new[] { "Forward", "Reverse" });
                                dataGridViewBank[i, j].Value = "Forward";
                            }
                            else
                            {
                                dvcb.Items.AddRange(new[] { "正向", "反向" });
                                dataGridViewBank[i, j].Value = "正向";
                            }
                        }
                        else
                        {
                            // The remaining combo rows (Enable, InverseRead, OutputLengthLimit)
                            // are two-state: index 0 means off and index 1 means on, matching the
                            // SelectedIndex == 1 tests in DataGridViewBank_CellLeave.
                            if (AppConfig.Instance.Lan == "en")
                            {
                                dvcb.Items.AddRange(new[] { "Disable", "Enable" });
                                dataGridViewBank[i, j].Value = "Disable";
                            }
                            else
                            {
                                dvcb.Items.AddRange(new[] { "禁用", "启用" });
                                dataGridViewBank[i, j].Value = "禁用";
                            }
                        }
                    }
                    else if (_btnCellIndexs.Contains(j))
                    {
                        // The code detail cell is not typed into; its text comes from OnLoadSucc
                        // and it is changed through the cell button dialog.
                        dataGridViewBank[i, j].ReadOnly = true;
                        dataGridViewBank[i, j].Value = 1;
                    }
                    else if (_textNumCellIndexs.Keys.Contains(j))
                    {
                        // Replaces the plain cell with a numeric cell built with the two values
                        // given per row, for example 0 and 32 for the retry count and 1 and 16 for
                        // each filter count.
                        switch (j)
                        {
                            case (int)ItemIndex_E.TryCount:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 32);
                                break;
                            case (int)ItemIndex_E.DecTimeout:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 1000 * 100);
                                break;
                            case (int)ItemIndex_E.ShutterDly:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 2550);
                                break;
                            case (int)ItemIndex_E.OutputLength:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 8 * 1000);
                                break;
                            case (int)ItemIndex_E.StartPosition:
                                dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(0, 8000 - 1);
                                break;
                            case (int)ItemIndex_E.Exposure:
                                {
                                    // When Reader is null, Reader?.DeviceModel is null, which is
                                    // not equal to DtypeVs200, so the else branch with 1 and
                                    // 5000000 is taken; 1 and 10000 are used only for that device
                                    // model.
                                    if (Reader?.DeviceModel == DeviceType_E.DtypeVs200)
                                    {
                                        dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 1000 * 10);
                                    }
                                    else
                                        dataGridViewBank[i, j] = new ZDataGridViewTextBoxNumericCell(1, 1000 * 5000);
                                }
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
                            default:
                                break;
                        }
                    }
                }
            }

            // These settings and the loops below run after the bank columns exist, so they cover
            // all 18 columns rather than only the two designer columns.
            dataGridViewBank.AllowUserToDeleteRows = false;
            dataGridViewBank.AllowUserToResizeRows = false;
            dataGridViewBank.AllowUserToResizeColumns = false;
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
            dataGridViewBank.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.AutoSizeMode = DataGridViewAutoSizeColumnMode.None);

            // Edits reach the configuration by two routes: combo changes go through
            // CellValueChanged into DataGridViewBank_CellLeave, while numeric and ROI text are
            // written by UpdateTextCellValue on both CellValidating and CellEndEdit.
            dataGridViewBank.CellMouseEnter += dataGridView_CellMouseEnter;
            dataGridViewBank.CellMouseLeave += dataGridView_CellMouseLeave;
            dataGridViewBank.CellValueChanged += DataGridViewBank_CellValueChanged;
            dataGridViewBank.CellBeginEdit += DataGridViewBank_CellBeginEdit;
            dataGridViewBank.EditingControlShowing += DataGridViewBank_EditingControlShowing;
            dataGridViewBank.CellEndEdit += DataGridViewBank_CellEndEdit;
            // Runs before the edit is committed, so UpdateTextCellValue may run both here and
            // again from CellEndEdit for the same edit; each run rewrites the bank fields from the
            // cell's content at that moment.
            dataGridViewBank.CellValidating += (object sender, DataGridViewCellValidatingEventArgs e) =>
            {
                UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
            };


            Console.WriteLine("Row:" + dataGridViewBank.Rows.Count.ToString());
            // The hidden rows keep their cells and indexes, so OnLoadSucc and the edit handlers
            // still address them by ItemIndex_E; only Enable, CodeDetail, Polarizing, Exposure and
            // Gain stay visible.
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

            // Runs last so it overrides the fonts of the direct child controls after the grid has
            // been styled.
            SetLanControl();
        }

        /// <summary>
        /// Only the English setting changes fonts; for any other language the fonts from the
        /// designer and StyleDataGridView stay as they are.
        /// </summary>
        private void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                foreach (Control ctrl in Controls)
                {
                    ctrl.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                }
            }
        }

        /// <summary>
        /// Every value change, including ones set from code such as in OnLoadSucc, runs the combo
        /// write-back and then invokes UploadBankHandler with true.
        /// </summary>
        private void DataGridViewBank_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The write-back below does nothing unless the current cell is tagged BeginEdit, so
            // changes not started by a user edit only reach the UploadBankHandler call.
            DataGridViewBank_CellLeave(sender, e);
            UploadBankHandler?.Invoke(true);
        }

        /// <summary>
        /// Writes one edited numeric or ROI cell into the matching bank of the changing
        /// configuration; the bank is Banks[col - 2], so column 2 updates Banks[0].
        /// </summary>
        private void UpdateTextCellValue(int row, int col)
        {
            // Combo and button rows are ignored here; they are handled by
            // DataGridViewBank_CellLeave and the cell button.
            if (row == (int)ItemIndex_E.ROI || _textNumCellIndexs.Keys.Contains(row))
            {
                // Columns 0 and 1 hold names, not bank values.
                if (col <= 1)
                    return;
                DeviceConfig deviceCfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
                // The configuration must hold exactly one bank per bank column (16) before any
                // index is taken; otherwise nothing is written and a message box is shown.
                if (deviceCfg != null && deviceCfg.NormalCfg != null
                    && deviceCfg.NormalCfg.BankOpt != null
                    && deviceCfg.NormalCfg.BankOpt.Banks.Count == dataGridViewBank.ColumnCount - 2
                    && deviceCfg.NormalCfg.BankOpt.Banks.Count > 0)
                {
                    BankChannelOpt bankCfg = deviceCfg.NormalCfg.BankOpt.Banks[col - 2];
                    if (_textNumCellIndexs.Keys.Contains(row))
                    {
                        // The cast yields null if the cell was not built as a numeric cell, in
                        // which case nothing is written.
                        var cell = dataGridViewBank[col, row] as ZDataGridViewTextBoxNumericCell;
                        if (cell != null)
                        {
                            switch (row)
                            {
                                case (int)ItemIndex_E.TryCount:
                                    bankCfg.CommonOpt.TryCount = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.DecTimeout:
                                    bankCfg.CommonOpt.DecodeTimeout = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.ShutterDly:
                                    bankCfg.CommonOpt.ShutterDelay = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.OutputLength:
                                    bankCfg.CodeOpt.OutputLen = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.StartPosition:
                                    bankCfg.CodeOpt.StartOffset = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.Exposure:
                                    bankCfg.SensorOpt.Exposure = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.Gain:
                                    bankCfg.SensorOpt.Gain = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.Filter1Cnt:
                                    // Each filter count is written only if the bank has that many
                                    // filters; with two filters, edits to the third and fourth
                                    // count rows are dropped.
                                    if (bankCfg.Filters.Count > 0)
                                        bankCfg.Filters[0].Count = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.Filter2Cnt:
                                    if (bankCfg.Filters.Count > 1)
                                        bankCfg.Filters[1].Count = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.Filter3Cnt:
                                    if (bankCfg.Filters.Count > 2)
                                        bankCfg.Filters[2].Count = cell.CurrentValue;
                                    break;
                                case (int)ItemIndex_E.Filter4Cnt:
                                    if (bankCfg.Filters.Count > 3)
                                        bankCfg.Filters[3].Count = cell.CurrentValue;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // ROI text is either -1 alone or a comma list of positive, distinct
                            // integers: "1,3" gives [1, 3], while "1,,3" (empty piece), "0", "a"
                            // or "2,2" (duplicate) set error.
                            List<int> roiIds = new List<int>();
                            bool error = false;
                            // A null cell value makes ToString throw here, which the catch below
                            // turns into the same format message.
                            var txt = dataGridViewBank[col, row].Value.ToString();
                            if (txt == "-1")
                            {
                                roiIds.Add(-1);
                            }
                            else
                            {
                                // The lambda keeps scanning after a bad piece; ids parsed before
                                // and after it are collected but discarded because error is set.
                                txt.Split(',').ToList().ForEach(x =>
                                {
                                    int idx = 0;
                                    if (x.Length > 0 && int.TryParse(x, out idx) && idx > 0 && !roiIds.Contains(idx))
                                        roiIds.Add(idx);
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
                            // The stored ROI list is replaced as a whole only when every piece was
                            // valid; on any error the bank keeps its previous ROI ids.
                            if (!error)
                            {
                                bankCfg.CommonOpt.RoiIds.Clear();
                                foreach (var item in roiIds)
                                {
                                    bankCfg.CommonOpt.RoiIds.Add(item);
                                }
                            }
                            // Logs the text whether or not it was accepted.
                            Logger.Debug("Update ROIs:" + txt);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("ROI编号格式有误");
                        }
                    }
                }
                else
                {
                    // Shown when the changing configuration is missing, has no banks or its bank
                    // count differs from the 16 bank columns.
                    MessageBox.Show("BankOpt is null or bank count != column count");
                }
            }
        }

        /// <summary>
        /// Writes numeric or ROI text back once the edit has ended; for combo rows
        /// UpdateTextCellValue returns without doing anything.
        /// </summary>
        private void DataGridViewBank_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Logger.Debug("Cell " + e.RowIndex.ToString());
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Marks Enter as handled so the key press is not passed on; all other keys pass through.
        /// </summary>
        private void DataGridViewBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Finishes an edit started in CellBeginEdit: commits it, maps a combo selection to the
        /// bank configuration, then compares the changing and current configurations and invokes
        /// UploadBankHandler with true if they differ.
        /// </summary>
        private void DataGridViewBank_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only while the current cell is tagged BeginEdit; a null Tag or Idle means no
            // user edit is pending.
            if (dataGridViewBank.CurrentCell != null && dataGridViewBank.CurrentCell.Tag != null && (CellStatus_E)dataGridViewBank.CurrentCell.Tag == CellStatus_E.BeginEdit)
            {
                // The tag is reset before EndEdit so that a nested call, from a CellValueChanged
                // raised while committing, finds Idle and returns at once instead of repeating
                // this work.
                dataGridViewBank.CurrentCell.Tag = CellStatus_E.Idle;
                dataGridViewBank.EndEdit();

                // Name columns skip the write-back but still reach the configuration comparison
                // below.
                if (e.ColumnIndex > 1)
                {
                    DeviceConfig deviceCfg = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);

                    if (deviceCfg != null && deviceCfg.NormalCfg != null
                        && deviceCfg.NormalCfg.BankOpt != null
                        && deviceCfg.NormalCfg.BankOpt.Banks.Count == dataGridViewBank.ColumnCount - 2
                        && deviceCfg.NormalCfg.BankOpt.Banks.Count > 0)
                    {
                        // Same bank mapping as UpdateTextCellValue: column 2 is Banks[0], column
                        // 17 is Banks[15].
                        BankChannelOpt bankCfg = deviceCfg.NormalCfg.BankOpt.Banks[e.ColumnIndex - 2];
                        // Needs both a combo row and a captured editing combo box; if no combo box
                        // was captured, the selection is not written.
                        if (_comboCellIndexs.FindIndex(0, x => x == e.RowIndex) >= 0 && _currentComboBox != null)
                        {
                            switch ((ItemIndex_E)e.RowIndex)
                            {
                                case ItemIndex_E.Enable:
                                    // Two-state rows store a bool: index 1 (enable) gives true,
                                    // index 0 gives false.
                                    bankCfg.CommonOpt.Enable = _currentComboBox.SelectedIndex == 1;
                                    Logger.Debug("-----------BANK:" + (e.ColumnIndex - 1).ToString() + "\tEnable:" + bankCfg.CommonOpt.Enable.ToString());
                                    break;
                                case ItemIndex_E.DecodeType:
                                    // Enum-valued rows store SelectedIndex + 1, so the first item
                                    // maps to enum value 1; OnLoadSucc subtracts 1 to go back, for
                                    // example decoder value 3 selects the third item.
                                    bankCfg.CommonOpt.DecoderType = (DecoderType_E)(_currentComboBox.SelectedIndex + 1);
                                    break;
                                case ItemIndex_E.InverseRead:
                                    bankCfg.CommonOpt.BInverseRead = _currentComboBox.SelectedIndex == 1;
                                    break;
                                case ItemIndex_E.OutputLengthLimit:
                                    bankCfg.CodeOpt.OutputLenLimit = _currentComboBox.SelectedIndex == 1;
                                    break;
                                case ItemIndex_E.OutputDirection:
                                    bankCfg.CodeOpt.CodeMode = (CodeOpt.Types.CodeMode_E)(_currentComboBox.SelectedIndex + 1);
                                    break;
                                case ItemIndex_E.Polarizing:
                                    bankCfg.LightOpt.Polarization = (LightOpt.Types.Polarizing_E)(_currentComboBox.SelectedIndex + 1);
                                    break;
                                case ItemIndex_E.Filter1Type:
                                    // Filter types are written only for filters the bank already
                                    // has, like the filter counts in UpdateTextCellValue.
                                    if (bankCfg.Filters.Count > 0)
                                        bankCfg.Filters[0].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                    break;
                                case ItemIndex_E.Filter2Type:
                                    if (bankCfg.Filters.Count > 1)
                                        bankCfg.Filters[1].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                    break;
                                case ItemIndex_E.Filter3Type:
                                    if (bankCfg.Filters.Count > 2)
                                        bankCfg.Filters[2].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                    break;
                                case ItemIndex_E.Filter4Type:
                                    if (bankCfg.Filters.Count > 3)
                                        bankCfg.Filters[3].Type = (FilterOpt.Types.FilterType_E)(_currentComboBox.SelectedIndex + 1);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("BankOpt is null or bank count != column count");
                        return;
                    }
                }

                // These calls take no serial number, unlike the bank write-back above; both the
                // normal and the global parts are compared, and a difference in either invokes
                // UploadBankHandler.
                DeviceConfig changingDeviceCfg = CoreUIManager.Instance.DeviceManager.ChangingConfig();
                DeviceConfig currentDeviceCfg = CoreUIManager.Instance.DeviceManager.CurrentConfig();
                NormalConfigOpt changing_cfg = changingDeviceCfg.NormalCfg as NormalConfigOpt;
                NormalConfigOpt current_cfg = currentDeviceCfg.NormalCfg as NormalConfigOpt;
                GlobalOpt changingGlobal = changingDeviceCfg.GlobalCfg as GlobalOpt; ;
                GlobalOpt currentGlobal = currentDeviceCfg.GlobalCfg as GlobalOpt;
                if (!changing_cfg.Equals(current_cfg)
                    || !changingGlobal.Equals(currentGlobal))
                {
                    UploadBankHandler?.Invoke(true);

                }
            }
        }

        /// <summary>
        /// Marks the cell being edited so DataGridViewBank_CellLeave knows a user edit is in
        /// progress.
        /// </summary>
        private void DataGridViewBank_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dataGridViewBank.CurrentCell.Tag = CellStatus_E.BeginEdit;
        }

        /// <summary>
        /// Opens the code detail dialog for the clicked bank and reloads the grid from the reader
        /// when the dialog returns OK.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            // The index passed on is 1-based: column 2 gives 1 and column 17 gives 16.
            int idx = e.ColumnIndex - 1;
            BankChannelOpt cfg = BankChannelOpt(idx);
            // Only the code detail row has a cell button, and it is the only row handled here.
            if (e.RowIndex == (int)ItemIndex_E.CodeDetail)
            {
                if (cfg != null && cfg.CodeOpt != null && cfg.CodeOpt.Codes != null)
                {
                    FrmSymbology frm = new FrmSymbology(idx, cfg.CodeOpt);
                    // On OK the whole grid is refreshed through OnLoadSucc so the code detail text
                    // and other cells show the reader's current bank options.
                    if (DialogResult.OK == frm.ShowDialog())
                        OnLoadSucc();
                }
                else
                {
                    MessageBox.Show("加载的条码未赋值");
                }
            }
        }

        /// <summary>
        /// Keeps the combo box editing control of a bank combo cell so DataGridViewBank_CellLeave
        /// can read its selection after the edit.
        /// </summary>
        private void DataGridViewBank_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // For other cells _currentComboBox keeps its previous value rather than being cleared.
            if (dataGridViewBank.CurrentCell.ColumnIndex > 1 && _comboCellIndexs.FindIndex(0, x => x == dataGridViewBank.CurrentCell.RowIndex) >= 0)
            {
                _currentComboBox = e.Control as ComboBox ;
            }
        }

        /// <summary>
        /// Applies header and cell fonts, colors and borders; any exception from styling is written
        /// to the console and the grid is left partly styled.
        /// </summary>
        public void StyleDataGridView(DataGridView dgv)
        {
            try
            {
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point);
                dgv.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.ControlDark;
                dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, GraphicsUnit.Point);
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                dgv.DefaultCellStyle.BackColor = Color.Empty;
                // Without the add-row placeholder, Rows.Count equals the number of setting rows,
                // which the constructor loops and the row-to-enum mapping rely on.
                dgv.AllowUserToAddRows = false;
                dgv.RowHeadersVisible = false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Fills the bank columns from the reader's bank options; returns without changes when
        /// there is no reader, no options or no bank list.
        /// </summary>
        public override void OnLoadSucc()
        {
            // Each cell assignment below raises CellValueChanged, so loading invokes
            // UploadBankHandler once per changed cell.
            SetBankOpt cfg = Reader?.BankOpt();
            if (cfg == null || cfg.Banks == null)
                return;
            foreach (var n in cfg.Banks)
            {
                // Banks without an Id or with an Id above 16 are skipped; there is no grid column
                // for them.
                if (n.Id.HasValue && n.Id.Value <= BANK_MAX)
                {
                    // Bank Id 1 goes to column 2, the column headed as bank 1; Id 16 goes to
                    // column 17.
                    int col = n.Id.Value + 1;
                    int rowIndex = (int)ItemIndex_E.Enable;
                    // Combo cells are set by picking the item object itself, so the value always
                    // matches one of the cell's items; true picks index 1 and false index 0.
                    dataGridViewBank[col, rowIndex].Value = (dataGridViewBank[col, rowIndex] as DataGridViewComboBoxCell)?.Items[n.CommonOpt.Enable.Value ? 1 : 0];
                    rowIndex = (int)ItemIndex_E.DecodeType;
                    // An enum value of 0 has no matching item, so the cell keeps its current
                    // value; otherwise value v selects item v - 1.
                    if (n.CommonOpt.DecoderType > 0)
                        dataGridViewBank[col, rowIndex].Value = (dataGridViewBank[col, rowIndex] as DataGridViewComboBoxCell)?.Items[(int)n.CommonOpt.DecoderType - 1];
                    rowIndex = (int)ItemIndex_E.TryCount;
                    // rowIndex++ walks consecutive rows: TryCount (2), DecTimeout (3), ShutterDly
                    // (4), and then the ROI row (5) below.
                    dataGridViewBank[col, rowIndex++].Value = n.CommonOpt.TryCount.Value;
                    dataGridViewBank[col, rowIndex++].Value = n.CommonOpt.DecodeTimeout.Value;
                    dataGridViewBank[col, rowIndex++].Value = n.CommonOpt.ShutterDelay.Value;
                    // Joins the ROI ids with commas, for example [1, 3] becomes "1,3"; an empty or
                    // null list is shown as "-1", the same text UpdateTextCellValue accepts as the
                    // single id -1.
                    string txt = "";
                    if (n.CommonOpt.RoiIds != null)
                    {
                        foreach (var m in n.CommonOpt.RoiIds)
                        {
                            if (txt == "")
                            {
                                txt = m.ToString();
                            }
                            else
                            {
                                txt += "," + m.ToString();
                            }
                        }
                    }
                    dataGridViewBank[col, rowIndex++].Value = txt.Length == 0 ? "-1" : txt;
                    rowIndex = (int)ItemIndex_E.InverseRead;
                    dataGridViewBank[col, rowIndex].Value = (dataGridViewBank[col, rowIndex] as DataGridViewComboBoxCell)?.Items[n.CommonOpt.BInverseRead.Value ? 1 : 0];

                    rowIndex = (int)ItemIndex_E.CodeDetail;
                    // The code detail cell shows the text returned for this bank Id.
                    dataGridViewBank[col, rowIndex++].Value = CodeNamesEnabled(n.Id.Value);
                    rowIndex = (int)ItemIndex_E.OutputLengthLimit;
                    dataGridViewBank[col, rowIndex].Value = (dataGridViewBank[col, rowIndex] as DataGridViewComboBoxCell)?.Items[n.CodeOpt.OutputLenLimit.Value ? 1 : 0];
                    rowIndex = (int)ItemIndex_E.OutputDirection;
                    if (n.CodeOpt.CodeMode != 0)
                        dataGridViewBank[col, rowIndex].Value = (dataGridViewBank[col, rowIndex] as DataGridViewComboBoxCell)?.Items[(int)n.CodeOpt.CodeMode - 1];
                    rowIndex = (int)ItemIndex_E.OutputLength;
                    // Writes OutputLength (10) and StartPosition (11) in turn.
                    dataGridViewBank[col, rowIndex++].Value = n.CodeOpt.OutputLen.Value;
                    dataGridViewBank[col, rowIndex++].Value = n.CodeOpt.StartOffset.Value;

                    rowIndex = (int)ItemIndex_E.Polarizing;
                    // Polarization 0 leaves the combo at its current value; 1 to 4 select the four
                    // lighting items.
                    if (n.LightOpt.Polarization > 0)
                        dataGridViewBank[col, rowIndex].Value = (dataGridViewBank[col, rowIndex] as DataGridViewComboBoxCell)?.Items[(int)n.LightOpt.Polarization - 1];
                    rowIndex = (int)ItemIndex_E.Exposure;
                    dataGridViewBank[col, rowIndex++].Value = n.SensorOpt.Exposure.Value;
                    dataGridViewBank[col, rowIndex++].Value = n.SensorOpt.Gain.Value;
                    // After Gain, rowIndex is 15 (Filter1Type); each filter fills a type row and
                    // then a count row, so four filters fill rows 15 to 22.
                    for (int i = 0; i < n.Filters.Count; i++)
                    {
                        // A filter type of 0 leaves the type cell unchanged, but rowIndex still
                        // advances so the count lands on the right row.
                        if (n.Filters[i].Type != 0)
                            dataGridViewBank[col, rowIndex].Value = (dataGridViewBank[col, rowIndex] as DataGridViewComboBoxCell)?.Items[(int)n.Filters[i].Type - 1];
                        rowIndex++;
                        dataGridViewBank[col, rowIndex++].Value = n.Filters[i].Count.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the cell button when the mouse enters a bank cell of a button row; header cells
        /// (index -1) and name columns are ignored.
        /// </summary>
        private void dataGridView_CellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            if (e.ColumnIndex > 1 && _btnCellIndexs.Contains(e.RowIndex))
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }
        }

        private void dataGridView_CellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(Control.MousePosition))
            {

            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Opens the code limit dialog for the current reader and waits for it to close; its result
        /// is not used.
        /// </summary>
        private void _btnDetail_Click(object sender, EventArgs e)
        {
            FrmCodeLimit frm = new FrmCodeLimit(Reader);
            frm.ShowDialog();
        }

        /// <summary>
        /// Any text change in that editor invokes UploadBankHandler with true.
        /// </summary>
        private void _numEditCodeCnt_TextChanged(object sender, EventArgs e)
        {
            UploadBankHandler?.Invoke(true);
        }

        private void doubleBufferedGroupBox1_Enter(object sender, EventArgs e)
        {

        }
    }
}
