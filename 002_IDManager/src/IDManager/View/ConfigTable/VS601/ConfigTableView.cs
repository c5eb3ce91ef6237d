/*
 * Shows reader settings as a two-column tree grid of group rows and value rows. It loads values
 * from the reader's option objects and writes user edits back into those same objects. The
 * constructor sets up the columns and event handlers, then Init builds a language-specific
 * ConfigItem tree that UpdateUI turns into nodes and cells. OnLoadSucc fetches the option objects
 * through UpdateReaderData and fills every value cell with isNoise set, so the fill does not count
 * as an edit. Edits come back by three paths: committed text through UpdateTextCellValue, combo
 * selections through LastColumnComboSelectionChanged, and IP or hex values through dialogs opened
 * by the floating cell button.
 */
using AdvancedDataGridView;
using Google.Protobuf;
using IDManager.CommonUtility;
using IDManager.Common;
using IDManager.View.Bank;
using IDManager.View.Common.View;
using iVision.UI;
using Ixtelin.Reader.Net.Fbus;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZTools.UI.DataGrid;

namespace IDManager.View.ConfigTable.VS601
{
    /// <summary>
    /// Tree grid whose column 0 holds setting names and column 1 holds one value cell per setting.
    /// Every handler below reads the setting's ConfigItem from the value cell's Tag and switches on
    /// its ConfigItem_E to find the option field to read or write.
    /// </summary>
    internal class ConfigTableView
        : IConfigTable
    {
        /// <summary>
        /// Creates the value cell for each leaf ConfigItem in CreateSubItems and exposes the
        /// created cells through AllCells, which OnLoadSucc walks to refresh the values.
        /// </summary>
        DataGridViewCellFactory _DataGridViewCellFactory = new DataGridViewCellFactory();

        /// <summary>
        /// Top-level group items built by Init; UpdateUI adds one root node per entry, in list
        /// order, and recurses into each entry's SubItems.
        /// </summary>
        List<ConfigItem> _ConfigItems = new List<ConfigItem>();

        // 保存所有的读码器设置项
        Dictionary<string, ConfigItem> _ConfigItemDict = new Dictionary<string, ConfigItem>();

        /// <summary>
        /// Button drawn over a single cell for IP, hex and custom items. CellMouseEnter shows it,
        /// CellMouseLeave hides it, and its OnClick opens the input dialog that matches the item's
        /// value type.
        /// </summary>
        ZCellButton _ZCellButton;

        // 默认构造函数
        public ConfigTableView()
        {
            // The control paints everything itself inside WM_PAINT into a double buffer, which
            // reduces flicker when rows change color or the cell button is shown and hidden.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw | 
                ControlStyles.Selectable |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            // Any columns already present are removed so the grid has exactly two columns: index 0
            // for names and index 1 for values. The handlers test for column index 1 and read
            // Cells[1] of a row, so this order must not change.
            Columns.Clear();
            TreeGridColumn column1 = new TreeGridColumn();
            column1.Name = "Column1";
            // Header text follows AppConfig.Instance.Lan: "en" gives English headers and any other
            // value gives the Chinese ones, the same rule Init uses for item names.
            if (AppConfig.Instance.Lan == "en")
            {
                column1.HeaderText = "Item";
            }
            else
            {
                column1.HeaderText = "设置项";
            }
            
            column1.MinimumWidth = 300;
            // Sorting is disabled because rows must stay in tree order, with children directly
            // under their group row.
            column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            column1.DefaultNodeImage = null;

            DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
            column2.Name = "Column2";
            if (AppConfig.Instance.Lan == "en")
            {
                column2.HeaderText = "Value";
            }
            else
            {
                column2.HeaderText = "参数值";
            }
            
            column2.Width = 100;
            column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // With Fill, the grid sizes this column to take the width left over after the name
            // column; the Width of 100 only serves until the grid lays out.
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns.AddRange(column1, column2);
            // EditOnEnter starts editing as soon as a cell becomes current, so
            // EditingControlShowing runs and attaches the key filter or the combo selection
            // handler without an extra click or F2.
            base.EditMode = DataGridViewEditMode.EditOnEnter;
            // Only the value rows can be edited; CreateSubItems sets group rows and Ip, Hex and
            // Custom rows to read-only.
            base.ReadOnly = false;
            base.AllowUserToAddRows = false;
            base.AllowUserToDeleteRows = false;
            EditMode = DataGridViewEditMode.EditOnEnter;
            CellBeginEdit += ConfigTableView_CellBeginEdit;
            this.DoubleBuffered = true;
            // The cell button is created with this grid as its owner, and its clicks are routed to
            // _ZCellButton_OnClick.
            _ZCellButton = new ZCellButton(this);
            _ZCellButton.OnClick += _ZCellButton_OnClick;
            // Mouse enter and leave on cells decide whether the floating button is shown for the
            // cell under the pointer.
            CellMouseEnter += ConfigTableView_CellMouseEnter;
            CellMouseLeave += ConfigTableView_CellMouseLeave;
            CellBeginEdit += ConfigTableView_CellBeginEdit;
            CellEndEdit += ConfigTableView_CellEndEdit;
            CellValidating += ConfigTableView_CellValidating;
            KeyDown += ConfigTableView_KeyDown;
            EditingControlShowing += ConfigTableView_EditingControlShowing;
            // CellValueChanged turns committed changes into option writes and yellow edit marks;
            // isNoise lets loads bypass it.
            CellValueChanged += ConfigTableView_CellValueChanged;
            // Grid data errors are logged instead of reaching the grid's default error dialog.
            DataError += ConfigTableView_DataError;
            // Init runs after every handler is attached; isNoise is still true at that point, so
            // values given to the new cells are not treated as edits.
            Init();
        }

        /// <summary>
        /// Marks a changed row and routes the change. Text values are written into the option
        /// objects through UpdateTextCellValue; combo values were already written by
        /// LastColumnComboSelectionChanged while the selection changed, so for them only the upload
        /// signal is raised here.
        /// </summary>
        private void ConfigTableView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes in the header row (index -1) are ignored.
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = this.Rows[e.RowIndex];
                // The foreground is reset to black for loads and edits alike, before the isNoise
                // check.
                row.DefaultCellStyle.ForeColor = Color.Black;
                // While OnLoadSucc fills cells isNoise is true, so loaded values are neither
                // written back nor marked yellow.
                if (isNoise)
                {
                    return;
                }
                // UpdateTextCellValue returns at once for List items, so for combo cells this call
                // validates and stores nothing.
                UpdateTextCellValue(e.RowIndex, e.ColumnIndex);

                // Yellow marks a row edited since the last load; OnLoadSucc resets it to white.
                row.DefaultCellStyle.BackColor = Color.Yellow;

                // 处理Combox相关的控件
                if (this.Rows[e.RowIndex].Cells[1] is DataGridViewComboBoxCell cell1)
                {
                    // Because UpdateTextCellValue skips List items, the upload signal for a
                    // committed combo change is raised here instead.
                    UploadConfigHandler?.Invoke(true);
                    cell1.FlatStyle = FlatStyle.Flat;
                    // Combo cells draw their own background, so the yellow mark is also set on the
                    // cell style with a flat look.
                    cell1.Style.BackColor = Color.Yellow;
                }
            }
            
        }

        private void ConfigTableView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only the exception text is logged; the grid gets no further handling of the error
            // here.
            ZTools.Logger.Error(e.Exception.ToString());
        }

        /// <summary>
        /// Refreshes every value cell from the reader. UpdateReaderData caches the option objects,
        /// then each cell's ConfigItem_E selects the field to show. Combo cells get the item at
        /// index enum value minus 1, or index 1 for true and 0 for false, which is the reverse of
        /// the mapping in LastColumnComboSelectionChanged.
        /// </summary>
        public override void OnLoadSucc()
        {
            // Without a reader holder there is nothing to read, so the user is warned in the UI
            // language and the cells keep their current values.
            if (_ReaderHolder == null)
            {
                if (AppConfig.Instance.Lan == "en")
                {
                    CommonUtility.ShowMessage.Warn("Please connect the device first", "Tips");
                }
                else
                {
                    CommonUtility.ShowMessage.Warn("请先连接设备", "提示");
                }
                return;
            }
            // isNoise is set before any cell is touched and cleared at the end, so
            // CellValueChanged treats none of these assignments as edits.
            isNoise = true;
            UpdateReaderData();
            // One pass per value cell; the cell's RowIndex locates its row so that the yellow edit
            // mark can be cleared.
            foreach (DataGridViewCell cell in _DataGridViewCellFactory.AllCells.Values)
            {
                // Row and combo styles go back to white, which clears the marks CellValueChanged
                // set on earlier edits.
                this.Rows[cell.RowIndex].DefaultCellStyle.BackColor = Color.White;
                if (this.Rows[cell.RowIndex].Cells[1] is DataGridViewComboBoxCell cell1)
                {
                    cell1.FlatStyle = FlatStyle.Flat;
                    cell1.Style.BackColor = Color.White;
                }
                // The try sits inside the loop, so an exception for one cell is logged and the
                // remaining cells are still filled.
                try
                {
                    ConfigItem item = cell.Tag as ConfigItem;
                    if (item != null)
                    {
                        DataGridViewComboBoxCell comboBoxItem = null;
                        // comboBoxItem is set only for List items, and the combo cases below read
                        // from it.
                        if (item.Range.ValueType == ValueType_E.List)
                            comboBoxItem = cell as DataGridViewComboBoxCell;
                        switch (item.ConfigItem_E)
                        {
                            // 串口设置
                            case ConfigItem_E.RS232_Enable:
                                // Booleans map false to Items[0] and true to Items[1], matching
                                // the SelectedIndex == 1 test used when the choice is written
                                // back.
                                comboBoxItem.Value = comboBoxItem.Items[_SerialPortOpt.IsEnable == true ? 1 : 0];
                                break;
                            case ConfigItem_E.RS232_Baud:
                                // The enum value minus one is the item index: a Baudrate value of
                                // 3 selects Items[2], which is "38400" in the list Init builds.
                                comboBoxItem.Value = comboBoxItem.Items[(int)_SerialPortOpt.Baudrate - 1];
                                break;
                            case ConfigItem_E.RS232_DataBits:
                                comboBoxItem.Value = comboBoxItem.Items[(int)_SerialPortOpt.DataBits - 1];
                                break;
                            case ConfigItem_E.RS232_StopBits:
                                comboBoxItem.Value = comboBoxItem.Items[(int)_SerialPortOpt.StopBits - 1];
                                break;
                            case ConfigItem_E.RS232_Parity:
                                comboBoxItem.Value = comboBoxItem.Items[(int)_SerialPortOpt.Parity - 1];
                                break;
                            case ConfigItem_E.RS232_Mode:
                                comboBoxItem.Value = comboBoxItem.Items[(int)_SerialPortOpt.CommMethod - 1];
                                break;
                            // 以太网设置
                            case ConfigItem_E.Nwk_IP:
                                // IP addresses are shown as the stored strings; these rows are
                                // read-only and change only through the IP dialog.
                                cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress;
                                break;
                            case ConfigItem_E.Nwk_SubMask:
                                cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask;
                                break;
                            case ConfigItem_E.Nwk_Gateway:
                                cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway;
                                break;
                            case ConfigItem_E.NwkSvr_Mode:
                                // The server mode has two items: Items[0] when the TCP server is
                                // disabled and Items[1] when it is enabled.
                                comboBoxItem.Value = comboBoxItem.Items[_TcpServerOpt.Enabled.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.NwkSvr_TCPPort:
                                cell.Value = _TcpServerOpt.Port;
                                break;
                            case ConfigItem_E.NwkClient_Mode:
                                // The client mode combo folds the per-client flags into one
                                // choice: TCP client 0 enabled gives Items[1], otherwise UDP
                                // client 0 enabled gives Items[2], otherwise Items[0]. Only the
                                // first client of each kind is read, and TCP wins when both are
                                // enabled.
                                if (_EthernetClient.TcpClients[0].Enabled.Value)
                                {
                                    comboBoxItem.Value = comboBoxItem.Items[1];
                                }
                                else if (_EthernetClient.UdpClients[0].Enabled.Value)
                                {
                                    comboBoxItem.Value = comboBoxItem.Items[2];
                                }
                                else
                                {
                                    comboBoxItem.Value = comboBoxItem.Items[0];
                                }
                                break;
                            case ConfigItem_E.NwkClient_TCPIP1:
                                // Each protocol has two connections: index 0 of TcpClients or
                                // UdpClients feeds the Connection1 rows and index 1 the
                                // Connection2 rows.
                                cell.Value = _EthernetClient.TcpClients[0].IpAddress;
                                break;
                            case ConfigItem_E.NwkClient_TCPIP2:
                                cell.Value = _EthernetClient.TcpClients[1].IpAddress;
                                break;
                            case ConfigItem_E.NwkClient_UDPIP1:
                                cell.Value = _EthernetClient.UdpClients[0].IpAddress;
                                break;
                            case ConfigItem_E.NwkClient_UDPIP2:
                                cell.Value = _EthernetClient.UdpClients[1].IpAddress;
                                break;
                            case ConfigItem_E.NwkClient_TCPPort1:
                                // Ports are shown as the numbers stored in the option; edits come
                                // back through UpdateTextCellValue as ushort.
                                cell.Value = _EthernetClient.TcpClients[0].Port;
                                break;
                            case ConfigItem_E.NwkClient_TCPPort2:
                                cell.Value = _EthernetClient.TcpClients[1].Port;
                                break;
                            case ConfigItem_E.NwkClient_UDPPort1:
                                cell.Value = _EthernetClient.UdpClients[0].Port;
                                break;
                            case ConfigItem_E.NwkClient_UDPPort2:
                                cell.Value = _EthernetClient.UdpClients[1].Port;
                                break;
                            // FTP设置
                            case ConfigItem_E.FTP_Enable:
                                comboBoxItem.Value = comboBoxItem.Items[_FtpOutputOpt.BEnable.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_User:
                                cell.Value = _FtpOutputOpt.Opt.User;
                                break;
                            case ConfigItem_E.FTP_Pwd:
                                // The password is shown as stored in the cell; only the log output
                                // in UpdateTextCellValue masks it.
                                cell.Value = _FtpOutputOpt.Opt.Password;
                                break;
                            case ConfigItem_E.FTP_IP:
                                cell.Value = _FtpOutputOpt.Opt.IpAddress;
                                break;
                            case ConfigItem_E.FTP_AlwaysReq:
                                comboBoxItem.Value = comboBoxItem.Items[_FtpOutputOpt.Opt.BKeepConnected.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_Dir:
                                cell.Value = _FtpOutputOpt.DirName;
                                break;
                            case ConfigItem_E.FTP_FileName:
                                cell.Value = _FtpOutputOpt.FileName;
                                break;
                            case ConfigItem_E.FTP_PassiveMode:
                                comboBoxItem.Value = comboBoxItem.Items[_FtpOutputOpt.Opt.BPassive.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_SendAppend:
                                comboBoxItem.Value = comboBoxItem.Items[_FtpOutputOpt.BAppendData.Value ? 1 : 0];
                                break;
                            // 工业协议
                            case ConfigItem_E.FBus_Type:
                                // Fieldbus type follows the same minus-one rule: enum value 1
                                // selects Items[0], "Disable" in the list Init builds.
                                comboBoxItem.Value = comboBoxItem.Items[(int)_FieldbusOpt.FieldbusType - 1];
                                break;
                            // 数据格式
                            case ConfigItem_E.Data_Prefix:
                                // Byte options are shown as hex text. A null Prefix shows as an
                                // empty string instead of throwing.
                                cell.Value = _DataFormatOpt.Prefix == null ? "" : BinaryConverter.BinaryToHexString(_DataFormatOpt.Prefix.ToByteArray());
                                break;
                            case ConfigItem_E.Data_Suffix:
                                cell.Value = _DataFormatOpt.Suffix == null ? "" : BinaryConverter.BinaryToHexString(_DataFormatOpt.Suffix.ToByteArray());
                                break;
                            case ConfigItem_E.Data_Separator:
                                // Separator bytes are shown in hex like the prefix; Init gives
                                // this item a maximum of 1, which limits the hex dialog.
                                cell.Value = BinaryConverter.BinaryToHexString(_DataFormatOpt.PartitionMark.ToByteArray());
                                break;
                            case ConfigItem_E.Data_InnerSeparator:
                                cell.Value = BinaryConverter.BinaryToHexString(_DataFormatOpt.InterDelimiter.ToByteArray());
                                break;
                            case ConfigItem_E.Data_AppendLen:
                                comboBoxItem.Value = comboBoxItem.Items[_DataFormatOpt.DataItemOpt.BAddDataLen.Value ? 1 : 0];

                                break;
                            case ConfigItem_E.Data_AppendChecksum:
                                comboBoxItem.Value = comboBoxItem.Items[_DataFormatOpt.DataItemOpt.BAddChksum.Value ? 1 : 0];
                                break;
                            // 操作模式
                            case ConfigItem_E.Timing_TestModeOnStartup:
                                // Each trigger flag follows the boolean rule, Items[1] for true
                                // and Items[0] for false.
                                comboBoxItem.Value = comboBoxItem.Items[_TriggerOpt.BRunTestModeOnStartUp.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Timing_Mode:
                                // Trigger mode value 1 selects the level trigger item and value 2
                                // the single pulse item, per the list order in Init.
                                comboBoxItem.Value = comboBoxItem.Items[(int)_TriggerOpt.TrigSignalOpt.TrigSignalE - 1];
                                break;
                            case ConfigItem_E.Timing_TrigOnCmd:
                                // Trigger on and off commands are byte strings shown as hex and
                                // edited only through the hex dialog.
                                cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.TrigCommand.ToByteArray());
                                break;
                            case ConfigItem_E.Timing_TrigOffCmd:
                                cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.UntrigCommand.ToByteArray());
                                break;
                            case ConfigItem_E.Read_Mode:
                                // Read mode value minus one picks among single, continuous and
                                // burst reading in the order Init lists them.
                                comboBoxItem.Value = comboBoxItem.Items[(int)_TriggerOpt.TrigModeE - 1];
                                break;
                            case ConfigItem_E.Read_ErrorString:
                                cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.ErrReadMsg.ToByteArray());
                                break;
                            case ConfigItem_E.Read_DataSentTiming:
                                comboBoxItem.Value = comboBoxItem.Items[(int)_TriggerOpt.DataSendTimeE - 1];
                                break;
                            case ConfigItem_E.Grp_Mode:
                                comboBoxItem.Value = comboBoxItem.Items[(int)_GroupingOpt.GrpMode - 1];
                                break;
                            case ConfigItem_E.Grp_Name:
                                // Group name is shown as text and written back as a string in
                                // UpdateTextCellValue.
                                cell.Value = _GroupingOpt.GrpName.ToString();
                                break;
                            case ConfigItem_E.Grp_UnitID:
                                // A missing SlaveOpt leaves the cell with its previous value. Unit
                                // ID 0 stands for master: with BMaster true the cell shows "0",
                                // otherwise the slave id, so NSlaveId 5 shows "5".
                                // UpdateTextCellValue applies the same rule in reverse.
                                if (_GroupingOpt.SlaveOpt != null)
                                    cell.Value = !_GroupingOpt.BMaster.Value ? _GroupingOpt.SlaveOpt.NSlaveId.ToString() : "0"; 
                                break;
                            case ConfigItem_E.Grp_DataCnt:
                                // The code count is shown only when MasterOpt exists; otherwise
                                // the cell keeps its previous value.
                                if (_GroupingOpt.MasterOpt != null)
                                    cell.Value = _GroupingOpt.MasterOpt.NMultiHeadCodeCnt.ToString();
                                break;
                            // 验证
                            case ConfigItem_E.Match_Enable:
                                comboBoxItem.Value = comboBoxItem.Items[_VerifyOpt.BEnableMatchLevel.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Match_Threshold:
                                // When MatchLvlThreshold is null the null-conditional leaves the
                                // cell value null, and UpdateTextCellValue ignores cells with a
                                // null value.
                                cell.Value = _VerifyOpt.MatchLvlThreshold?.ToString();
                                break;
                            case ConfigItem_E.DFmt_EnableJS:
                                comboBoxItem.Value = comboBoxItem.Items[_DataFormatOpt.BUseScrpit.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_BankID:
                                comboBoxItem.Value = comboBoxItem.Items[_DataFormatOpt.DataItemOpt.BAddBankId.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_CodeCenter:
                                comboBoxItem.Value = comboBoxItem.Items[_DataFormatOpt.DataItemOpt.BAddCodeCenter.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ImageName:
                                comboBoxItem.Value = comboBoxItem.Items[_DataFormatOpt.DataItemOpt.BAddImgFileName.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ReadTime:
                                comboBoxItem.Value = comboBoxItem.Items[_DataFormatOpt.DataItemOpt.BAddReadTime.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ScanCounter:
                                comboBoxItem.Value = comboBoxItem.Items[_DataFormatOpt.DataItemOpt.BAddScanCnt.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_Symbology:
                                comboBoxItem.Value = comboBoxItem.Items[_DataFormatOpt.DataItemOpt.BAddSymbology.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.DataCmp_Mode:
                                // Comparison type value 1 selects "Normal" and value 2
                                // "Sequential", by the list order in Init.
                                comboBoxItem.Value = comboBoxItem.Items[(int)_MiscOpt.MiscOpt.CompareTypeE - 1];
                                break;
                            case ConfigItem_E.DataCmp_Offset:
                                // Offset, length and step are numbers shown as text and parsed
                                // back as ushort after validation.
                                cell.Value = _MiscOpt.MiscOpt.InitVal.ToString();
                                break;
                            case ConfigItem_E.DataCmp_Length:
                                cell.Value = _MiscOpt.MiscOpt.DigitLength.ToString();
                                break;
                            case ConfigItem_E.DataCmp_Preset:
                                // A null preset shows as an empty string; otherwise its bytes are
                                // shown in hex.
                                cell.Value = _MiscOpt.MiscOpt.Preset == null ? "" : BinaryConverter.BinaryToHexString(_MiscOpt.MiscOpt.Preset.ToByteArray());
                                break;
                            case ConfigItem_E.DataCmp_Step:
                                cell.Value = _MiscOpt.MiscOpt.Increment.ToString();
                                break;
                            //  输入端
                            case ConfigItem_E.Input_Polarity:
                                // Input settings come from _InputOpt; the per-channel cases below
                                // read _InChannel1, the first channel picked by UpdateReaderData.
                                comboBoxItem.Value= comboBoxItem.Items[(int)_InputOpt.InputOpt.Polarity - 1];
                                break;
                            case ConfigItem_E.Input_Duration:
                                // Input_Duration is a combo whose items are the numbers
                                // themselves, so the debounce time is set as text rather than by
                                // index; LastColumnComboSelectionChanged parses the text back the
                                // same way.
                                cell.Value= _InputOpt.InputOpt.DebounceTime.ToString();
                                break;
                            case ConfigItem_E.Input_Ch1_Function:
                                comboBoxItem.Value = comboBoxItem.Items[(int)_InChannel1.Funcs - 1];
                                break;
                            case ConfigItem_E.Input_Ch1_CaptureBank:
                                // Capture bank id is a plain number shown as text.
                                cell.Value = _InChannel1.CaptureBankId.ToString();
                                break;
                            case ConfigItem_E.Input_Ch1_StartupEnable:
                                comboBoxItem.Value = comboBoxItem.Items[_InChannel1.TrigAtPowerOn.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Input_Ch1_TestMode:
                                comboBoxItem.Value = comboBoxItem.Items[(int)_InChannel1.TestMode - 1];
                                break;

                            //  输出端
                            case ConfigItem_E.Output_TrgBusyEnable:
                                // Busy-at-power-on is a boolean on the output options, not on a
                                // channel.
                                comboBoxItem.Value = comboBoxItem.Items[_OutputOpt.OutputOpt.BEnableBusy.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Output_Duration:
                                cell.Value = _OutputOpt.OutputOpt.DurationTime.ToString();
                                break;
                            // 保存图像
                            case ConfigItem_E.Saving_OKImageMode:
                                // Each image saving mode uses the minus-one rule; value 1 selects
                                // "Disable" in the list Init builds.
                                comboBoxItem.Value = comboBoxItem.Items[(int)_ImageSavingOpt.OkImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_NGImageMode:
                                comboBoxItem.Value = comboBoxItem.Items[(int)_ImageSavingOpt.NgImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_ErrorImageMode:
                                comboBoxItem.Value = comboBoxItem.Items[(int)_ImageSavingOpt.ErrImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_UnstableImageMode:
                                comboBoxItem.Value = comboBoxItem.Items[(int)_ImageSavingOpt.UnstableImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_CapturedImageMode:
                                comboBoxItem.Value = comboBoxItem.Items[(int)_ImageSavingOpt.CamImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_ImgFormat:
                                comboBoxItem.Value = comboBoxItem.Items[(int)_ImageSavingOpt.ImageFormat - 1];
                                break;
                            case ConfigItem_E.Saving_Quality:
                                // Image quality is shown as text.
                                cell.Value = _ImageSavingOpt.ImageQuality.ToString();
                                break;
                            case ConfigItem_E.Saving_Binning:
                                comboBoxItem.Value = comboBoxItem.Items[(int)_ImageSavingOpt.Binning - 1];
                                break;
                            case ConfigItem_E.Saving_Mode:
                                comboBoxItem.Value = comboBoxItem.Items[(int)_ImageSavingOpt.SavingMode - 1];
                                break;
                            case ConfigItem_E.Saving_ImageCnt:
                                // The trigger save count is shown as text and edited within the 1
                                // to 32 range Init gives it.
                                cell.Value = _ImageSavingOpt.TrgSaveCount.ToString();
                                break;

                            // 图像保存FTP
                            case ConfigItem_E.SavingFtp_IPAddr:
                                // Image-saving FTP settings live on their own FtpImageSavingOpt,
                                // separate from the data output FTP settings above.
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.IpAddress;
                                break;
                            case ConfigItem_E.SavingFtp_User:
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.User;
                                break;
                            case ConfigItem_E.SavingFtp_Pwd:
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.Password;
                                break;
                            case ConfigItem_E.SavingFtp_PassiveMode:
                                comboBoxItem.Value = comboBoxItem.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.SavingFtp_Dir:
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.DirName;
                                break;
                            case ConfigItem_E.SavingFtp_KeepConnect:
                                comboBoxItem.Value = comboBoxItem.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected.Value ? 1 : 0];
                                break;
                            // 其他设置
                            case ConfigItem_E.Misc_DataWithEnter:
                                // The enter-key flag follows the boolean rule, Items[1] for true.
                                comboBoxItem.Value = comboBoxItem.Items[_MiscOpt.MiscOpt.BLockEnterBtn.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Misc_ReaderName:
                                // The device name is stored as bytes and decoded as UTF-8, the
                                // encoding UpdateTextCellValue uses when writing it back.
                                cell.Value = _GlobalOpt.DeviceName.ToStringUtf8();
                                break;

                            default:
                                // Items with no display mapping keep the value they had and are
                                // only logged.
                                ZTools.Logger.Debug("ConfigItem " + item.ConfigItem_E.ToString());
                                break;
                        }

                    }
                    else
                    {
                        // A value cell without a ConfigItem Tag is logged and skipped.
                        ZTools.Logger.Error("ConfigItem Tag Empty");
                    }
                }
                catch (Exception ex)
                {
                    ZTools.Logger.Error(ex.ToString());
                }            
            }
            // Cleared so later user changes are handled as edits again.
            isNoise = false;
        }

        /// <summary>
        /// Fetches the reader's option messages and caches the nested parts the handlers use, so
        /// the values shown by OnLoadSucc and the writes from the edit handlers go through the same
        /// objects. Null-conditional chains leave a field null when a part along the way is
        /// missing.
        /// </summary>
        private void UpdateReaderData()
        {
            // 取出当前读取器的各种设置
            _GlobalOpt = _ReaderHolder.GlobalOpt();
            // Debug.Assert reports a null GlobalOpt only in debug builds.
            System.Diagnostics.Debug.Assert(_GlobalOpt != null, "GlobalOpt is null");
            _SerialPortOpt = _GlobalOpt.SerialPortOpt.SerialPortOpt;
            _GroupingOpt = _GlobalOpt.EthernetOpt?.GroupingOpt;
            // Verification, misc, image saving, format and trigger options all come from the
            // reader's NormalConfig(), which is called again for each of these fields.
            _VerifyOpt = _ReaderHolder.Reader?.NormalConfig()?.VerifyOpt;
            _TcpServerOpt = _GlobalOpt.EthernetOpt?.EthernetServerOpt?.TcpServerOpt;
            _EthernetClient = _GlobalOpt.EthernetOpt?.EthernetClientOpt;
            _FieldbusOpt = _GlobalOpt.EthernetOpt?.FieldbusOpt;
            _FtpOutputOpt = _GlobalOpt.EthernetOpt?.FtpOutputOpt;
            _MiscOpt = _ReaderHolder.Reader.NormalConfig().MiscOpt;
            _ImageSavingOpt = _ReaderHolder.Reader?.NormalConfig()?.ImageOpt?.ImageSavingOpt;
            _DataFormatOpt = _ReaderHolder.Reader?.NormalConfig()?.FormatOpt?.DataFormat;
            _TriggerOpt = _ReaderHolder.Reader.NormalConfig()?.TriggerOpt?.TriggerOpt;
            _InputOpt = _ReaderHolder.Reader.InputOpt();
            _OutputOpt = _ReaderHolder.Reader.OutputOpt();
            // 处理单个输入输出通道量
            if (_InputOpt != null && _OutputOpt != null && _InputOpt.InputOpt != null && _InputOpt.InputOpt.Channels.Count >= 1 &&
                _OutputOpt.OutputOpt != null && _OutputOpt.OutputOpt.Channels.Count >= 1)
            {
                // Channel 1 is taken only when both the input and the output options have at least
                // one channel; otherwise _InChannel1 and OutChannel1 keep their earlier values,
                // which are null before the first load.
                _InChannel1 = _InputOpt.InputOpt.Channels[0];
                OutChannel1 = _OutputOpt.OutputOpt.Channels[0];
            }
        }

        // 读取器通讯
        Ixtelin.Reader.GlobalOpt _GlobalOpt = null;
        /// <summary>
        /// Cached sub-options, all set by UpdateReaderData and null until the first successful
        /// OnLoadSucc. LastColumnComboSelectionChanged tests _GlobalOpt to tell whether reader data
        /// has been loaded.
        /// </summary>
        Ixtelin.Reader.Net.TCPServerOpt _TcpServerOpt = null;
        Ixtelin.Reader.Net.EthernetClientOpt _EthernetClient = null;
        Ixtelin.Reader.Net.Fbus.FieldbusOpt _FieldbusOpt = null;
        Ixtelin.Reader.Ftp.FtpOutputOpt _FtpOutputOpt = null;
        Ixtelin.Reader.Misc.SetMiscOpt  _MiscOpt = null;
        Ixtelin.Reader.Imgsaving.ImageSavingOpt _ImageSavingOpt = null;
        Ixtelin.Reader.Datafmt.DataFormatOpt _DataFormatOpt = null;
        Ixtelin.Reader.Timing.TriggerOpt _TriggerOpt = null;
        Ixtelin.Reader.Input.SetInputOpt _InputOpt = null;
        Ixtelin.Reader.Output.SetOutputOpt _OutputOpt = null;

        //目前只包含1个输入输出通道
        Ixtelin.Reader.Input.InputChannelOpt _InChannel1 = null;
        /// <summary>
        /// OutChannel1 is set together with _InChannel1; the output settings shown here are written
        /// through _OutputOpt.OutputOpt.
        /// </summary>
        Ixtelin.Reader.Output.OutputChannelOpt OutChannel1 = null;
        Ixtelin.Reader.Serial.SerialPortOpt _SerialPortOpt = null;

        /// <summary>
        /// GroupingOpt carries both MasterOpt and SlaveOpt; UpdateTextCellValue creates whichever
        /// one is missing when the unit ID or code count is edited.
        /// </summary>
        Ixtelin.Reader.Net.GroupingOpt _GroupingOpt = null;

        Ixtelin.Reader.Verifier.SetVerifyOpt _VerifyOpt = null;

        /// <summary>
        /// Starts true so values assigned while Init creates the rows are not handled as edits;
        /// OnLoadSucc sets it true for a refresh and false when done.
        /// </summary>
        bool isNoise = true;

        /// <summary>
        /// Validation of typed values happens after the commit, in UpdateTextCellValue, not in this
        /// handler.
        /// </summary>
        private void ConfigTableView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// Validates a committed text cell, stores it into the matching option field and raises the
        /// upload signal. The callers here pass no value, so the text comes from the cell's
        /// FormattedValue. Numeric items are converted with Convert.ToUInt16 only after
        /// IsValidValue accepts the text.
        /// </summary>
        private void UpdateTextCellValue(int rowIndex, int columnIndex, string value = null)
        {
            // Before a reader holder exists there are no option objects to write into, so nothing
            // happens.
            if (_ReaderHolder == null) return;
            DataGridViewCell cell = this.Rows[rowIndex].Cells[columnIndex];
            ConfigItem item = cell.Tag as ConfigItem;
            // List items are handled by the combo selection path, and group rows or cells without
            // a ConfigItem or Range have nothing to store.
            if (item == null || cell.Value == null || item.Range == null || item.Range.ValueType == ValueType_E.List)
                return;
            if (value == null)
                value = cell.FormattedValue.ToString();
            // FTP passwords are logged as "******"; every other value is logged as typed.
            string logValue = item.ConfigItem_E == ConfigItem_E.FTP_Pwd || item.ConfigItem_E == ConfigItem_E.SavingFtp_Pwd ? "******" : value;
            ZTools.Logger.Debug(string.Format("UpdateTextCellValue:{0}:{1} = {2}", rowIndex, columnIndex, logValue));
            string error;
            // A rejected value shows IsValidValue's error in a message box, and nothing is stored
            // or uploaded.
            if (!item.IsValidValue(value, out error))
            {
                MessageBox.Show(error);
                return;
            }
            switch (item.ConfigItem_E)
            {
                case ConfigItem_E.NwkSvr_TCPPort:
                    // Ports are stored as ushort, so the accepted range is 0 to 65535.
                    _TcpServerOpt.Port = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.NwkClient_TCPPort1:
                    _EthernetClient.TcpClients[0].Port = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.NwkClient_TCPPort2:
                    _EthernetClient.TcpClients[1].Port = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.NwkClient_UDPPort1:
                    _EthernetClient.UdpClients[0].Port = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.NwkClient_UDPPort2:
                    _EthernetClient.UdpClients[1].Port = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.FTP_User:
                    _FtpOutputOpt.Opt.User = value;
                    break;
                case ConfigItem_E.FTP_Pwd:
                    _FtpOutputOpt.Opt.Password = value;
                    break;
                case ConfigItem_E.FTP_Dir:
                    _FtpOutputOpt.DirName = value;
                    break;
                case ConfigItem_E.FTP_FileName:
                    _FtpOutputOpt.FileName = value;
                    break;
                case ConfigItem_E.Grp_Name:
                    // Group name is stored as the text typed.
                    _GroupingOpt.GrpName = value;
                    break;
                case ConfigItem_E.Grp_UnitID:
                    // Unit ID 0 makes the reader the master; any other value makes it a slave with
                    // that id. Typing 3 sets BMaster false and SlaveOpt.NSlaveId to 3; typing 0
                    // sets BMaster true and leaves NSlaveId untouched.
                    ushort unitId = Convert.ToUInt16(value);
                    _GroupingOpt.BMaster = unitId == 0;
                    if (unitId == 0)
                    {
                        // MasterOpt is created on demand so that later reads and the code count
                        // edit find it.
                        if (_GroupingOpt.MasterOpt == null)
                            _GroupingOpt.MasterOpt = new Ixtelin.Reader.Net.MasterOpt();
                    }
                    else
                    {
                        if (_GroupingOpt.SlaveOpt == null)
                            _GroupingOpt.SlaveOpt = new Ixtelin.Reader.Net.SlaveOpt();
                        _GroupingOpt.SlaveOpt.NSlaveId = unitId;
                    }
                    break;
                case ConfigItem_E.Grp_DataCnt:
                    // Editing the code count creates MasterOpt if needed, whatever the current
                    // unit ID is.
                    if (_GroupingOpt.MasterOpt == null)
                        _GroupingOpt.MasterOpt = new Ixtelin.Reader.Net.MasterOpt();
                    _GroupingOpt.MasterOpt.NMultiHeadCodeCnt = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.Match_Threshold:
                    // The match threshold is stored as a ushort on the verification options.
                    _VerifyOpt.MatchLvlThreshold = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.DataCmp_Offset:
                    _MiscOpt.MiscOpt.InitVal = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.DataCmp_Length:
                    _MiscOpt.MiscOpt.DigitLength = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.DataCmp_Step:
                    _MiscOpt.MiscOpt.Increment = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.Input_Ch1_CaptureBank:
                    // Capture bank is stored on the first input channel cached by
                    // UpdateReaderData.
                    _InChannel1.CaptureBankId = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.Output_Duration:
                    // Output duration is stored on the output options, range 1 to 5000 as set in
                    // Init.
                    _OutputOpt.OutputOpt.DurationTime = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.Saving_ImageCnt:
                    _ImageSavingOpt.TrgSaveCount = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.SavingFtp_User:
                    _ImageSavingOpt.FtpImageSavingOpt.Opt.User = value;
                    break;
                case ConfigItem_E.SavingFtp_Pwd:
                    _ImageSavingOpt.FtpImageSavingOpt.Opt.Password = value;
                    break;
                case ConfigItem_E.SavingFtp_Dir:
                    _ImageSavingOpt.FtpImageSavingOpt.DirName = value;
                    break;
                case ConfigItem_E.Misc_ReaderName:
                    // The reader name is stored as UTF-8 bytes, the encoding OnLoadSucc decodes
                    // with ToStringUtf8.
                    _GlobalOpt.DeviceName = ByteString.CopyFromUtf8(value);
                    break;
            }
            // Raised after every accepted value, including item types with no case above, such as
            // IP and hex items whose dialogs already wrote the option.
            UploadConfigHandler?.Invoke(true);
        }

        private void ConfigTableView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void ConfigTableView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only logs the row; storing happens in CellValueChanged, which runs when the value
            // commits.
            ZTools.Logger.Debug("Cell EndEdit " + e.RowIndex.ToString());
        }

        /// <summary>
        /// Hooks the editing control of value cells: combos get the selection handler and text
        /// boxes get the key filter. DataGridView reuses its editing controls between cells, so
        /// each handler is removed before it is added to keep exactly one subscription.
        /// </summary>
        private void ConfigTableView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // CurrentCell is the cell being edited; cells in the name column get no handlers.
            if (CurrentCell.ColumnIndex == 1 && e.Control is ComboBox)
            {
                ComboBox comboBox = e.Control as ComboBox;
                if (comboBox != null)
                {
                    comboBox.SelectedIndexChanged -= LastColumnComboSelectionChanged;
                    comboBox.SelectedIndexChanged += LastColumnComboSelectionChanged;
                }
            }
            else if (CurrentCell.ColumnIndex == 1 && e.Control is TextBox)
            {
                // KeyPress is removed before the cast so a reused text box never ends up with the
                // filter twice.
                e.Control.KeyPress -= TextBox_KeyPress;
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.KeyPress += TextBox_KeyPress;
                }
            }
        }

        /// <summary>
        /// Filters keystrokes in value text boxes by the current item's ValueType before they reach
        /// the text; setting e.Handled drops the key.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null) return;
            ConfigItem item = CurrentCell.Tag as ConfigItem;
            if (item == null) return;
            // The trimmed current text is used for the string length check; the integer check
            // builds its own candidate below.
            string text = textBox.Text.Trim();
            switch (item.Range.ValueType)
            {
                // Hex and IP text is never typed: those rows are read-only and edited through the
                // cell button dialogs, so every key is dropped.
                case ValueType_E.Hex:
                case ValueType_E.Ip:
                    e.Handled = true;
                    break;
                case ValueType_E.Int:
                    // Control keys such as Backspace pass; any other non-digit is dropped.
                    if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                    else if (char.IsDigit(e.KeyChar))
                    {
                        // The candidate is the text with the key in place of any selection,
                        // compared against Range.Maximum. For example, with a maximum of 255, "25"
                        // followed by '6' gives 256, which is rejected.
                        text = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, e.KeyChar.ToString()).Trim();
                        long value;
                        // An empty candidate passes, and a candidate too long for long fails
                        // TryParse and is dropped. Only the maximum is checked here; the minimum
                        // is left to IsValidValue after the commit.
                        if (text.Length > 0 && (!long.TryParse(text, out value) || value > item.Range.Maximum))
                        {
                            e.Handled = true;
                        }
                    }
                    break;
                case ValueType_E.String:
                    // Strings stop at Range.Maximum characters: with a maximum of 64 and 64
                    // characters already typed, further printable keys are dropped while Backspace
                    // still works. A maximum of 0 means no limit, and selected text still counts
                    // toward the length.
                    if (item.Range.Maximum > 0 && text.Length >= item.Range.Maximum && !char.IsControl(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                    break;
            }
            ZTools.Logger.Debug("Key Pressed." + (item == null ? " item null" : item.Name));
        }

        /// <summary>
        /// Writes a combo choice into the option objects as soon as the selected index changes in
        /// the editing control, before the cell commits. Enum fields get SelectedIndex + 1 and
        /// booleans get SelectedIndex == 1, the inverse of OnLoadSucc; the upload signal is raised
        /// later by CellValueChanged when the value commits.
        /// </summary>
        private void LastColumnComboSelectionChanged(object sender, EventArgs e)
        {
            DataGridViewComboBoxEditingControl comboBox = sender as DataGridViewComboBoxEditingControl;
            ZTools.Logger.Debug("Row:" + CurrentCell.RowIndex.ToString() + " Col:" + CurrentCell.ColumnIndex.ToString() + " Selected Index:" + comboBox.SelectedIndex.ToString());
            DataGridViewComboBoxCell cell = CurrentCell as DataGridViewComboBoxCell;
            // Returns when the current cell is not a combo with a ConfigItem or no reader data has
            // been loaded, so choices made before the first OnLoadSucc are not stored.
            if (cell == null || !(cell.Tag is ConfigItem) || _GlobalOpt == null)
                return;
            ConfigItem item = cell.Tag as ConfigItem;
            ZTools.Logger.Debug("Name:" + item.Name + ":" + item.ConfigItem_E.ToString());
            switch (item.ConfigItem_E)
            {
                case ConfigItem_E.RS232_Baud:
                    // Choosing "115200", index 4 in the list Init builds, stores Baudrate_E value
                    // 5.
                    _SerialPortOpt.Baudrate = (Ixtelin.Reader.Serial.Baudrate_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.RS232_Parity:
                    _SerialPortOpt.Parity = (Ixtelin.Reader.Serial.Parity_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.RS232_DataBits:
                    _SerialPortOpt.DataBits = (Ixtelin.Reader.Serial.DataBits_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.RS232_StopBits:
                    _SerialPortOpt.StopBits = (Ixtelin.Reader.Serial.StopBits_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.RS232_Enable:
                    // Index 1 means enabled and index 0 disabled, the order OnLoadSucc uses for
                    // boolean items.
                    _SerialPortOpt.IsEnable = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.RS232_Mode:
                    _SerialPortOpt.CommMethod = (Ixtelin.Reader.Serial.CommMethod_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.NwkSvr_Mode:
                    _TcpServerOpt.Enabled = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.NwkClient_Mode:
                    // The mode sets both connections of each protocol: index 1 enables both TCP
                    // clients and disables both UDP clients, index 2 the reverse, and index 0
                    // disables all four.
                    _EthernetClient.TcpClients[0].Enabled = _EthernetClient.TcpClients[1].Enabled = comboBox.SelectedIndex == 1;
                    _EthernetClient.UdpClients[0].Enabled = _EthernetClient.UdpClients[1].Enabled = comboBox.SelectedIndex == 2;
                    break;
                case ConfigItem_E.FTP_Enable:
                    _FtpOutputOpt.BEnable = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.FTP_SendAppend:
                    _FtpOutputOpt.BAppendData = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.FTP_PassiveMode:
                    _FtpOutputOpt.Opt.BPassive = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.FTP_AlwaysReq:
                    _FtpOutputOpt.Opt.BKeepConnected = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Data_AppendLen:
                    _DataFormatOpt.DataItemOpt.BAddDataLen = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Data_AppendChecksum:
                    _DataFormatOpt.DataItemOpt.BAddChksum = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Timing_TestModeOnStartup:
                    _TriggerOpt.BRunTestModeOnStartUp = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Timing_Mode:
                    // Trigger signal, read mode and send timing use the plus-one rule: the first
                    // list item stores enum value 1.
                    _TriggerOpt.TrigSignalOpt.TrigSignalE = (Ixtelin.Reader.Timing.TrigSignalOpt.Types.TrigSignal_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Read_Mode:
                    _TriggerOpt.TrigModeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Read_DataSentTiming:
                    _TriggerOpt.DataSendTimeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Grp_Mode:
                    // Grouping mode index 0 ("Not used") stores value 1, index 1 value 2 and index
                    // 2 value 3.
                    _GroupingOpt.GrpMode = (Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Match_Enable:
                    _VerifyOpt.BEnableMatchLevel = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.DFmt_EnableJS:
                    _DataFormatOpt.BUseScrpit = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Append_Symbology:
                    _DataFormatOpt.DataItemOpt.BAddSymbology = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Append_BankID:
                    _DataFormatOpt.DataItemOpt.BAddBankId = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Append_ScanCounter:
                    _DataFormatOpt.DataItemOpt.BAddScanCnt = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Append_CodeCenter:
                    _DataFormatOpt.DataItemOpt.BAddCodeCenter = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Append_ImageName:
                    _DataFormatOpt.DataItemOpt.BAddImgFileName = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Append_ReadTime:
                    _DataFormatOpt.DataItemOpt.BAddReadTime = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.DataCmp_Mode:
                    _MiscOpt.MiscOpt.CompareTypeE = (Ixtelin.Reader.Misc.CompareType_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Input_Polarity:
                    _InputOpt.InputOpt.Polarity = (Ixtelin.Reader.Input.Polarity_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Input_Duration:
                    // Duration items are the numbers themselves, so the text is parsed instead of
                    // using the index: choosing "10" stores 10.
                    _InputOpt.InputOpt.DebounceTime = Convert.ToUInt16(comboBox.Text);
                    break;
                case ConfigItem_E.Input_Ch1_Function:
                    // The input function list has two items, so only enum values 1 and 2 can be
                    // stored from here.
                    _InChannel1.Funcs = (Ixtelin.Reader.Input.Event_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Input_Ch1_StartupEnable:
                    _InChannel1.TrigAtPowerOn = comboBox.SelectedIndex == 1;
                    System.Diagnostics.Debug.Write("TrigAtPowerOn:" + _InChannel1.TrigAtPowerOn.ToString());
                    break;
                case ConfigItem_E.Input_Ch1_TestMode:
                    _InChannel1.TestMode = (Ixtelin.Reader.Input.TestMode_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Output_TrgBusyEnable:
                    _OutputOpt.OutputOpt.BEnableBusy = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Saving_OKImageMode:
                    // Image saving modes use the plus-one rule: "Disable" at index 0 stores value
                    // 1.
                    _ImageSavingOpt.OkImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Saving_NGImageMode:
                    _ImageSavingOpt.NgImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Saving_ErrorImageMode:
                    _ImageSavingOpt.ErrImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Saving_UnstableImageMode:
                    _ImageSavingOpt.UnstableImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Saving_CapturedImageMode:
                    _ImageSavingOpt.CamImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Saving_ImgFormat:
                    _ImageSavingOpt.ImageFormat = (Ixtelin.Reader.Imgsaving.ImageFormat_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Saving_Quality:
                    _ImageSavingOpt.ImageQuality = comboBox.SelectedIndex + 1;
                    break;
                case ConfigItem_E.Saving_Binning:
                    _ImageSavingOpt.Binning = (Ixtelin.Reader.Imgsaving.Binning_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Saving_Mode:
                    _ImageSavingOpt.SavingMode = (Ixtelin.Reader.Imgsaving.SavingMode_E)(comboBox.SelectedIndex + 1);
                    break;
                case ConfigItem_E.SavingFtp_PassiveMode:
                    _ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.SavingFtp_KeepConnect:
                    _ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Misc_DataWithEnter:
                    _MiscOpt.MiscOpt.BLockEnterBtn = comboBox.SelectedIndex == 1;
                    break;
                case ConfigItem_E.FBus_Type:
                    // Fieldbus index 0 ("Disable") stores value 1, up to index 4 ("SSI") storing
                    // value 5.
                    _FieldbusOpt.FieldbusType = (FieldbusOpt.Types.FieldbusType_E)(comboBox.SelectedIndex + 1);
                    break;
            }
        }

        /// <summary>
        /// Hides the cell button when the pointer leaves a cell, unless it left onto the button
        /// itself. The button's Bounds are converted to screen coordinates to compare with
        /// Control.MousePosition, which is in screen coordinates.
        /// </summary>
        private void ConfigTableView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(Control.MousePosition))
                return;
            if (_ZCellButton.Visible)
                _ZCellButton?.HideCellButton();
        }

        /// <summary>
        /// Shows the button only over cells whose item is Custom, Ip or Hex, the types
        /// CreateSubItems makes read-only; header cells (index -1) and cells without a ConfigItem
        /// or Range are skipped.
        /// </summary>
        private void ConfigTableView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewCell cell = this.Rows[e.RowIndex].Cells[e.ColumnIndex];
            ConfigItem item = cell.Tag as ConfigItem;
            if (item == null || item.Range == null) return;
            if (item.Range.ValueType == ValueType_E.Custom || item.Range.ValueType == ValueType_E.Ip || item.Range.ValueType == ValueType_E.Hex)
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }
        }

        /// <summary>
        /// Edits the clicked cell through a dialog. On OK the new text goes into the cell, which
        /// raises CellValueChanged for the yellow mark and the upload signal through
        /// UpdateTextCellValue; that method has no Ip or Hex cases, so the switch here writes the
        /// option field.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            DataGridViewCell cell = this.Rows[e.RowIndex].Cells[e.ColumnIndex];
            ConfigItem item = cell.Tag as ConfigItem;
            // A cell with no value yet, such as one never filled by OnLoadSucc, opens no dialog.
            if (item == null || cell.Value == null || item.Range == null) return;
            switch (item.Range.ValueType)
            {
                case ValueType_E.Ip:
                    DlgInputIPAddress dlgIp = new DlgInputIPAddress();
                    // The dialog starts with the address currently shown in the cell.
                    dlgIp.IPAddress = cell.Value.ToString();
                    if (dlgIp.ShowDialog() == DialogResult.OK)
                    {
                        // Canceling the dialog leaves both the cell and the option unchanged.
                        cell.Value = dlgIp.IPAddress;
                        switch (item.ConfigItem_E)
                        {
                            case ConfigItem_E.Nwk_IP:
                                _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress = cell.Value.ToString();
                                break;
                            case ConfigItem_E.Nwk_SubMask:
                                _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask = cell.Value.ToString();
                                break;
                            case ConfigItem_E.Nwk_Gateway:
                                _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway = cell.Value.ToString();
                                break;
                            case ConfigItem_E.NwkClient_TCPIP1:
                                _EthernetClient.TcpClients[0].IpAddress = cell.Value.ToString();
                                break;
                            case ConfigItem_E.NwkClient_TCPIP2:
                                _EthernetClient.TcpClients[1].IpAddress = cell.Value.ToString();
                                break;
                            case ConfigItem_E.NwkClient_UDPIP1:
                                _EthernetClient.UdpClients[0].IpAddress = cell.Value.ToString();
                                break;
                            case ConfigItem_E.NwkClient_UDPIP2:
                                _EthernetClient.UdpClients[1].IpAddress = cell.Value.ToString();
                                break;
                            case ConfigItem_E.FTP_IP:
                                _FtpOutputOpt.Opt.IpAddress = cell.Value.ToString();
                                break;
                            case ConfigItem_E.SavingFtp_IPAddr:
                                _ImageSavingOpt.FtpImageSavingOpt.Opt.IpAddress = cell.Value.ToString();
                                break;
                        }
                    }
                    break;
                case ValueType_E.Hex:
                    // The dialog gets Range.Maximum as its limit, for example 64 for the prefix
                    // and 1 for each separator, and starts with the bytes decoded from the cell's
                    // hex text.
                    DlgInputHexString dlgHex = new DlgInputHexString(item.Range.Maximum);
                    dlgHex.HexString = BinaryConverter.HexStringToBinary(cell.Value.ToString());
                    if (dlgHex.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen bytes are written as hex with an empty separator and then
                        // parsed back from that text into a ByteString, so the cell text and the
                        // stored bytes come from the same string; two bytes become four hex
                        // digits.
                        cell.Value = ArrayEx.ToHexString(dlgHex.HexString, "");
                        ByteString bytes = ByteString.CopyFrom(BinaryConverter.HexStringToBinary(cell.Value.ToString()));
                        switch (item.ConfigItem_E)
                        {
                            case ConfigItem_E.Data_Prefix:
                                _DataFormatOpt.Prefix = bytes;
                                break;
                            case ConfigItem_E.Data_Suffix:
                                _DataFormatOpt.Suffix = bytes;
                                break;
                            case ConfigItem_E.Data_Separator:
                                _DataFormatOpt.PartitionMark = bytes;
                                break;
                            case ConfigItem_E.Data_InnerSeparator:
                                _DataFormatOpt.InterDelimiter = bytes;
                                break;
                            case ConfigItem_E.Timing_TrigOnCmd:
                                _TriggerOpt.TrigCommand = bytes;
                                break;
                            case ConfigItem_E.Timing_TrigOffCmd:
                                _TriggerOpt.UntrigCommand = bytes;
                                break;
                            case ConfigItem_E.Read_ErrorString:
                                _TriggerOpt.ErrReadMsg = bytes;
                                break;
                            case ConfigItem_E.DataCmp_Preset:
                                _MiscOpt.MiscOpt.Preset = bytes;
                                break;
                        }
                    }
                    break;
                case ValueType_E.Custom:
                    // Custom items show the button but have no dialog; the click is only logged.
                    ZTools.Logger.Error("暂不支持此类型");
                    break;
            }
        }

        /// <summary>
        /// Builds the ConfigItem tree in _ConfigItems, with English names when
        /// AppConfig.Instance.Lan is "en" and Chinese names otherwise, then creates the grid rows.
        /// Both branches create the same items in the same order, so only names differ. The order
        /// of strings in each combo list is part of the data mapping: index i stands for enum value
        /// i + 1, and booleans use index 1 for true.
        /// </summary>
        void Init()
        {
            if (AppConfig.Instance.Lan=="en")
            {
                ConfigItem item;
                // Group items only hold SubItems; leaf items carry the Range that chooses the cell
                // type and bounds validation.
                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();
                item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232 communication"));
                // Baud list order matters: OnLoadSucc selects Items[Baudrate - 1] and a selection
                // stores index + 1, so "9600" pairs with enum value 1.
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "Baud Rate", new[] { "9600", "19200", "38400", "57600", "115200" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "Data Bits", new[] { "7", "8" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "Stop Bit", new[] { "1", "2" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "Parity", new[] { "None", "Even", "Odd" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "Communication method", new[] { "None", "Pass Retry", "Ack/Nak" }));
                // 以太网设置
                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "Ethernet");
                _ConfigItems.Add(item);

                ConfigItem gIPSettings = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP settings");
                // The list is created with its first child and the other groups are added after
                // it, which keeps children in display order.
                item.SubItems = new List<ConfigItem> { gIPSettings };
                gIPSettings.SubItems = new List<ConfigItem>();
                gIPSettings.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP Address"));
                gIPSettings.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "Subnet Mask"));
                gIPSettings.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "Dafault Gateway"));

                ConfigItem gServerSettings = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "Ethernet data(server)");
                item.SubItems.Add(gServerSettings);
                gServerSettings.SubItems = new List<ConfigItem>();
                gServerSettings.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "Communication method", new[] { "Not used", "TCP" }));
                gServerSettings.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port(Waiting)"));

                var gClientSettings = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "Ethernet data(client)");
                item.SubItems.Add(gClientSettings);
                gClientSettings.SubItems = new List<ConfigItem>();
                gClientSettings.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "Communication method", new[] { "Not used", "TCP", "UDP" }));
                gClientSettings.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port"));

                var gTCP = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP settings");
                // The client group ends up with the mode item, then the TCP group, then the UDP
                // group added below.
                gClientSettings.SubItems = new List<ConfigItem> { gClientSettings.SubItems[0], gTCP };
                gTCP.SubItems = new List<ConfigItem>();
                gTCP.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP address（Connection1）"));
                gTCP.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "Port（Connection1）"));
                gTCP.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP address（Connection2）"));
                gTCP.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "Port（Connection2）"));

                var gUDP = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP settings");
                gClientSettings.SubItems.Add(gUDP);
                gUDP.SubItems = new List<ConfigItem>();
                gUDP.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP address（Connection1）"));
                gUDP.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "Port（Connection1）"));
                gUDP.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IPaddress（Connection2）"));
                gUDP.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "Port（Connection2）"));

                // 工业协议
                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "Industrial Agreements");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();
                // Fieldbus list order pairs "Disable" with enum value 1 and "SSI" with value 5.
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC communication protocol", new[] { "Disable", "EthernetIP", "Profinet", "Modbus", "SSI" }));
                // 数据格式 type: item
                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "Format");
                _ConfigItems.Add(item);
                item.SubItems = new System.Collections.Generic.List<ConfigItem>();
                // Hex items take a minimum and a maximum; the maximum is the limit passed to the
                // hex dialog.
                item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "Prefix", 0, 64));
                item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "Suffix", 0, 64));
                item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "Partition mark", 0, 1));
                item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "Inter-delimiter", 0, 1));
                item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "Append Data Size"));
                item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "Append Checksum"));

                // 操作模式
                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "Operation");
                _ConfigItems.Add(item);
                ConfigItem gTimingSettings = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "Working");
                item.SubItems = new System.Collections.Generic.List<ConfigItem> { gTimingSettings };
                gTimingSettings.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gTimingSettings.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "Test mode on startup"));
                gTimingSettings.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "Trigger Mode", new string[] { "Level Trigger", "Single pulse Trigger" }));
                gTimingSettings.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "Trigger on command", 0, 64));
                gTimingSettings.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "Trigger off command", 0, 64));

                ConfigItem gReadSettings = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "Reading behavior");
                item.SubItems.Add(gReadSettings);
                gReadSettings.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gReadSettings.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "Reading Mode", new[] { "Single", "Continuous", "Burst read" }));
                gReadSettings.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "Data Transmission", new[] { "Send after read", "Send after Trigger off" }));
                gReadSettings.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "Read error string", 0, 64));

                ConfigItem g = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "Master/Slave");
                item.SubItems.Add(g);
                g.SubItems = new System.Collections.Generic.List<ConfigItem>();
                g.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "Operation Setting", new[] { "Not used", "Multi Drop", "Multi Head" }));
                g.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "Group Name", 0, 64));
                // Unit ID runs from 0 to 255, where 0 selects master mode in UpdateTextCellValue;
                // the key filter caps typing at 255, so "256" cannot be entered.
                g.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "Unit ID", 0, 255));
                g.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "Number of codes read", 1, 255));

                ConfigItem gDataFormat = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "Edit Data");
                item.SubItems.Add(gDataFormat);
                gDataFormat.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gDataFormat.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "Edit data by script"));

                gDataFormat = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "Comparison");
                item.SubItems.Add(gDataFormat);
                gDataFormat.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gDataFormat.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "Type", new[] { "Normal", "Sequential" }));
                gDataFormat.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "Origin", 0, 255));
                // Integer ranges here are the bounds IsValidValue and the key filter work with;
                // the length accepts 0 to 49.
                gDataFormat.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "Length", 0, 49));
                gDataFormat.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "Increment", 1, 255));
                gDataFormat.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "Preset Data", 0, 255));
                // IO config
                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(item);
                item.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gDataFormat = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input terminal");//输入端子
                item.SubItems.Add(gDataFormat);
                gDataFormat.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gDataFormat.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "Polarity", new[] { "Norm.open", "Norm.closed" }));
                // Duration items are plain numbers because both directions convert this combo by
                // its text, not its index.
                gDataFormat.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "Duration (ms)", new[] { "1", "2", "10" }));

                string[] inputConfig = new[] { "Disable", "Trigger"};
                gDataFormat = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input Function");//输入功能
                item.SubItems.Add(gDataFormat);
                gDataFormat.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gDataFormat.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "Function", inputConfig));//功能
                gDataFormat.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "Power-on trigger"));//启动时状态
                gDataFormat.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "Test Mode", new[] { "Readrate test", "Tact test" }));//测试模式

                gDataFormat = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Output terminal");//输出端子
                item.SubItems.Add(gDataFormat);
                gDataFormat.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gDataFormat.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "TRG BUSY at Power-On"));//上电时TRG BUSY
                // Output duration accepts 1 to 5000.
                gDataFormat.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "Duration (ms)", 1, 5000));//持续时间


                // 保存图像
                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "Saving Images");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK Image", new[] { "Disable", "Save to RAM", "Save to FTP" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error Image", new[] { "Disable", "Save to RAM", "Save to FTP" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "Format", new[] { "BMP", "JPEG" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "Image save mode", new[] { "Save the latest image", "Save images after Trigger input on", "Save images before Trigger input off" }));
                // The trigger save count accepts 1 to 32.
                item.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "Count", 1, 32));

                gDataFormat = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "Image save FTP Settings");
                item.SubItems.Add(gDataFormat);
                gDataFormat.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gDataFormat.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP address"));
                gDataFormat.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "User name", 0, 64));
                // The password is a plain string item; only the log line in UpdateTextCellValue
                // masks it.
                gDataFormat.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "Password", 0, 64));
                // 其他设置
                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "Other");
                _ConfigItems.Add(item);
                item.SubItems = new System.Collections.Generic.List<ConfigItem>();
                item.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "Device name", 0, 64));
                // 设置字体为Arial
                foreach (Control control in this.Controls)
                {
                    // Only controls already in Controls at this point get Arial 9 pt; the rows are
                    // created later by UpdateUI, and the Chinese branch has no such step.
                    control.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                }
            }
            else
            {
                ConfigItem item;
                // Mirrors the English branch item for item with Chinese names.
                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();
                item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232通信"));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "波特率", new[] { "9600", "19200", "38400", "57600", "115200" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "数据位", new[] { "7", "8" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "停止位", new[] { "1", "2" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "校验位", new[] { "无", "偶校验", "奇校验" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "通信模式", new[] { "None", "Pass Retry", "Ack/Nak" }));
                // 以太网设置
                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "以太网");
                _ConfigItems.Add(item);

                ConfigItem gIPSettings = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP设置");
                item.SubItems = new List<ConfigItem> { gIPSettings };
                gIPSettings.SubItems = new List<ConfigItem>();
                gIPSettings.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP地址"));
                gIPSettings.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "子网掩码"));
                gIPSettings.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "网关"));

                ConfigItem gServerSettings = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "数据Server");
                item.SubItems.Add(gServerSettings);
                gServerSettings.SubItems = new List<ConfigItem>();
                gServerSettings.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "通信方式", new[] { "禁用", "TCP" }));
                gServerSettings.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));

                ConfigItem gClientSettings = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "数据Client");
                item.SubItems.Add(gClientSettings);
                gClientSettings.SubItems = new List<ConfigItem>();
                gClientSettings.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "通信方式", new[] { "禁用", "TCP", "UDP" }));
                gClientSettings.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));

                ConfigItem gTCP = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP设置");
                gClientSettings.SubItems = new List<ConfigItem> { gClientSettings.SubItems[0], gTCP };
                gTCP.SubItems = new List<ConfigItem>();
                gTCP.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP地址（连接1）"));
                gTCP.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "端口号（连接1）"));
                gTCP.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP地址（连接2）"));
                gTCP.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "端口号（连接2）"));

                ConfigItem gUDP = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP设置");
                gClientSettings.SubItems.Add(gUDP);
                gUDP.SubItems = new List<ConfigItem>();
                gUDP.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP地址（连接1）"));
                gUDP.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "端口号（连接1）"));
                gUDP.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IP地址（连接2）"));
                gUDP.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "端口号（连接2）"));

                // 工业协议
                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "工业协议");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC通信协议", new[] { "禁用", "EthernetIP", "Profinet", "Modbus", "SSI" }));


                // 数据格式 type: item
                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "数据格式");
                _ConfigItems.Add(item);
                item.SubItems = new System.Collections.Generic.List<ConfigItem>();
                item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "报头", 0, 64));
                item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "报尾", 0, 64));
                item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "分隔符", 0, 1));
                item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "内部分隔符", 0, 1));
                item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "附加数据长度"));
                item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "附加校验和"));

                // 操作模式
                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "操作模式");
                _ConfigItems.Add(item);
                ConfigItem gTimingSettings = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "触发器输入");
                item.SubItems = new System.Collections.Generic.List<ConfigItem> { gTimingSettings };
                gTimingSettings.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gTimingSettings.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "上电启动测试模式"));
                gTimingSettings.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "触发方式", new string[] { "电平", "单脉冲" }));
                gTimingSettings.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "触发开命令字符", 0, 64));
                gTimingSettings.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "触发开命令字符", 0, 64));

                ConfigItem gReadSettings = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "读取操作");
                item.SubItems.Add(gReadSettings);
                gReadSettings.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gReadSettings.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "读取模式", new[] { "单个读取", "连续读取", "突发模式" }));
                gReadSettings.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "数据发送时间", new[] { "读取后发送", "关闭时间后发送" }));
                gReadSettings.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "读取错误字符串", 0, 64));

                ConfigItem g = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "主从站");
                item.SubItems.Add(g);
                g.SubItems = new System.Collections.Generic.List<ConfigItem>();
                g.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "工作模式", new[] { "禁用", "多站通信", "多读取头" }));
                g.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "分组名称", 0, 64));
                g.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "站ID", 0, 255));
                g.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "多读取头模式时读取数据个数", 1, 255));

                ConfigItem gDataFormat = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "数据编辑");
                item.SubItems.Add(gDataFormat);
                gDataFormat.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gDataFormat.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "使用脚本"));

                gDataFormat = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "对比");
                item.SubItems.Add(gDataFormat);
                gDataFormat.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gDataFormat.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "对比方法", new[] { "常规", "连号" }));
                gDataFormat.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "初始值", 0, 255));
                gDataFormat.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "位数", 0, 49));
                gDataFormat.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "增量", 1, 255));
                gDataFormat.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "预设值", 0, 255));

                // IO config
                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(item);
                item.SubItems = new System.Collections.Generic.List<ConfigItem>();

                gDataFormat = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子通用");
                item.SubItems.Add(gDataFormat);
                gDataFormat.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gDataFormat.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "极性", new[] { "常开", "常闭" }));
                gDataFormat.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "持续时间 ms", new[] { "1", "2", "10" }));

                // Input function names come from resources here, while the English branch uses
                // literal strings; both lists have two entries.
                string[] inputConfig = new[] { IDManager.Properties.Resources.CFG_DISABLE, IDManager.Properties.Resources.INTERM_TIMING };
                gDataFormat = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子");
                item.SubItems.Add(gDataFormat);
                gDataFormat.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gDataFormat.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "功能", inputConfig));
                gDataFormat.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "启动时状态"));
                gDataFormat.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "测试模式", new[] { "读取率测试", "节拍测试" }));

                gDataFormat = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输出端子");
                item.SubItems.Add(gDataFormat);
                gDataFormat.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gDataFormat.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "上电时TRG BUSY"));
                gDataFormat.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "持续时间 ms", 1, 5000));


                // 保存图像
                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "图像保存");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK图像", new[] { "不保存", "保存RAM", "保存到FTP" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error图像", new[] { "不保存", "保存RAM", "保存到FTP" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "图像格式", new[] { "BMP", "JPEG" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "图像保存模式", new[] { "保存最后一张", "保存触发开始指定数量", "保存触发结束前指定数量" }));
                item.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "保存图像数量", 1, 32));

                gDataFormat = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "图像保存FTP设置");
                item.SubItems.Add(gDataFormat);
                gDataFormat.SubItems = new System.Collections.Generic.List<ConfigItem>();
                gDataFormat.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP地址"));
                gDataFormat.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "用户名", 0, 64));
                gDataFormat.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "密码", 0, 64));


                // 其他设置
                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "其他");
                _ConfigItems.Add(item);
                item.SubItems = new System.Collections.Generic.List<ConfigItem>();
                item.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "读码器名称", 0, 64));

            }

            // UpdateUI runs once, after either branch, so the rows exist before any OnLoadSucc
            // fills them.
            UpdateUI(_ConfigItems);
        }

        /// <summary>
        /// Adds one item to the tree under root, or as a top-level node when root is null. Leaf
        /// items get a value cell from the factory; group items get a bold, light gray, read-only
        /// row and recurse into their SubItems, so the node depth follows the ConfigItem tree.
        /// </summary>
        void CreateSubItems(TreeGridNode root, ConfigItem item)
        {
            if (item == null) return;            
            // The bold font is built from the grid's default cell font and used only for group
            // rows.
            Font f = new Font(DefaultCellStyle.Font, FontStyle.Bold);
            if (!item.IsGroupTitle)
            {
                TreeGridNode n;
                if (root == null)
                    n = Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item));
                else
                    n = root.Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item));
                // Ip, Hex and Custom rows are read-only so they change only through the cell
                // button dialogs; other value types are edited in place.
                n.ReadOnly = item.Range.ValueType == ValueType_E.Ip || item.Range.ValueType == ValueType_E.Hex || item.Range.ValueType == ValueType_E.Custom;
            }
            else
            {
                TreeGridNode groupNode = root == null ? Nodes.Add(item.Name) : root.Nodes.Add(item.Name);
                groupNode.ImageIndex = 0;
                groupNode.DefaultCellStyle.Font = f;
                groupNode.DefaultCellStyle.BackColor = Color.LightGray;
                groupNode.ReadOnly = true;
                // Recursion handles any depth; Init nests groups up to three levels.
                foreach (ConfigItem subItem in item.SubItems)
                {
                    CreateSubItems(groupNode, subItem);
                }
            }
        }
        /// <summary>
        /// Creates rows for every top-level item, then expands three levels of nodes. The deepest
        /// groups in Init, the TCP and UDP settings under the client group under Ethernet, sit at
        /// the third level, so their value rows are visible too.
        /// </summary>
        void UpdateUI(List<ConfigItem> configItems)
        {
            foreach (ConfigItem item in configItems)
            {
                CreateSubItems(null, item);
            }

            foreach (TreeGridNode node in Nodes)
            {
                ExpandNode(node);
                foreach (TreeGridNode subNode in node.Nodes)
                {
                    ExpandNode(subNode);

                    foreach (TreeGridNode childNode in subNode.Nodes)
                    {
                        ExpandNode(childNode);
                    }
                }
            }
        }

        /// <summary>
        /// Suppresses the key press for Enter so the grid's own Enter handling, which moves to the
        /// next row, does not run.
        /// </summary>
        private void ConfigTableView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                e.SuppressKeyPress = true;
        }
    }
}
