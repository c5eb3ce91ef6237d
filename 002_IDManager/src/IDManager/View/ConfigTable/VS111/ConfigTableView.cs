/*
 * Shows a code reader's settings as a two-column tree grid and lets the user edit them in place.
 * Init builds a ConfigItem tree in one of two languages, and UpdateUI turns it into nodes whose
 * value cells carry their ConfigItem in Tag. SetReader must run before OnLoadSucc, which refreshes
 * the device option fields through UpdateReaderData and copies each value into its cell while
 * isNoise mutes change handling. After that, typed values flow through CellValueChanged and
 * UpdateTextCellValue, combo selections through LastColumnComboSelectionChanged, and IP or hex
 * values through the cell button dialogs, each writing into the option objects held in those
 * fields. Changed rows turn yellow and UploadConfigHandler is invoked with true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.CommonUtility;
using IDManager.DAL;
using IDManager.View.Common.View;
using iVision.UI;
using ZTools;
using ZTools.UI.DataGrid;
using ValueType = ZTools.UI.DataGrid.ValueType_E;

namespace IDManager.View.ConfigTable.VS111
{
    /// <summary>
    /// Column 0 holds item names as tree nodes and column 1 the editable value cell. The option
    /// groups cached in the device fields are changed directly by the edit handlers, so those
    /// fields must be refreshed by OnLoadSucc before any edit can reach them.
    /// </summary>
    class ConfigTableView : IConfigTable
    {

        /// <summary>
        /// Cell button shown on IP / hex cells.
        /// </summary>
        private Bank.ZCellButton _ZCellButton;

        /// <summary>
        /// Cell Factory.
        /// </summary>
        private DataGridViewCellFactory _DataGridViewCellFactory = new DataGridViewCellFactory();

        /// <summary>
        /// Config Items
        /// </summary>
        private List<ConfigItem> _ConfigItems = new List<ConfigItem>();


        /// <summary>
        ///  Dictionary
        /// </summary>
        private Dictionary<string, ConfigItem> _ConfigItemDict = new Dictionary<string, ConfigItem>();




        #region Device

        //Device

        Ixtelin.Reader.GlobalOpt _GlobalOpt = null;

        //Serial port
        Ixtelin.Reader.Serial.SerialPortOpt _SerialPortOpt = null;

        //TCP Server
        Ixtelin.Reader.Net.TCPServerOpt _TcpServerOpt = null;

        //TCP Client
        Ixtelin.Reader.Net.EthernetClientOpt _EthernetClient = null;

        //Fieldbus
        Ixtelin.Reader.Net.Fbus.FieldbusOpt _FieldbusOpt = null;

        //FTP
        Ixtelin.Reader.Ftp.FtpOutputOpt _FtpOutputOpt = null;

        //Grouping
        Ixtelin.Reader.Net.GroupingOpt _GroupingOpt = null;

        //Misc
        Ixtelin.Reader.Misc.SetMiscOpt _MiscOpt = null;

        //Image
        Ixtelin.Reader.Imgsaving.ImageSavingOpt _ImageSavingOpt = null;

        //Format
        Ixtelin.Reader.Datafmt.DataFormatOpt _DataFormatOpt = null;

        //Verification
        Ixtelin.Reader.Verifier.SetVerifyOpt _VerifyOpt = null;

        //Timing
        Ixtelin.Reader.Timing.TriggerOpt _TriggerOpt = null;

        //Input
        Ixtelin.Reader.Input.SetInputOpt _InputOpt = null;

        //Output
        Ixtelin.Reader.Output.SetOutputOpt _OutputOpt = null;
        //Input-1
        Ixtelin.Reader.Input.InputChannelOpt _InChannel1 = null;
        //Input-2
        Ixtelin.Reader.Input.InputChannelOpt _InChannel2 = null;
        //Output-1
        Ixtelin.Reader.Output.OutputChannelOpt OutChannel1 = null;
        //Output-2
        Ixtelin.Reader.Output.OutputChannelOpt OutChannel2 = null;
        //Output-3
        Ixtelin.Reader.Output.OutputChannelOpt OutChannel3 = null;

        #endregion


        /// <summary>
        /// Wraps the reader in a BaseReaderHelper and reads nothing from it yet, so a newly set
        /// reader shows no values until the next OnLoadSucc. OnLoadSucc and UpdateTextCellValue
        /// treat a null holder as not connected.
        /// </summary>
        public void SetReader(Reader reader)
        { _ReaderHolder = new BaseReaderHelper(reader); }

        /// <summary>
        /// Re-reads each option group from the current reader into the device fields. Groups under
        /// EthernetOpt and NormalConfig are reached with null-conditional access, so a missing
        /// group leaves its field null; the matching cells then fail inside OnLoadSucc's per-cell
        /// try block instead of stopping the whole load.
        /// </summary>
        private void UpdateReaderData()
        {
            //Device
            _GlobalOpt = _ReaderHolder.GlobalOpt();

            // Debug.Assert acts only in debug builds; in a release build a null GlobalOpt shows up
            // as a NullReferenceException on the serial port line that follows.
            System.Diagnostics.Debug.Assert(this._GlobalOpt != null, "GlobalOpt is null");

            //Serial port
            _SerialPortOpt = _GlobalOpt.SerialPortOpt.SerialPortOpt;

            //TCP Server
            _TcpServerOpt = _GlobalOpt.EthernetOpt?.EthernetServerOpt?.TcpServerOpt;

            //TCP Client
            _EthernetClient = _GlobalOpt.EthernetOpt?.EthernetClientOpt;

            //Fieldbus
            _FieldbusOpt = _GlobalOpt.EthernetOpt?.FieldbusOpt;

            //FTP
            _FtpOutputOpt = _GlobalOpt.EthernetOpt?.FtpOutputOpt;

            //Grouping
            _GroupingOpt = _GlobalOpt.EthernetOpt?.GroupingOpt;

            //Misc
            _MiscOpt = _ReaderHolder.Reader.NormalConfig().MiscOpt;

            //Image
            _ImageSavingOpt = _ReaderHolder.Reader?.NormalConfig()?.ImageOpt?.ImageSavingOpt;

            //Format
            _DataFormatOpt = _ReaderHolder.Reader?.NormalConfig()?.FormatOpt?.DataFormat;

            //Verification
            _VerifyOpt = _ReaderHolder.Reader?.NormalConfig()?.VerifyOpt;

            //Timing
            _TriggerOpt = _ReaderHolder.Reader.NormalConfig()?.TriggerOpt?.TriggerOpt;

            //Input
            _InputOpt = _ReaderHolder.Reader.InputOpt();
            //Output
            _OutputOpt = _ReaderHolder.Reader.OutputOpt();

            // The five channel fields are replaced only when the reader reports at least two input
            // and three output channels; otherwise they keep what they held before, which is null
            // on the first load, and the channel cases in the other handlers then act on those
            // values.
            if (_InputOpt != null && _OutputOpt != null
                && _InputOpt.InputOpt != null && _InputOpt.InputOpt.Channels.Count >= 2
                && _OutputOpt.OutputOpt != null && _OutputOpt.OutputOpt.Channels.Count >= 3)
            {
                //Input-1
                _InChannel1 = _InputOpt.InputOpt.Channels[0];
                //Input-2
                _InChannel2 = _InputOpt.InputOpt.Channels[1];
                //Output-1
                OutChannel1 = _OutputOpt.OutputOpt.Channels[0];
                //Output-2
                OutChannel2 = _OutputOpt.OutputOpt.Channels[1];
                //Output-3
                OutChannel3 = _OutputOpt.OutputOpt.Channels[2];
            }


        }



        /// <summary>
        /// Sets up painting, the two columns, editing behaviour, the cell button and the grid event
        /// handlers, then builds the setting tree. Init has to come last because it adds nodes to
        /// the columns created here.
        /// </summary>
        public ConfigTableView()
        {
            // Owner painting with optimized double buffering and a full redraw on resize reduces
            // flicker when many tree rows repaint.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);


            // Any existing columns are removed so that index 0 is the tree column and index 1 the
            // value column; the handlers below address value cells as Cells[1] and ColumnIndex ==
            // 1.
            Columns.Clear();
            // Header texts are English only when AppConfig.Instance.Lan is exactly "en". The name
            // column keeps at least 300 pixels, the value column fills the remaining width, and
            // sorting is off on both because the row order carries the tree structure.
            Columns.AddRange(new DataGridViewColumn[] {
                    new AdvancedDataGridView.TreeGridColumn()
                        {   Name = "Column1",
                            HeaderText = AppConfig.Instance.Lan == "en" ? "Item" : "设置项" ,
                            MinimumWidth = 300 ,
                            SortMode = DataGridViewColumnSortMode.NotSortable,
                            DefaultNodeImage = null
                        },
                    new DataGridViewTextBoxColumn()
                        { Name = "Column2",
                            HeaderText = AppConfig.Instance.Lan == "en" ? "Value" : "参数值" ,
                            Width = 100 ,
                            SortMode = DataGridViewColumnSortMode.NotSortable,
                            AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                        }
            });





            // EditOnEnter starts editing as soon as a value cell becomes current, so combo
            // drop-downs and text boxes open without a double click and EditingControlShowing
            // hooks them at once.
            EditMode = DataGridViewEditMode.EditOnEnter;
            ReadOnly = false;
            // Rows come only from the setting tree, so the user can neither add nor delete them.
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;


            EditMode = DataGridViewEditMode.EditOnEnter;

            CellBeginEdit += ConfigTableView_CellBeginEdit;
            DoubleBuffered = true;


            // The cell button is bound to this grid; CellMouseEnter shows it over IP, hex and
            // pointer-type value cells, and its OnClick reports the row and column of that cell.
            _ZCellButton = new Bank.ZCellButton(this);
            _ZCellButton.OnClick += _ZCellButton_OnClick;



            CellMouseEnter += ConfigTableView_CellMouseEnter;
            CellMouseLeave += ConfigTableView_CellMouseLeave;
            CellBeginEdit += ConfigTableView_CellBeginEdit;
            CellEndEdit += ConfigTableView_CellEndEdit;
            // No check happens at validation time; limits are applied while typing in
            // TextBox_KeyPress and when the value is written in UpdateTextCellValue.
            CellValidating += ConfigTableView_CellValidating;
            KeyDown += ConfigTableView_KeyDown;
            EditingControlShowing += ConfigTableView_EditingControlShowing;
            // Value changes are the single path by which edits are marked and text values written
            // back; the event also fires for programmatic assignments, which is why isNoise
            // exists.
            CellValueChanged += ConfigTableView_CellValueChanged;
            // Handling DataError keeps the grid from showing its default error dialog; the
            // exception is only logged.
            DataError += ConfigTableView_DataError;

            // Builds the items and grid nodes without needing a reader, so the rows exist with
            // empty values until OnLoadSucc fills them.
            Init();
        }

        /// <summary>
        /// True while the grid is being filled from the device, so CellValueChanged does not treat
        /// those assignments as user edits. It starts true, so changes before the first successful
        /// load are ignored too, and OnLoadSucc clears it only after every cell was processed.
        /// </summary>
        private bool isNoise = true;

        /// <summary>
        /// Runs for user edits and for every programmatic assignment. Header row events are
        /// ignored. When not muted by isNoise, text values are written to the device options, the
        /// row is painted yellow as modified, and combo cells also raise UploadConfigHandler, since
        /// UpdateTextCellValue returns early for list items and never raises it for them.
        /// </summary>
        private void ConfigTableView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { } else
            {
                // The foreground is reset to black even while isNoise is set, so rows loaded from
                // the device also get black text.
                DataGridViewRow dataGridViewRow = Rows[e.RowIndex];
                //Change this row's forecol
                dataGridViewRow.DefaultCellStyle.ForeColor = Color.Black;


                if (isNoise)
                    return;

                // For combo cells this returns without writing; their option field was already set
                // by LastColumnComboSelectionChanged when the selection changed.
                UpdateTextCellValue(e.RowIndex, e.ColumnIndex);

                // Yellow marks a modified row until OnLoadSucc resets it to white on the next
                // load.
                dataGridViewRow.DefaultCellStyle.BackColor = Color.Yellow;
                var curColumn = Rows[e.RowIndex].Cells[1] as DataGridViewComboBoxCell;
                if (curColumn != null)
                {
                    // UploadConfigHandler is raised here only for combo cells; text cells raise it
                    // from UpdateTextCellValue after the value passed IsValidValue.
                    UploadConfigHandler?.Invoke(true);
                    curColumn.FlatStyle = FlatStyle.Flat;
                    curColumn.Style.BackColor = Color.Yellow;
                }

                
            }

        }



        /// <summary>
        /// Conversion or formatting failures in a cell, such as a combo value that is not in its
        /// item list, are logged with the full exception text and otherwise dropped.
        /// </summary>
        private void ConfigTableView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Logger.Error(e.Exception.ToString());
        }

        /// <summary>
        /// Refreshes all value cells from the connected reader, or only shows a warning in the
        /// configured language when none is set. It mutes change handling, reloads the option
        /// fields, then for each cell made by the cell factory resets its colours and assigns the
        /// device value, and finally turns change handling back on. Each cell has its own try
        /// block, so one failing item is logged and the rest still load.
        /// </summary>
        public override void OnLoadSucc()
        {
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
            }
            else
            {
                // Set before any cell is touched so none of the assignments below mark rows or
                // write values back.
                isNoise = true;
                // Has to run before the loop because the switch reads the device fields it fills.
                UpdateReaderData();

                //处理颜色状态
                //初始化为白色，避免前一次修改后保存颜色无法正常消除问题
                foreach (DataGridViewCell cell in _DataGridViewCellFactory.AllCells.Values)
                {
                    Rows[cell.RowIndex].DefaultCellStyle.BackColor = Color.White;
                    // Combo cells carry their own style from CellValueChanged, so their background
                    // is cleared apart from the row's.
                    var curColumn = Rows[cell.RowIndex].Cells[1] as DataGridViewComboBoxCell;
                    if (curColumn != null)
                    {
                        curColumn.FlatStyle = FlatStyle.Flat;
                        curColumn.Style.BackColor = Color.White;
                    }

                    try
                    {
                        // Each value cell from the factory carries its ConfigItem in Tag; a cell
                        // without one is logged by row index and skipped.
                        ConfigItem configItem = cell.Tag as ConfigItem;
                        if (configItem != null)
                        {
                            // comboBoxCell is set only for list items; list cases below use
                            // comboBoxCell and all other cases use cell.
                            DataGridViewComboBoxCell comboBoxCell = null;
                            if (configItem.Range.ValueType == ValueType_E.List)
                                comboBoxCell = (DataGridViewComboBoxCell)cell;

                            // Combo values are selected by index into the cell's Items, so each
                            // list built in Init must follow the order of the device values.
                            // Yes/no settings use index 1 for true and 0 for false; enumerations
                            // are one-based on the device, so their index is the enum value minus
                            // one.
                            switch (configItem.ConfigItem_E)
                            {
                                case ConfigItem_E.RS232_Enable:
                                    // Example: IsEnable true selects Items[1]; any value other
                                    // than true selects Items[0].
                                    comboBoxCell.Value = comboBoxCell.Items[_SerialPortOpt.IsEnable == true ? 1 : 0];
                                    break;
                                case ConfigItem_E.RS232_Baud:
                                    // Example: a Baudrate value of 5 selects Items[4], "115200" in
                                    // the list Init builds, and 1 selects "9600". A value of 0 or
                                    // one past the list makes the Items indexer throw, and the
                                    // catch below logs it.
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_SerialPortOpt.Baudrate) - 1];
                                    break;
                                case ConfigItem_E.RS232_DataBits:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_SerialPortOpt.DataBits) - 1];
                                    break;
                                case ConfigItem_E.RS232_StopBits:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_SerialPortOpt.StopBits) - 1];
                                    break;
                                case ConfigItem_E.RS232_Parity:
                                    // Example: Parity 2 selects Items[1], "Even" in the English
                                    // list.
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_SerialPortOpt.Parity) - 1];
                                    break;
                                case ConfigItem_E.RS232_Mode:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_SerialPortOpt.CommMethod) - 1];
                                    break;
                                case ConfigItem_E.Nwk_IP:
                                    // Address, mask and gateway are shown as the strings held by
                                    // the local network options; these rows are read-only and
                                    // change only through the IP dialog.
                                    cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress;
                                    break;

                                case ConfigItem_E.Nwk_SubMask:
                                    cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask;
                                    break;

                                case ConfigItem_E.Nwk_Gateway:
                                    cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway;
                                    break;

                                case ConfigItem_E.NwkSvr_Mode:
                                    // Example: Enabled true selects Items[1], "TCP"; false selects
                                    // Items[0], "Not used".
                                    comboBoxCell.Value = comboBoxCell.Items[_TcpServerOpt.Enabled.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.NwkSvr_TCPPort:
                                    cell.Value = _TcpServerOpt.Port;
                                    break;

                                case ConfigItem_E.NwkClient_Mode:
                                    // The three-way mode comes from the first TCP and first UDP
                                    // client only, with TCP taking precedence: both enabled shows
                                    // Items[1] "TCP", only UDP shows Items[2] "UDP", neither shows
                                    // Items[0]. LastColumnComboSelectionChanged sets both entries
                                    // of each client pair together.
                                    if (_EthernetClient.TcpClients[0].Enabled.Value)
                                    {
                                        comboBoxCell.Value = comboBoxCell.Items[1];
                                    }
                                    else if (_EthernetClient.UdpClients[0].Enabled.Value)
                                    {
                                        comboBoxCell.Value = comboBoxCell.Items[2];
                                    }
                                    else
                                    {
                                        comboBoxCell.Value = comboBoxCell.Items[0];
                                    }
                                    break;

                                case ConfigItem_E.NwkClient_TCPIP1:
                                    // Indexes 0 and 1 are the rows labelled Connection1 and
                                    // Connection2 in Init; TcpClients and UdpClients each need at
                                    // least two entries, or these cases throw and are logged.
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

                                case ConfigItem_E.FTP_Enable:
                                    comboBoxCell.Value = comboBoxCell.Items[_FtpOutputOpt.BEnable.Value ? 1 : 0];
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
                                    comboBoxCell.Value = comboBoxCell.Items[_FtpOutputOpt.Opt.BKeepConnected.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.FTP_Dir:
                                    cell.Value = _FtpOutputOpt.DirName;
                                    break;

                                case ConfigItem_E.FTP_FileName:
                                    cell.Value = _FtpOutputOpt.FileName;
                                    break;

                                case ConfigItem_E.FTP_PassiveMode:
                                    comboBoxCell.Value = comboBoxCell.Items[_FtpOutputOpt.Opt.BPassive.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.FTP_SendAppend:
                                    comboBoxCell.Value = comboBoxCell.Items[_FtpOutputOpt.BAppendData.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.FBus_Type:
                                    // Example: FieldbusType 4 selects Items[3], "Modbus"; the five
                                    // entries in Init map to values 1 to 5.
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_FieldbusOpt.FieldbusType) - 1];
                                    break;

                                case ConfigItem_E.Data_Prefix:
                                    // A null prefix is shown as an empty hex string rather than
                                    // throwing.
                                    cell.Value = _DataFormatOpt.Prefix == null ? "" : BinaryConverter.BinaryToHexString(_DataFormatOpt.Prefix.ToByteArray());
                                    break;

                                case ConfigItem_E.Data_Suffix:
                                    cell.Value = _DataFormatOpt.Suffix == null ? "" : BinaryConverter.BinaryToHexString(_DataFormatOpt.Suffix.ToByteArray());
                                    break;

                                case ConfigItem_E.Data_Separator:
                                    // Separators, trigger commands and the error string are shown
                                    // as hex text of their bytes; these rows are read-only and
                                    // edited through the hex dialog, which turns the text back
                                    // into bytes.
                                    cell.Value = BinaryConverter.BinaryToHexString(_DataFormatOpt.PartitionMark.ToByteArray());
                                    break;

                                case ConfigItem_E.Data_InnerSeparator:

                                    cell.Value = BinaryConverter.BinaryToHexString(_DataFormatOpt.InterDelimiter.ToByteArray());
                                    break;

                                case ConfigItem_E.Data_AppendLen:
                                    comboBoxCell.Value = comboBoxCell.Items[_DataFormatOpt.DataItemOpt.BAddDataLen.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.Data_AppendChecksum:
                                    comboBoxCell.Value = comboBoxCell.Items[_DataFormatOpt.DataItemOpt.BAddChksum.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.Timing_TestModeOnStartup:
                                    comboBoxCell.Value = comboBoxCell.Items[_TriggerOpt.BRunTestModeOnStartUp.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.Timing_Mode:
                                    // TrigSignalE 1 selects "Level Trigger" and 2 "Single pulse
                                    // Trigger" in the English list.
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_TriggerOpt.TrigSignalOpt.TrigSignalE) - 1];
                                    break;
                                case ConfigItem_E.Timing_TrigOnCmd:
                                    cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.TrigCommand.ToByteArray());
                                    break;
                                case ConfigItem_E.Timing_TrigOffCmd:
                                    cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.UntrigCommand.ToByteArray());
                                    break;

                                case ConfigItem_E.Read_Mode:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_TriggerOpt.TrigModeE) - 1];
                                    break;
                                case ConfigItem_E.Read_ErrorString:
                                    cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.ErrReadMsg.ToByteArray());
                                    break;
                                case ConfigItem_E.Read_DataSentTiming:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_TriggerOpt.DataSendTimeE) - 1];
                                    break;

                                case ConfigItem_E.Grp_Mode:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_GroupingOpt.GrpMode) - 1];
                                    break;

                                case ConfigItem_E.Grp_Name:
                                    cell.Value = _GroupingOpt.GrpName.ToString();
                                    break;

                                case ConfigItem_E.Grp_UnitID:
                                    // A master is shown as unit ID 0 and a slave as its slave ID;
                                    // when SlaveOpt is null the cell is not assigned.
                                    // UpdateTextCellValue applies the inverse rule, where 0 makes
                                    // the reader a master.
                                    if (_GroupingOpt.SlaveOpt != null)
                                    {
                                        cell.Value = _GroupingOpt.BMaster.Value ? "0" : _GroupingOpt.SlaveOpt.NSlaveId.ToString();
                                    }
                                    break;

                                case ConfigItem_E.Grp_DataCnt:
                                    // The code count is shown only when master options exist;
                                    // otherwise the cell keeps its previous text.
                                    if (_GroupingOpt.MasterOpt != null)
                                    {
                                        cell.Value = _GroupingOpt.MasterOpt.NMultiHeadCodeCnt.ToString();
                                    }
                                    break;

                                case ConfigItem_E.Match_Enable:
                                    comboBoxCell.Value = comboBoxCell.Items[_VerifyOpt.BEnableMatchLevel.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.Match_Threshold:
                                    // A null threshold leaves the cell empty; otherwise the number
                                    // is shown as text.
                                    cell.Value = _VerifyOpt.MatchLvlThreshold == null ? null : (_VerifyOpt.MatchLvlThreshold ?? default(int)).ToString();
                                    break;

                                case ConfigItem_E.DFmt_EnableJS:
                                    comboBoxCell.Value = comboBoxCell.Items[_DataFormatOpt.BUseScrpit.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.Append_BankID:
                                    comboBoxCell.Value = comboBoxCell.Items[_DataFormatOpt.DataItemOpt.BAddBankId.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.Append_CodeCenter:
                                    comboBoxCell.Value = comboBoxCell.Items[_DataFormatOpt.DataItemOpt.BAddCodeCenter.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.Append_ImageName:
                                    comboBoxCell.Value = comboBoxCell.Items[_DataFormatOpt.DataItemOpt.BAddImgFileName.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.Append_ReadTime:
                                    comboBoxCell.Value = comboBoxCell.Items[_DataFormatOpt.DataItemOpt.BAddReadTime.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.Append_ScanCounter:
                                    comboBoxCell.Value = comboBoxCell.Items[_DataFormatOpt.DataItemOpt.BAddScanCnt.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.Append_Symbology:
                                    comboBoxCell.Value = comboBoxCell.Items[_DataFormatOpt.DataItemOpt.BAddSymbology.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.DataCmp_Mode:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_MiscOpt.MiscOpt.CompareTypeE) - 1];
                                    break;

                                case ConfigItem_E.DataCmp_Offset:
                                    // Numeric settings are shown as decimal text, which
                                    // UpdateTextCellValue parses back with Convert.ToUInt16.
                                    cell.Value = _MiscOpt.MiscOpt.InitVal.ToString();
                                    break;

                                case ConfigItem_E.DataCmp_Length:
                                    cell.Value = _MiscOpt.MiscOpt.DigitLength.ToString();
                                    break;

                                case ConfigItem_E.DataCmp_Preset:
                                    // A null preset is shown as empty text, as the prefix and
                                    // suffix are.
                                    cell.Value = _MiscOpt.MiscOpt.Preset == null ? "" : BinaryConverter.BinaryToHexString(_MiscOpt.MiscOpt.Preset.ToByteArray());
                                    break;

                                case ConfigItem_E.DataCmp_Step:
                                    cell.Value = _MiscOpt.MiscOpt.Increment.ToString();
                                    break;

                                case ConfigItem_E.Input_Polarity:
                                    // Example: Polarity 2 selects Items[1], "Norm.closed" in the
                                    // English list.
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_InputOpt.InputOpt.Polarity) - 1];
                                    break;

                                case ConfigItem_E.Input_Duration:
                                    // Duration is a combo list of "1", "2" and "10" but is matched
                                    // by text rather than index: a DebounceTime of 10 sets the
                                    // value "10", which must equal one of the items or the grid
                                    // reports a DataError. LastColumnComboSelectionChanged parses
                                    // the chosen text back the same way.
                                    cell.Value = _InputOpt.InputOpt.DebounceTime.ToString();
                                    break;

                                case ConfigItem_E.Input_Ch1_Function:
                                    // Channel values come from the input channel fields, which
                                    // UpdateReaderData fills only when enough channels exist.
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_InChannel1.Funcs) - 1];
                                    break;

                                case ConfigItem_E.Input_Ch1_CaptureBank:
                                    cell.Value = _InChannel1.CaptureBankId.ToString();
                                    break;

                                case ConfigItem_E.Input_Ch1_StartupEnable:
                                    comboBoxCell.Value = comboBoxCell.Items[_InChannel1.TrigAtPowerOn.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.Input_Ch1_TestMode:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_InChannel1.TestMode) - 1];
                                    break;

                                case ConfigItem_E.Input_Ch2_Function:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_InChannel2.Funcs) - 1];
                                    break;

                                case ConfigItem_E.Input_Ch2_CaptureBank:
                                    cell.Value = _InChannel2.CaptureBankId.ToString();
                                    break;

                                case ConfigItem_E.Input_Ch2_StartupEnable:
                                    comboBoxCell.Value = comboBoxCell.Items[_InChannel2.TrigAtPowerOn.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.Input_Ch2_TestMode:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_InChannel2.TestMode) - 1];
                                    break;

                                case ConfigItem_E.Output_TrgBusyEnable:
                                    comboBoxCell.Value = comboBoxCell.Items[_OutputOpt.OutputOpt.BEnableBusy.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.Output_Duration:
                                    cell.Value = _OutputOpt.OutputOpt.DurationTime.ToString();
                                    break;

                                case ConfigItem_E.Saving_OKImageMode:
                                    // Image saving modes share one three-entry list; example:
                                    // OkImageSaving 2 selects Items[1], "Save to RAM".
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_ImageSavingOpt.OkImageSaving) - 1];
                                    break;

                                case ConfigItem_E.Saving_NGImageMode:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_ImageSavingOpt.NgImageSaving) - 1];
                                    break;

                                case ConfigItem_E.Saving_ErrorImageMode:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_ImageSavingOpt.ErrImageSaving) - 1];
                                    break;

                                case ConfigItem_E.Saving_UnstableImageMode:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_ImageSavingOpt.UnstableImageSaving) - 1];
                                    break;

                                case ConfigItem_E.Saving_CapturedImageMode:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_ImageSavingOpt.CamImageSaving) - 1];
                                    break;

                                case ConfigItem_E.Saving_ImgFormat:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_ImageSavingOpt.ImageFormat) - 1];
                                    break;

                                case ConfigItem_E.Saving_Quality:
                                    cell.Value = _ImageSavingOpt.ImageQuality.ToString();
                                    break;

                                case ConfigItem_E.Saving_Binning:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_ImageSavingOpt.Binning) - 1];
                                    break;

                                case ConfigItem_E.Saving_Mode:
                                    comboBoxCell.Value = comboBoxCell.Items[(int)(_ImageSavingOpt.SavingMode) - 1];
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
                                    comboBoxCell.Value = comboBoxCell.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.SavingFtp_Dir:
                                    cell.Value = _ImageSavingOpt.FtpImageSavingOpt.DirName;
                                    break;

                                case ConfigItem_E.SavingFtp_KeepConnect:
                                    comboBoxCell.Value = comboBoxCell.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.Misc_DataWithEnter:
                                    comboBoxCell.Value = comboBoxCell.Items[_MiscOpt.MiscOpt.BLockEnterBtn.Value ? 1 : 0];
                                    break;

                                case ConfigItem_E.Misc_ReaderName:
                                    // The device name is held as UTF-8 bytes and decoded for
                                    // display; UpdateTextCellValue encodes the edited text back
                                    // with CopyFromUtf8.
                                    cell.Value = _GlobalOpt.DeviceName.ToStringUtf8();
                                    break;

                                // Items with no case here keep their cell value and are logged at
                                // debug level.
                                default:
                                    Logger.Debug("ConfigItem " + configItem.ConfigItem_E.ToString());
                                    break;
                            }

                        }
                        else
                        {
                            Logger.Error("ConfigItem Tag Empty " + cell.RowIndex.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure for this cell, such as a null option group or an
                        // out-of-range index, is logged and the loop goes on with the next cell.
                        Logger.Error(ex.ToString());
                    }
                }
                // Reached after all cells even when some failed, so later assignments count as
                // user edits again.
                isNoise = false;
            }


        }








        #region Handling cell update

        /// <summary>
        /// The formatted text is read but nothing cancels the edit; the value is committed and
        /// checked afterwards.
        /// </summary>
        void ConfigTableView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var str = e.FormattedValue.ToString();

            //No filtering here.
            //Please do check at cell's IsValidValue()
        }


        /// <summary>
        /// Deal with the changed value in TextBox
        /// </summary>
        private void UpdateTextCellValue(int rowIndex, int columnIndex, string value = null)
        {
            // Called from CellValueChanged once loading is done. It returns without writing when
            // no reader is set, the cell has no ConfigItem or range, the value is null, or the
            // item is a list item whose option was written on selection. Otherwise the formatted
            // text is validated, converted and stored, and UploadConfigHandler is raised with
            // true.
            if (this._ReaderHolder == null)
                return;
            var cell = Rows[rowIndex].Cells[columnIndex];
            ConfigItem configItem = cell.Tag as ConfigItem;

            if (configItem == null || cell.Value == null || configItem.Range == null || configItem.Range.ValueType == ValueType.List)
                return;

            //value为空则给value赋值
            if (value == null)
                value = cell.FormattedValue.ToString();

            //将修改项打印出来
            Logger.Debug($"UpdateTextCellValue:{rowIndex}:{columnIndex} = {value}");

            string err;
            // On failure the message from IsValidValue is shown and the option keeps its old
            // value, while the cell still shows the rejected text until the next load.
            if (configItem.IsValidValue(value, out err) == false)
            {
                MessageBox.Show(err);
                return;
            }
            // Items with no case here, such as IP and hex cells whose options are set by the
            // dialogs, skip straight to the upload notification.
            switch (configItem.ConfigItem_E)
            {
                //Network
                case ConfigItem_E.NwkSvr_TCPPort:
                    // Convert.ToUInt16 throws on non-digits or on numbers outside 0 to 65535, so
                    // these conversions depend on IsValidValue having accepted the text; a throw
                    // would leave the value-changed event.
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

                //FTP
                case ConfigItem_E.FTP_User:
                    // String settings are stored exactly as formatted by the cell, without
                    // trimming.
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

                //Grouping
                case ConfigItem_E.Grp_Name:
                    _GroupingOpt.GrpName = value;
                    break;

                case ConfigItem_E.Grp_UnitID:
                    {
                        // Unit ID 0 means master: BMaster is set and master options are created if
                        // absent. Any other ID makes the reader a slave with that ID. Example:
                        // entering 5 sets BMaster false and SlaveOpt.NSlaveId 5; entering 0 sets
                        // BMaster true and leaves any slave options untouched.
                        var slaveId = Convert.ToUInt16(value);
                        _GroupingOpt.BMaster = slaveId == 0;

                        if (slaveId == 0)
                        {
                            if (_GroupingOpt.MasterOpt == null)
                                _GroupingOpt.MasterOpt = new Ixtelin.Reader.Net.MasterOpt();
                        }
                        else
                        {
                            if (_GroupingOpt.SlaveOpt == null)
                                _GroupingOpt.SlaveOpt = new Ixtelin.Reader.Net.SlaveOpt();
                            _GroupingOpt.SlaveOpt.NSlaveId = slaveId;
                        }
                        break;
                    }

                case ConfigItem_E.Grp_DataCnt:
                    {
                        // The code count lives in the master options, which are created on demand
                        // so the value can be stored even while the reader is a slave.
                        if (_GroupingOpt.MasterOpt == null)
                            _GroupingOpt.MasterOpt = new Ixtelin.Reader.Net.MasterOpt();

                        _GroupingOpt.MasterOpt.NMultiHeadCodeCnt = Convert.ToUInt16(value);
                        break;
                    }

                //Verification
                case ConfigItem_E.Match_Threshold:
                    _VerifyOpt.MatchLvlThreshold = Convert.ToUInt16(value);
                    break;

                //Misc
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
                    _InChannel1.CaptureBankId = Convert.ToUInt16(value);
                    break;

                case ConfigItem_E.Input_Ch2_CaptureBank:
                    _InChannel2.CaptureBankId =  Convert.ToUInt16(value);
                    break;

                case ConfigItem_E.Output_Duration:
                    // Init allows 1 to 5000 ms here, which fits the ushort conversion.
                    _OutputOpt.OutputOpt.DurationTime = Convert.ToUInt16(value);
                    break;

                case ConfigItem_E.Saving_ImageCnt:
                    // Init limits the count to 1 to 32.
                    _ImageSavingOpt.TrgSaveCount = Convert.ToUInt16(value);
                    break;

                case ConfigItem_E.SavingFtp_User:
                    _ImageSavingOpt.FtpImageSavingOpt.Opt.User = value.ToString();
                    break;

                case ConfigItem_E.SavingFtp_Pwd:
                    _ImageSavingOpt.FtpImageSavingOpt.Opt.Password = value.ToString();
                    break;

                case ConfigItem_E.SavingFtp_Dir:
                    _ImageSavingOpt.FtpImageSavingOpt.DirName = value.ToString();
                    break;

                case ConfigItem_E.Misc_ReaderName:
                    // CopyFromUtf8 stores the name as UTF-8 bytes; OnLoadSucc decodes it with
                    // ToStringUtf8.
                    _GlobalOpt.DeviceName = Google.Protobuf.ByteString.CopyFromUtf8(value.ToString());

                    break;
            }

            // Raised after each accepted value, including IP and hex cells whose dialog
            // assignments pass through here.
            UploadConfigHandler?.Invoke(true);
        }

        /// <summary>
        /// Left empty; nothing is prepared or cancelled when editing begins.
        /// </summary>
        private void ConfigTableView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {


        }

        /// <summary>
        /// Only logs the row index; values are handled on CellValueChanged, not on end edit.
        /// </summary>
        private void ConfigTableView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Logger.Debug("Cell EndEdit " + e.RowIndex.ToString());
        }


        /// <summary>
        /// Hooks the editing control of the value column. The grid reuses editing controls between
        /// cells, so each handler is removed before it is added, keeping one subscription per
        /// control.
        /// </summary>
        void ConfigTableView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Column 1 is the value column; its combo boxes write the device option on each
            // selection change.
            if (CurrentCell.ColumnIndex == 1 && e.Control is ComboBox)
            {
                var cb = e.Control as ComboBox;
                if (cb != null)
                {
                    cb.SelectedIndexChanged -= LastColumnComboSelectionChanged;
                    cb.SelectedIndexChanged += LastColumnComboSelectionChanged;
                }
            }
            else if (CurrentCell.ColumnIndex == 1 && e.Control is TextBox)
            {
                // Text boxes filter keystrokes against the current item's range before the text
                // reaches the cell.
                e.Control.KeyPress -= TextBox_KeyPress;
                var text = e.Control as TextBox;
                if (text != null)
                {
                    text.KeyPress += TextBox_KeyPress;
                }
            }

        }
        /// <summary>
        /// Filters key presses in a value text box using the current cell's ConfigItem range;
        /// setting e.Handled drops the key. Int cells accept control keys and digits that keep the
        /// number within the maximum, Str cells stop at the maximum length, and other types pass
        /// unchanged.
        /// </summary>
        void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            var text = sender as TextBox;
            if (text == null)
                return;
            // The item comes from the grid's current cell, not from the text box, so the box has
            // to be the editor of that cell.
            var configItem = CurrentCell.Tag as ConfigItem;
            if (configItem == null)
                return;
            // txt is the text before the key is applied; the Str check below measures this length.
            string txt = text.Text.Trim();

            // Hex and IP cells accept no typed keys. They can be changed only through the cell
            // button dialogs.
            switch (configItem.Range.ValueType)
            {
                case ValueType.Hex:
                case ValueType.IP:
                    e.Handled = true;
                    break;

                // Only the upper bound is checked while typing; a minimum such as 1 for the output
                // duration is left to IsValidValue when the value is committed.
                case ValueType.Int:
                    if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                    else if (char.IsDigit(e.KeyChar))
                    {
                        //Check Max Value
                        txt = text.Text.Remove(text.SelectionStart, text.SelectionLength).Insert(text.SelectionStart, e.KeyChar.ToString()).Trim();
                        if (txt.Length > 0)
                        {
                            long temp;
                            // The candidate text replaces any selected text with the typed digit
                            // at the caret. Example: with "25" and the caret at the end, typing 6
                            // gives "256", above the unit ID maximum of 255, so the key is
                            // dropped; selecting the 5 and typing 4 gives "24", which passes. Text
                            // too long for a long fails TryParse and is dropped.
                            if (!long.TryParse(txt, out temp) || temp > configItem.Range.Maximum)
                            {
                                e.Handled = true;
                            }
                        }


                    }
                    break;

                case ValueType.Str:
                    // A maximum of 0 means no length limit. Example: with the group name's limit
                    // of 64, once the trimmed text holds 64 characters any further key is refused.
                    if (configItem.Range.Maximum > 0 && txt.Length >= configItem.Range.Maximum)
                    {
                        e.Handled = true;
                    }
                    break;

                default:
                    break;
            }

            Logger.Debug("Key Pressed." + (configItem == null ? " item null" : configItem.Name));

        }


        /// <summary>
        /// Writes the device option as soon as the selection in a value combo box changes, before
        /// the cell value is committed. Yes/no items store index 1 as true; enumerations store the
        /// index plus one, so the combo lists in Init must follow the device value order. Nothing
        /// is written until a load has filled _GlobalOpt.
        /// </summary>
        void LastColumnComboSelectionChanged(object sender, EventArgs e)
        {
            var current = this.CurrentCellAddress;
            // The sender is the grid's combo editing control; its SelectedIndex is the position in
            // the cell's Items.
            var cb = sender as DataGridViewComboBoxEditingControl;
            Logger.Debug("Row:" + CurrentCell.RowIndex.ToString() + " Col:" + CurrentCell.ColumnIndex.ToString()+" Selected Index:" + cb.SelectedIndex.ToString());

            var cell = CurrentCell as DataGridViewComboBoxCell;
            // The item is read from CurrentCell, so the combo must be the editor of the current
            // cell.
            if (cell != null && cell.Tag is ConfigItem && _GlobalOpt != null)
            {
                ConfigItem configItem = cell.Tag as ConfigItem;
                Logger.Debug("Name:" + configItem.Name + ":" + configItem.ConfigItem_E.ToString());

                switch (configItem.ConfigItem_E)
                {
                    //Serial port
                    case ConfigItem_E.RS232_Baud:
                        // Example: choosing "38400", index 2, stores Baudrate value 3; OnLoadSucc
                        // maps 3 back to Items[2].
                        _SerialPortOpt.Baudrate = (Ixtelin.Reader.Serial.Baudrate_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.RS232_Parity:
                        _SerialPortOpt.Parity = (Ixtelin.Reader.Serial.Parity_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.RS232_DataBits:
                        _SerialPortOpt.DataBits = (Ixtelin.Reader.Serial.DataBits_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.RS232_StopBits:
                        _SerialPortOpt.StopBits = (Ixtelin.Reader.Serial.StopBits_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.RS232_Enable:
                        // Index 1 enables and index 0 disables; the same rule holds for each
                        // yes/no item below.
                        _SerialPortOpt.IsEnable = (cb.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.RS232_Mode:
                        _SerialPortOpt.CommMethod = (Ixtelin.Reader.Serial.CommMethod_E)(cb.SelectedIndex + 1);
                        break;

                    //Server
                    case ConfigItem_E.NwkSvr_Mode:
                        _TcpServerOpt.Enabled = (cb.SelectedIndex == 1);
                        break;

                    //Client
                    case ConfigItem_E.NwkClient_Mode:
                        {
                            // Index 1 enables both TCP clients and index 2 both UDP clients, each
                            // turning the other pair off; index 0 turns all four off. Example:
                            // choosing "UDP" leaves TcpClients[0] and [1] disabled and
                            // UdpClients[0] and [1] enabled, which OnLoadSucc shows as Items[2].
                            _EthernetClient.TcpClients[0].Enabled
                                = _EthernetClient.TcpClients[1].Enabled
                                = (cb.SelectedIndex == 1);
                            _EthernetClient.UdpClients[0].Enabled
                                = _EthernetClient.UdpClients[1].Enabled
                                = (cb.SelectedIndex == 2);
                            break;
                        }


                    //FTP
                    case ConfigItem_E.FTP_Enable:
                        _FtpOutputOpt.BEnable = (cb.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.FTP_SendAppend:
                        _FtpOutputOpt.BAppendData = (cb.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.FTP_PassiveMode:
                        _FtpOutputOpt.Opt.BPassive = (cb.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.FTP_AlwaysReq:
                        _FtpOutputOpt.Opt.BKeepConnected = (cb.SelectedIndex == 1);
                        break;

                    //Format
                    case ConfigItem_E.Data_AppendLen:
                        _DataFormatOpt.DataItemOpt.BAddDataLen = (cb.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.Data_AppendChecksum:
                        _DataFormatOpt.DataItemOpt.BAddChksum = (cb.SelectedIndex == 1);
                        break;

                    //Timing
                    case ConfigItem_E.Timing_TestModeOnStartup:
                        _TriggerOpt.BRunTestModeOnStartUp = (cb.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.Timing_Mode:
                        // Index 0 "Level Trigger" stores 1 and index 1 "Single pulse Trigger"
                        // stores 2.
                        _TriggerOpt.TrigSignalOpt.TrigSignalE = (Ixtelin.Reader.Timing.TrigSignalOpt.Types.TrigSignal_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Read_Mode:
                        _TriggerOpt.TrigModeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Read_DataSentTiming:
                        _TriggerOpt.DataSendTimeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E)(cb.SelectedIndex + 1);
                        break;

                    //Grouping
                    case ConfigItem_E.Grp_Mode:
                        _GroupingOpt.GrpMode = (Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E)(cb.SelectedIndex + 1);
                        break;

                    //Verification
                    case ConfigItem_E.Match_Enable:
                        _VerifyOpt.BEnableMatchLevel = (cb.SelectedIndex == 1);
                        break;

                    //Data Format
                    case ConfigItem_E.DFmt_EnableJS:
                        _DataFormatOpt.BUseScrpit = (cb.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.Append_Symbology:
                        _DataFormatOpt.DataItemOpt.BAddSymbology = (cb.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.Append_BankID:
                        _DataFormatOpt.DataItemOpt.BAddBankId = (cb.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.Append_ScanCounter:
                        _DataFormatOpt.DataItemOpt.BAddScanCnt = (cb.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.Append_CodeCenter:
                        _DataFormatOpt.DataItemOpt.BAddCodeCenter = (cb.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.Append_ImageName:
                        _DataFormatOpt.DataItemOpt.BAddImgFileName = (cb.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.Append_ReadTime:
                        _DataFormatOpt.DataItemOpt.BAddReadTime = (cb.SelectedIndex == 1);
                        break;

                    //Misc
                    case ConfigItem_E.DataCmp_Mode:
                        _MiscOpt.MiscOpt.CompareTypeE = (Ixtelin.Reader.Misc.CompareType_E)(cb.SelectedIndex + 1);
                        break;


                    //Input
                    case ConfigItem_E.Input_Polarity:
                        _InputOpt.InputOpt.Polarity = (Ixtelin.Reader.Input.Polarity_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Input_Duration:
                        // Duration is the one list item stored by its text rather than its index:
                        // choosing "10" stores 10, not 3.
                        _InputOpt.InputOpt.DebounceTime = Convert.ToUInt16(cb.Text);
                        break;

                    case ConfigItem_E.Input_Ch1_Function:
                        _InChannel1.Funcs = (Ixtelin.Reader.Input.Event_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Input_Ch1_StartupEnable:
                        _InChannel1.TrigAtPowerOn = (cb.SelectedIndex == 1);
                        // Debug.Write outputs only in debug builds; it traces the new power-on
                        // trigger flag.
                        System.Diagnostics.Debug.Write("TrigAtPowerOn:" + _InChannel1.TrigAtPowerOn);
                        break;

                    case ConfigItem_E.Input_Ch1_TestMode:
                        _InChannel1.TestMode = (Ixtelin.Reader.Input.TestMode_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Input_Ch2_Function:
                        _InChannel2.Funcs = (Ixtelin.Reader.Input.Event_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Input_Ch2_StartupEnable:
                        _InChannel2.TrigAtPowerOn = (cb.SelectedIndex == 1);
                        System.Diagnostics.Debug.Write("TrigAtPowerOn:" + _InChannel2.TrigAtPowerOn);
                        break;

                    case ConfigItem_E.Input_Ch2_TestMode:
                        _InChannel2.TestMode = (Ixtelin.Reader.Input.TestMode_E)(cb.SelectedIndex + 1);
                        break;

                    //Output
                    case ConfigItem_E.Output_TrgBusyEnable:
                        _OutputOpt.OutputOpt.BEnableBusy = (cb.SelectedIndex == 1);
                        break;

                    //Image saving
                    case ConfigItem_E.Saving_OKImageMode:
                        _ImageSavingOpt.OkImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Saving_NGImageMode:
                        _ImageSavingOpt.NgImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Saving_ErrorImageMode:
                        _ImageSavingOpt.ErrImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Saving_UnstableImageMode:
                        _ImageSavingOpt.UnstableImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Saving_CapturedImageMode:
                        _ImageSavingOpt.CamImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Saving_ImgFormat:
                        _ImageSavingOpt.ImageFormat = (Ixtelin.Reader.Imgsaving.ImageFormat_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Saving_Quality: //这里比较特殊
                        // Quality stores the plain index plus one as a number, so the first entry
                        // becomes quality 1.
                        _ImageSavingOpt.ImageQuality = cb.SelectedIndex + 1;
                        break;

                    case ConfigItem_E.Saving_Binning:
                        _ImageSavingOpt.Binning = (Ixtelin.Reader.Imgsaving.Binning_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Saving_Mode:
                        _ImageSavingOpt.SavingMode = (Ixtelin.Reader.Imgsaving.SavingMode_E)(cb.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.SavingFtp_PassiveMode:
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive = (cb.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.SavingFtp_KeepConnect:
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected = (cb.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.Misc_DataWithEnter:
                        _MiscOpt.MiscOpt.BLockEnterBtn = (cb.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.FBus_Type:
                        // Example: choosing "Profinet", index 2, stores fieldbus type 3.
                        _FieldbusOpt.FieldbusType = (Ixtelin.Reader.Net.Fbus.FieldbusOpt.Types.FieldbusType_E)(cb.SelectedIndex + 1);
                        break;
                }
            }
        }

        #endregion Handling cell update

        #region Handling cell button


        /// <summary>
        /// Hide the cell button unless the mouse moved onto it
        /// </summary>
        private void ConfigTableView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving a cell onto the cell button itself must not hide it, or the button could
            // never be clicked. MousePosition is in screen coordinates, so the button bounds are
            // converted to screen coordinates through the grid before the test.
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(MousePosition))
                return;

            if (_ZCellButton.Visible)
                _ZCellButton?.HideCellButton();
        }

        /// <summary>
        /// Display the cell button on specific cell location
        /// </summary>
        private void ConfigTableView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells have negative indexes and get no button.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            var cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            ConfigItem configItem = cell.Tag as ConfigItem;

            if (configItem == null || configItem.Range == null)
                return;

            // Only IP, hex and pointer items get the button; CreateSubItems makes these rows
            // read-only, so the button is their only way of editing.
            if (configItem.Range.ValueType == ValueType.Ptr || configItem.Range.ValueType == ValueType.IP || configItem.Range.ValueType == ValueType.Hex)
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }
        }

        /// <summary>
        /// Opens the editor dialog matching the item's value type for the cell under the button
        /// and, on OK, stores the result in both the cell and the device option. Cells with no
        /// item, range or value are ignored, so a cell that has not been loaded cannot be edited
        /// here.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, Bank.ZCellButton.ClickEventArgs e)
        {
            var cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            ConfigItem configItem = cell.Tag as ConfigItem;

            if (configItem == null || cell.Value == null || configItem.Range == null)
                return;


            switch (configItem.Range.ValueType)
            {
                case ValueType.IP:
                    DlgInputIPAddress setDlg = new DlgInputIPAddress();
                    // The dialog starts from the address text now in the cell.
                    setDlg.IPAddress = cell.Value.ToString();

                    if (setDlg.ShowDialog() == DialogResult.OK)
                    {
                        // Assigning the cell raises CellValueChanged first, which marks the row
                        // and, once IsValidValue accepts the text, raises UploadConfigHandler
                        // through UpdateTextCellValue; the option field below is set right after.
                        cell.Value = setDlg.IPAddress;
                        switch (configItem.ConfigItem_E)
                        {
                            //Networking
                            case ConfigItem_E.Nwk_IP:
                                _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress = cell.Value.ToString();
                                break;
                            case ConfigItem_E.Nwk_SubMask:
                                _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask = cell.Value.ToString();
                                break;
                            case ConfigItem_E.Nwk_Gateway:
                                _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway = cell.Value.ToString();
                                break;

                            //Client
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

                            //FTP
                            case ConfigItem_E.FTP_IP:
                                _FtpOutputOpt.Opt.IpAddress = cell.Value.ToString();
                                break;

                            //Image saving
                            case ConfigItem_E.SavingFtp_IPAddr:
                                _ImageSavingOpt.FtpImageSavingOpt.Opt.IpAddress = cell.Value.ToString();
                                break;
                        }
                    }

                    break;

                case ValueType.Hex:

                    // The dialog gets the item's range maximum, for example 64 for the prefix and
                    // 1 for the partition mark as set in Init.
                    DlgInputHexString setDlgHexStr = new DlgInputHexString(configItem.Range.Maximum);
                    // The cell holds hex text, which is parsed to bytes for the dialog.
                    setDlgHexStr.HexString = BinaryConverter.HexStringToBinary(cell.Value.ToString());

                    if (setDlgHexStr.ShowDialog() == DialogResult.OK)
                    {
                        // The edited bytes are shown as hex text and then parsed back from that
                        // same text, so the ByteString stored below matches what the cell
                        // displays.
                        cell.Value = setDlgHexStr.HexString.ToHexString();
                        Google.Protobuf.ByteString byteStr = Google.Protobuf.ByteString.CopyFrom(BinaryConverter.HexStringToBinary(cell.Value.ToString()));

                        // Each hex item maps to one byte field; an item with no case keeps the new
                        // cell text but changes no option.
                        switch (configItem.ConfigItem_E)
                        {
                            case ConfigItem_E.Data_Prefix:
                                _DataFormatOpt.Prefix = byteStr;
                                break;

                            case ConfigItem_E.Data_Suffix:
                                _DataFormatOpt.Suffix = byteStr;
                                break;

                            case ConfigItem_E.Data_Separator:
                                _DataFormatOpt.PartitionMark = byteStr;
                                break;

                            case ConfigItem_E.Data_InnerSeparator:
                                _DataFormatOpt.InterDelimiter = byteStr;
                                break;

                            case ConfigItem_E.Timing_TrigOnCmd:
                                _TriggerOpt.TrigCommand = byteStr;
                                break;

                            case ConfigItem_E.Timing_TrigOffCmd:
                                _TriggerOpt.UntrigCommand = byteStr;
                                break;

                            case ConfigItem_E.Read_ErrorString:
                                _TriggerOpt.ErrReadMsg = byteStr;
                                break;

                            case ConfigItem_E.DataCmp_Preset:
                                _MiscOpt.MiscOpt.Preset = byteStr;
                                break;
                        }
                    }

                    break;

                case ValueType.Ptr:
                    // Pointer-type items only log an error; no value changes.
                    ZTools.Logger.Error("暂不支持此类型");
                    break;

                default:
                    break;
            }
        }



        /// <summary>
        /// Builds the ConfigItem tree in English when Lan is "en" and in Chinese otherwise, then
        /// creates the grid nodes from it. The two branches add the same items with their lists in
        /// the same order, which the language-independent index mapping in OnLoadSucc and
        /// LastColumnComboSelectionChanged depends on.
        /// </summary>
        private void Init()
        {

            //Items that will show in DataGridTable only

            #region English
            if (AppConfig.Instance.Lan == "en")
            {
                // Top-level groups go into _ConfigItems; UpdateUI turns each into a root node in
                // the order added here.
                var groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                _ConfigItems.Add(groupItem);
                groupItem.SubItems = new List<ConfigItem>();
                groupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232 communication"));
                // The order of these five rates fixes the device mapping: entry i stands for
                // Baudrate value i + 1.
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "Baud Rate", new string[] { "9600", "19200", "38400", "57600", "115200" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "Data Bits", new string[] { "7", "8" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "Stop Bit", new string[] { "1", "2" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "Parity", new string[] { "None", "Even", "Odd" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "Communication method", new string[] { "None", "Pass Retry", "Ack/Nak" }));


                // Ethernet holds the deepest nesting, Ethernet then data client then TCP or UDP
                // settings, which gives the three group levels that UpdateUI expands.
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "Ethernet");
                _ConfigItems.Add(groupItem);



                var groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP settings");

                // A list initializer starts the Ethernet subgroups with the IP settings group;
                // later groups are appended with Add.
                groupItem.SubItems = new List<ConfigItem>() { groupSubItem };
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP Address"));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "Subnet Mask"));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "Dafault Gateway"));

                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "Ethernet data(server)");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "Communication method", new string[] { "Not used", "TCP" }));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port(Waiting)"));

                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "Ethernet data(client)");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                // The port row reuses the server item ID. The list is rebuilt two lines below
                // with only the mode row and the TCP settings.
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "Communication method", new string[] { "Not used", "TCP", "UDP" }));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port"));

                var subGrpSub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP settings");

                // Assigning a new list keeps the mode row and drops the port row added above.
                groupSubItem.SubItems = new List<ConfigItem>() { groupSubItem.SubItems[0], subGrpSub };
                subGrpSub.SubItems = new List<ConfigItem>();
                subGrpSub.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP address（Connection1）"));
                subGrpSub.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "Port（Connection1）"));
                subGrpSub.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP address（Connection2）"));
                subGrpSub.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "Port（Connection2）"));

                subGrpSub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP settings");

                // Appended after the TCP group, so the client subgroup ends up holding the mode
                // row, TCP settings and UDP settings in that order.
                groupSubItem.SubItems.Add(subGrpSub);
                subGrpSub.SubItems = new List<ConfigItem>();
                subGrpSub.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP address（Connection1）"));
                subGrpSub.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "Port（Connection1）"));
                subGrpSub.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IPaddress（Connection2）"));
                subGrpSub.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "Port（Connection2）"));


                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "Industrial Agreements");
                _ConfigItems.Add(groupItem);
                groupItem.SubItems = new List<ConfigItem>();
                // The five protocol entries map to fieldbus type values 1 to 5.
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC communication protocol", new string[] { "Disable", "EthernetIP", "Profinet", "Modbus", "SSI" }));

                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "Format");
                _ConfigItems.Add(groupItem);
                groupItem.SubItems = new List<ConfigItem>();
                // Hex items take a minimum and maximum; the maximum is later handed to the hex
                // dialog by the cell button.
                groupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "Prefix", 0, 64));
                groupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "Suffix", 0, 64));
                groupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "Partition mark", 0, 1));
                groupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "Inter-delimiter", 0, 1));
                groupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "Append Data Size"));
                groupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "Append Checksum"));


                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "Operation");
                _ConfigItems.Add(groupItem);

                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "Working");
                groupItem.SubItems = new List<ConfigItem>();
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "Test mode on startup"));

                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "Trigger Mode", new string[] { "Level Trigger", "Single pulse Trigger" }));

                groupSubItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "Trigger on command", 0, 64));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "Trigger off command", 0, 64));


                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "Reading behavior");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "Reading Mode", new string[] { "Single", "Continuous", "Burst read" }));
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "Data Transmission", new string[] { "Send after read", "Send after Trigger off" }));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "Read error string", 0, 64));


                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "Master/Slave");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "Operation Setting", new string[] { "Not used", "Multi Drop", "Multi Head" }));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "Group Name", 0, 64));
                // Unit ID runs 0 to 255, where 0 means master in UpdateTextCellValue; the code
                // count starts at 1.
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "Unit ID", 0, 255));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "Number of codes read", 1, 255));



                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "Edit Data");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "Edit data by script"));


                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "Comparison");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "Type", new string[] { "Normal", "Sequential" }));

                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "Origin", 0, 255));
                // Length 0 to 49 and increment 1 to 255 are the maximums TextBox_KeyPress uses
                // while typing.
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "Length", 0, 49));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "Increment", 1, 255));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "Preset Data", 0, 255));


                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(groupItem);
                groupItem.SubItems = new List<ConfigItem>();


                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input terminal");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "Polarity", new string[] { "Norm.open", "Norm.closed" }));
                // Duration choices are parsed as numbers when selected, so each entry must be
                // plain integer text that fits a ushort.
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "Duration (ms)", new string[] { "1", "2", "10" }));


                // Used for channel 1's function row: entry 0 stores function value 1 and entry 1
                // value 2.
                string[] FunctionCol = new string[] { "Disable", "Trigger" };


                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input Function");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "Function", FunctionCol));
                groupSubItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "Power-on trigger"));
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "Test Mode", new string[] { "Readrate test", "Tact test" }));


                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Output terminal");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "TRG BUSY at Power-On"));
                // 1 to 5000 ms; the maximum caps typed digits and fits the ushort the value is
                // converted to.
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "Duration (ms)", 1, 5000));

                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "Saving Images");
                _ConfigItems.Add(groupItem);
                groupItem.SubItems = new List<ConfigItem>();
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK Image", new string[] { "Disable", "Save to RAM", "Save to FTP" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error Image", new string[] { "Disable", "Save to RAM", "Save to FTP" }));

                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "Format", new string[] { "BMP", "JPEG" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "Image save mode", new string[] { "Save the latest image", "Save images after Trigger input on", "Save images before Trigger input off" }));
                groupItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "Count", 1, 32));

                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "Image save FTP Settings");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP address"));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "User name", 0, 64));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "Password", 0, 64));


                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "Other");
                _ConfigItems.Add(groupItem);
                groupItem.SubItems = new List<ConfigItem>();

                groupItem.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "Device name", 0, 64));

                //Adjust Font

                foreach (Control control in Controls)
                {
                    // Only the English branch sets a fixed Arial 9 pt font on the grid's child
                    // controls; the Chinese branch keeps the default font.
                    control.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                }
            }
#endregion English
            else
            {

#region CHS

                var groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                _ConfigItems.Add(groupItem);
                groupItem.SubItems = new List<ConfigItem>();
                groupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232通信"));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "波特率", new string[] { "9600", "19200", "38400", "57600", "115200" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "数据位", new string[] { "7", "8" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "停止位", new string[] { "1", "2" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "校验位", new string[] { "无", "偶校验", "奇校验" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "通信模式", new string[] { "None", "Pass Retry", "Ack/Nak" }));



                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "以太网");
                _ConfigItems.Add(groupItem);

                var groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP设置");
                groupItem.SubItems = new List<ConfigItem>() { groupSubItem };
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP地址"));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "子网掩码"));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "网关"));

                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "数据Server");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "通信方式", new string[] { "禁用", "TCP" }));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));


                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "数据Client");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "通信方式", new string[] { "禁用", "TCP", "UDP" }));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));

                var subGrpSub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP设置");
                groupSubItem.SubItems = new List<ConfigItem>() { groupSubItem.SubItems[0], subGrpSub };
                subGrpSub.SubItems = new List<ConfigItem>();
                subGrpSub.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP地址（连接1）"));
                subGrpSub.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "端口号（连接1）"));
                subGrpSub.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP地址（连接2）"));
                subGrpSub.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "端口号（连接2）"));

                subGrpSub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP设置");
                groupSubItem.SubItems.Add(subGrpSub);
                subGrpSub.SubItems = new List<ConfigItem>();
                subGrpSub.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP地址（连接1）"));
                subGrpSub.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "端口号（连接1）"));
                subGrpSub.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IP地址（连接2）"));
                subGrpSub.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "端口号（连接2）"));


                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "工业协议");
                _ConfigItems.Add(groupItem);
                groupItem.SubItems = new List<ConfigItem>();
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC通信协议", new string[] { "禁用", "EthernetIP", "Profinet", "Modbus", "SSI" }));

                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "数据格式");
                _ConfigItems.Add(groupItem);
                groupItem.SubItems = new List<ConfigItem>();
                groupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "报头", 0, 64));
                groupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "报尾", 0, 64));
                groupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "分隔符", 0, 1));
                groupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "内部分隔符", 0, 1));
                groupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "附加数据长度"));
                groupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "附加校验和"));


                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "操作模式");
                _ConfigItems.Add(groupItem);

                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "触发器输入");
                groupItem.SubItems = new List<ConfigItem>();
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "上电启动测试模式"));

                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "触发方式", new string[] { "电平", "单脉冲" }));

                groupSubItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "触发开命令字符", 0, 64));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "触发关命令字符", 0, 64));


                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "读取操作");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "读取模式", new string[] { "单个读取", "连续读取", "突发模式" }));
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "数据发送时间", new string[] { "读取后发送", "关闭时间后发送" }));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "读取错误字符串", 0, 64));


                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "主从站");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "工作模式", new string[] { "禁用", "多站通信", "多读取头" }));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "分组名称", 0, 64));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "站ID", 0, 255));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "多读取头模式时读取数据个数", 1, 255));


                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "数据编辑");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "使用脚本"));



                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "对比");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "对比方法", new string[] { "常规", "连号" }));

                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "初始值", 0, 255));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "位数", 0, 49));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "增量", 1, 255));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "预设值", 0, 255));


                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(groupItem);
                groupItem.SubItems = new List<ConfigItem>();


                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子通用");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "极性", new string[] { "常开", "常闭" }));
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "持续时间 ms", new string[] { "1", "2", "10" }));


                // The Chinese function names come from resources instead of literals; their order
                // still maps entry i to function value i + 1.
                string[] FunctionCol = new string[] { IDManager.Properties.Resources.CFG_DISABLE, IDManager.Properties.Resources.INTERM_TIMING };


                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "功能", FunctionCol));
                groupSubItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "启动时状态"));
                groupSubItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "测试模式", new string[] { "读取率测试", "节拍测试" }));


                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输出端子");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "上电时TRG BUSY"));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "持续时间 ms", 1, 5000));


                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "图像保存");
                _ConfigItems.Add(groupItem);
                groupItem.SubItems = new List<ConfigItem>();
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK图像", new string[] { "不保存", "保存RAM", "保存到FTP" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error图像", new string[] { "不保存", "保存RAM", "保存到FTP" }));

                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "图像格式", new string[] { "BMP", "JPEG" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "图像保存模式", new string[] { "保存最后一张", "保存触发开始指定数量", "保存触发结束前指定数量" }));
                groupItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "保存图像数量", 1, 32));

                groupSubItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "图像保存FTP设置");
                groupItem.SubItems.Add(groupSubItem);
                groupSubItem.SubItems = new List<ConfigItem>();
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP地址"));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "用户名", 0, 64));
                groupSubItem.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "密码", 0, 64));


                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "其他");
                _ConfigItems.Add(groupItem);
                groupItem.SubItems = new List<ConfigItem>();

                groupItem.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "读码器名称", 0, 64));

#endregion
            }


            //Setup GridView
            UpdateUI(_ConfigItems);

        }

        /// <summary>
        /// Adds one ConfigItem under root, or as a top-level node when root is null, recursing
        /// through group titles. Leaf items get a value cell from the cell factory, whose AllCells
        /// is the set OnLoadSucc fills; group titles become bold, light gray, read-only rows.
        /// </summary>
        private void CreateSubItems(AdvancedDataGridView.TreeGridNode root, ConfigItem item)
        {
            if (item == null)
                return;

            Font nodeFont = new Font(DefaultCellStyle.Font, FontStyle.Bold);

            if (!item.IsGroupTitle)
            {

                // The same factory call serves both cases; only the parent node collection
                // differs.
                var node = root == null ? this.Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item)) : root.Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item));
                // IP, hex and pointer rows are read-only so they change only through the cell
                // button.
                node.ReadOnly = (item.Range.ValueType == ValueType.IP || item.Range.ValueType == ValueType.Hex) || item.Range.ValueType == ValueType.Ptr;
            }
            else
            {
                // Group rows get no factory cell, so OnLoadSucc never visits them.
                var node = root == null ? this.Nodes.Add(item.Name) : root.Nodes.Add(item.Name);
                node.ImageIndex = 0;
                node.DefaultCellStyle.Font = nodeFont;
                node.DefaultCellStyle.BackColor = Color.LightGray;
                node.ReadOnly = true;

                // A group title needs a non-null SubItems list or this loop throws; each group
                // built in Init assigns one.
                foreach (var subitem in item.SubItems)
                {
                    CreateSubItems(node, subitem);
                }
            }
        }

        /// <summary>
        /// Creates the root nodes from the built tree, then expands the first three levels. With
        /// the tree from Init that opens every group, since the deepest groups, TCP and UDP
        /// settings under the Ethernet client, sit at level three.
        /// </summary>
        private void UpdateUI(List<ConfigItem> configItems)
        {
            foreach (var root in configItems)
            {
                //Create root node
                CreateSubItems(null, root);
            }


            //Expand Nodes, there are 3 levels
            foreach (AdvancedDataGridView.TreeGridNode lvl1 in this.Nodes)
            {
                ExpandNode(lvl1);

                foreach (AdvancedDataGridView.TreeGridNode lvl2 in lvl1.Nodes)
                {
                    ExpandNode(lvl2);

                    foreach (AdvancedDataGridView.TreeGridNode lvl3 in lvl2.Nodes)
                    {
                        ExpandNode(lvl3);
                    }
                }
            }

        }



        #endregion Handling cell button


        #region Binding data and logic

        /// <summary>
        /// Suppresses Enter so it does not reach the grid's default handling, which would move the
        /// current cell to the next row.
        /// </summary>
        private void ConfigTableView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }

        #endregion Binding data and logic

    }




}
