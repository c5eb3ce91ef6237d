/*
 * Shows a connected reader's settings as a two-column tree grid of labelled items and writes edits
 * back into the reader's option objects. Init builds a tree of ConfigItem groups in English or
 * Chinese, and UpdateUI turns it into nodes whose value cells come from a cell factory. OnLoadSucc
 * fetches fresh option references through UpdateReaderData and copies each field into its cell
 * while isNoise is set, so those assignments are not taken as edits. After that, text edits flow
 * through CellValueChanged into UpdateTextCellValue, combobox picks through
 * LastColumnComboSelectionChanged, and IP and hex values through dialogs opened by a floating cell
 * button. Edited rows turn yellow until the next load, and UploadConfigHandler is invoked with
 * true.
 */
using AdvancedDataGridView;
using Google.Protobuf;
using IDManager.Common;
using IDManager.CommonUtility;
using iVision.UI;
using IDManager.Properties;
using IDManager.View.Bank;
using IDManager.View.Common.View;
using Ixtelin.Reader;
using Ixtelin.Reader.Datafmt;
using Ixtelin.Reader.Ftp;
using Ixtelin.Reader.Imgsaving;
using Ixtelin.Reader.Input;
using Ixtelin.Reader.Misc;
using Ixtelin.Reader.Net;
using Ixtelin.Reader.Net.Fbus;
using Ixtelin.Reader.Output;
using Ixtelin.Reader.Serial;
using Ixtelin.Reader.Timing;
using Ixtelin.Reader.Verifier;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ZTools.UI.DataGrid;
using static IDManager.View.Bank.ZCellButton;
using ValueType = ZTools.UI.DataGrid.ValueType_E;
using Event_E = Ixtelin.Reader.Input.Event_E;

namespace IDManager.View.ConfigTable.VS630
{
    /// <summary>
    /// Members used here but not declared in this class, such as Columns, Nodes, SetStyle,
    /// ExpandNode, _ReaderHolder and UploadConfigHandler, come from IConfigTable or the classes it
    /// derives from.
    /// </summary>
    internal class ConfigTableView : IConfigTable
    {
        /// <summary>
        /// A single floating button, hosted by this grid, that DisplayCellButton places over
        /// whichever cell it is given. It is the only editor for IP and hex values.
        /// </summary>
        private ZCellButton _ZCellButton;

        /// <summary>
        /// Refreshes every cached option reference from _ReaderHolder: first the global options,
        /// then the parts under them, under the reader's normal configuration, and under its input
        /// and output settings. OnLoadSucc calls this before it reads any field. Where a lookup
        /// uses null-conditional access and a branch is absent, the field becomes null. The cases
        /// in OnLoadSucc that use that field then throw, and OnLoadSucc catches those exceptions
        /// cell by cell.
        /// </summary>
        private void UpdateReaderData()
        {
            // _GlobalOpt must be set first because the serial, grouping and Ethernet fields below
            // are all read from it. The assert only runs in debug builds.
            _GlobalOpt = _ReaderHolder.GlobalOpt();
            System.Diagnostics.Debug.Assert(_GlobalOpt != null, "GlobalOpt is null");
            // No null-conditional step guards this path, so SerialPortOpt must be present whenever
            // global options are.
            _SerialPortOpt = _GlobalOpt.SerialPortOpt.SerialPortOpt;
            _GroupingOpt = _GlobalOpt.EthernetOpt?.GroupingOpt;
            // Verify, misc, image-saving, format and trigger options come from the reader's normal
            // configuration, not from the global options.
            _VerifyOpt = _ReaderHolder.Reader?.NormalConfig()?.VerifyOpt;
            _TcpServerOpt = _GlobalOpt.EthernetOpt?.EthernetServerOpt?.TcpServerOpt;
            _EthernetClient = _GlobalOpt.EthernetOpt?.EthernetClientOpt;
            _FieldbusOpt = _GlobalOpt.EthernetOpt?.FieldbusOpt;
            _FtpOutputOpt = _GlobalOpt.EthernetOpt?.FtpOutputOpt;
            _MiscOpt = _ReaderHolder.Reader.NormalConfig().MiscOpt;
            _ImageSavingOpt = _ReaderHolder.Reader?.NormalConfig()?.ImageOpt?.ImageSavingOpt;
            _DataFormatOpt = _ReaderHolder.Reader?.NormalConfig()?.FormatOpt?.DataFormat;
            _TriggerOpt = _ReaderHolder.Reader.NormalConfig()?.TriggerOpt?.TriggerOpt;
            // Input and output settings are separate reader calls. Channel 1 of each is picked out
            // below.
            _InputOpt = _ReaderHolder.Reader.InputOpt();
            _OutputOpt = _ReaderHolder.Reader.OutputOpt();
            // The channel 1 references are replaced only when both input and output settings carry
            // at least one channel. Otherwise the previous references are kept, which are null on
            // the first load.
            if (_InputOpt != null && _OutputOpt != null && _InputOpt.InputOpt != null && _InputOpt.InputOpt.Channels.Count >= 1 &&
                _OutputOpt.OutputOpt != null && _OutputOpt.OutputOpt.Channels.Count >= 1)
            {
                _InChannel1 = _InputOpt.InputOpt.Channels[0];
                OutChannel1 = _OutputOpt.OutputOpt.Channels[0];
            }
        }

        /// <summary>
        /// Builds the value cell for each leaf item. Its AllCells collection is what OnLoadSucc
        /// walks to refresh values, and the handlers read each cell's ConfigItem back from its Tag.
        /// </summary>
        private DataGridViewCellFactory _DataGridViewCellFactory = new DataGridViewCellFactory();
        /// <summary>
        /// Top-level groups in display order. Init fills this list and hands it to UpdateUI, and
        /// each group holds its children in SubItems.
        /// </summary>
        private List<ConfigItem> _ConfigItems = new List<ConfigItem>();
        private Dictionary<string, ConfigItem> _ConfigItemDict = new Dictionary<string, ConfigItem>();

        /// <summary>
        /// References to the reader's option objects, filled by UpdateReaderData. The display code
        /// reads them and the edit handlers assign into the objects they point to. They must
        /// therefore be refreshed before a reader's values are shown.
        /// </summary>
        private Ixtelin.Reader.GlobalOpt _GlobalOpt = null;
        private TCPServerOpt _TcpServerOpt = null;
        private EthernetClientOpt _EthernetClient = null;
        private FieldbusOpt _FieldbusOpt = null;
        private FtpOutputOpt _FtpOutputOpt = null;
        private SetMiscOpt _MiscOpt = null;
        private ImageSavingOpt _ImageSavingOpt = null;
        private DataFormatOpt _DataFormatOpt = null;
        private TriggerOpt _TriggerOpt = null;
        private SetInputOpt _InputOpt = null;
        private SetOutputOpt _OutputOpt = null;
        /// <summary>
        /// The Input_Ch1 items read and write _InChannel1. UpdateReaderData sets both channel
        /// fields together.
        /// </summary>
        private InputChannelOpt _InChannel1 = null;
        private OutputChannelOpt OutChannel1 = null;
        private SerialPortOpt _SerialPortOpt = null;
        private GroupingOpt _GroupingOpt = null;
        private SetVerifyOpt _VerifyOpt = null;

        /// <summary>
        /// Sets up a two-column grid, wires the edit, mouse and key handlers, then calls Init to
        /// build the rows. Init must come after the columns are added, because the nodes it creates
        /// fill those two columns.
        /// </summary>
        public ConfigTableView()
        {
            // Lets the control paint itself, entirely in WM_PAINT, double-buffered and repainted
            // on resize, to reduce flicker. DoubleBuffered is also set further down.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor |
               ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // Column 0 is a tree column that holds item names and the expand markers. Column 1
            // holds the values, and the editing handlers only react to column 1.
            Columns.Clear();
            TreeGridColumn col1 = new TreeGridColumn();
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();

            col1.Name = "Column1";
            // Header text follows AppConfig.Instance.Lan: exactly "en" gives English and any other
            // value gives Chinese. Init makes the same choice for every label.
            if (AppConfig.Instance.Lan == "en") col1.HeaderText = "Item";
            else col1.HeaderText = "设置项";
            col1.MinimumWidth = 300;
            col1.SortMode = DataGridViewColumnSortMode.NotSortable;
            col1.DefaultNodeImage = null;

            col2.Name = "Column2";
            if (AppConfig.Instance.Lan == "en") col2.HeaderText = "Value";
            else col2.HeaderText = "参数值";
            col2.Width = 100;
            col2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // The value column fills whatever width is left after the name column's 300-pixel
            // minimum.
            col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            Columns.AddRange(new DataGridViewColumn[] { col1, col2 });
            // Editing starts as soon as a cell becomes current. A combobox editor therefore opens
            // on the first click, and EditingControlShowing can attach its selection handler right
            // away.
            EditMode = DataGridViewEditMode.EditOnEnter;
            ReadOnly = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            EditMode = DataGridViewEditMode.EditOnEnter;
            CellBeginEdit += ConfigTableView_CellBeginEdit;
            DoubleBuffered = true;

            // CellMouseEnter and CellMouseLeave show and hide this button, and its OnClick is
            // routed to _ZCellButton_OnClick.
            _ZCellButton = new ZCellButton(this);
            _ZCellButton.OnClick += _ZCellButton_OnClick;

            // CellValueChanged carries edits into the option objects, EditingControlShowing hooks
            // key filtering and combobox selection, and KeyDown swallows Enter.
            this.CellMouseEnter += ConfigTableView_CellMouseEnter;
            this.CellMouseLeave += ConfigTableView_CellMouseLeave;
            this.CellBeginEdit += ConfigTableView_CellBeginEdit;
            this.CellEndEdit += ConfigTableView_CellEndEdit;
            this.CellValidating += ConfigTableView_CellValidating;
            this.KeyDown += ConfigTableView_KeyDown;
            this.EditingControlShowing += ConfigTableView_EditingControlShowing;
            this.CellValueChanged += ConfigTableView_CellValueChanged;
            this.DataError += ConfigTableView_DataError;

            // Builds the item tree and its nodes now. No reader values appear until OnLoadSucc
            // runs with a reader holder attached.
            Init();


        }

        /// <summary>
        /// Runs for every value change in the grid, including the ones OnLoadSucc and the dialog
        /// handlers make in code. Header rows (index -1) are ignored.
        /// </summary>
        private void ConfigTableView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var row = Rows[e.RowIndex];
            // Text is reset to black before the isNoise check, so rows refreshed by OnLoadSucc
            // also get black text.
            row.DefaultCellStyle.ForeColor = Color.Black;
            // While isNoise is true, changes are only displayed, not written back or highlighted.
            // That covers OnLoadSucc's refresh and the whole time from construction until the
            // first refresh ends.
            if (isNoise) return;
            // Stores text values into the option objects. It returns at once for combobox cells,
            // because LastColumnComboSelectionChanged already stored their values when the
            // selection changed.
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex, null);
            // Marks the row as edited. OnLoadSucc sets it back to white on the next load.
            row.DefaultCellStyle.BackColor = Color.Yellow;
            //判断修改的是ComboBoxList
            if (Rows[e.RowIndex].Cells[1] is DataGridViewComboBoxCell comboBox)
            {
                // Only combobox edits invoke UploadConfigHandler here; text edits invoke it at the
                // end of UpdateTextCellValue. The flat style lets the yellow back colour show on
                // the combobox cell itself.
                this.UploadConfigHandler?.Invoke(true);
                comboBox.FlatStyle = FlatStyle.Flat;
                comboBox.Style.BackColor = Color.Yellow;
            }
        }

        /// <summary>
        /// Errors the grid raises while formatting or committing a value are only logged, so no
        /// error dialog reaches the user. One example is a combobox value that is not in its item
        /// list.
        /// </summary>
        private void ConfigTableView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            ZTools.Logger.Error(e.Exception.ToString());
        }

        /// <summary>
        /// Loads the attached reader's settings into the grid. It refreshes the option references,
        /// then handles each value cell the factory built: it clears the edit highlight and copies
        /// the matching option field into the cell.
        /// </summary>
        public override void OnLoadSucc()
        {
            // Without a reader holder, only a warning in the current language is shown, and the
            // grid keeps its previous values.
            if (_ReaderHolder == null)
            {
                if (AppConfig.Instance.Lan == "en") CommonUtility.ShowMessage.Warn("Please connect the device first", "Tips");
                else CommonUtility.ShowMessage.Warn("请先连接设备", "提示");
            }
            else
            {
                // Set before any cell is touched, so CellValueChanged ignores every assignment in
                // the loop below.
                isNoise = true;
                // Option references are fetched again on every call, so the cells show the objects
                // the holder returns now.
                UpdateReaderData();
                //这里在更新界面刷新
                foreach (var cell in _DataGridViewCellFactory.AllCells.Values)
                {
                    //获取每一行的背景色去除
                    Rows[cell.RowIndex].DefaultCellStyle.BackColor = Color.White; // 恢复原样式

                    // Combobox cells carry their own back colour, so it is reset here as well as
                    // the row's.
                    if (Rows[cell.RowIndex].Cells[1] is DataGridViewComboBoxCell comboBox)
                    {
                        comboBox.FlatStyle = FlatStyle.Flat;
                        comboBox.Style.BackColor = Color.White;
                    }
                    // Each cell is refreshed inside its own try block. One null option branch
                    // therefore skips only that cell; for example, a null _FieldbusOpt throws on
                    // FBus_Type. The loop still goes on and reaches the line that clears isNoise.
                    try
                    {

                        ConfigItem item = cell.Tag as ConfigItem;
                        if (item != null)
                        {
                            DataGridViewComboBoxCell comboCell = null;
                            // comboCell stays null for text, IP and hex items. The cases below use
                            // comboCell only for combobox items and cell.Value for the others.
                            if (item.Range.ValueType == ValueType.COMBOBOX) comboCell = (DataGridViewComboBoxCell)cell;
                            switch (item.ConfigItem_E)
                            {
                                // RS232
                                case ConfigItem_E.RS232_Enable:
                                    // A null IsEnable counts as disabled: null or false selects
                                    // entry 0, and true selects entry 1. The other on/off items
                                    // below use the same order, 0 for off and 1 for on.
                                    comboCell.Value = comboCell.Items[_SerialPortOpt.IsEnable == null || !_SerialPortOpt.IsEnable.Value ? 0 : 1];
                                    break;
                                case ConfigItem_E.RS232_Baud:
                                    // Enum fields map to list positions by subtracting one, so
                                    // value 1 shows the first entry. A Baudrate of 1 selects
                                    // "9600" and 5 selects "115200" from the list Init builds. A
                                    // value outside the list makes the Items indexer throw, and
                                    // only this cell is skipped.
                                    comboCell.Value = comboCell.Items[(int)_SerialPortOpt.Baudrate - 1];
                                    break;
                                case ConfigItem_E.RS232_DataBits:
                                    comboCell.Value = comboCell.Items[(int)_SerialPortOpt.DataBits - 1];
                                    break;         
                                case ConfigItem_E.RS232_StopBits:
                                    comboCell.Value = comboCell.Items[(int)_SerialPortOpt.StopBits - 1];
                                    break;            
                                case ConfigItem_E.RS232_Parity:
                                    comboCell.Value = comboCell.Items[(int)_SerialPortOpt.Parity - 1];
                                    break;              
                                case ConfigItem_E.RS232_Mode:
                                    comboCell.Value = comboCell.Items[(int)_SerialPortOpt.CommMethod - 1];
                                    break;
                                // Nwk
                                case ConfigItem_E.Nwk_IP:
                                    // Addresses are shown as the strings the options hold. These
                                    // cells are read-only and are changed only through the IP
                                    // dialog.
                                    cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress;
                                    break;
                                case ConfigItem_E.Nwk_SubMask:
                                    cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask;
                                    break;
                                case ConfigItem_E.Nwk_Gateway:
                                    cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway;
                                    break;
                                case ConfigItem_E.NwkSvr_Mode:
                                    // The server flag is read with .Value, so it must be set. True
                                    // shows entry 1 (TCP) and false shows entry 0.
                                    comboCell.Value = comboCell.Items[_TcpServerOpt.Enabled.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.NwkSvr_TCPPort:
                                    cell.Value = _TcpServerOpt.Port;
                                    break;
                                case ConfigItem_E.NwkClient_Mode:
                                    // The mode is derived from client slot 0 only. If the TCP slot
                                    // is enabled, entry 1 (TCP) is shown; otherwise, if the UDP
                                    // slot is enabled, entry 2 (UDP); otherwise entry 0. When both
                                    // are enabled, TCP is shown.
                                    if (_EthernetClient.TcpClients[0].Enabled.Value)
                                    {
                                        comboCell.Value = comboCell.Items[1];
                                    }
                                    else if (_EthernetClient.UdpClients[0].Enabled.Value)
                                    {
                                        comboCell.Value = comboCell.Items[2];
                                    }
                                    else
                                    {
                                        comboCell.Value = comboCell.Items[0];
                                    }
                                    break;
                                case ConfigItem_E.NwkClient_TCPIP1:
                                    // Slot 0 feeds the Connection1 rows and slot 1 the Connection2
                                    // rows, so both client lists need at least two entries.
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
                                // FTP
                                case ConfigItem_E.FTP_Enable:
                                    comboCell.Value = comboCell.Items[_FtpOutputOpt.BEnable.Value ? 1 : 0];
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
                                    comboCell.Value = comboCell.Items[_FtpOutputOpt.Opt.BKeepConnected.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.FTP_Dir:
                                    cell.Value = _FtpOutputOpt.DirName;
                                    break;
                                case ConfigItem_E.FTP_FileName:
                                    cell.Value = _FtpOutputOpt.FileName;
                                    break;
                                case ConfigItem_E.FTP_PassiveMode:
                                    comboCell.Value = comboCell.Items[_FtpOutputOpt.Opt.BPassive.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.FTP_SendAppend:
                                    comboCell.Value = comboCell.Items[_FtpOutputOpt.BAppendData.Value ? 1 : 0];
                                    break;
                                // Fieldbus
                                case ConfigItem_E.FBus_Type:
                                    // Fieldbus type follows the minus-one rule: value 2 selects
                                    // Items[1], "EthernetIP" in Init's list.
                                    comboCell.Value = comboCell.Items[(int)_FieldbusOpt.FieldbusType - 1];
                                    break;
                                // Format
                                case ConfigItem_E.Data_Prefix:
                                    // A null prefix or suffix shows as an empty string instead
                                    // of throwing.
                                    cell.Value = _DataFormatOpt.Prefix == null ? "" : BinaryConverter.BinaryToHexString(_DataFormatOpt.Prefix.ToByteArray());
                                    break;
                                case ConfigItem_E.Data_Suffix:
                                    cell.Value = _DataFormatOpt.Suffix == null ? "" : BinaryConverter.BinaryToHexString(_DataFormatOpt.Suffix.ToByteArray());
                                    break;
                                case ConfigItem_E.Data_Separator:
                                    // Separator bytes are shown as hex text. The cell is
                                    // read-only, and the hex dialog writes back to the same field.
                                    cell.Value = BinaryConverter.BinaryToHexString(_DataFormatOpt.PartitionMark.ToByteArray());
                                    break;
                                case ConfigItem_E.Data_InnerSeparator:
                                    cell.Value = BinaryConverter.BinaryToHexString(_DataFormatOpt.InterDelimiter.ToByteArray());
                                    break;
                                case ConfigItem_E.Data_AppendLen:
                                    comboCell.Value = comboCell.Items[_DataFormatOpt.DataItemOpt.BAddDataLen.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.Data_AppendChecksum:
                                    comboCell.Value = comboCell.Items[_DataFormatOpt.DataItemOpt.BAddChksum.Value ? 1 : 0];
                                    break;
                                // Timing
                                case ConfigItem_E.Timing_TestModeOnStartup:
                                    comboCell.Value = comboCell.Items[_TriggerOpt.BRunTestModeOnStartUp.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.Timing_Mode:
                                    // Trigger signal uses the minus-one rule: value 1 is the first
                                    // trigger mode entry, value 2 the second.
                                    comboCell.Value = comboCell.Items[(int)_TriggerOpt.TrigSignalOpt.TrigSignalE - 1];
                                    break;
                                case ConfigItem_E.Timing_TrigOnCmd:
                                    cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.TrigCommand.ToByteArray());
                                    break;
                                case ConfigItem_E.Timing_TrigOffCmd:
                                    cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.UntrigCommand.ToByteArray());
                                    break;

                                // Read
                                case ConfigItem_E.Read_Mode:
                                    // TrigModeE 3 selects Items[2], which is "Burst read" in the
                                    // English list.
                                    comboCell.Value = comboCell.Items[(int)_TriggerOpt.TrigModeE - 1];
                                    break;
                                case ConfigItem_E.Read_ErrorString:
                                    cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.ErrReadMsg.ToByteArray());
                                    break;
                                case ConfigItem_E.Read_DataSentTiming:
                                    comboCell.Value = comboCell.Items[(int)_TriggerOpt.DataSendTimeE - 1];
                                    break;
                                // Group
                                case ConfigItem_E.Grp_Mode:
                                    comboCell.Value = comboCell.Items[(int)_GroupingOpt.GrpMode - 1];
                                    break;
                                case ConfigItem_E.Grp_Name:
                                    // The group name is shown as text and is written back as the
                                    // raw cell text by UpdateTextCellValue.
                                    cell.Value = _GroupingOpt.GrpName.ToString();
                                    break;
                                case ConfigItem_E.Grp_UnitID:
                                    // Shown only when SlaveOpt exists: a master shows "0" and a
                                    // slave shows its NSlaveId. This matches the write rule in
                                    // UpdateTextCellValue, where 0 means master. Without SlaveOpt
                                    // the cell keeps its previous text.
                                    if (_GroupingOpt.SlaveOpt != null) cell.Value = (!_GroupingOpt.BMaster.Value ? _GroupingOpt.SlaveOpt.NSlaveId.ToString() : "0");
                                    break;
                                case ConfigItem_E.Grp_DataCnt:
                                    // Shown only when MasterOpt exists; otherwise the cell keeps
                                    // its previous text.
                                    if (_GroupingOpt.MasterOpt != null) cell.Value = _GroupingOpt.MasterOpt.NMultiHeadCodeCnt.ToString();
                                    break;
                                case ConfigItem_E.Match_Enable:
                                    comboCell.Value = comboCell.Items[_VerifyOpt.BEnableMatchLevel.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.Match_Threshold:
                                    // A null threshold leaves the cell value null.
                                    cell.Value = _VerifyOpt.MatchLvlThreshold?.ToString();
                                    break;
                                case ConfigItem_E.DFmt_EnableJS:
                                    comboCell.Value = comboCell.Items[_DataFormatOpt.BUseScrpit.Value ? 1 : 0];
                                    break;
                                // Append
                                case ConfigItem_E.Append_BankID:
                                    comboCell.Value = comboCell.Items[_DataFormatOpt.DataItemOpt.BAddBankId.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.Append_CodeCenter:
                                    comboCell.Value = comboCell.Items[_DataFormatOpt.DataItemOpt.BAddCodeCenter.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.Append_ImageName:
                                    comboCell.Value = comboCell.Items[_DataFormatOpt.DataItemOpt.BAddImgFileName.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.Append_ReadTime:
                                    comboCell.Value = comboCell.Items[_DataFormatOpt.DataItemOpt.BAddReadTime.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.Append_ScanCounter:
                                    comboCell.Value = comboCell.Items[_DataFormatOpt.DataItemOpt.BAddScanCnt.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.Append_Symbology:
                                    comboCell.Value = comboCell.Items[_DataFormatOpt.DataItemOpt.BAddSymbology.Value ? 1 : 0];
                                    break;
                                // 对比
                                case ConfigItem_E.DataCmp_Mode:
                                    // The comparison type uses the minus-one rule. The numbers
                                    // that follow are shown as decimal text and edited in INTEGER
                                    // cells, where TextBox_KeyPress limits what can be typed.
                                    comboCell.Value = comboCell.Items[(int)_MiscOpt.MiscOpt.CompareTypeE - 1];
                                    break;
                                case ConfigItem_E.DataCmp_Offset:
                                    cell.Value = _MiscOpt.MiscOpt.InitVal.ToString();
                                    break;
                                case ConfigItem_E.DataCmp_Length:
                                    cell.Value = _MiscOpt.MiscOpt.DigitLength.ToString();
                                    break;
                                case ConfigItem_E.DataCmp_Preset:
                                    cell.Value = _MiscOpt.MiscOpt.Preset == null ? "" : BinaryConverter.BinaryToHexString(_MiscOpt.MiscOpt.Preset.ToByteArray());
                                    break;
                                case ConfigItem_E.DataCmp_Step:
                                    cell.Value = _MiscOpt.MiscOpt.Increment.ToString();
                                    break;
                                case ConfigItem_E.Input_Polarity:
                                    comboCell.Value = comboCell.Items[(int)_InputOpt.InputOpt.Polarity - 1];
                                    break;
                                case ConfigItem_E.Input_Duration:
                                    // Input_Duration is built as a combobox of "1", "2" and "10",
                                    // but it is set from the number's text, not by list position.
                                    // The text has to equal one of those entries for the cell to
                                    // show it; otherwise the grid raises DataError, which is only
                                    // logged.
                                    cell.Value = _InputOpt.InputOpt.DebounceTime.ToString();
                                    break;
                                case ConfigItem_E.Input_Ch1_Function:
                                    // _InChannel1 stays null if the reader reported no input or
                                    // output channels. The channel 1 cases then throw and the
                                    // catch skips them.
                                    comboCell.Value = comboCell.Items[(int)_InChannel1.Funcs - 1];
                                    break;
                                case ConfigItem_E.Input_Ch1_CaptureBank:
                                    cell.Value = _InChannel1.CaptureBankId.ToString();
                                    break;
                                case ConfigItem_E.Input_Ch1_StartupEnable:
                                    comboCell.Value = comboCell.Items[_InChannel1.TrigAtPowerOn.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.Input_Ch1_TestMode:
                                    comboCell.Value = comboCell.Items[(int)_InChannel1.TestMode - 1];
                                    break;
                                case ConfigItem_E.Output_TrgBusyEnable:
                                    comboCell.Value = comboCell.Items[_OutputOpt.OutputOpt.BEnableBusy.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.Output_Duration:
                                    cell.Value = _OutputOpt.OutputOpt.DurationTime.ToString();
                                    break;
                                case ConfigItem_E.Saving_OKImageMode:
                                    comboCell.Value = comboCell.Items[(int)_ImageSavingOpt.OkImageSaving - 1];
                                    break;
                                case ConfigItem_E.Saving_NGImageMode:
                                    comboCell.Value = comboCell.Items[(int)_ImageSavingOpt.NgImageSaving - 1];
                                    break;
                                case ConfigItem_E.Saving_ErrorImageMode:
                                    comboCell.Value = comboCell.Items[(int)_ImageSavingOpt.ErrImageSaving - 1];
                                    break;
                                case ConfigItem_E.Saving_UnstableImageMode:
                                    comboCell.Value = comboCell.Items[(int)_ImageSavingOpt.UnstableImageSaving - 1];
                                    break;
                                case ConfigItem_E.Saving_CapturedImageMode:
                                    comboCell.Value = comboCell.Items[(int)_ImageSavingOpt.CamImageSaving - 1];
                                    break;
                                case ConfigItem_E.Saving_ImgFormat:
                                    comboCell.Value = comboCell.Items[(int)_ImageSavingOpt.ImageFormat - 1];
                                    break;
                                case ConfigItem_E.Saving_Quality:
                                    cell.Value = _ImageSavingOpt.ImageQuality.ToString();
                                    break;
                                case ConfigItem_E.Saving_Binning:
                                    comboCell.Value = comboCell.Items[(int)_ImageSavingOpt.Binning - 1];
                                    break;
                                case ConfigItem_E.Saving_Mode:
                                    comboCell.Value = comboCell.Items[(int)_ImageSavingOpt.SavingMode - 1];
                                    break;
                                case ConfigItem_E.Saving_ImageCnt:
                                    // The trigger save count is shown as decimal text. Its range
                                    // in Init is 1 to 32.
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
                                    comboCell.Value = comboCell.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.SavingFtp_Dir:
                                    cell.Value = _ImageSavingOpt.FtpImageSavingOpt.DirName;
                                    break;
                                case ConfigItem_E.SavingFtp_KeepConnect:
                                    comboCell.Value = comboCell.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.Misc_DataWithEnter:
                                    comboCell.Value = comboCell.Items[_MiscOpt.MiscOpt.BLockEnterBtn.Value ? 1 : 0];
                                    break;
                                case ConfigItem_E.Misc_ReaderName:
                                    // The device name is stored as UTF-8 bytes and decoded here.
                                    // UpdateTextCellValue encodes it again when it is edited.
                                    cell.Value = _GlobalOpt.DeviceName.ToStringUtf8();
                                    break;
                                default:
                                    // Any item without a case is only logged, and its cell keeps
                                    // whatever it showed.
                                    ZTools.Logger.Debug("ConfigItem " + item.ConfigItem_E.ToString());
                                    break;
                            }
                        }
                        else
                        {
                            ZTools.Logger.Error("ConfigItem Tag Empty " + item.ConfigItem_E.ToString());
                        }

                    }
                    catch (Exception ex) { ZTools.Logger.Error(ex.ToString()); }

                }
                // Cleared only after all cells are refreshed. From here on, value changes count as
                // user edits.
                isNoise = false;
            }
        }

        private void ConfigTableView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var value = e.FormattedValue.ToString();

        }
        // 更新属性值到cell
        private void UpdateTextCellValue(int rowIndex, int columnIndex, string value)
        {
            // Checks a text cell's new value, stores it in the matching option field, then invokes
            // UploadConfigHandler with true. CellValueChanged calls it with value null, in which
            // case the cell's formatted text is used. Nothing happens when no reader holder is
            // attached.
            if (_ReaderHolder == null) return;
            var cell = Rows[rowIndex].Cells[columnIndex];
            var item = cell.Tag as ConfigItem;
            // Skips cells without a ConfigItem, cells with a null value or no Range, and all
            // combobox cells, whose selections were already stored on selection change.
            if (!(item != null && cell.Value != null && item.Range != null) || item.Range.ValueType == ValueType.COMBOBOX) return;
            // An explicit value wins; with null, the text the grid shows is used. For example, a
            // port cell showing "8080" gives the string "8080".
            if (value == null) value = cell.FormattedValue.ToString();
            ZTools.Logger.Debug(string.Format("UpdateTextCellValue:{0}:{1} = {2}", rowIndex, columnIndex, value));

            // On rejection, the message is shown and the method returns before any option field
            // changes or the upload handler runs.
            if (!item.IsValidValue(value, out var msg))
            {
                MessageBox.Show(msg);
                return;
            }

            switch (item.ConfigItem_E)
            {
                // Server
                case ConfigItem_E.NwkSvr_TCPPort:
                    // Ports and the other numeric fields go through Convert.ToUInt16, which
                    // accepts decimal text from 0 to 65535 and throws outside that range. For
                    // example, "8080" stores 8080.
                    _TcpServerOpt.Port = Convert.ToUInt16(value);
                    break;
                // TCP Client
                case ConfigItem_E.NwkClient_TCPPort1:
                    _EthernetClient.TcpClients[0].Port = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.NwkClient_TCPPort2:
                    _EthernetClient.TcpClients[1].Port = Convert.ToUInt16(value);
                    break;
                // UDP Client
                case ConfigItem_E.NwkClient_UDPPort1:
                    _EthernetClient.UdpClients[0].Port = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.NwkClient_UDPPort2:
                    _EthernetClient.UdpClients[1].Port = Convert.ToUInt16(value);
                    break;
                // FTP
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
                // 多站与多读取
                case ConfigItem_E.Grp_Name://字符串
                    // The group name is stored exactly as typed. Its length was capped at 64
                    // characters while typing.
                    _GroupingOpt.GrpName = value;
                    break;
                case ConfigItem_E.Grp_UnitID:
                    // Unit ID 0 makes this reader the master and only ensures MasterOpt exists.
                    // Any other ID clears BMaster and stores the ID in SlaveOpt, creating it if
                    // needed. For example, "3" gives BMaster false and NSlaveId 3, while "0" gives
                    // BMaster true and leaves any existing SlaveOpt as it was.
                    UInt16 iSlave = Convert.ToUInt16(value);
                    _GroupingOpt.BMaster = iSlave == 0;
                    if (iSlave == 0)
                    {
                        if (_GroupingOpt.MasterOpt == null) _GroupingOpt.MasterOpt = new MasterOpt();
                    }
                    else
                    {
                        if (_GroupingOpt.SlaveOpt == null) _GroupingOpt.SlaveOpt = new SlaveOpt();
                        _GroupingOpt.SlaveOpt.NSlaveId = iSlave;
                    }
                    break;
                case ConfigItem_E.Grp_DataCnt:
                    // MasterOpt is created on demand, so the code count can be set before the
                    // reader becomes master. Init gives this item a range of 1 to 255.
                    if (_GroupingOpt.MasterOpt == null) _GroupingOpt.MasterOpt = new MasterOpt();
                    _GroupingOpt.MasterOpt.NMultiHeadCodeCnt = Convert.ToUInt16(value);
                    break;

                // 比对  相似度阈值
                case ConfigItem_E.Match_Threshold:
                    _VerifyOpt.MatchLvlThreshold = Convert.ToUInt16(value);
                    break;

                // 对比
                case ConfigItem_E.DataCmp_Offset:
                    // Offset, length and step are each stored as 16-bit numbers into the shared
                    // misc options. OnLoadSucc shows the same fields back as decimal text.
                    _MiscOpt.MiscOpt.InitVal = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.DataCmp_Length:
                    _MiscOpt.MiscOpt.DigitLength = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.DataCmp_Step:
                    _MiscOpt.MiscOpt.Increment = Convert.ToUInt16(value);
                    break;

                // Input Channel 1
                case ConfigItem_E.Input_Ch1_CaptureBank:
                    // Needs _InChannel1. It is set only when the reader reported at least one
                    // input and one output channel.
                    _InChannel1.CaptureBankId = Convert.ToUInt16(value);
                    break;
                // Output
                case ConfigItem_E.Output_Duration:
                    _OutputOpt.OutputOpt.DurationTime = Convert.ToUInt16(value);
                    break;
                // Saving	
                case ConfigItem_E.Saving_ImageCnt:
                    _ImageSavingOpt.TrgSaveCount = Convert.ToUInt16(value);
                    break;
                // Saving FTP
                case ConfigItem_E.SavingFtp_User:
                    // These fields go into the image-saving FTP options, which are separate from
                    // the FTP output options handled above.
                    _ImageSavingOpt.FtpImageSavingOpt.Opt.User = value.ToString();
                    break;
                case ConfigItem_E.SavingFtp_Pwd:
                    _ImageSavingOpt.FtpImageSavingOpt.Opt.Password = value.ToString();
                    break;
                case ConfigItem_E.SavingFtp_Dir:
                    _ImageSavingOpt.FtpImageSavingOpt.DirName = value.ToString();
                    break;
                // Misc
                case ConfigItem_E.Misc_ReaderName:
                    // The name is encoded as UTF-8 into a new ByteString, matching the decoding in
                    // OnLoadSucc.
                    _GlobalOpt.DeviceName = ByteString.CopyFromUtf8(value.ToString());
                    break;
                default:
                    break;
            }
            // Reached after any accepted value. This includes IP and hex cells, which fall through
            // to the default case because their dialog handler stores the value.
            this.UploadConfigHandler?.Invoke(true);

        }
        private void ConfigTableView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

        }

        /// <summary>
        /// Only logs. The value itself is stored in CellValueChanged, which the grid raises when
        /// the edit commits.
        /// </summary>
        private void ConfigTableView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ZTools.Logger.Debug("Cell EndEdit " + e.RowIndex.ToString());
        }

        /// <summary>
        /// Hooks the editor the grid shows for a value cell. Combobox editors get the handler that
        /// stores picks, and text editors get the key filter.
        /// </summary>
        private void ConfigTableView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Selection was changed.
            if (CurrentCell.ColumnIndex == 1 && e.Control is ComboBox combo)
            {
                // The grid reuses its editing controls, so the handler is removed before it is
                // added. Otherwise every edit would add another copy, and one pick would be stored
                // several times.
                combo.SelectedIndexChanged -= LastColumnComboSelectionChanged;
                combo.SelectedIndexChanged += LastColumnComboSelectionChanged;
            }
            else if (CurrentCell.ColumnIndex == 1 && e.Control is TextBox)
            {
                // Removed and added again for the same reason: the reused text editor must carry
                // exactly one key filter.
                e.Control.KeyPress -= TextBox_KeyPress;
                if (e.Control is TextBox tb)
                {
                    tb.KeyPress += TextBox_KeyPress;
                }
            }
        }

        /// <summary>
        /// True from construction and during OnLoadSucc's refresh. While it is set,
        /// CellValueChanged neither stores values nor highlights rows.
        /// </summary>
        bool isNoise = true;
        /// <summary>
        /// Filters keys in text editors according to the current item's value type; setting Handled
        /// drops the key. UpdateTextCellValue still checks the whole value when the edit commits.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 检查用户输入是否是数字字符
            var txt = sender as TextBox;
            if (txt == null) return;
            var item = CurrentCell.Tag as ConfigItem;
            if (item == null) return;
            var strval = txt.Text.Trim();
            switch (item.Range.ValueType)
            {
                // IP and hex cells accept no typed input at all. Their values come only from the
                // dialogs opened by the cell button.
                case ValueType.HEX:
                case ValueType.IPADDR:
                    {
                        e.Handled = true;
                    }
                    break;
                case ValueType.INTEGER:
                    // Control characters such as backspace pass through. A digit is rejected when
                    // typing it would exceed the maximum. Example: with maximum 255 and "25"
                    // typed, "6" is blocked because 256 > 255.
                    if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                    else if (Char.IsDigit(e.KeyChar))
                    {
                        // The key replaces any selection at the caret.
                        strval = txt.Text.Remove(txt.SelectionStart, txt.SelectionLength).Insert(txt.SelectionStart, e.KeyChar.ToString()).Trim();
                        if (strval.Length > 0)
                        {
                            long v;
                            // A run of digits too long for a long also fails TryParse and is
                            // refused, so an overflow cannot get past the maximum check.
                            if (!long.TryParse(strval, out v) || v > item.Range.Maximum)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    break;
                case ValueType.STRING:
                    {
                        // A Maximum of 0 means no length limit here. Otherwise a key is refused
                        // once the trimmed text already holds Maximum characters, which is 64 for
                        // the name and FTP fields built in Init.
                        if (item.Range.Maximum > 0)
                        {
                            if (strval.Length >= item.Range.Maximum)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    break;
                default: break;
            }
            // Logs every key that reaches the filter, whether it was accepted or refused.
            ZTools.Logger.Debug("Key Pressed." + (item == null ? " item null" : item.Name));
        }
        /// <summary>
        /// Stores the choice of a combobox editor into the option field for the current cell's item
        /// as soon as the selection changes, before the edit is committed. Lists map to enums by
        /// adding one to the index, and on/off lists treat index 1 as on.
        /// </summary>
        private void LastColumnComboSelectionChanged(object sender, EventArgs e)
        {
            var currentcell = CurrentCellAddress;
            var combo = sender as DataGridViewComboBoxEditingControl;
            ZTools.Logger.Debug("Row:" + CurrentCell.RowIndex.ToString() + " Col:" + CurrentCell.ColumnIndex.ToString() + " Selected Index:" + combo.SelectedIndex.ToString());
            // Nothing is stored until OnLoadSucc has loaded global options, and only for combobox
            // cells whose Tag is a ConfigItem.
            if (CurrentCell is DataGridViewComboBoxCell cell && cell.Tag is ConfigItem && _GlobalOpt != null)
            {
                ConfigItem item = cell.Tag as ConfigItem;
                ZTools.Logger.Debug("Name:" + item.Name + ":" + item.ConfigItem_E.ToString());
                switch (item.ConfigItem_E)
                {
                    // 串口 Serial Port
                    // 波特率
                    case ConfigItem_E.RS232_Baud:
                        // Index 0, "9600", becomes Baudrate value 1, the inverse of the minus-one
                        // rule in OnLoadSucc. The cast applies to the index, and adding one to an
                        // enum gives the next value.
                        _SerialPortOpt.Baudrate = (Baudrate_E)combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.RS232_Parity:
                        _SerialPortOpt.Parity = (Parity_E)combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.RS232_DataBits:
                        _SerialPortOpt.DataBits = (DataBits_E)combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.RS232_StopBits:
                        _SerialPortOpt.StopBits = (StopBits_E)combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.RS232_Enable:
                        // Only index 1 enables. Index 0 stores false rather than null, even though
                        // OnLoadSucc also accepts null.
                        _SerialPortOpt.IsEnable = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.RS232_Mode:
                        _SerialPortOpt.CommMethod = (CommMethod_E)combo.SelectedIndex + 1;
                        break;
                    // Network
                    case ConfigItem_E.NwkSvr_Mode:
                        _TcpServerOpt.Enabled = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.NwkClient_Mode:
                        // Index 1 enables both TCP client slots and disables both UDP slots, index
                        // 2 does the reverse, and index 0 disables all four.
                        _EthernetClient.TcpClients[0].Enabled = _EthernetClient.TcpClients[1].Enabled = combo.SelectedIndex == 1;
                        _EthernetClient.UdpClients[0].Enabled = _EthernetClient.UdpClients[1].Enabled = combo.SelectedIndex == 2;
                        break;

                    case ConfigItem_E.FTP_Enable:
                        _FtpOutputOpt.BEnable = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.FTP_SendAppend:
                        _FtpOutputOpt.BAppendData = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.FTP_PassiveMode:
                        _FtpOutputOpt.Opt.BPassive = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.FTP_AlwaysReq:
                        _FtpOutputOpt.Opt.BKeepConnected = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Data_AppendLen:
                        _DataFormatOpt.DataItemOpt.BAddDataLen = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Data_AppendChecksum:
                        _DataFormatOpt.DataItemOpt.BAddChksum = combo.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.Timing_TestModeOnStartup:
                        _TriggerOpt.BRunTestModeOnStartUp = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Timing_Mode:
                        // Index 1 ("Single pulse Trigger" in English) stores trigger signal value
                        // 2.
                        _TriggerOpt.TrigSignalOpt.TrigSignalE = (TrigSignalOpt.Types.TrigSignal_E)combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.Read_Mode:
                        // Here the parentheses apply the plus-one before the cast; the result is
                        // the same as the unparenthesised form above.
                        _TriggerOpt.TrigModeE = (TriggerOpt.Types.TrigMode_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Read_DataSentTiming:
                        _TriggerOpt.DataSendTimeE = (TriggerOpt.Types.DataSendTime_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Grp_Mode:
                        _GroupingOpt.GrpMode = (Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Match_Enable:
                        _VerifyOpt.BEnableMatchLevel = combo.SelectedIndex == 1;
                        break;

                    // Misc
                    // 编辑数据使用脚本
                    case ConfigItem_E.DFmt_EnableJS:
                    {
                        _DataFormatOpt.BUseScrpit = combo.SelectedIndex == 1;
                        break;
                    }
                    // Append
                    case ConfigItem_E.Append_Symbology:
                        _DataFormatOpt.DataItemOpt.BAddSymbology = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Append_BankID:
                        _DataFormatOpt.DataItemOpt.BAddBankId = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Append_ScanCounter:
                        _DataFormatOpt.DataItemOpt.BAddScanCnt = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Append_CodeCenter:
                        _DataFormatOpt.DataItemOpt.BAddCodeCenter = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Append_ImageName:
                        _DataFormatOpt.DataItemOpt.BAddImgFileName = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Append_ReadTime:
                        _DataFormatOpt.DataItemOpt.BAddReadTime = combo.SelectedIndex == 1;
                        break;
                    // 对比
                    case ConfigItem_E.DataCmp_Mode:
                        _MiscOpt.MiscOpt.CompareTypeE = (CompareType_E)combo.SelectedIndex + 1;
                        break;
                    // IO
                    case ConfigItem_E.Input_Polarity:
                        _InputOpt.InputOpt.Polarity = (Polarity_E)combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.Input_Duration:
                        // Debounce time comes from the combobox text, not the index, so picking
                        // "10" stores 10. This pairs with OnLoadSucc writing the number's text
                        // into the cell.
                        _InputOpt.InputOpt.DebounceTime = Convert.ToUInt16(combo.Text);
                        break;
                    case ConfigItem_E.Input_Ch1_Function:
                        _InChannel1.Funcs = (Event_E)combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.Input_Ch1_StartupEnable:
                        _InChannel1.TrigAtPowerOn = combo.SelectedIndex == 1;
                        System.Diagnostics.Debug.Write("TrigAtPowerOn:" + _InChannel1.TrigAtPowerOn);
                        break;
                    case ConfigItem_E.Input_Ch1_TestMode:
                        _InChannel1.TestMode = (TestMode_E)combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.Output_TrgBusyEnable:
                        _OutputOpt.OutputOpt.BEnableBusy = combo.SelectedIndex == 1;
                        break;
                    // 图像保存
                    case ConfigItem_E.Saving_OKImageMode:
                        _ImageSavingOpt.OkImageSaving = (ImgSaving_E)combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.Saving_NGImageMode:
                        _ImageSavingOpt.NgImageSaving = (ImgSaving_E)combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.Saving_ErrorImageMode:
                        _ImageSavingOpt.ErrImageSaving = (ImgSaving_E)combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.Saving_UnstableImageMode:
                        _ImageSavingOpt.UnstableImageSaving = (ImgSaving_E)combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.Saving_CapturedImageMode:
                        _ImageSavingOpt.CamImageSaving = (ImgSaving_E)combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.Saving_ImgFormat:
                        _ImageSavingOpt.ImageFormat = (ImageFormat_E)combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.Saving_Quality:
                        // Quality is stored as index plus one, as a plain number with no enum.
                        _ImageSavingOpt.ImageQuality = combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.Saving_Binning:
                        _ImageSavingOpt.Binning = (Binning_E)combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.Saving_Mode:
                        _ImageSavingOpt.SavingMode = (SavingMode_E)combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.SavingFtp_PassiveMode:
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.SavingFtp_KeepConnect:
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Misc_DataWithEnter:
                        _MiscOpt.MiscOpt.BLockEnterBtn = combo.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.FBus_Type:
                        // Fieldbus index 0 stores value 1, so the first list entry and the first
                        // enum value correspond.
                        _FieldbusOpt.FieldbusType = (FieldbusOpt.Types.FieldbusType_E)(combo.SelectedIndex + 1);
                        break;
                }
            }
        }
        #region Cell Button

        /// <summary>
        /// Hides the floating button when the mouse leaves a cell, unless the pointer is now over
        /// the button itself. The button's bounds are in grid coordinates, so they are converted to
        /// screen coordinates before being compared with Control.MousePosition.
        /// </summary>
        private void ConfigTableView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // 鼠标还在按钮中 就不处理
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(Control.MousePosition)) return;
            if (_ZCellButton.Visible) _ZCellButton?.HideCellButton();
        }

        private void ConfigTableView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The header row and column (index -1) are ignored, as are cells without a ConfigItem
            // or Range.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            var item = cell.Tag as ConfigItem;
            if (item == null || item.Range == null) return;
            // Only IP, hex and button items get the floating button. These are the same types
            // CreateSubItems makes read-only.
            if (item.Range.ValueType == ValueType.IPADDR || item.Range.ValueType == ValueType.HEX || item.Range.ValueType == ValueType.BUTTON)
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }
        }

        /// <summary>
        /// Opens the editor dialog that matches the clicked cell's value type. On OK, it writes the
        /// result to both the cell and the option field. A null cell value or a missing Range ends
        /// it early.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            var cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            var item = cell.Tag as ConfigItem;
            if (!(item != null && cell.Value != null) || item.Range == null) return;
            switch (item.Range.ValueType)
            {
                case ValueType.IPADDR:
                    // The dialog starts from the current address text. Cancel leaves both the cell
                    // and the options unchanged.
                    DlgInputIPAddress dlg = new DlgInputIPAddress();
                    dlg.IPAddress = cell.Value.ToString();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // Setting the cell value raises CellValueChanged first. Outside a refresh,
                        // that highlights the row and, if the value passes validation, invokes
                        // UploadConfigHandler, all before the switch below stores the address.
                        cell.Value = dlg.IPAddress;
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
                case ValueType.HEX:
                    // The item's Maximum is passed to the dialog, for example 64 for the prefix or
                    // 1 for a separator. The current hex text is parsed to binary to seed the
                    // dialog.
                    DlgInputHexString dlg1 = new DlgInputHexString(item.Range.Maximum);
                    dlg1.HexString = BinaryConverter.HexStringToBinary(cell.Value.ToString());
                    if (dlg1.ShowDialog() == DialogResult.OK)
                    {
                        cell.Value = dlg1.HexString.ToHexString("");

                        // The bytes are parsed back from the cell's new text and wrapped in a
                        // ByteString, so the stored bytes are exactly the ones the cell shows.
                        var bytes = ByteString.CopyFrom(BinaryConverter.HexStringToBinary(cell.Value.ToString()));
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
                case ValueType.BUTTON:
                    // Button items have no action yet; only an error is logged.
                    ZTools.Logger.Error("暂不支持此类型");
                    break;
            }
        }
        #endregion Cell Button

        /// <summary>
        /// Builds the ConfigItem tree in the current language and turns it into grid nodes with
        /// UpdateUI. Both branches add the same groups in the same order: RS-232, Ethernet,
        /// fieldbus, format, operation, I/O, image saving and misc. They differ in labels and in
        /// the font step at the end of the English branch.
        /// </summary>
        private void Init()
        {
            ConfigItem grpRS, grpNwk, subOpt, subOpt2;
            // Only exactly "en" selects this branch; every other language value gets the Chinese
            // labels in the else branch.
            if (AppConfig.Instance.Lan == "en")
            {
            // 串口 Serial Port
            grpRS = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
            _ConfigItems.Add(grpRS);
            grpRS.SubItems = new List<ConfigItem>();
            {
                // The order of each list matters. OnLoadSucc and LastColumnComboSelectionChanged
                // map list positions to option values (0 and 1 for on/off items, enum value minus
                // one for the rest), so inserting an entry shifts every later mapping.
                grpRS.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232 communication"));
                grpRS.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "Baud Rate", new string[] { "9600", "19200",
                    "38400", "57600", "115200" }, 0));
                grpRS.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "Data Bits", new string[] { "7", "8" }, 0));
                grpRS.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "Stop Bit", new string[] { "1", "2" }, 0));
                grpRS.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "Parity", new string[] { "None", "Even",
                    "Odd" }, 0));
                    grpRS.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "Communication method", new string[] { "None", "Pass Retry",
						"Ack/Nak"}, 0));
                }

            // Ethernet
            grpNwk = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "Ethernet");
            _ConfigItems.Add(grpNwk);
            {
                // LAN settings
                subOpt = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP settings");
                // Groups nest up to three levels, for example Ethernet, then client, then TCP
                // settings. That is as deep as UpdateUI expands.
                grpNwk.SubItems = new List<ConfigItem>() { subOpt };
                subOpt.SubItems = new List<ConfigItem>();
                subOpt.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP Address"));
                subOpt.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "Subnet Mask"));
                subOpt.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "Dafault Gateway"));
                // Network Server settings
                subOpt = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "Ethernet data(server)");
                grpNwk.SubItems.Add(subOpt);
                subOpt.SubItems = new List<ConfigItem>();
                subOpt.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "Communication method", new string[] { "Not used", "TCP" }, 0));
                subOpt.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port(Waiting)"));
                // Network Client settings
                subOpt = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "Ethernet data(client)");
                grpNwk.SubItems.Add(subOpt);
                subOpt.SubItems = new List<ConfigItem>();
                subOpt.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "Communication method", new string[] { "Not used", "TCP", "UDP" }, 0));
                subOpt.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port"));
                // TCP Client settings
                subOpt2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP settings");
                // In the end, the client group holds the mode selector, then the TCP group, and
                // then the UDP group added below.
                subOpt.SubItems = new List<ConfigItem>() { subOpt.SubItems[0], subOpt2 };
                subOpt2.SubItems = new List<ConfigItem>();
                subOpt2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP address（Connection1）"));
                subOpt2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "Port（Connection1）"));
                subOpt2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP address（Connection2）"));
                subOpt2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "Port（Connection2）"));
                // UDP Client settings
                subOpt2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP settings");
                subOpt.SubItems.Add(subOpt2);
                subOpt2.SubItems = new List<ConfigItem>();
                subOpt2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP address（Connection1）"));
                subOpt2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "Port（Connection1）"));
                subOpt2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IPaddress（Connection2）"));
                subOpt2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "Port（Connection2）"));
            }

            // Fieldbus
            grpNwk = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "Industrial Agreements");
            _ConfigItems.Add(grpNwk);
            {
                grpNwk.SubItems = new List<ConfigItem>();
                grpNwk.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC communication protocol",
                    new string[] { "Disable", "EthernetIP", "Profinet", "Modbus", "SSI" }, 0));
            }

            // Format
            var grpFmt = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "Format");
            _ConfigItems.Add(grpFmt);
            {
                grpFmt.SubItems = new List<ConfigItem>();
                // The last two arguments are the range. For hex items, the maximum is passed to
                // DlgInputHexString when the value is edited.
                grpFmt.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "Prefix", 0, 64));
                grpFmt.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "Suffix", 0, 64));
                grpFmt.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "Partition mark", 0, 1));
                grpFmt.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "Inter-delimiter", 0, 1));
                grpFmt.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "Append Data Size"));
                grpFmt.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "Append Checksum"));
            }

                // Operation
                var grpOp = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "Operation");
            _ConfigItems.Add(grpOp);
            {
                    // Trigger Input
                    ConfigItem item1;
                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "Working");
                grpOp.SubItems = new List<ConfigItem>();
                {
                    grpOp.SubItems.Add(item1);
                    item1.SubItems = new List<ConfigItem>();
                    {
                        item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "Test mode on startup"));
                        item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "Trigger Mode", new string[] { "Level Trigger", "Single pulse Trigger" }, 0));
                        item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "Trigger on command", 0, 64));
                        item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "Trigger off command", 0, 64));
                    }

                    // Read
                    item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "Reading behavior");
                    grpOp.SubItems.Add(item1);
                    item1.SubItems = new List<ConfigItem>();
                    {
                        item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "Reading Mode", new string[] { "Single", "Continuous", "Burst read" }, 0));
                        item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "Data Transmission", new string[] { "Send after read", "Send after Trigger off" }, 0));
                        item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "Read error string", 0, 64));
                    }

                    // 主从
                        item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "Master/Slave");
                    grpOp.SubItems.Add(item1);
                    item1.SubItems = new List<ConfigItem>();
                    {
                        item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "Operation Setting", new string[] { "Not used", "Multi Drop", "Multi Head" }, 0));
                        item1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "Group Name", 0, 64));
                        // Unit ID range is 0 to 255, where 0 makes the reader master in
                        // UpdateTextCellValue. TextBox_KeyPress refuses any digit that would go
                        // past 255.
                        item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "Unit ID", 0, 255));
                        item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "Number of codes read", 1, 255));
                    }
                }
                
                // 编辑数据
                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "Edit Data");
                grpOp.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                {
                    item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "Edit data by script"));
                }

                // 比对
                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "Comparison");
                grpOp.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                {
                    item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "Type", new string[] { "Normal", "Sequential" }, 0));
                    item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "Origin", 0, 255));
                    item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "Length", 0, 49));
                    item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "Increment", 1, 255));
                    item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "Preset Data", 0, 255));
                }
            }
                // I/O
                var grpIO = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
            _ConfigItems.Add(grpIO);
            {
                grpIO.SubItems = new List<ConfigItem>();
                ConfigItem ioGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input terminal");
                grpIO.SubItems.Add(ioGroup);
                ioGroup.SubItems = new List<ConfigItem>();
                {
                    ioGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "Polarity", new string[] { "Norm.open", "Norm.closed" }, 0));
                    // The debounce list holds the numbers themselves, because OnLoadSucc shows the
                    // value by its text and LastColumnComboSelectionChanged stores it by its text,
                    // not by index.
                    ioGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "Duration (ms)", new string[] { "1", "2", "10" }, 0));
                }
                // Entry 0 maps to channel function value 1 and entry 1 to value 2, by the
                // index-plus-one rule.
                var input_strs = new string[] { "Disable", "Trigger" };
                ioGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input Function");
                grpIO.SubItems.Add(ioGroup);
                ioGroup.SubItems = new List<ConfigItem>();
                {
                    ioGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "Function", input_strs, 0));
                    ioGroup.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "Power-on trigger"));
                    ioGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "Test Mode", new string[] { "Readrate test", "Tact test" }, 0));
                }
                ioGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Output terminal");
                grpIO.SubItems.Add(ioGroup);
                ioGroup.SubItems = new List<ConfigItem>();
                {
                    ioGroup.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "TRG BUSY at Power-On"));
                    // Output duration ranges from 1 to 5000; typing stops at any digit that would
                    // take the value past 5000.
                    ioGroup.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "Duration (ms)", 1, 5000));
                }
            }
            // save image
                var grpSave = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "Saving Images");
            _ConfigItems.Add(grpSave);
            {
                grpSave.SubItems = new List<ConfigItem>();
                grpSave.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK Image", new string[] { "Disable", "Save to RAM", "Save to FTP" }, 0));
                grpSave.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error Image", new string[] { "Disable", "Save to RAM", "Save to FTP" }, 0));
                grpSave.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "Format", new string[] { "BMP", "JPEG" }, 0));
                grpSave.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "Image save mode", new string[] {
                    "Save the latest image", "Save images after Trigger input on" , "Save images before Trigger input off" }, 0));
                // The count ranges from 1 to 32 and is stored in TrgSaveCount.
                grpSave.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "Count", 1, 32));
                subOpt = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "Image save FTP Settings");
                grpSave.SubItems.Add(subOpt);
                subOpt.SubItems = new List<ConfigItem>();
                {
                    subOpt.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP address"));
                    subOpt.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "User name", 0, 64));
                    subOpt.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "Password", 0, 64));
                }
            }

            // 杂类
            grpSave = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "Other");
            _ConfigItems.Add(grpSave);
                {
                    grpSave.SubItems = new List<ConfigItem>();
                    grpSave.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "Device name", 0, 64));
                }

            // Every child control the grid has at this point gets a 9-point Arial font, with a new
            // Font created for each control. This step runs only in the English branch.
            var cc = this.Controls;
            Font ft;
            foreach (Control c in cc)
            {
                ft = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                c.Font = ft;
            }
        }
            else
            {
                // 串口 Serial Port
                grpRS = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                _ConfigItems.Add(grpRS);
                grpRS.SubItems = new List<ConfigItem>();
                {
                    grpRS.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232通信"));
                    grpRS.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "波特率", new string[] { "9600", "19200",
                    "38400", "57600", "115200" }, 0));
                    grpRS.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "数据位", new string[] { "7", "8" }, 0));
                    grpRS.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "停止位", new string[] { "1", "2" }, 0));
                    grpRS.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "校验位", new string[] { "无", "偶校验",
                    "奇校验" }, 0));
                    grpRS.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "通信模式", new string[] { "None", "Pass Retry",
						"Ack/Nak"}, 0));
                }

                // Ethernet
                grpNwk = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "以太网");
                _ConfigItems.Add(grpNwk);
                {
                    // LAN settings
                    subOpt = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP设置");
                    grpNwk.SubItems = new List<ConfigItem>() { subOpt };
                    subOpt.SubItems = new List<ConfigItem>();
                    subOpt.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP地址"));
                    subOpt.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "子网掩码"));
                    subOpt.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "网关"));
                    // Network Server settings
                    subOpt = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "数据Server");
                    grpNwk.SubItems.Add(subOpt);
                    subOpt.SubItems = new List<ConfigItem>();
                    subOpt.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "通信方式", new string[] { "禁用", "TCP" }, 0));
                    subOpt.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));
                    // Network Client settings
                    subOpt = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "数据Client");
                    grpNwk.SubItems.Add(subOpt);
                    subOpt.SubItems = new List<ConfigItem>();
                    subOpt.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "通信方式", new string[] { "禁用", "TCP", "UDP" }, 0));
                    subOpt.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));
                    // TCP Client settings
                    subOpt2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP设置");
                    subOpt.SubItems = new List<ConfigItem>() { subOpt.SubItems[0], subOpt2 };
                    subOpt2.SubItems = new List<ConfigItem>();
                    subOpt2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP地址（连接1）"));
                    subOpt2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "端口号（连接1）"));
                    subOpt2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP地址（连接2）"));
                    subOpt2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "端口号（连接2）"));
                    // UDP Client settings
                    subOpt2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP设置");
                    subOpt.SubItems.Add(subOpt2);
                    subOpt2.SubItems = new List<ConfigItem>();
                    subOpt2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP地址（连接1）"));
                    subOpt2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "端口号（连接1）"));
                    subOpt2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IP地址（连接2）"));
                    subOpt2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "端口号（连接2）"));
                }

                // Fieldbus
                grpNwk = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "工业协议");
                _ConfigItems.Add(grpNwk);
                {
                    grpNwk.SubItems = new List<ConfigItem>();
                    grpNwk.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC通信协议",
                        new string[] { "禁用", "EthernetIP", "Profinet", "Modbus", "SSI" }, 0));
                }

                // Format
                var grpFmt = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "数据格式");
                _ConfigItems.Add(grpFmt);
                {
                    grpFmt.SubItems = new List<ConfigItem>();
                    grpFmt.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "报头", 0, 64));
                    grpFmt.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "报尾", 0, 64));
                    grpFmt.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "分隔符", 0, 1));
                    grpFmt.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "内部分隔符", 0, 1));
                    grpFmt.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "附加数据长度"));
                    grpFmt.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "附加校验和"));
                }
                // Operation
                var grpOp = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "操作模式");
                _ConfigItems.Add(grpOp);
                {
                    // Trigger Input
                    ConfigItem item1;
                    item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "触发器输入");
                    grpOp.SubItems = new List<ConfigItem>();
                    {
                        grpOp.SubItems.Add(item1);
                        item1.SubItems = new List<ConfigItem>();
                        {
                            item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "上电启动测试模式"));
                            item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "触发方式", new string[] { "电平", "单脉冲" }, 0));
                            item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "触发开命令字符", 0, 64));
                            item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "触发开命令字符", 0, 64));
                        }

                        // Read
                        item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "读取操作");
                        grpOp.SubItems.Add(item1);
                        item1.SubItems = new List<ConfigItem>();
                        {
                            item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "读取模式", new string[] { "单个读取", "连续读取", "突发模式" }, 0));
                            item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "数据发送时间", new string[] { "读取后发送", "关闭时间后发送" }, 0));
                            item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "读取错误字符串", 0, 64));
                        }

                        // 主从
                        item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "主从站");
                        grpOp.SubItems.Add(item1);
                        item1.SubItems = new List<ConfigItem>();
                        {
                            item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "工作模式", new string[] { "禁用", "多站通信", "多读取头" }, 0));
                            item1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "分组名称", 0, 64));
                            item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "站ID", 0, 255));
                            item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "多读取头模式时读取数据个数", 1, 255));
                        }
                    }

                    // 编辑数据
                    item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "数据编辑");
                    grpOp.SubItems.Add(item1);
                    item1.SubItems = new List<ConfigItem>();
                    {
                        item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "使用脚本"));
                    }

                    // 比对
                    item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "对比");
                    grpOp.SubItems.Add(item1);
                    item1.SubItems = new List<ConfigItem>();
                    {
                        item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "对比方法", new string[] { "常规", "连号" }, 0));
                        item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "初始值", 0, 255));
                        item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "位数", 0, 49));
                        item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "增量", 1, 255));
                        item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "预设值", 0, 255));
                    }
                }
                // I/O
                var grpIO = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(grpIO);
                {
                    grpIO.SubItems = new List<ConfigItem>();
                    ConfigItem ioGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子通用");
                    grpIO.SubItems.Add(ioGroup);
                    ioGroup.SubItems = new List<ConfigItem>();
                    {
                        ioGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "极性", new string[] { "常开", "常闭" }, 0));
                        ioGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "持续时间 ms", new string[] { "1", "2", "10" }, 0));
                    }
                    // The channel function labels come from resources in this branch, while the
                    // English branch uses literals.
                    var input_strs = new string[] { Resources.CFG_DISABLE, Resources.INTERM_TIMING };
                    ioGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子");
                    grpIO.SubItems.Add(ioGroup);
                    ioGroup.SubItems = new List<ConfigItem>();
                    {
                        ioGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "功能", input_strs, 0));
                        ioGroup.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "启动时状态"));
                        ioGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "测试模式", new string[] { "读取率测试", "节拍测试" }, 0));
                    }
                    ioGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输出端子");
                    grpIO.SubItems.Add(ioGroup);
                    ioGroup.SubItems = new List<ConfigItem>();
                    {
                        ioGroup.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "上电时TRG BUSY"));
                        ioGroup.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "持续时间 ms", 1, 5000));
                    }
                }
                // save image
                var grpSave = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "图像保存");
                _ConfigItems.Add(grpSave);
                {
                    grpSave.SubItems = new List<ConfigItem>();
                    grpSave.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK图像", new string[] { "不保存", "保存RAM", "保存到FTP" }, 0));
                    grpSave.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error图像", new string[] { "不保存", "保存RAM", "保存到FTP" }, 0));
                    grpSave.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "图像格式", new string[] { "BMP", "JPEG" }, 0));
                    grpSave.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "图像保存模式", new string[] {
                    "保存最后一张", "保存触发开始指定数量" , "保存触发结束前指定数量" }, 0));
                    grpSave.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "保存图像数量", 1, 32));
                    subOpt = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "图像保存FTP设置");
                    grpSave.SubItems.Add(subOpt);
                    subOpt.SubItems = new List<ConfigItem>();
                    {
                        subOpt.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP地址"));
                        subOpt.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "用户名", 0, 64));
                        subOpt.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "密码", 0, 64));
                    }
                }

                // 杂类
                grpSave = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "其他");
                _ConfigItems.Add(grpSave);
                {
                    grpSave.SubItems = new List<ConfigItem>();
                    grpSave.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "读码器名称", 0, 64));
                }
            }

            // Runs once for either language, after the tree is built.
            UpdateUI(_ConfigItems);
        }

        /// <summary>
        /// Adds one ConfigItem under root, or at the top level when root is null. Leaf items get a
        /// value cell from the factory. Group titles become bold, grey, read-only rows and recurse
        /// into their SubItems in order, so the tree follows Init's order.
        /// </summary>
        private void CreateSubItems(TreeGridNode root, ConfigItem item)
        {
            if (item == null) return;
            var ft = new Font(this.DefaultCellStyle.Font, FontStyle.Bold);
            if (!item.IsGroupTitle)
            {
                var node = root == null ? this.Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item)) :
                    root.Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item));
                // Rows whose value comes from a dialog are made read-only so they cannot be typed
                // into; the floating button is their only editor.
                node.ReadOnly = item.Range.ValueType == ValueType.IPADDR || item.Range.ValueType == ValueType.HEX || item.Range.ValueType == ValueType.BUTTON;
            }
            else
            {
                // Group titles have no value cell, so only the name is added. ImageIndex 0 chooses
                // the node image.
                var node = root == null ? this.Nodes.Add(item.Name) : root.Nodes.Add(item.Name);
                node.ImageIndex = 0;
                node.DefaultCellStyle.Font = ft;
                node.DefaultCellStyle.BackColor = Color.LightGray;
                node.ReadOnly = true;
                foreach (var c in item.SubItems)
                {
                    CreateSubItems(node, c);
                }
            }

        }

        /// <summary>
        /// Creates all nodes first, then expands them. Expanding needs the children to exist
        /// already.
        /// </summary>
        private void UpdateUI(List<ConfigItem> configItems)
        {
            foreach (var item in configItems)
            {
                CreateSubItems(null, item);
            }

            // Three nested loops expand the top-level groups, their subgroups and the groups below
            // those. That covers the deepest nesting Init builds.
            foreach (TreeGridNode node in this.Nodes)
            {
                ExpandNode(node);
                foreach (TreeGridNode n1 in node.Nodes)
                {
                    ExpandNode(n1);
                    foreach (TreeGridNode n2 in n1.Nodes)
                    {
                        ExpandNode(n2);
                    }
                }
            }

        }

        //disable enter key
        private void ConfigTableView_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter presses that reach the grid's KeyDown are marked suppressed, so no KeyPress
            // follows for them.
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }

    }

}
