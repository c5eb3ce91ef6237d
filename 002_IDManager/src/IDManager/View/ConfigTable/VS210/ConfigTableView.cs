/*
 * Shows a reader's configuration as an editable two-column tree grid and writes user edits back
 * into option objects taken from that reader. The constructor builds the columns and calls Init,
 * which assembles a tree of ConfigItem groups in English or Chinese and turns it into rows through
 * UpdateUI and CreateSubItems. After SetReader, OnLoadSucc calls UpdateReaderData to cache the
 * option objects, then fills each leaf cell while isNoise is true so that filling does not count
 * as editing. Afterwards, typed values reach UpdateTextCellValue, combo choices reach
 * LastColumnComboSelectionChanged, and IP or hex values come through the cell button's dialogs;
 * all three write into the same cached objects.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using IDManager.CommonUtility;
using IDManager.DAL;
using iVision.UI;
using Ixtelin.Reader.Net;
using IDManager.View.Common.View;
using IDManager.View.Bank;
using Ixtelin.Reader;
using IDManager.Common;
using IDManager.Properties;
using Ixtelin.Reader.Datafmt;
using Ixtelin.Reader.Verifier;
using Ixtelin.Reader.Input;
using Ixtelin.Reader.Output;
using Ixtelin.Reader.Timing;
using ZTools;
using AdvancedDataGridView;
using Google.Protobuf;
using System.Collections.Generic;

namespace IDManager.View.ConfigTable.VS210
{
    /// <summary>
    /// Members used here but not declared here, such as _ReaderHolder, UploadConfigHandler, Nodes
    /// and the OnLoadSucc hook, come from IConfigTable or its bases. Every handler below expects a
    /// value cell's Tag to hold its ConfigItem. It finds the setting to read or change by switching
    /// on that item's ConfigItem_E.
    /// </summary>
    class ConfigTableView : IConfigTable
    {
        /// <summary>
        /// Button laid over a value cell. CellMouseEnter shows it for IP, hex and macro rows, and
        /// CellMouseLeave hides it unless the pointer has moved onto the button itself.
        /// </summary>
        private ZCellButton _ZCellButton;
        /// <summary>
        /// Only wraps the reader. The cached option fields are refreshed by UpdateReaderData, which
        /// only OnLoadSucc calls, so the cells show the new reader's values only after the next
        /// load.
        /// </summary>
        public void SetReader(Reader reader)
        {
            _ReaderHolder = new BaseReaderHelper(reader);
        }
        /// <summary>
        /// Copies references to every option group the grid edits into fields, so the fill switch
        /// in OnLoadSucc and the three write paths can reach them without going back to the reader.
        /// </summary>
        private void UpdateReaderData()
        {
            _GlobalOpt = _ReaderHolder.GlobalOpt();
            // Debug.Assert checks only in debug builds. In a release build a null GlobalOpt fails
            // on the next line instead.
            Debug.Assert(_GlobalOpt != null, "GlobalOpt is null");
            // SerialPortOpt is dereferenced without ?., so a GlobalOpt without serial options
            // makes this method throw. The lines that follow use ?. and leave their field null
            // instead.
            this._SerialPortOpt = _GlobalOpt.SerialPortOpt.SerialPortOpt;
            this._TcpServerOpt = _GlobalOpt.EthernetOpt?.EthernetServerOpt?.TcpServerOpt;
            this._EthernetClient = this._GlobalOpt.EthernetOpt?.EthernetClientOpt;
            this._FieldbusOpt = this._GlobalOpt.EthernetOpt?.FieldbusOpt;
            this._FtpOutputOpt = this._GlobalOpt.EthernetOpt?.FtpOutputOpt;
            this._GroupingOpt = this._GlobalOpt.EthernetOpt?.GroupingOpt;
            // Misc, image saving, data format, verification and trigger options come from the
            // reader's NormalConfig. The serial, network, FTP, fieldbus and grouping options above
            // come from GlobalOpt.
            this._MiscOpt = this._ReaderHolder.Reader.NormalConfig().MiscOpt;
            this._ImageSavingOpt = this._ReaderHolder.Reader?.NormalConfig()?.ImageOpt?.ImageSavingOpt;
            this._DataFormatOpt = this._ReaderHolder.Reader?.NormalConfig()?.FormatOpt?.DataFormat;
            this._VerifyOpt = this._ReaderHolder.Reader?.NormalConfig()?.VerifyOpt;
            this._TriggerOpt = this._ReaderHolder.Reader.NormalConfig()?.TriggerOpt?.TriggerOpt;
            // Input and output options are fetched from the reader directly rather than from
            // either config object.
            this._InputOpt = this._ReaderHolder.Reader.InputOpt();
            this._OutputOpt = this._ReaderHolder.Reader.OutputOpt();
            // The channel fields are updated only when there are at least two input channels and
            // at least three output channels. Otherwise they keep their previous values, which are
            // null before the first load. In that case the Input_Ch cases in OnLoadSucc throw, and
            // the per-cell catch logs the error.
            if (this._InputOpt != null && this._OutputOpt != null 
                && this._InputOpt.InputOpt != null 
                && this._InputOpt.InputOpt.Channels.Count >= 2 
                && this._OutputOpt.OutputOpt != null 
                && this._OutputOpt.OutputOpt.Channels.Count >= 3)
            {
                _InChannel1 = this._InputOpt.InputOpt.Channels[0];
                _InChannel2 = this._InputOpt.InputOpt.Channels[1];
                this.OutChannel1 = this._OutputOpt.OutputOpt.Channels[0];
                this.OutChannel2 = this._OutputOpt.OutputOpt.Channels[1];
                this.OutChannel3 = this._OutputOpt.OutputOpt.Channels[2];
            }
        }
        /// <summary>
        /// Creates the value cell for each leaf ConfigItem in CreateSubItems. OnLoadSucc later
        /// walks its AllCells collection to refill those cells.
        /// </summary>
        private DataGridViewCellFactory _DataGridViewCellFactory = new DataGridViewCellFactory();
        /// <summary>
        /// Top-level groups built by Init. Each group holds its rows in SubItems, and UpdateUI
        /// turns the whole tree into grid nodes.
        /// </summary>
        private List<ConfigItem> _ConfigItems = new List<ConfigItem>();
        private Dictionary<string, ConfigItem> _ConfigItemDict = new Dictionary<string, ConfigItem>();
        /// <summary>
        /// Stays null until UpdateReaderData runs. LastColumnComboSelectionChanged checks for that
        /// null and ignores combo changes made before the first load.
        /// </summary>
        private GlobalOpt _GlobalOpt = null;
        private Ixtelin.Reader.Serial.SerialPortOpt _SerialPortOpt = null;
        private TCPServerOpt _TcpServerOpt = null;
        private EthernetClientOpt _EthernetClient = null;
        private Ixtelin.Reader.Net.Fbus.FieldbusOpt _FieldbusOpt = null;
        private Ixtelin.Reader.Ftp.FtpOutputOpt _FtpOutputOpt = null;
        private GroupingOpt _GroupingOpt = null;
        private Ixtelin.Reader.Misc.SetMiscOpt _MiscOpt = null;
        private Ixtelin.Reader.Imgsaving.ImageSavingOpt _ImageSavingOpt = null;
        private DataFormatOpt _DataFormatOpt = null;
        private SetVerifyOpt _VerifyOpt = null;
        private TriggerOpt _TriggerOpt = null;
        private SetInputOpt _InputOpt = null;
        private SetOutputOpt _OutputOpt = null;
        private InputChannelOpt _InChannel1 = null;
        private InputChannelOpt _InChannel2 = null;
        private OutputChannelOpt OutChannel1 = null;
        private OutputChannelOpt OutChannel2 = null;
        private OutputChannelOpt OutChannel3 = null;
        /// <summary>
        /// True while cells are filled by code. It starts true, and OnLoadSucc sets it again before
        /// filling and clears it only after every cell is done. While it is true, CellValueChanged
        /// neither writes back nor highlights. Before the first successful load it never becomes
        /// false, so edits made without a reader are not processed there.
        /// </summary>
        private bool isNoise = true;
        /// <summary>
        /// Order matters here: styles first, then the two columns, editing behaviour and event
        /// wiring, then Init. Init needs the columns to exist, because each row it adds has a name
        /// cell and a value cell.
        /// </summary>
        public ConfigTableView()
        {
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer together paint through an
            // off-screen buffer, which reduces flicker when rows are recolored.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // Starting from no columns leaves exactly the tree column at index 0 and the value
            // column at index 1. The handlers address the value cell as Cells[1] and test
            // ColumnIndex == 1.
            this.Columns.Clear();
            TreeGridColumn treeGridColumn1 = new TreeGridColumn();
            DataGridViewTextBoxColumn cellValue = new DataGridViewTextBoxColumn();
            // 
            // treeGridColumn1
            // 
            treeGridColumn1.Name = "Column1";
            // Lan equal to "en" selects English text; any other value selects Chinese. The same
            // test chooses the item labels in Init and the warning in OnLoadSucc.
            if (AppConfig.Instance.Lan == "en")
            {
                treeGridColumn1.HeaderText = "Item";
            }
            else
            {
                treeGridColumn1.HeaderText = "设置项";
            }
            // The name column keeps at least 300 pixels. The value column, with AutoSizeMode Fill,
            // takes the rest of the width, so its Width of 100 only matters before layout.
            treeGridColumn1.MinimumWidth = 300;
            // Sorting is off on both columns, so clicking a header cannot reorder rows whose order
            // must follow the tree.
            treeGridColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            treeGridColumn1.DefaultNodeImage = null;
            // 
            // cellValue
            // 
            cellValue.Name = "Column2";
            if (AppConfig.Instance.Lan == "en")
            {
                cellValue.HeaderText = "Value";
            }
            else
            {
                cellValue.HeaderText = "参数值";
            }
            cellValue.Width = 100;
            cellValue.SortMode = DataGridViewColumnSortMode.NotSortable;
            cellValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Columns.AddRange(new DataGridViewColumn[] {
            treeGridColumn1,
            cellValue});
            // EditOnEnter starts editing as soon as a cell gets focus. A click on a value cell
            // therefore shows its editing control at once and raises EditingControlShowing, where
            // the key and selection handlers are attached.
            this.EditMode = DataGridViewEditMode.EditOnEnter;
            this.ReadOnly = false;
            // Rows come only from the ConfigItem tree, so the user can neither add nor delete
            // them.
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.EditMode = DataGridViewEditMode.EditOnEnter;
            this.CellBeginEdit += ConfigTableView_CellBeginEdit;
            this.DoubleBuffered = true;
            // Created after the grid properties are set. Its OnClick is the only path in this
            // class that writes IP addresses and byte strings into the options.
            _ZCellButton = new ZCellButton(this);
            _ZCellButton.OnClick += _ZCellButton_OnClick;
            this.CellMouseEnter += ConfigTableView_CellMouseEnter;
            this.CellMouseLeave += ConfigTableView_CellMouseLeave;
            this.CellBeginEdit += ConfigTableView_CellBeginEdit;
            this.CellEndEdit += ConfigTableView_CellEndEdit;
            this.CellValidating += ConfigTableView_CellValidating;
            this.KeyDown += ConfigTableView_KeyDown;
            this.EditingControlShowing += ConfigTableView_EditingControlShowing;
            this.CellValueChanged += ConfigTableView_CellValueChanged;
            // Handling DataError keeps the grid from showing its default error dialog. For
            // example, a combo cell whose value matches none of its items is only logged.
            this.DataError += ConfigTableView_DataError;
            // Runs last, because it adds rows to the columns created above.
            Init();
        }

        /// <summary>
        /// Raised for every value change: user edits as well as the assignments made in OnLoadSucc
        /// and in the button handler. It always resets the text colour. Outside loading, it also
        /// writes text values back and marks the row as changed.
        /// </summary>
        private void ConfigTableView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the column header, which holds no setting.
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = Rows[e.RowIndex];
                // Runs before the isNoise check, so values filled during loading are drawn black
                // as well.
                row.DefaultCellStyle.ForeColor = Color.Black;
                if (isNoise)
                {
                    return;
                }
                // Passing null makes UpdateTextCellValue read the cell's formatted value itself.
                // It returns at once for combo cells, whose option LastColumnComboSelectionChanged
                // has already written.
                UpdateTextCellValue(e.RowIndex, e.ColumnIndex, null);

                // Yellow marks the row as changed since the last load; OnLoadSucc resets it to
                // white. The row turns yellow even when UpdateTextCellValue rejected the text.
                row.DefaultCellStyle.BackColor = Color.Yellow;
                // Cells[1] is the value cell of the row. Only combo rows take this branch.
                DataGridViewComboBoxCell combo = Rows[e.RowIndex].Cells[1] as DataGridViewComboBoxCell;
                if (combo != null)
                {
                    // Combo rows are notified here because UpdateTextCellValue returned before its
                    // own notification for them. In a DataGridViewComboBoxCell the back colour
                    // shows only with a flat style, so FlatStyle is set along with the yellow.
                    UploadConfigHandler?.Invoke(true);
                    combo.FlatStyle = FlatStyle.Flat;
                    combo.Style.BackColor = Color.Yellow;
                }
            }
        }
        /// <summary>
        /// Only logs the exception. The grid carries on with the cell as it was.
        /// </summary>
        private void ConfigTableView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Logger.Error(e.Exception.ToString());
        }
        /// <summary>
        /// Refreshes every value cell from the reader. It re-caches the option objects, then for
        /// each factory-created cell it clears the change highlight and sets the value from the
        /// option field that the item's ConfigItem_E names. Combo rows get an item chosen by index;
        /// other rows get text.
        /// </summary>
        public override void OnLoadSucc()
        {
            // Without a reader there is nothing to read. A warning is shown in the current
            // language, and the grid keeps its values and highlights.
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
            // Set before any cell is touched, so the CellValueChanged events raised by the
            // assignments below are ignored.
            isNoise = true;
            // Re-reads every option reference from the reader before any cell is filled, so the
            // switch below and later edits work on what the reader currently returns.
            UpdateReaderData();
            // Only cells produced by the factory are visited. Group title rows have no such cell
            // and are never touched here.
            foreach (var cell in _DataGridViewCellFactory.AllCells.Values)
            {
                // Clears the yellow highlight that CellValueChanged set on an earlier edit, for
                // both the row and, below, the combo cell's own style.
                this.Rows[cell.RowIndex].DefaultCellStyle.BackColor = Color.White;
                DataGridViewComboBoxCell combo = Rows[cell.RowIndex].Cells[1] as DataGridViewComboBoxCell;
                if (combo != null)
                {
                    combo.FlatStyle = FlatStyle.Flat;
                    combo.Style.BackColor = Color.White;
                }
               
                // Each cell has its own try. A missing option, an unset flag or an out-of-range
                // index leaves only that cell unfilled and logged, and the loop moves on to the
                // next cell.
                try
                {
                    ConfigItem configItem = cell.Tag as ConfigItem;
                    if (configItem != null)
                    {
                        // combCell stays null for non-combo items, and the text cases use cell
                        // instead. If a combo case met a non-combo item, the null access would be
                        // caught below.
                        DataGridViewComboBoxCell combCell = null;
                        if (configItem.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.ComboBox)
                            combCell = cell as DataGridViewComboBoxCell;
                        switch (configItem.ConfigItem_E)
                        {
                            case ConfigItem_E.RS232_Enable:
                                // The comparison with true maps a null flag, as well as false, to
                                // item 0. Most other boolean cases read .Value, which throws when
                                // no value is set; the catch below handles that.
                                combCell.Value = combCell.Items[_SerialPortOpt.IsEnable == true ? 1 : 0];
                                break;
                            case ConfigItem_E.RS232_Baud:
                                // Enum values start at 1 and combo items at 0, so each enum case
                                // subtracts one. A Baudrate of 3 selects Items[2], which Init
                                // fills with "38400". A value of 0, or one past the end of the
                                // list, gives an index out of range that is caught below.
                                combCell.Value = combCell.Items[(int)_SerialPortOpt.Baudrate - 1];
                                break;
                            case ConfigItem_E.RS232_DataBits:
                                combCell.Value = combCell.Items[(int)_SerialPortOpt.DataBits - 1];
                                break;
                            case ConfigItem_E.RS232_StopBits:
                                combCell.Value = combCell.Items[(int)_SerialPortOpt.StopBits - 1];
                                break;
                            case ConfigItem_E.RS232_Parity:
                                combCell.Value = combCell.Items[(int)_SerialPortOpt.Parity - 1];
                                break;
                            case ConfigItem_E.RS232_Mode:
                                combCell.Value = combCell.Items[(int)_SerialPortOpt.CommMethod - 1];
                                break;
                            case ConfigItem_E.Nwk_IP:
                                // IP address, subnet mask and gateway are stored as text and shown
                                // as they are. They change only through the IP dialog behind the
                                // cell button.
                                cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress;
                                break;
                            case ConfigItem_E.Nwk_SubMask:
                                cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask;
                                break;
                            case ConfigItem_E.Nwk_Gateway:
                                cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway;
                                break;
                            case ConfigItem_E.NwkSvr_Mode:
                                // Enabled true selects item 1 ("TCP") and false selects item 0. If
                                // the flag has no value, the .Value read throws and the cell keeps
                                // its previous content.
                                combCell.Value = combCell.Items[_TcpServerOpt.Enabled.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.NwkSvr_TCPPort:
                                cell.Value = _TcpServerOpt.Port;
                                break;
                            case ConfigItem_E.NwkClient_Mode:
                                // The mode comes from the first connection of each kind. If TCP
                                // client 0 is enabled, item 1 ("TCP") is chosen; otherwise if UDP
                                // client 0 is enabled, item 2 ("UDP"); otherwise item 0. TCP wins
                                // when both are enabled, and the second connections are not
                                // consulted.
                                if (_EthernetClient.TcpClients[0].Enabled.Value)
                                {
                                    combCell.Value = combCell.Items[1];
                                }
                                else if (this._EthernetClient.UdpClients[0].Enabled.Value)
                                {
                                    combCell.Value = combCell.Items[2];
                                }
                                else
                                {
                                    combCell.Value = combCell.Items[0];
                                }
                                break;
                            case ConfigItem_E.NwkClient_TCPIP1:
                                // The client lists are indexed 0 and 1 directly. This relies on
                                // the reader supplying at least two TCP and two UDP client
                                // entries; fewer throw and are logged by the catch.
                                cell.Value = this._EthernetClient.TcpClients[0].IpAddress;
                                break;
                            case ConfigItem_E.NwkClient_TCPIP2:
                                cell.Value = this._EthernetClient.TcpClients[1].IpAddress;
                                break;
                            case ConfigItem_E.NwkClient_UDPIP1:
                                cell.Value = this._EthernetClient.UdpClients[0].IpAddress;
                                break;
                            case ConfigItem_E.NwkClient_UDPIP2:
                                cell.Value = this._EthernetClient.UdpClients[1].IpAddress;
                                break;

                            case ConfigItem_E.NwkClient_TCPPort1:
                                cell.Value = this._EthernetClient.TcpClients[0].Port;
                                break;
                            case ConfigItem_E.NwkClient_TCPPort2:
                                cell.Value = this._EthernetClient.TcpClients[1].Port;
                                break;
                            case ConfigItem_E.NwkClient_UDPPort1:
                                cell.Value = this._EthernetClient.UdpClients[0].Port;
                                break;
                            case ConfigItem_E.NwkClient_UDPPort2:
                                cell.Value = this._EthernetClient.UdpClients[1].Port;
                                break;
                            case ConfigItem_E.FTP_Enable:
                                combCell.Value = combCell.Items[_FtpOutputOpt.BEnable.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_User:
                                cell.Value = _FtpOutputOpt.Opt.User;
                                break;
                            case ConfigItem_E.FTP_Pwd:
                                cell.Value = _FtpOutputOpt.Opt.Password;
                                break;
                            case ConfigItem_E.FTP_IP:
                                cell.Value = _FtpOutputOpt.Opt.IpAddress;
                                break;
                            case ConfigItem_E.FTP_AlwaysReq:
                                combCell.Value = combCell.Items[_FtpOutputOpt.Opt.BKeepConnected.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_Dir:
                                cell.Value = _FtpOutputOpt.DirName;
                                break;
                            case ConfigItem_E.FTP_FileName:
                                cell.Value = _FtpOutputOpt.FileName;
                                break;
                            case ConfigItem_E.FTP_PassiveMode:
                                combCell.Value = combCell.Items[_FtpOutputOpt.Opt.BPassive.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_SendAppend:
                                combCell.Value = combCell.Items[_FtpOutputOpt.BAppendData.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.FBus_Type:
                                combCell.Value = combCell.Items[(int)_FieldbusOpt.FieldbusType - 1];
                                break;
                            case ConfigItem_E.Data_Prefix:
                                // Byte-string options are shown as hex text through
                                // BinaryConverter. Prefix and Suffix may be null and then show as
                                // empty text.
                                cell.Value = _DataFormatOpt.Prefix == null ? "" : BinaryConverter.BinaryToHexString(_DataFormatOpt.Prefix.ToByteArray());
                                break;
                            case ConfigItem_E.Data_Suffix:
                                cell.Value = _DataFormatOpt.Suffix == null ? "" : BinaryConverter.BinaryToHexString(_DataFormatOpt.Suffix.ToByteArray());
                                break;
                            case ConfigItem_E.Data_Separator:
                                cell.Value = BinaryConverter.BinaryToHexString(_DataFormatOpt.PartitionMark.ToByteArray());
                                break;
                            case ConfigItem_E.Data_InnerSeparator:
                                cell.Value = BinaryConverter.BinaryToHexString(_DataFormatOpt.InterDelimiter.ToByteArray());
                                break;
                            case ConfigItem_E.Data_AppendLen:
                                combCell.Value = combCell.Items[_DataFormatOpt.DataItemOpt.BAddDataLen.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Data_AppendChecksum:
                                combCell.Value = combCell.Items[_DataFormatOpt.DataItemOpt.BAddChksum.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Timing_TestModeOnStartup:
                                combCell.Value = combCell.Items[_TriggerOpt.BRunTestModeOnStartUp.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Timing_Mode:
                                // TrigSignalE counts from 1, so a value of 2 selects Items[1], the
                                // single-pulse entry in Init's list.
                                combCell.Value = combCell.Items[(int)_TriggerOpt.TrigSignalOpt.TrigSignalE - 1];
                                break;
                            case ConfigItem_E.Timing_TrigOnCmd:
                                cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.TrigCommand.ToByteArray());
                                break;
                            case ConfigItem_E.Timing_TrigOffCmd:
                                cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.UntrigCommand.ToByteArray());
                                break;
                            case ConfigItem_E.Read_Mode:
                                combCell.Value = combCell.Items[(int)_TriggerOpt.TrigModeE - 1];
                                break;
                            case ConfigItem_E.Read_ErrorString:
                                cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.ErrReadMsg.ToByteArray());
                                break;
                            case ConfigItem_E.Read_DataSentTiming:
                                combCell.Value = combCell.Items[(int)_TriggerOpt.DataSendTimeE - 1];
                                break;
                            case ConfigItem_E.Grp_Mode:
                                combCell.Value = combCell.Items[(int)_GroupingOpt.GrpMode - 1];
                                break;
                            case ConfigItem_E.Grp_Name:
                                // GrpName is shown through ToString, and UpdateTextCellValue
                                // assigns the typed text back to it unchanged.
                                cell.Value = _GroupingOpt.GrpName.ToString();
                                break;
                            case ConfigItem_E.Grp_UnitID:
                                // Shows "0" for a master and the slave id otherwise, matching
                                // UpdateTextCellValue, where 0 means master. The cell is filled
                                // only when SlaveOpt exists, so a master without SlaveOpt keeps
                                // whatever text the cell had before.
                                if (_GroupingOpt.SlaveOpt != null)
                                {
                                    cell.Value = _GroupingOpt.BMaster.Value ? "0" : _GroupingOpt.SlaveOpt.NSlaveId.ToString();
                                }
                               
                                break;
                            case ConfigItem_E.Grp_DataCnt:
                                // Filled only when MasterOpt exists; otherwise the cell keeps its
                                // earlier text.
                                if(_GroupingOpt.MasterOpt != null)
                                cell.Value = _GroupingOpt.MasterOpt.NMultiHeadCodeCnt.ToString();
                                break;
                            case ConfigItem_E.Match_Enable:
                                combCell.Value = combCell.Items[_VerifyOpt.BEnableMatchLevel.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Match_Threshold:
                                cell.Value = _VerifyOpt.MatchLvlThreshold?.ToString();
                                break;
                            case ConfigItem_E.DFmt_EnableJS:
                                combCell.Value = combCell.Items[_DataFormatOpt.BUseScrpit.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_Symbology:
                                combCell.Value = combCell.Items[_DataFormatOpt.DataItemOpt.BAddSymbology.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_BankID:
                                combCell.Value = combCell.Items[_DataFormatOpt.DataItemOpt.BAddBankId.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ScanCounter:
                                combCell.Value = combCell.Items[_DataFormatOpt.DataItemOpt.BAddScanCnt.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_CodeCenter:
                                combCell.Value = combCell.Items[_DataFormatOpt.DataItemOpt.BAddCodeCenter.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ImageName:
                                combCell.Value = combCell.Items[_DataFormatOpt.DataItemOpt.BAddImgFileName.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ReadTime:
                                combCell.Value = combCell.Items[_DataFormatOpt.DataItemOpt.BAddReadTime.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.DataCmp_Mode:
                                combCell.Value = combCell.Items[(int)_MiscOpt.MiscOpt.CompareTypeE - 1];
                                break;
                            case ConfigItem_E.DataCmp_Offset:
                                cell.Value = _MiscOpt.MiscOpt.InitVal.ToString();
                                break;
                            case ConfigItem_E.DataCmp_Length:
                                cell.Value = _MiscOpt.MiscOpt.DigitLength.ToString();
                                break;
                            case ConfigItem_E.DataCmp_Preset:
                                // Preset may be null and then shows as empty text. Otherwise it is
                                // converted to hex like the other byte strings.
                                cell.Value = _MiscOpt.MiscOpt.Preset == null ? "" : BinaryConverter.BinaryToHexString(_MiscOpt.MiscOpt.Preset.ToByteArray());
                                break;
                            case ConfigItem_E.DataCmp_Step:
                                cell.Value = _MiscOpt.MiscOpt.Increment.ToString();
                                break;
                            case ConfigItem_E.Input_Polarity:
                                combCell.Value = combCell.Items[(int)_InputOpt.InputOpt.Polarity - 1];
                                break;
                            case ConfigItem_E.Input_Duration:
                                // Input_Duration is built as a combo with the items "1", "2" and
                                // "10", but it is filled with text here. Only a debounce time
                                // equal to one of those strings matches an item. The combo handler
                                // parses the chosen text back with Convert.ToUInt16.
                                cell.Value = _InputOpt.InputOpt.DebounceTime.ToString();
                                break;
                            case ConfigItem_E.Input_Ch1_Function:
                                // The channel fields come from UpdateReaderData and are null if no
                                // channel list was long enough on any load so far. The resulting
                                // exception is caught below.
                                combCell.Value = combCell.Items[(int)this._InChannel1.Funcs - 1];
                                break;

                            case ConfigItem_E.Input_Ch1_CaptureBank:
                                cell.Value = _InChannel1.CaptureBankId.ToString();
                                break;

                            case ConfigItem_E.Input_Ch1_StartupEnable:
                                combCell.Value = combCell.Items[_InChannel1.TrigAtPowerOn.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Input_Ch1_TestMode:
                                combCell.Value = combCell.Items[(int)_InChannel1.TestMode - 1];
                                break;

                            case ConfigItem_E.Input_Ch2_Function:
                                combCell.Value = combCell.Items[(int)this._InChannel2.Funcs - 1];
                                break;

                            case ConfigItem_E.Input_Ch2_CaptureBank:
                                cell.Value = _InChannel2.CaptureBankId.ToString();
                                break;

                            case ConfigItem_E.Input_Ch2_StartupEnable:
                                combCell.Value = combCell.Items[_InChannel2.TrigAtPowerOn.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Input_Ch2_TestMode:
                                combCell.Value = combCell.Items[(int)_InChannel2.TestMode - 1];
                                break;

                            case ConfigItem_E.Output_TrgBusyEnable:
                                combCell.Value = combCell.Items[_OutputOpt.OutputOpt.BEnableBusy.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Output_Duration:
                                cell.Value = _OutputOpt.OutputOpt.DurationTime.ToString();
                                break;

                            case ConfigItem_E.Saving_OKImageMode:
                                combCell.Value = combCell.Items[(int)_ImageSavingOpt.OkImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_NGImageMode:
                                combCell.Value = combCell.Items[(int)_ImageSavingOpt.NgImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_ErrorImageMode:
                                combCell.Value = combCell.Items[(int)_ImageSavingOpt.ErrImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_UnstableImageMode:
                                combCell.Value = combCell.Items[(int)_ImageSavingOpt.UnstableImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_CapturedImageMode:
                                combCell.Value = combCell.Items[(int)_ImageSavingOpt.CamImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_ImgFormat:
                                combCell.Value = combCell.Items[(int)_ImageSavingOpt.ImageFormat - 1];
                                break;
                            case ConfigItem_E.Saving_Quality:
                                cell.Value = _ImageSavingOpt.ImageQuality.ToString();
                                break;

                            case ConfigItem_E.Saving_Binning:
                                combCell.Value = combCell.Items[(int)_ImageSavingOpt.Binning - 1];
                                break;

                            case ConfigItem_E.Saving_Mode:
                                combCell.Value = combCell.Items[(int)_ImageSavingOpt.SavingMode - 1];
                                break;

                            case ConfigItem_E.Saving_ImageCnt:
                                cell.Value = _ImageSavingOpt.TrgSaveCount.ToString();
                                break;

                            case ConfigItem_E.SavingFtp_IPAddr:
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.IpAddress;
                                break;
                            case ConfigItem_E.SavingFtp_User:
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.User;
                                break;
                            case ConfigItem_E.SavingFtp_Pwd:
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.Password;
                                break;
                            case ConfigItem_E.SavingFtp_PassiveMode:
                                combCell.Value = combCell.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.SavingFtp_Dir:
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.DirName;
                                break;
                            case ConfigItem_E.SavingFtp_KeepConnect:
                                combCell.Value = combCell.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Misc_DataWithEnter:
                                combCell.Value = combCell.Items[_MiscOpt.MiscOpt.BLockEnterBtn.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Misc_ReaderName:
                                // DeviceName is a protobuf ByteString decoded as UTF-8.
                                // UpdateTextCellValue encodes it back with CopyFromUtf8.
                                cell.Value = _GlobalOpt.DeviceName.ToStringUtf8();
                                break;
                            default:
                                // An item whose id has no case here is only logged at debug level,
                                // and its cell is left as it was.
                                Logger.Debug("ConfigItem " + configItem.ConfigItem_E.ToString());
                                break;
                        }
                    }
                    else
                    {
                        Logger.Error("ConfigItem Tag Empty " + cell.RowIndex);
                    }
                }
                catch (Exception ex)
                {
                    // Logs the exception and continues with the next cell, so one bad option does
                    // not stop the rest of the table from loading.
                    Logger.Error(ex.ToString());
                }
            }

            // Cleared only after the loop, so from here on value changes count as user edits.
            isNoise = false;
        }
        private void ConfigTableView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Reads the formatted value into a local but never sets e.Cancel, so this handler
            // accepts every edit. Range checks happen later in UpdateTextCellValue.
            string value = e.FormattedValue.ToString();
        }

        /// <summary>
        /// 更新文本单元格的值
        /// </summary>
        private void UpdateTextCellValue(int rowIndex, int columnIndex, string value)
        {
            // Without a reader there are no option objects to write to.
            if (_ReaderHolder == null) return;
            DataGridViewCell cell = Rows[rowIndex].Cells[columnIndex];
            ConfigItem item = cell.Tag as ConfigItem;
            // Combo rows are skipped because LastColumnComboSelectionChanged writes their options
            // when the selection changes. Rows without a ConfigItem, a range or a value are
            // skipped too.
            if (item == null || cell.Value == null || item.Range == null || item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.ComboBox)
                return;
            // CellValueChanged passes null, so the text shown in the cell is used.
            if(value == null)
             value = cell.FormattedValue.ToString();
            Logger.Debug($"UpdateTextCellValue:{rowIndex}:{columnIndex} = {value}");
            string err;
            // IsValidValue checks the text against the item's range. On failure the message is
            // shown and neither the option nor UploadConfigHandler is touched, but the cell keeps
            // the rejected text.
            if (!item.IsValidValue(value, out err))
            {
                MessageBox.Show(err);
                return;
            }
            // Only text-typed items have a case here. IP and byte-string options are written by
            // the button handler, and combo options by LastColumnComboSelectionChanged.
            switch (item.ConfigItem_E)
            {
                case ConfigItem_E.NwkSvr_TCPPort:
                    // Convert.ToUInt16 accepts 0 to 65535. For example "8080" becomes 8080, while
                    // text outside that range or not a number throws, and nothing in this method
                    // catches it.
                    this._TcpServerOpt.Port = Convert.ToUInt16(value); break;
                case ConfigItem_E.NwkClient_TCPPort1:
                    this._EthernetClient.TcpClients[0].Port = Convert.ToUInt16(value); break;
                case ConfigItem_E.NwkClient_TCPPort2:
                    this._EthernetClient.TcpClients[1].Port = Convert.ToUInt16(value); break;
                case ConfigItem_E.NwkClient_UDPPort1:
                    this._EthernetClient.UdpClients[0].Port = Convert.ToUInt16(value); break;
                case ConfigItem_E.NwkClient_UDPPort2:
                    this._EthernetClient.UdpClients[1].Port = Convert.ToUInt16(value); break;
                case ConfigItem_E.FTP_User:
                    this._FtpOutputOpt.Opt.User = value; break;
                case ConfigItem_E.FTP_Pwd:
                    this._FtpOutputOpt.Opt.Password = value; break;
                case ConfigItem_E.FTP_Dir:
                    this._FtpOutputOpt.DirName = value; break;
                case ConfigItem_E.FTP_FileName:
                    this._FtpOutputOpt.FileName = value; break;
                case ConfigItem_E.Grp_Name:
                    _GroupingOpt.GrpName = value; break;
                case ConfigItem_E.Grp_UnitID:
                    {
                        // Unit ID 0 makes the device a master, and any other value makes it a
                        // slave with that id. With 0, BMaster is set and MasterOpt is created if
                        // missing. With 5, BMaster is cleared, SlaveOpt is created if missing and
                        // NSlaveId becomes 5. The other sub-option is left as it was.
                        var uintValue = Convert.ToUInt16(value);
                        this._GroupingOpt.BMaster = uintValue == 0;
                        if (uintValue == 0)
                        {
                            if (this._GroupingOpt.MasterOpt == null)
                                this._GroupingOpt.MasterOpt = new MasterOpt();
                        }
                        else
                        {
                            if (this._GroupingOpt.SlaveOpt == null)
                                this._GroupingOpt.SlaveOpt = new SlaveOpt();
                            this._GroupingOpt.SlaveOpt.NSlaveId = (int)uintValue;
                        }
                    }
                    break;
                case ConfigItem_E.Grp_DataCnt:
                    // MasterOpt is created on demand, so the code count can be stored even while
                    // the unit is not a master.
                    if (this._GroupingOpt.MasterOpt == null)
                        this._GroupingOpt.MasterOpt = new MasterOpt();
                    this._GroupingOpt.MasterOpt.NMultiHeadCodeCnt = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.Match_Threshold:
                    this._VerifyOpt.MatchLvlThreshold = Convert.ToUInt16(value); break;
                case ConfigItem_E.DataCmp_Offset:
                    this._MiscOpt.MiscOpt.InitVal = Convert.ToUInt16(value); break;
                case ConfigItem_E.DataCmp_Length:
                    this._MiscOpt.MiscOpt.DigitLength = Convert.ToUInt16(value); break;
                case ConfigItem_E.DataCmp_Step:
                    this._MiscOpt.MiscOpt.Increment = Convert.ToUInt16(value); break;
                case ConfigItem_E.Input_Ch1_CaptureBank:
                    // CaptureBankId is written to the channel objects cached by UpdateReaderData.
                    // If those were never set, this assignment fails.
                    this._InChannel1.CaptureBankId = Convert.ToUInt16(value); break;
                case ConfigItem_E.Input_Ch2_CaptureBank:
                    this._InChannel2.CaptureBankId = Convert.ToUInt16(value); break;
                case ConfigItem_E.Output_Duration:
                    this._OutputOpt.OutputOpt.DurationTime = Convert.ToUInt16(value); break;
                case ConfigItem_E.Saving_ImageCnt:
                    this._ImageSavingOpt.TrgSaveCount = Convert.ToUInt16(value); break;
                case ConfigItem_E.SavingFtp_User:
                    this._ImageSavingOpt.FtpImageSavingOpt.Opt.User = value.ToString(); break;
                case ConfigItem_E.SavingFtp_Pwd:
                    this._ImageSavingOpt.FtpImageSavingOpt.Opt.Password = value.ToString(); break;
                case ConfigItem_E.SavingFtp_Dir:
                    this._ImageSavingOpt.FtpImageSavingOpt.DirName = value.ToString(); break;
                case ConfigItem_E.Misc_ReaderName:
                    // Stored as a UTF-8 ByteString, the inverse of the ToStringUtf8 read in
                    // OnLoadSucc.
                    this._GlobalOpt.DeviceName = Google.Protobuf.ByteString.CopyFromUtf8(value.ToString());
                    break;
               
            }
            // Reached for every value that passed IsValidValue and is not a combo, including items
            // with no case above. An example is an IP row whose value the button handler has just
            // set.
            UploadConfigHandler?.Invoke(true);
        }
        private void ConfigTableView_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {

        }
        /// <summary>
        /// Value handling already happened in CellValueChanged; this handler only logs which row
        /// finished editing.
        /// </summary>
        private void ConfigTableView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Logger.Debug("Cell EndEdit " + e.RowIndex);

        }
        /* ComboBox里面的item发生被Select后发生什么事*/
        private void ConfigTableView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only editors in the value column are hooked. The grid reuses its editing controls
            // across cells, so each handler is removed before it is added. Without that, every
            // edit would attach another copy, and one selection or key press would be handled
            // several times.
            if (CurrentCell.ColumnIndex == 1)
            {
                if (e.Control is ComboBox)
                {
                    ComboBox comboBox = e.Control as ComboBox;
                    if (comboBox != null)
                    {
                        comboBox.SelectedIndexChanged -= LastColumnComboSelectionChanged;
                        comboBox.SelectedIndexChanged += LastColumnComboSelectionChanged;
                    }
                }
                else if (e.Control is TextBox)
                {
                    // The removal is done on e.Control before the cast, so it runs for any TextBox
                    // editing control that reaches this branch.
                    e.Control.KeyPress -= TextBox_KeyPress;
                    TextBox textBox = e.Control as TextBox;
                    if (textBox != null)
                    {
                        textBox.KeyPress += TextBox_KeyPress;
                    }
                }
            }
        }
        /// <summary>
        /// Filters keys typed into a value cell according to the ConfigItem of the current cell.
        /// Setting e.Handled drops the key before the text box sees it.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null) return;
            var configItem = CurrentCell.Tag as ConfigItem;
            if (configItem == null) return;
            string inputValue = textBox.Text.Trim();
            // configItem is known to be non-null from here on.
            switch (configItem.Range.ValueType)
            {
                // IP and hex rows are read-only and edited through the button dialogs, so any key
                // that reaches a text box for them is dropped.
                case ZTools.UI.DataGrid.ValueType_E.ByteString:
                case ZTools.UI.DataGrid.ValueType_E.Ipv4:
                    e.Handled = true;
                    break;
                // Letters and punctuation are dropped and control keys such as Backspace pass.
                // Digits pass only when the text they produce stays at or below Range.Maximum. The
                // lower bound is not checked while typing.
                case ZTools.UI.DataGrid.ValueType_E.Integer:
                    if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                    else if (char.IsDigit(e.KeyChar))
                    {
                        // The check puts the new digit in place of any selection at the caret. For
                        // example, with Maximum 255 and text "25", typing
                        // "6" gives "256" and is blocked, while typing "5" gives "255" and is
                        // allowed.
                        inputValue = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, e.KeyChar.ToString()).Trim();
                        if (inputValue.Length > 0)
                        {
                            // The text holds only digits at this point. A value too long to parse
                            // is blocked as well.
                            long count;
                            if (!long.TryParse(inputValue, out count) || count > configItem.Range.Maximum)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    break;
                case ZTools.UI.DataGrid.ValueType_E.String:
                    // Strings are limited to Range.Maximum characters, counted on the trimmed text
                    // before the new key is added. A Maximum of 0 or less means no limit. With
                    // Maximum 64 and 64 characters already present, further keys are dropped.
                    if (configItem.Range.Maximum > 0 && inputValue.Length >= configItem.Range.Maximum)
                    {
                        e.Handled = true;
                    }
                    break;
            }
            Logger.Debug("Key Pressed." + (configItem == null ? " item null" : configItem.Name));
        }
        /// <summary>
        /// Writes the chosen combo item into the matching option as soon as the selection changes,
        /// before the edit is committed. Boolean settings map item 1 to true and any other item to
        /// false. Enum settings add one to the index, the inverse of the mapping in OnLoadSucc.
        /// </summary>
        private void LastColumnComboSelectionChanged(object sender, EventArgs e)
        {
            var currentcell = this.CurrentCellAddress;
            DataGridViewComboBoxEditingControl comboBox = sender as DataGridViewComboBoxEditingControl;
            Logger.Debug("Row:" + this.CurrentCell.RowIndex + " Col:" + this.CurrentCell.ColumnIndex + " Selected Index:" + comboBox.SelectedIndex);

            if (CurrentCell is DataGridViewComboBoxCell)
            {
                DataGridViewComboBoxCell comboCell = CurrentCell as DataGridViewComboBoxCell;
                // A null _GlobalOpt means no load has happened yet. There are no option objects
                // then, so the change is ignored.
                if (comboCell.Tag is ConfigItem && _GlobalOpt != null)
                {
                    ConfigItem item = comboCell.Tag as ConfigItem;
                    Logger.Debug("Name:" + item.Name + ":" + item.ConfigItem_E.ToString());
                    switch (item.ConfigItem_E)
                    {
                        case ConfigItem_E.RS232_Baud:
                            // Index 4, "115200" in Init's list, is stored as Baudrate_E value 5.
                            _SerialPortOpt.Baudrate = (Ixtelin.Reader.Serial.Baudrate_E)(comboBox.SelectedIndex + 1);
                            break;
                        case ConfigItem_E.RS232_Parity:
                            _SerialPortOpt.Parity = (Ixtelin.Reader.Serial.Parity_E)(comboBox.SelectedIndex + 1);
                            break;
                        case ConfigItem_E.RS232_StopBits:
                            _SerialPortOpt.StopBits = (Ixtelin.Reader.Serial.StopBits_E)(comboBox.SelectedIndex + 1);
                            break;
                        case ConfigItem_E.RS232_DataBits:
                            _SerialPortOpt.DataBits = (Ixtelin.Reader.Serial.DataBits_E)(comboBox.SelectedIndex + 1);
                            break;
                        case ConfigItem_E.RS232_Enable:
                            // Item 1 enables the serial port; item 0 disables it.
                            _SerialPortOpt.IsEnable = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.RS232_Mode:
                            _SerialPortOpt.CommMethod = (Ixtelin.Reader.Serial.CommMethod_E)(comboBox.SelectedIndex + 1);
                            break;
                        case ConfigItem_E.NwkSvr_Mode:
                            _TcpServerOpt.Enabled = (comboBox.SelectedIndex == 1);
                            break;
                        case ConfigItem_E.NwkClient_Mode:
                            // A mode switches both connections of a kind together. Index 1 enables
                            // both TCP clients and disables both UDP clients, index 2 does the
                            // reverse, and index 0 disables all four.
                            this._EthernetClient.TcpClients[0].Enabled = this._EthernetClient.TcpClients[1].Enabled =
                                (comboBox.SelectedIndex == 1);
                            this._EthernetClient.UdpClients[0].Enabled = this._EthernetClient.UdpClients[1].Enabled =
                                (comboBox.SelectedIndex == 2);
                            break;
                        case ConfigItem_E.FTP_Enable:
                            this._FtpOutputOpt.BEnable = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.FTP_SendAppend:
                            this._FtpOutputOpt.BAppendData = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.FTP_PassiveMode:
                            this._FtpOutputOpt.Opt.BPassive = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.FTP_AlwaysReq:
                            this._FtpOutputOpt.Opt.BKeepConnected = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.Data_AppendLen:
                            this._DataFormatOpt.DataItemOpt.BAddDataLen = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.Data_AppendChecksum:
                            this._DataFormatOpt.DataItemOpt.BAddChksum = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.Timing_TestModeOnStartup:
                            this._TriggerOpt.BRunTestModeOnStartUp = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.Timing_Mode:
                            this._TriggerOpt.TrigSignalOpt.TrigSignalE = (Ixtelin.Reader.Timing.TrigSignalOpt.Types.TrigSignal_E)(comboBox.SelectedIndex + 1);
                            break;
                        case ConfigItem_E.Read_Mode:
                            this._TriggerOpt.TrigModeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E)(comboBox.SelectedIndex + 1);
                            break;
                        case ConfigItem_E.Read_DataSentTiming:
                            this._TriggerOpt.DataSendTimeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E)(comboBox.SelectedIndex + 1);
                            break;
                        case ConfigItem_E.Grp_Mode:
                            // Grouping modes follow the same rule: "Multi Head", item 2, becomes
                            // GroupingMode_E value 3.
                            this._GroupingOpt.GrpMode = (Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E)(comboBox.SelectedIndex + 1);
                            break;
                        case ConfigItem_E.Match_Enable:
                            this._VerifyOpt.BEnableMatchLevel = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.DFmt_EnableJS:
                            this._DataFormatOpt.BUseScrpit = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.Append_Symbology:
                            this._DataFormatOpt.DataItemOpt.BAddSymbology = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.Append_BankID:
                            this._DataFormatOpt.DataItemOpt.BAddBankId = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.Append_ScanCounter:
                            this._DataFormatOpt.DataItemOpt.BAddScanCnt = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.Append_CodeCenter:
                            this._DataFormatOpt.DataItemOpt.BAddCodeCenter = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.Append_ImageName:
                            this._DataFormatOpt.DataItemOpt.BAddImgFileName = comboBox.SelectedIndex == 1;
                            break;

                        case ConfigItem_E.Append_ReadTime:
                            this._DataFormatOpt.DataItemOpt.BAddReadTime = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.DataCmp_Mode:
                            this._MiscOpt.MiscOpt.CompareTypeE = (Ixtelin.Reader.Misc.CompareType_E)(comboBox.SelectedIndex + 1);
                            break;
                        case ConfigItem_E.Input_Polarity:
                            this._InputOpt.InputOpt.Polarity = (Ixtelin.Reader.Input.Polarity_E)(comboBox.SelectedIndex + 1);
                            break;

                        case ConfigItem_E.Input_Duration:
                            // The debounce time uses the item text rather than the index, so
                            // choosing "10" stores 10, not 3.
                            this._InputOpt.InputOpt.DebounceTime = Convert.ToUInt16(comboBox.Text);
                            break;

                        case ConfigItem_E.Input_Ch1_Function:
                            // The channel fields must have been set by UpdateReaderData; this
                            // handler has no catch, so a null channel throws out of the selection
                            // event.
                            this._InChannel1.Funcs = (Ixtelin.Reader.Input.Event_E)(comboBox.SelectedIndex + 1);
                            break;
                        case ConfigItem_E.Input_Ch1_StartupEnable:
                            this._InChannel1.TrigAtPowerOn = comboBox.SelectedIndex == 1;
                            Debug.Write("TrigAtPowerOn:" + this._InChannel1.TrigAtPowerOn);
                            break;

                        case ConfigItem_E.Input_Ch1_TestMode:
                            this._InChannel1.TestMode = (Ixtelin.Reader.Input.TestMode_E)(comboBox.SelectedIndex + 1);
                            break;

                        case ConfigItem_E.Input_Ch2_Function:
                            this._InChannel2.Funcs = (Ixtelin.Reader.Input.Event_E)(comboBox.SelectedIndex + 1);
                            break;

                        case ConfigItem_E.Input_Ch2_StartupEnable:
                            this._InChannel2.TrigAtPowerOn = comboBox.SelectedIndex == 1;
                            Debug.Write("TrigAtPowerOn:" + this._InChannel2.TrigAtPowerOn);
                            break;

                        case ConfigItem_E.Input_Ch2_TestMode:
                            this._InChannel2.TestMode = (Ixtelin.Reader.Input.TestMode_E)(comboBox.SelectedIndex + 1);
                            break;


                        case ConfigItem_E.Output_TrgBusyEnable:
                            this._OutputOpt.OutputOpt.BEnableBusy = comboBox.SelectedIndex == 1;
                            break;

                        case ConfigItem_E.Saving_OKImageMode:
                            this._ImageSavingOpt.OkImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(comboBox.SelectedIndex + 1);
                            break;

                        case ConfigItem_E.Saving_NGImageMode:
                            this._ImageSavingOpt.NgImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(comboBox.SelectedIndex + 1);
                            break;

                        case ConfigItem_E.Saving_ErrorImageMode:
                            this._ImageSavingOpt.ErrImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(comboBox.SelectedIndex + 1);
                            break;

                        case ConfigItem_E.Saving_UnstableImageMode:
                            this._ImageSavingOpt.UnstableImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(comboBox.SelectedIndex + 1);
                            break;

                        case ConfigItem_E.Saving_CapturedImageMode:
                            this._ImageSavingOpt.CamImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(comboBox.SelectedIndex + 1);
                            break;

                        case ConfigItem_E.Saving_ImgFormat:
                            this._ImageSavingOpt.ImageFormat = (Ixtelin.Reader.Imgsaving.ImageFormat_E)(comboBox.SelectedIndex + 1);
                            break;

                        case ConfigItem_E.Saving_Quality:
                            this._ImageSavingOpt.ImageQuality = comboBox.SelectedIndex + 1;
                            break;

                        case ConfigItem_E.Saving_Binning:
                            this._ImageSavingOpt.Binning = (Ixtelin.Reader.Imgsaving.Binning_E)(comboBox.SelectedIndex + 1);
                            break;

                        case ConfigItem_E.Saving_Mode:
                            this._ImageSavingOpt.SavingMode = (Ixtelin.Reader.Imgsaving.SavingMode_E)(comboBox.SelectedIndex + 1);
                            break;

                        case ConfigItem_E.SavingFtp_PassiveMode:
                            this._ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive = comboBox.SelectedIndex == 1;
                            break;

                        case ConfigItem_E.SavingFtp_KeepConnect:
                            this._ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.Misc_DataWithEnter:
                            this._MiscOpt.MiscOpt.BLockEnterBtn = comboBox.SelectedIndex == 1;
                            break;
                        case ConfigItem_E.FBus_Type:
                            // Fieldbus type index 0, "Disable", becomes FieldbusType_E value 1.
                            this._FieldbusOpt.FieldbusType = (Ixtelin.Reader.Net.Fbus.FieldbusOpt.Types.FieldbusType_E)(comboBox.SelectedIndex + 1);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Hides the cell button when the pointer leaves a cell. The button's Bounds are in grid
        /// coordinates and are converted to screen coordinates to compare with
        /// Control.MousePosition. When the pointer has moved onto the button itself, the button
        /// stays visible so it can be clicked.
        /// </summary>
        private void ConfigTableView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            System.Windows.Forms.DataGridView dgv = sender as System.Windows.Forms.DataGridView;
            System.Drawing.Rectangle rect = dgv.RectangleToScreen(_ZCellButton.Bounds);
            if (rect.Contains(System.Windows.Forms.Control.MousePosition))
            {
                return;
            }
            if (_ZCellButton.Visible)
                _ZCellButton?.HideCellButton();
        }
        /// <summary>
        /// Shows the button only on cells whose item is Macro, Ipv4 or ByteString, the same three
        /// types CreateSubItems makes read-only. Header cells and rows without a ConfigItem or
        /// range are skipped.
        /// </summary>
        private void ConfigTableView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            ConfigItem item = cell.Tag as ConfigItem;
            if (item == null || item.Range == null)
                return;
            if ((item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.Macro
                || item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.Ipv4)|| 
                item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.ByteString)
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }
        }
        /// <summary>
        /// 单元格的右侧按钮点击后
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            // Handles the button shown by CellMouseEnter. It opens the dialog that fits the item's
            // value type, and on OK stores the result both in the cell and in the option field
            // that ConfigItem_E names. Cancelling leaves both unchanged, and a cell with no value
            // returns before any dialog opens.
            DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            ConfigItem item = cell.Tag as ConfigItem;
            if (item == null || cell.Value == null || item.Range == null)
                return;
            switch (item.Range.ValueType)
            {
                case ZTools.UI.DataGrid.ValueType_E.Ipv4:
                    var dlgIP = new DlgInputIPAddress();
                    // The dialog starts from the address shown in the cell.
                    dlgIP.IPAddress = cell.Value.ToString();
                    if (dlgIP.ShowDialog() == DialogResult.OK)
                    {
                        // Assigning the cell raises CellValueChanged first, which marks the row
                        // and, once loading has finished, notifies UploadConfigHandler. The option
                        // field is written afterwards, by the switch below.
                        cell.Value = dlgIP.IPAddress;

                        switch (item.ConfigItem_E)
                        {
                            case ConfigItem_E.Nwk_IP:
                                _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress = cell.Value.ToString(); break;
                            case ConfigItem_E.Nwk_SubMask:
                                _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask = cell.Value.ToString(); break;
                            case ConfigItem_E.Nwk_Gateway:
                                _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway = cell.Value.ToString(); break;
                            case ConfigItem_E.NwkClient_TCPIP1:
                                this._EthernetClient.TcpClients[0].IpAddress = cell.Value.ToString(); break;
                            case ConfigItem_E.NwkClient_TCPIP2:
                                this._EthernetClient.TcpClients[1].IpAddress = cell.Value.ToString(); break;
                            case ConfigItem_E.NwkClient_UDPIP1:
                                this._EthernetClient.UdpClients[0].IpAddress = cell.Value.ToString(); break;
                            case ConfigItem_E.NwkClient_UDPIP2:
                                this._EthernetClient.UdpClients[1].IpAddress = cell.Value.ToString(); break;
                            case ConfigItem_E.FTP_IP:
                                this._FtpOutputOpt.Opt.IpAddress = cell.Value.ToString(); break;
                            case ConfigItem_E.SavingFtp_IPAddr:
                                this._ImageSavingOpt.FtpImageSavingOpt.Opt.IpAddress = cell.Value.ToString(); break;

                        }
                    }

                    break;
                case ZTools.UI.DataGrid.ValueType_E.ByteString:
                    // The dialog receives the item's Range.Maximum, which Init sets per row, for
                    // example 1 for the separators and 64 for the prefix.
                    var dlg = new DlgInputHexString(item.Range.Maximum);
                    // The dialog works on bytes, so the cell's hex text is converted to binary
                    // before it is handed over.
                    dlg.HexString = BinaryConverter.HexStringToBinary(cell.Value.ToString());

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog's bytes are rendered back to hex text for the cell. The next
                        // line converts that same text to bytes again, so the option receives
                        // exactly what the cell shows.
                        cell.Value = dlg.HexString.ToHexString("");
                        ByteString string_value = ByteString.CopyFrom(BinaryConverter.HexStringToBinary(cell.Value.ToString()));
                        switch (item.ConfigItem_E)
                        {
                            case ConfigItem_E.Data_Prefix:
                                this._DataFormatOpt.Prefix = string_value;
                                break;
                            case ConfigItem_E.Data_Suffix:
                                this._DataFormatOpt.Suffix = string_value;
                                break;
                            case ConfigItem_E.Data_Separator:
                                this._DataFormatOpt.PartitionMark = string_value;
                                break;
                            case ConfigItem_E.Data_InnerSeparator:
                                this._DataFormatOpt.InterDelimiter = string_value;
                                break;
                            case ConfigItem_E.Timing_TrigOnCmd:
                                this._TriggerOpt.TrigCommand = string_value;
                                break;
                            case ConfigItem_E.Timing_TrigOffCmd:
                                this._TriggerOpt.UntrigCommand = string_value;
                                break;
                            case ConfigItem_E.Read_ErrorString:
                                this._TriggerOpt.ErrReadMsg = string_value;
                                break;
                            case ConfigItem_E.DataCmp_Preset:
                                this._MiscOpt.MiscOpt.Preset = string_value;
                                break;
                        }

                    }
                    break;
                case ZTools.UI.DataGrid.ValueType_E.Macro:
                    // Macro values have no dialog. Clicking the button only logs an error and
                    // leaves the cell as it is.
                    Logger.Error("暂不支持此类型");
                    break;
            }
        }
        /// <summary>
        /// Builds the ConfigItem tree in one of two languages, then hands it to UpdateUI. Both
        /// branches add the same top-level groups in the same order and give each setting the same
        /// ConfigItem_E and the same number of choices in the same order. OnLoadSucc and the edit
        /// handlers therefore work unchanged with either language.
        /// </summary>
        private void Init()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                var rs232 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                _ConfigItems.Add(rs232);
                rs232.SubItems = new List<ConfigItem>();
                // EnableDisable builds a two-choice combo. OnLoadSucc and the combo handler treat
                // item 1 as enabled and item 0 as disabled.
                rs232.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232 communication"));

                // Each choice's position is its enum value minus one. Inserting or reordering
                // entries therefore changes what is stored in the options.
                rs232.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "Baud Rate", new string[] { "9600", "19200", "38400", "57600", "115200" }));

                rs232.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "Data Bits", new string[] { "7", "8" }));
                rs232.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "Stop Bit", new string[] { "1", "2" }));
                rs232.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "Parity", new string[] { "None", "Even", "Odd" }));

                rs232.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "Communication method", new string[] { "None", "Pass Retry", "Ack/Nak" }));

                //Nwk
                var nwk = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "Ethernet");
                _ConfigItems.Add(nwk);
                var localNwk = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP settings");
                nwk.SubItems = new List<ConfigItem>() { localNwk };
                localNwk.SubItems = new List<ConfigItem>();
                localNwk.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP Address"));
                localNwk.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "Subnet Mask"));
                localNwk.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "Dafault Gateway"));

                //Server
                var nwkServer = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "Ethernet data(server)");
                nwk.SubItems.Add(nwkServer);
                nwkServer.SubItems = new List<ConfigItem>();
                nwkServer.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "Communication method", new string[] { "Not used", "TCP" }));
                nwkServer.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port(Waiting)"));

                //Client
                var nwkClient = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "Ethernet data(client)");
                nwk.SubItems.Add(nwkClient);
                nwkClient.SubItems = new List<ConfigItem>();
                nwkClient.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "Communication method", new string[] { "Not used", "TCP", "UDP" }));
                nwkClient.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port"));

                var TCP = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP settings");
                // This assignment keeps the mode row and drops the port row, whose id is the
                // server's.
                nwkClient.SubItems = new List<ConfigItem>() { nwkClient.SubItems[0], TCP };
                TCP.SubItems = new List<ConfigItem>();
                TCP.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP address（Connection1）"));
                TCP.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "Port（Connection1）"));
                TCP.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP address（Connection2）"));
                TCP.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "Port（Connection2）"));
                // The UDP group reuses the GRP3_TCP id. Group rows are plain titles that no
                // handler looks up by id, so the shared id changes nothing here.
                var UDP = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP settings");
                nwkClient.SubItems.Add(UDP);
                UDP.SubItems = new List<ConfigItem>();
                UDP.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP address（Connection1）"));
                UDP.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "Port（Connection1）"));
                UDP.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IPaddress（Connection2）"));
                UDP.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "Port（Connection2）"));

                //FieldBus 
                var fieldBus = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "Industrial Agreements");
                _ConfigItems.Add(fieldBus);
                fieldBus.SubItems = new List<ConfigItem>();
                fieldBus.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC communication protocol"
                                        , new string[] { "Disable", "EthernetIP", "Profinet", "Modbus", "SSI" })
                                        );

                //Format
                var format = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "Format");
                _ConfigItems.Add(format);
                format.SubItems = new List<ConfigItem>();
                // Hex rows are edited through DlgInputHexString, which gets the item's
                // Range.Maximum. Separators are created with 1 as the last bound, and prefixes,
                // suffixes and commands with 64.
                format.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "Prefix", 0, 64));
                format.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "Suffix", 0, 64));
                format.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "Partition mark", 0, 1));
                format.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "Inter-delimiter", 0, 1));
                format.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "Append Data Size"));
                format.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "Append Checksum"));

                var operation = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "Operation");
                _ConfigItems.Add(operation);
                var grpTiming = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "Working");
                operation.SubItems = new List<ConfigItem>();
                operation.SubItems.Add(grpTiming);
                grpTiming.SubItems = new List<ConfigItem>();
                grpTiming.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "Test mode on startup"));
                grpTiming.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "Trigger Mode", new string[] { "Level Trigger", "Single pulse Trigger" }));
                grpTiming.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "Trigger on command", 0, 64));
                grpTiming.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "Trigger off command", 0, 64));
                var grpRead = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "Reading behavior");
                operation.SubItems.Add(grpRead);
                grpRead.SubItems = new List<ConfigItem>();
                // The three read modes map to TrigMode_E values 1 to 3 through the index-plus-one
                // rule.
                grpRead.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "Reading Mode", new string[] { "Single", "Continuous", "Burst read" }));
                grpRead.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "Data Transmission", new string[] { "Send after read", "Send after Trigger off" }));
                grpRead.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "Read error string", 0, 64));

                var grpMasterSlave = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "Master/Slave");
                operation.SubItems.Add(grpMasterSlave);
                grpMasterSlave.SubItems = new List<ConfigItem>();
                grpMasterSlave.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "Operation Setting", new string[] { "Not used", "Multi Drop", "Multi Head" }));
                grpMasterSlave.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "Group Name", 0, 64));
                // Unit ID 0 has a special meaning in UpdateTextCellValue: it makes the device a
                // master.
                grpMasterSlave.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "Unit ID", 0, 255));
                grpMasterSlave.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "Number of codes read", 1, 255));

                var grpDataFormat = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "Edit Data");
                operation.SubItems.Add(grpDataFormat);
                grpDataFormat.SubItems = new List<ConfigItem>();
                grpDataFormat.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "Edit data by script"));
                //Compare 
                var grpCompare = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "Comparison");
                operation.SubItems.Add(grpCompare);
                grpCompare.SubItems = new List<ConfigItem>();
                grpCompare.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "Type", new string[] { "Normal", "Sequential" }));
                grpCompare.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "Origin", 0, 255));
                grpCompare.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "Length", 0, 49));
                grpCompare.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "Increment", 1, 255));
                grpCompare.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "Preset Data", 0, 255));


                var io = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(io);
                io.SubItems = new List<ConfigItem>();

                var grpInputCommon = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input terminal");
                io.SubItems.Add(grpInputCommon);
                grpInputCommon.SubItems = new List<ConfigItem>();
                grpInputCommon.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "Polarity", new string[] { "Norm.open", "Norm.closed" }));

                // This combo's item text, not its index, is stored as the debounce time in
                // milliseconds.
                grpInputCommon.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "Duration (ms)", new string[] { "1", "2", "10" }));

                // Shared by both input channels. The chosen index plus one becomes the channel's
                // Event_E value.
                string[] InputList = new string[] { "Disable", "Trigger" };
                var grpInput1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "IN1 Function");
                io.SubItems.Add(grpInput1);
                grpInput1.SubItems = new List<ConfigItem>();

                grpInput1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "Function", InputList));
                grpInput1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "Power-on trigger"));
                grpInput1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "Test Mode", new string[] { "Readrate test", "Tact test" }));

                var grpInput2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "IN2 Function");
                io.SubItems.Add(grpInput2);
                grpInput2.SubItems = new List<ConfigItem>();

                grpInput2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch2_Function, "Function", InputList));
                grpInput2.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch2_StartupEnable, "Power-on trigger"));
                grpInput2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch2_TestMode, "Test Mode", new string[] { "Readrate test", "Tact test" }));

                // The output group also carries the GRP2_Input id. Like the other group titles, it
                // is never looked up by id.
                var grpOutput = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Output terminal");
                io.SubItems.Add(grpOutput);
                grpOutput.SubItems = new List<ConfigItem>();

                grpOutput.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "TRG BUSY at Power-On"));
                // The last bound, 5000, is the Range.Maximum that TextBox_KeyPress checks while a
                // digit is typed.
                grpOutput.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration,
                    "Duration (ms)", 1, 5000));

                var saveimg = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "Saving Images");
                _ConfigItems.Add(saveimg);
                saveimg.SubItems = new List<ConfigItem>();
                saveimg.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK Image",
                    new string[] { "Disable", "Save to RAM", "Save to FTP" }));
                saveimg.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error Image",
                      new string[] { "Disable", "Save to RAM", "Save to FTP" }));
                saveimg.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "Format",
                       new string[] { "BMP", "JPEG" }));
                saveimg.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "Image save mode", new string[] { "Save the latest image", "Save images after Trigger input on", "Save images before Trigger input off" }));
                saveimg.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "Count", 1, 32));

                var saveftp = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "Image save FTP Settings");
                saveimg.SubItems.Add(saveftp);
                saveftp.SubItems = new List<ConfigItem>();
                saveftp.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP address"));
                saveftp.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "User name", 0, 64));
                saveftp.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "Password", 0, 64));


                var otherGrp = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "Other");
                _ConfigItems.Add(otherGrp);
                otherGrp.SubItems = new List<ConfigItem>();
                otherGrp.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "Device name", 0, 64));
                // Only the English branch sets a font, and only on the child controls already in
                // Controls at this point in the constructor. Cell text keeps the grid's own font.
                foreach (Control item in this.Controls)
                {
                    item.Font = new Font("Arial", 9, FontStyle.Regular);
                }

            }
            else
            {
                // Mirrors the English branch with Chinese labels. Ids, order and item counts
                // match, so the index-based mapping in OnLoadSucc and the combo handler holds for
                // both languages.
                var rs232 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                _ConfigItems.Add(rs232);
                rs232.SubItems = new List<ConfigItem>();
                rs232.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232通信"));

                rs232.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "波特率", new string[] { "9600", "19200", "38400", "57600", "115200" }));

                rs232.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "数据位", new string[] { "7", "8" }));
                rs232.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "停止位", new string[] { "1", "2" }));
                rs232.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "校验位", new string[] { "无", "偶校验", "奇校验" }));

                rs232.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "通信模式", new string[] { "None", "Pass Retry", "Ack/Nak" }));

                //Nwk
                var nwk = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "以太网");
                _ConfigItems.Add(nwk);
                var localNwk = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP设置");
                nwk.SubItems = new List<ConfigItem>() { localNwk };
                localNwk.SubItems = new List<ConfigItem>();
                localNwk.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP地址"));
                localNwk.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "子网掩码"));
                localNwk.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "网关"));

                //Server
                var nwkServer = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "数据Server");
                nwk.SubItems.Add(nwkServer);
                nwkServer.SubItems = new List<ConfigItem>();
                nwkServer.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "通信方式", new string[] { "禁用", "TCP" }));
                nwkServer.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));

                //Client
                var nwkClient = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "数据Client");
                nwk.SubItems.Add(nwkClient);
                nwkClient.SubItems = new List<ConfigItem>();
                nwkClient.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "通信方式", new string[] { "禁用", "TCP", "UDP" }));
                nwkClient.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));

                var TCP = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP设置");
                // As in the English branch, the port row added just above is dropped here and only
                // the mode row is kept.
                nwkClient.SubItems = new List<ConfigItem>() { nwkClient.SubItems[0], TCP };
                TCP.SubItems = new List<ConfigItem>();
                TCP.SubItems.Add(ConfigItemHelper.CreateIPCtrl(
                    ConfigItem_E.NwkClient_TCPIP1, "IP地址（连接1）"));
                TCP.SubItems.Add(ConfigItemHelper.CreatePortCtrl(
                    ConfigItem_E.NwkClient_TCPPort1, "端口号（连接1）"));
                TCP.SubItems.Add(ConfigItemHelper.CreateIPCtrl(
                    ConfigItem_E.NwkClient_TCPIP2, "IP地址（连接2）"));
                TCP.SubItems.Add(ConfigItemHelper.CreatePortCtrl(
                    ConfigItem_E.NwkClient_TCPPort2, "端口号（连接2）"));
                var UDP = ConfigItemHelper.CreateGroupItem(
                    ConfigItem_E.GRP3_TCP, "UDP设置");
                nwkClient.SubItems.Add(UDP);
                UDP.SubItems = new List<ConfigItem>();
                UDP.SubItems.Add(ConfigItemHelper.CreateIPCtrl(
                    ConfigItem_E.NwkClient_UDPIP1, "IP地址（连接1）"));
                UDP.SubItems.Add(ConfigItemHelper.CreatePortCtrl(
                    ConfigItem_E.NwkClient_UDPPort1, "端口号（连接1）"));
                UDP.SubItems.Add(ConfigItemHelper.CreateIPCtrl(
                    ConfigItem_E.NwkClient_UDPIP2, "IP地址（连接2）"));
                UDP.SubItems.Add(ConfigItemHelper.CreatePortCtrl(
                    ConfigItem_E.NwkClient_UDPPort2, "端口号（连接2）"));

                //FieldBus 
                var fieldBus = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "工业协议");
                _ConfigItems.Add(fieldBus);
                fieldBus.SubItems = new List<ConfigItem>();
                fieldBus.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC通信协议"
                                        , new string[] { "禁用", "EthernetIP", "Profinet", "Modbus", "SSI" })
                                        );

                //Format
                var format = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "数据格式");
                _ConfigItems.Add(format);
                format.SubItems = new List<ConfigItem>();
                format.SubItems.Add(ConfigItemHelper.CreateHexCtrl(
                    ConfigItem_E.Data_Prefix, "报头", 0, 64));
                format.SubItems.Add(ConfigItemHelper.CreateHexCtrl(
                    ConfigItem_E.Data_Suffix, "报尾", 0, 64));
                format.SubItems.Add(ConfigItemHelper.CreateHexCtrl(
                    ConfigItem_E.Data_Separator, "分隔符", 0, 1));
                format.SubItems.Add(ConfigItemHelper.CreateHexCtrl(
                    ConfigItem_E.Data_InnerSeparator, "内部分隔符", 0, 1));
                format.SubItems.Add(ConfigItemHelper.EnableDisable(
                    ConfigItem_E.Data_AppendLen, "附加数据长度"));
                format.SubItems.Add(ConfigItemHelper.EnableDisable(
                    ConfigItem_E.Data_AppendChecksum, "附加校验和"));

                var operation = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "操作模式");
                _ConfigItems.Add(operation);
                var grpTiming = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "触发器输入");
                operation.SubItems = new List<ConfigItem>();
                operation.SubItems.Add(grpTiming);
                grpTiming.SubItems = new List<ConfigItem>();
                grpTiming.SubItems.Add(ConfigItemHelper.EnableDisable(
                    ConfigItem_E.Timing_TestModeOnStartup, "上电启动测试模式"));
                grpTiming.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "触发方式", new string[] { "电平", "单脉冲" }));
                grpTiming.SubItems.Add(ConfigItemHelper.CreateHexCtrl(
                    ConfigItem_E.Timing_TrigOnCmd, "触发开命令字符", 0, 64));
                grpTiming.SubItems.Add(ConfigItemHelper.CreateHexCtrl(
                    ConfigItem_E.Timing_TrigOffCmd, "触发开命令字符", 0, 64));
                var grpRead = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "读取操作");
                operation.SubItems.Add(grpRead);
                grpRead.SubItems = new List<ConfigItem>();
                grpRead.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "读取模式", new string[] { "单个读取", "连续读取", "突发模式" }));
                grpRead.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "数据发送时间", new string[] { "读取后发送", "关闭时间后发送" }));
                grpRead.SubItems.Add(ConfigItemHelper.CreateHexCtrl(
                    ConfigItem_E.Read_ErrorString, "读取错误字符串", 0, 64));

                var grpMasterSlave = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "主从站");
                operation.SubItems.Add(grpMasterSlave);
                grpMasterSlave.SubItems = new List<ConfigItem>();
                grpMasterSlave.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "工作模式", new string[] { "禁用", "多站通信", "多读取头" }));
                grpMasterSlave.SubItems.Add(ConfigItemHelper.CreateString(
                    ConfigItem_E.Grp_Name, "分组名称", 0, 64));
                grpMasterSlave.SubItems.Add(ConfigItemHelper.CreateIntCtrl(
                    ConfigItem_E.Grp_UnitID, "站ID", 0, 255));
                grpMasterSlave.SubItems.Add(ConfigItemHelper.CreateIntCtrl(
                    ConfigItem_E.Grp_DataCnt, "多读取头模式时读取数据个数", 1, 255));

                var grpDataFormat = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "数据编辑");
                operation.SubItems.Add(grpDataFormat);
                grpDataFormat.SubItems = new List<ConfigItem>();
                grpDataFormat.SubItems.Add(ConfigItemHelper.EnableDisable(
                    ConfigItem_E.DFmt_EnableJS, "使用脚本"));
                //Compare 
                var grpCompare = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "对比");
                operation.SubItems.Add(grpCompare);
                grpCompare.SubItems = new List<ConfigItem>();
                grpCompare.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "对比方法", new string[] { "常规", "连号" }));
                grpCompare.SubItems.Add(ConfigItemHelper.CreateIntCtrl(
                    ConfigItem_E.DataCmp_Offset, "初始值", 0, 255));
                grpCompare.SubItems.Add(ConfigItemHelper.CreateIntCtrl(
                    ConfigItem_E.DataCmp_Length, "位数", 0, 49));
                grpCompare.SubItems.Add(ConfigItemHelper.CreateIntCtrl(
                    ConfigItem_E.DataCmp_Step, "增量", 1, 255));
                grpCompare.SubItems.Add(ConfigItemHelper.CreateHexCtrl(
                    ConfigItem_E.DataCmp_Preset, "预设值", 0, 255));


                var io = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(io);
                io.SubItems = new List<ConfigItem>();

                var grpInputCommon = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子通用");
                io.SubItems.Add(grpInputCommon);
                grpInputCommon.SubItems = new List<ConfigItem>();
                grpInputCommon.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "极性", new string[] { "常开", "常闭" }));

                grpInputCommon.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "持续时间 ms", new string[] { "1", "2", "10" }));

                // Here the input function labels come from the project's resources instead of
                // literals. The list still has two entries, which map to Event_E values 1 and 2.
                string[] InputList = new string[] { IDManager.Properties.Resources.CFG_DISABLE, IDManager.Properties.Resources.INTERM_TIMING };
                var grpInput1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子1");
                io.SubItems.Add(grpInput1);
                grpInput1.SubItems = new List<ConfigItem>();

                grpInput1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "功能", InputList));
                grpInput1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "启动时状态"));
                grpInput1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "测试模式", new string[] { "读取率测试", "节拍测试" }));

                var grpInput2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子2");
                io.SubItems.Add(grpInput2);
                grpInput2.SubItems = new List<ConfigItem>();

                grpInput2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch2_Function, "功能", InputList));
                grpInput2.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch2_StartupEnable, "启动时状态"));
                grpInput2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch2_TestMode, "测试模式", new string[] { "读取率测试", "节拍测试" }));

                var grpOutput = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输出端子");
                io.SubItems.Add(grpOutput);
                grpOutput.SubItems = new List<ConfigItem>();

                grpOutput.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "上电时TRG BUSY"));
                grpOutput.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration,
                  "持续时间 ms", 1, 5000));

                var saveimg = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "图像保存");
                _ConfigItems.Add(saveimg);
                saveimg.SubItems = new List<ConfigItem>();
                saveimg.SubItems.Add(ConfigItemHelper.ComboBoxList(
                    ConfigItem_E.Saving_OKImageMode,
                   "OK图像",
                   new string[] { "不保存", "保存RAM", "保存到FTP" }));
                saveimg.SubItems.Add(ConfigItemHelper.ComboBoxList(
                     ConfigItem_E.Saving_ErrorImageMode,
                    "Error图像",
                    new string[] { "不保存", "保存RAM", "保存到FTP" }));
                saveimg.SubItems.Add(ConfigItemHelper.ComboBoxList(
                       ConfigItem_E.Saving_ImgFormat, "图像格式",
                       new string[] { "BMP", "JPEG" }));
                saveimg.SubItems.Add(
                      ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "图像保存模式",
                      new string[] { "保存最后一张", "保存触发开始指定数量", "保存触发结束前指定数量" }));
                saveimg.SubItems.Add(
                    ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "保存图像数量", 1, 32));

                var saveftp = ConfigItemHelper.CreateGroupItem(
                    ConfigItem_E.GRP2_SavingImgFTP, "图像保存FTP设置");
                saveimg.SubItems.Add(saveftp);
                saveftp.SubItems = new List<ConfigItem>();
                saveftp.SubItems.Add(
                    ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP地址"));
                saveftp.SubItems.Add(
                    ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User,
                        "用户名", 0, 64));
                saveftp.SubItems.Add(
                    ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd,
                        "密码", 0, 64));


                var otherGrp = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "其他");
                _ConfigItems.Add(otherGrp);
                otherGrp.SubItems = new List<ConfigItem>();
                otherGrp.SubItems.Add(
                   ConfigItemHelper.CreateString(
                       ConfigItem_E.Misc_ReaderName, "读码器名称", 0, 64));
            }

            // Runs once, from the constructor. Rows are not rebuilt when a reader is loaded;
            // OnLoadSucc only changes cell values.
            UpdateUI(_ConfigItems);
        }

        /// <summary>
        /// Adds one item under root, or at the top level when root is null, and for groups recurses
        /// through the whole subtree. Group items become bold grey read-only title rows, and leaf
        /// items get a value cell from _DataGridViewCellFactory. Leaf items must have a Range,
        /// because it is read without a null check.
        /// </summary>
        private void CreateSubItems(TreeGridNode root, ConfigItem item)
        {
            if (item == null)
                return;
            Font boldFont = new System.Drawing.Font(DefaultCellStyle.Font, FontStyle.Bold);
            if (!item.IsGroupTitle)
            {
                // The name goes in the tree column, and the factory-made cell becomes the value
                // cell that OnLoadSucc later reaches through AllCells.
                var node = root == null
                    ? this.Nodes.AddCellCtrl(
                            item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item))
                        : root.Nodes.AddCellCtrl(
                            item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item));
                // These three types are read-only in the grid because their values come from the
                // dialogs behind the cell button. CellMouseEnter shows that button for exactly
                // these types.
                node.ReadOnly = item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.Ipv4 ||
                      item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.ByteString||
                      item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.Macro;
            }
            else
            {               
                // A group row gets no factory cell, so OnLoadSucc never visits it and no handler
                // finds a ConfigItem in its Tag.
                var node = root == null ? this.Nodes.Add(item.Name) : root.Nodes.Add(item.Name);
                node.ImageIndex = 0;
                node.DefaultCellStyle.Font = boldFont;
                node.DefaultCellStyle.BackColor = Color.LightGray;
                node.ReadOnly = true;
                // Every group must have SubItems set. Init assigns a list to each group before
                // adding to it.
                foreach (ConfigItem subItem in item.SubItems)
                {
                    CreateSubItems(node, subItem);
                }
            }
        }
        /// <summary>
        /// Creates the rows for each top-level group, then expands the tree so every setting is
        /// visible at start.
        /// </summary>
        private void UpdateUI(List<ConfigItem> configItems)
        {
            foreach (ConfigItem item in configItems)
            {
                CreateSubItems(null, item);
            }
            // Expands three levels, which reaches every group Init builds. The deepest groups, the
            // TCP and UDP settings under the Ethernet client group, are on the third level.
            foreach (TreeGridNode subnode in this.Nodes)
            {
                ExpandNode(subnode);
                foreach (TreeGridNode thisnode1 in subnode.Nodes)
                {
                    ExpandNode(thisnode1);
                    foreach (TreeGridNode thisnode2 in thisnode1.Nodes)
                    {
                        ExpandNode(thisnode2);
                    }
                }

            }

        }
        /// <summary>
        /// Swallows Enter so the grid's default Enter handling, moving the current cell to the next
        /// row, does not run.
        /// </summary>
        private void ConfigTableView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }
    }
}
