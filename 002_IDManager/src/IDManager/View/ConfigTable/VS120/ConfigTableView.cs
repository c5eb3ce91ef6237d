/*
 * Shows a code reader's configuration as an expandable two-column tree of setting names and
 * values, and writes user edits back into the option objects fetched from the reader. The
 * constructor builds the tree once from a fixed set of ConfigItem groups, with English or Chinese
 * labels. OnLoadSucc then pulls fresh option objects through UpdateReaderData and fills every
 * value cell. While it does so, the isNoise flag is held true so those writes by code are not
 * treated as edits. After loading, combo choices are written by LastColumnComboSelectionChanged,
 * typed text by CellValueChanged and UpdateTextCellValue, and IP or hex values by dialogs opened
 * from a floating cell button. Combo positions map to option enums with an offset of one, and
 * accepted changes are signalled through UploadConfigHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AdvancedDataGridView;
using iVision.UI;
using IDManager.CommonUtility;
using IDManager.Common;
using IDManager.DAL;
using IDManager.View.Bank;
using IDManager.View.Common.View;
using ZTools;
using ZTools.UI.DataGrid;
using DialogResult = System.Windows.Forms.DialogResult;
using Keys = System.Windows.Forms.Keys;
using MessageBox = System.Windows.Forms.MessageBox;

namespace IDManager.View.ConfigTable.VS120
{
    /// <summary>
    /// Tree grid whose column at index 1 holds one value cell per setting, with that cell's Tag
    /// carrying its ConfigItem. Every handler below reads that Tag to decide which option field a
    /// cell belongs to, so a value cell without a ConfigItem Tag is skipped or only logged.
    /// </summary>
    class ConfigTableView : IConfigTable
    {
        /// <summary>
        /// Floating button drawn over Ip, HexStr and Text value cells. Those rows are read-only in
        /// the grid, so this button's click and the dialog it opens are the only way to change
        /// them.
        /// </summary>
        private ZCellButton _ZCellButton;
        
        /// <summary>
        /// Wraps the reader for later reads. OnLoadSucc refuses to fill values while no reader has
        /// been set, and the new reader's data only reaches the grid on the next OnLoadSucc.
        /// </summary>
        public void SetReader(Reader reader)
        {
            _ReaderHolder = new BaseReaderHelper(reader);
        }

        /// <summary>
        /// Caches each option object reached from the reader in a field, so the load switch and the
        /// edit handlers can reach it directly instead of walking the reader's option tree each
        /// time. OnLoadSucc calls this before filling any cell. A field left null here makes the
        /// matching rows fail during loading, and those failures are caught and logged per cell.
        /// </summary>
        private void UpdateReaderData()
        {
            // global
            _GlobalOpt = _ReaderHolder.GlobalOpt();
            // Debug.Assert only acts in debug builds. In a release build a null GlobalOpt surfaces
            // as an exception on the next line instead.
            System.Diagnostics.Debug.Assert(_GlobalOpt != null, "GlobalOpt is null");
            _SerialPortOpt = _GlobalOpt.SerialPortOpt.SerialPortOpt;
            // The Ethernet branch is read with null-conditional access, so a missing one leaves
            // these fields null.
            _TcpServerOpt = _GlobalOpt.EthernetOpt?.EthernetServerOpt?.TcpServerOpt;
            _EthernetClient = _GlobalOpt.EthernetOpt?.EthernetClientOpt;
            _FieldbusOpt = _GlobalOpt.EthernetOpt?.FieldbusOpt;
            _FtpOutputOpt = _GlobalOpt.EthernetOpt?.FtpOutputOpt;

            // Grouping options also live under the Ethernet branch and back all Grp_* rows,
            // including the master/slave handling of the unit ID.
            _GroupingOpt = _GlobalOpt.EthernetOpt?.GroupingOpt;

            // settings
            _MiscOpt = _ReaderHolder.Reader.NormalConfig().MiscOpt;
            _ImageSavingOpt = _ReaderHolder.Reader?.NormalConfig()?.ImageOpt?.ImageSavingOpt;
            _DataFormatOpt = _ReaderHolder.Reader?.NormalConfig()?.FormatOpt?.DataFormat;
            _VerifyOpt = _ReaderHolder.Reader?.NormalConfig()?.VerifyOpt;
            _TriggerOpt = _ReaderHolder.Reader.NormalConfig()?.TriggerOpt?.TriggerOpt;

            //IO
            _InputOpt = _ReaderHolder.Reader.InputOpt();
            _OutputOpt = _ReaderHolder.Reader.OutputOpt();

            
            // The channel fields are assigned only when there are at least two input channels and
            // three output channels. Otherwise they keep what they held before, which is null
            // until a read satisfies the check. Channel 1 rows use Channels[0] and channel 2 rows
            // use Channels[1].
            if(_InputOpt != null && _OutputOpt != null && _InputOpt.InputOpt != null
               && _InputOpt.InputOpt.Channels.Count >= 2 && _OutputOpt.OutputOpt != null
               && _OutputOpt.OutputOpt.Channels.Count >= 3)
            {
                _InChannel1 = _InputOpt.InputOpt.Channels[0];
                _InChannel2 = _InputOpt.InputOpt.Channels[1];
                OutChannel1 = _OutputOpt.OutputOpt.Channels[0];
                OutChannel2 = _OutputOpt.OutputOpt.Channels[1];
                OutChannel3 = _OutputOpt.OutputOpt.Channels[2];
            }
        }

        /// <summary>
        /// Adds an extended window style to whatever the base class requests. The bit is OR-ed in
        /// so the base styles stay set.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                // this is to ensure flicker free background
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  //WS_EX_COMPOSITED 
                return cp;
            }
        }


        /// <summary>
        /// Creates the value cell for each leaf item. OnLoadSucc walks this factory's AllCells to
        /// refresh every value, and it expects each of those cells to carry its ConfigItem in Tag.
        /// </summary>
        DataGridViewCellFactory _DataGridViewCellFactory = new DataGridViewCellFactory();
        /// <summary>
        /// Top-level group items in display order, filled by Init. UpdateUI turns each one into a
        /// root node of the tree.
        /// </summary>
        private List<ConfigItem> _ConfigItems = new List<ConfigItem>();
        private Dictionary<string, ConfigItem> _ConfigItemDict = new Dictionary<string, ConfigItem>();
        /// <summary>
        /// Device-wide options. Besides feeding the network, serial and name rows, a non-null value
        /// is what LastColumnComboSelectionChanged takes as the sign that data has been loaded.
        /// </summary>
        private Ixtelin.Reader.GlobalOpt _GlobalOpt = null;
        private Ixtelin.Reader.Serial.SerialPortOpt _SerialPortOpt = null;
        private Ixtelin.Reader.Net.TCPServerOpt _TcpServerOpt = null;
        private Ixtelin.Reader.Net.EthernetClientOpt _EthernetClient = null;
        private Ixtelin.Reader.Net.Fbus.FieldbusOpt _FieldbusOpt = null;
        private Ixtelin.Reader.Ftp.FtpOutputOpt _FtpOutputOpt = null;
        private Ixtelin.Reader.Net.GroupingOpt _GroupingOpt = null;

        private Ixtelin.Reader.Misc.SetMiscOpt _MiscOpt = null;
        private Ixtelin.Reader.Imgsaving.ImageSavingOpt _ImageSavingOpt = null;
        private Ixtelin.Reader.Datafmt.DataFormatOpt _DataFormatOpt = null;
        private Ixtelin.Reader.Verifier.SetVerifyOpt _VerifyOpt = null;
        private Ixtelin.Reader.Timing.TriggerOpt _TriggerOpt = null;


        // Configure IO
        private Ixtelin.Reader.Input.SetInputOpt _InputOpt = null;
        private Ixtelin.Reader.Output.SetOutputOpt _OutputOpt = null;
        private Ixtelin.Reader.Input.InputChannelOpt _InChannel1 = null;
        private Ixtelin.Reader.Input.InputChannelOpt _InChannel2 = null;
        private Ixtelin.Reader.Output.OutputChannelOpt OutChannel1 = null;
        private Ixtelin.Reader.Output.OutputChannelOpt OutChannel2 = null;
        private Ixtelin.Reader.Output.OutputChannelOpt OutChannel3 = null;

        /// <summary>
        /// True while cell values are being set by code: from construction until the first load
        /// completes, and again during each OnLoadSucc. While it is true, CellValueChanged only
        /// resets the text colour and skips write-back, highlighting and the upload signal. It
        /// starts true so that any values set while Init builds the rows are not taken as edits.
        /// </summary>
        bool isNoise = true;
        /// <summary>
        /// Defines the two columns, sets edit behaviour, wires the event handlers and only then
        /// calls Init. The columns must exist before Init, because each leaf node adds its value
        /// cell into the second column.
        /// </summary>
        public ConfigTableView()
        {
            // Removes any columns the base type set up, so the grid has exactly the two defined
            // here; the handlers index the value column as 1.
            base.Columns.Clear();

            // Create new columns, 
            TreeGridColumn colName = new TreeGridColumn();
            DataGridViewTextBoxColumn colVal = new DataGridViewTextBoxColumn();

            // Set column names
            colName.Name = "Column1";
            // The language is chosen from AppConfig.Instance.Lan: exactly "en" gives English, and
            // any other value gives Chinese. The same test picks the labels in Init and the
            // warning text in OnLoadSucc.
            if (AppConfig.Instance.Lan == "en")
            {
                colName.HeaderText = "Item";
            }
            else
            {
                colName.HeaderText = "设置项";
            }
            // The name column keeps at least 300 pixels, while the value column below fills the
            // remaining width because of its Fill auto-size mode.
            colName.MinimumWidth = 300;
            colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            colName.DefaultNodeImage = null;

            colVal.Name = "Column2";
            if (AppConfig.Instance.Lan == "en")
            {
                colVal.HeaderText = "Value";
            }
            else
            {
                colVal.HeaderText = "参数值";
            }
            colVal.Width = 100;
            colVal.SortMode = DataGridViewColumnSortMode.NotSortable;
            colVal.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Add columns to grid
            base.Columns.AddRange(colName, colVal);

            // With EditOnEnter a cell enters edit mode as soon as it becomes current.
            // EditingControlShowing therefore fires at once, and combo cells open their editing
            // control without a second click.
            base.EditMode = DataGridViewEditMode.EditOnEnter;


            base.ReadOnly = false;
            // Suppress New Row placeholder
            base.AllowUserToAddRows = false;
            base.AllowUserToDeleteRows = false;
            base.EditMode = DataGridViewEditMode.EditOnEnter;
            base.CellBeginEdit += ConfigTableView_CellBeginEdit;
            this.DoubleBuffered = true;

            // The button is given this grid so it can place itself over a cell; its click goes to
            // _ZCellButton_OnClick with the cell's row and column.
            _ZCellButton = new ZCellButton(this);
            _ZCellButton.OnClick += _ZCellButton_OnClick;

            // Mouse enter and leave show and hide the floating button over eligible cells.
            CellMouseEnter += ConfigTableView_CellMouseEnter;
            CellMouseLeave += ConfigTableView_CellMouseLeave;
            CellBeginEdit += ConfigTableView_CellBeginEdit;
            CellEndEdit += ConfigTableView_CellEndEdit;
            CellValidating += ConfigTableView_CellValidating;
            KeyDown += ConfigTableView_KeyDown;
            // Hooks the combo and text box editors of the value column, which gives combo
            // write-back and keystroke filtering.
            base.EditingControlShowing += ConfigTableView_EditingControlShowing;
            // CellValueChanged is the write-back path for typed values. It also marks edited rows
            // yellow.
            CellValueChanged += ConfigTableView_CellValueChanged;
            // DataGridView shows its own error dialog when DataError is left unhandled.
            // Subscribing here replaces that dialog with a log entry.
            DataError += ConfigTableView_DataError;
            // Init runs last, after every handler is attached and while isNoise is still true.
            Init();
        }

        /// <summary>
        /// Header events (row index -1) are ignored. Once loading is finished, a change pushes the
        /// cell's text through UpdateTextCellValue and paints the row yellow as an unsaved change.
        /// Combo cells also raise UploadConfigHandler here, because UpdateTextCellValue returns
        /// early for list items and would not raise it for them.
        /// </summary>
        private void ConfigTableView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            DataGridViewRow row = Rows[e.RowIndex];
            // The text colour is reset on every change, including changes made while loading.
            row.DefaultCellStyle.ForeColor = Color.Black;
            if (isNoise)
            {
                return;
            }
            // Passing null makes UpdateTextCellValue use the cell's formatted value as the new
            // text.
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex, null);
            row.DefaultCellStyle.BackColor = Color.Yellow;
            // combo cell switch
            if (Rows[e.RowIndex].Cells[1] is DataGridViewComboBoxCell cell)
            {
                UploadConfigHandler?.Invoke(true);
                cell.FlatStyle = FlatStyle.Flat;
                cell.Style.BackColor = Color.Yellow;
            }
        }

        /// <summary>
        /// Logs the exception only, so a value the cell cannot show does not interrupt the user
        /// with a dialog.
        /// </summary>
        private void ConfigTableView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Logger.Error(e.Exception.ToString());
        }

        /// <summary>
        /// Refreshes every value cell from the reader. Without a reader it shows a warning in the
        /// current language and leaves the grid unchanged. The order matters: isNoise is set first,
        /// then UpdateReaderData, then the fill, then isNoise is cleared. Clearing it earlier would
        /// turn each loaded value into an edit, marking rows yellow and signalling an upload.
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

                return;
            }
            // Set before any cell is written, so that every CellValueChanged raised by this method
            // is ignored for write-back.
            isNoise = true;


            UpdateReaderData();

            // Clears the yellow change markers left by earlier edits on every row that has a value
            // cell, both on the row style and on the combo cell style.
            foreach (DataGridViewCell cell in _DataGridViewCellFactory.AllCells.Values)
            {
                Rows[cell.RowIndex].DefaultCellStyle.BackColor = Color.White;
                // combo cell switch
                if (Rows[cell.RowIndex].Cells[1] is DataGridViewComboBoxCell cell1)
                {
                    cell1.FlatStyle = FlatStyle.Flat;
                    cell1.Style.BackColor = Color.White;
                }

                // Each cell gets its own try, so an exception in one row is logged and the loop
                // goes on with the next cell. Examples are a null option group, an unset nullable
                // flag or an index outside Items.
                try
                {
                    if (cell.Tag is ConfigItem item)
                    {
                        DataGridViewComboBoxCell c = null;
                        // c is assigned only for List items. Text, number, IP and hex rows write
                        // to cell directly.
                        if (item.Range.ValueType == ValueType_E.List)
                            c = (DataGridViewComboBoxCell) cell;

                        switch (item.ConfigItem_E)
                        {
                            case ConfigItem_E.RS232_Enable:
                                // Boolean settings map false to Items[0] and true to Items[1]. The
                                // second entry of each enable/disable list therefore stands for
                                // true, and the combo handler writes SelectedIndex == 1 back.
                                c.Value = c.Items[_SerialPortOpt.IsEnable == true ? 1 : 0];
                                break;
                            case ConfigItem_E.RS232_Baud:
                                // Enum settings start at 1 while combo items start at 0, so the
                                // value minus one selects the entry. For example, a Baudrate value
                                // of 3 selects Items[2], the third baud text in Init's list. Each
                                // combo list must keep the same order as its enum.
                                c.Value = c.Items[(int) _SerialPortOpt.Baudrate - 1];
                                break;
                            case ConfigItem_E.RS232_DataBits:
                                c.Value = c.Items[(int) _SerialPortOpt.DataBits - 1];
                                break;
                            case ConfigItem_E.RS232_StopBits:
                                c.Value = c.Items[(int) _SerialPortOpt.StopBits - 1];
                                break;
                            case ConfigItem_E.RS232_Parity:
                                c.Value = c.Items[(int) _SerialPortOpt.Parity - 1];
                                break;
                            case ConfigItem_E.RS232_Mode:
                                c.Value = c.Items[(int) _SerialPortOpt.CommMethod - 1];
                                break;

                            case ConfigItem_E.Nwk_IP:
                                // The local IP settings are reached without null-conditional
                                // access. If the Ethernet branch is missing, these rows throw and
                                // are logged by the per-cell catch.
                                cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress;
                                break;
                            case ConfigItem_E.Nwk_SubMask:
                                cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask;
                                break;
                            case ConfigItem_E.Nwk_Gateway:
                                cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway;
                                break;

                            case ConfigItem_E.NwkSvr_Mode:
                                // Enabled is nullable, and .Value throws when it is unset; that
                                // case also ends in the per-cell catch.
                                c.Value = c.Items[_TcpServerOpt.Enabled.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.NwkSvr_TCPPort:
                                cell.Value = _TcpServerOpt.Port;
                                break;
                            case ConfigItem_E.NwkClient_Mode:
                                // The client mode is derived from the first connection of each
                                // kind: TCP connection 1 enabled gives index 1 (TCP), else UDP
                                // connection 1 enabled gives index 2 (UDP), and neither gives
                                // index 0. The write side enables both connections of a kind
                                // together.
                                if (_EthernetClient.TcpClients[0].Enabled.Value)
                                {
                                    c.Value = c.Items[1];
                                }
                                else if (_EthernetClient.UdpClients[0].Enabled.Value)
                                {
                                    c.Value = c.Items[2];
                                }
                                else
                                {
                                    c.Value = c.Items[0];
                                }
                                break;
                            // The client rows read fixed list positions 0 and 1, so both
                            // TcpClients and UdpClients need at least two entries.
                            case ConfigItem_E.NwkClient_TCPIP1:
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
                                c.Value = c.Items[_FtpOutputOpt.BEnable.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_User:
                                // User, password and IP come from the inner Opt connection object,
                                // while directory and file name sit on the FTP output options
                                // themselves.
                                cell.Value = _FtpOutputOpt.Opt.User;
                                break;
                            case ConfigItem_E.FTP_Pwd:
                                cell.Value = _FtpOutputOpt.Opt.Password;
                                break;
                            case ConfigItem_E.FTP_IP:
                                cell.Value = _FtpOutputOpt.Opt.IpAddress;
                                break;
                            case ConfigItem_E.FTP_AlwaysReq:
                                c.Value = c.Items[_FtpOutputOpt.Opt.BKeepConnected.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_Dir:
                                cell.Value = _FtpOutputOpt.DirName;
                                break;
                            case ConfigItem_E.FTP_FileName:
                                cell.Value = _FtpOutputOpt.FileName;
                                break;
                            case ConfigItem_E.FTP_PassiveMode:
                                c.Value = c.Items[_FtpOutputOpt.Opt.BPassive.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_SendAppend:
                                c.Value = c.Items[_FtpOutputOpt.BAppendData.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.FBus_Type:
                                    // Fieldbus type uses the same offset of one: value 1 selects
                                    // the first entry of the list built in Init.
                                    c.Value = c.Items[(int)_FieldbusOpt.FieldbusType - 1];
                                    break;

                            case ConfigItem_E.Data_Prefix:
                                // A missing prefix shows as an empty cell. Otherwise the bytes are
                                // shown as hex text through BinaryConverter, the same text the hex
                                // dialog later converts back to bytes.
                                cell.Value = _DataFormatOpt.Prefix == null
                                    ? ""
                                    : BinaryConverter.BinaryToHexString(_DataFormatOpt.Prefix.ToByteArray());
                                break;
                            case ConfigItem_E.Data_Suffix:
                                cell.Value = _DataFormatOpt.Suffix == null
                                    ? ""
                                    : BinaryConverter.BinaryToHexString(_DataFormatOpt.Suffix.ToByteArray());
                                break;
                            case ConfigItem_E.Data_Separator:
                                // Separator and inner separator are converted without a null
                                // check.
                                cell.Value =
                                    BinaryConverter.BinaryToHexString(_DataFormatOpt.PartitionMark.ToByteArray());
                                break;
                            case ConfigItem_E.Data_InnerSeparator:
                                cell.Value =
                                    BinaryConverter.BinaryToHexString(_DataFormatOpt.InterDelimiter.ToByteArray());
                                break;
                            case ConfigItem_E.Data_AppendLen:
                                c.Value = c.Items[_DataFormatOpt.DataItemOpt.BAddDataLen.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Data_AppendChecksum:
                                c.Value = c.Items[_DataFormatOpt.DataItemOpt.BAddChksum.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Timing_TestModeOnStartup:
                                // Trigger and reading settings share _TriggerOpt; only the trigger
                                // mode is nested one level deeper, in TrigSignalOpt.
                                c.Value = c.Items[_TriggerOpt.BRunTestModeOnStartUp.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Timing_Mode:
                                c.Value = c.Items[(int) _TriggerOpt.TrigSignalOpt.TrigSignalE - 1];
                                break;
                            case ConfigItem_E.Timing_TrigOnCmd:
                                cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.TrigCommand.ToByteArray());
                                break;
                            case ConfigItem_E.Timing_TrigOffCmd:
                                cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.UntrigCommand.ToByteArray());
                                break;
                            case ConfigItem_E.Read_Mode:
                                c.Value = c.Items[(int) _TriggerOpt.TrigModeE - 1];
                                break;
                            case ConfigItem_E.Read_ErrorString:
                                cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.ErrReadMsg.ToByteArray());
                                break;
                            case ConfigItem_E.Read_DataSentTiming:
                                c.Value = c.Items[(int) _TriggerOpt.DataSendTimeE - 1];
                                break;

                            case ConfigItem_E.Grp_Mode:
                                c.Value = c.Items[(int) _GroupingOpt.GrpMode - 1];
                                break;
                            case ConfigItem_E.Grp_Name:
                                // The group name is shown as text and written back as the typed
                                // string.
                                cell.Value = _GroupingOpt.GrpName.ToString();
                                break;
                            case ConfigItem_E.Grp_UnitID:
                                // A unit ID of "0" stands for master, matching how
                                // UpdateTextCellValue treats 0. When SlaveOpt is absent nothing is
                                // written, so the cell keeps its previous value.
                                if (_GroupingOpt.SlaveOpt != null)
                                {
                                    cell.Value = _GroupingOpt.BMaster.Value ? "0" : _GroupingOpt.SlaveOpt.NSlaveId.ToString();
                                }

                                break;
                            case ConfigItem_E.Grp_DataCnt:
                                // The code count is shown only when MasterOpt exists; otherwise
                                // the cell keeps its previous value.
                                if (_GroupingOpt.MasterOpt != null)
                                {
                                    cell.Value = _GroupingOpt.MasterOpt.NMultiHeadCodeCnt.ToString();
                                }

                                break;

                            case ConfigItem_E.Match_Enable:
                                c.Value = c.Items[_VerifyOpt.BEnableMatchLevel.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Match_Threshold:
                                // A null threshold yields a null value through ?., leaving the
                                // cell without a value.
                                cell.Value = _VerifyOpt.MatchLvlThreshold?.ToString();
                                break;

                            case ConfigItem_E.DFmt_EnableJS:
                                c.Value = c.Items[_DataFormatOpt.BUseScrpit.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_BankID:
                                c.Value = c.Items[_DataFormatOpt.DataItemOpt.BAddBankId.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_CodeCenter:
                                c.Value = c.Items[_DataFormatOpt.DataItemOpt.BAddCodeCenter.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ImageName:
                                c.Value = c.Items[_DataFormatOpt.DataItemOpt.BAddImgFileName.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ReadTime:
                                c.Value = c.Items[_DataFormatOpt.DataItemOpt.BAddReadTime.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ScanCounter:
                                c.Value = c.Items[_DataFormatOpt.DataItemOpt.BAddScanCnt.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_Symbology:
                                c.Value = c.Items[_DataFormatOpt.DataItemOpt.BAddSymbology.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.DataCmp_Mode:
                                // The compare type uses the offset of one, while origin, length
                                // and increment are shown as number text.
                                c.Value = c.Items[(int) _MiscOpt.MiscOpt.CompareTypeE - 1];
                                break;
                            case ConfigItem_E.DataCmp_Offset:
                                cell.Value = _MiscOpt.MiscOpt.InitVal.ToString();
                                break;
                            case ConfigItem_E.DataCmp_Length:
                                cell.Value = _MiscOpt.MiscOpt.DigitLength.ToString();
                                break;
                            case ConfigItem_E.DataCmp_Preset:
                                cell.Value = _MiscOpt.MiscOpt.Preset == null
                                    ? ""
                                    : BinaryConverter.BinaryToHexString(_MiscOpt.MiscOpt.Preset.ToByteArray());
                                break;
                            case ConfigItem_E.DataCmp_Step:
                                cell.Value = _MiscOpt.MiscOpt.Increment.ToString();
                                break;

                            case ConfigItem_E.Input_Polarity:
                                // Polarity uses the offset of one, so index 0 is enum value 1.
                                c.Value = c.Items[(int) _InputOpt.InputOpt.Polarity - 1];
                                break;
                            case ConfigItem_E.Input_Duration:
                                // Input_Duration is built as a list combo with number texts. Here
                                // the debounce time is written as text, so the combo shows the
                                // entry equal to that number; for example, 10 shows "10".
                                cell.Value = _InputOpt.InputOpt.DebounceTime.ToString();
                                break;
                            case ConfigItem_E.Input_Ch1_Function:
                                // The channel rows use the channel fields from UpdateReaderData.
                                // These are null when the reader reports too few channels, and the
                                // per-cell catch handles that case.
                                c.Value = c.Items[(int) _InChannel1.Funcs - 1];
                                break;
                            case ConfigItem_E.Input_Ch1_CaptureBank:
                                cell.Value = _InChannel1.CaptureBankId.ToString();
                                break;
                            case ConfigItem_E.Input_Ch1_StartupEnable:
                                c.Value = c.Items[_InChannel1.TrigAtPowerOn.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Input_Ch1_TestMode:
                                c.Value = c.Items[(int) _InChannel1.TestMode - 1];
                                break;
                            case ConfigItem_E.Input_Ch2_Function:
                                c.Value = c.Items[(int) _InChannel2.Funcs - 1];
                                break;
                            case ConfigItem_E.Input_Ch2_CaptureBank:
                                cell.Value = _InChannel2.CaptureBankId.ToString();
                                break;
                            case ConfigItem_E.Input_Ch2_StartupEnable:
                                c.Value = c.Items[_InChannel2.TrigAtPowerOn.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Input_Ch2_TestMode:
                                c.Value = c.Items[(int) _InChannel2.TestMode - 1];
                                break;

                            case ConfigItem_E.Output_TrgBusyEnable:
                                // Output settings come from the shared output set rather than a
                                // channel.
                                c.Value = c.Items[_OutputOpt.OutputOpt.BEnableBusy.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Output_Duration:
                                cell.Value = _OutputOpt.OutputOpt.DurationTime.ToString();
                                break;

                            case ConfigItem_E.Saving_OKImageMode:
                                c.Value = c.Items[(int) _ImageSavingOpt.OkImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_NGImageMode:
                                c.Value = c.Items[(int) _ImageSavingOpt.NgImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_ErrorImageMode:
                                c.Value = c.Items[(int) _ImageSavingOpt.ErrImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_UnstableImageMode:
                                c.Value = c.Items[(int) _ImageSavingOpt.UnstableImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_CapturedImageMode:
                                c.Value = c.Items[(int) _ImageSavingOpt.CamImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_ImgFormat:
                                c.Value = c.Items[(int) _ImageSavingOpt.ImageFormat - 1];
                                break;
                            case ConfigItem_E.Saving_Quality:
                                cell.Value = _ImageSavingOpt.ImageQuality.ToString();
                                break;
                            case ConfigItem_E.Saving_Binning:
                                c.Value = c.Items[(int) _ImageSavingOpt.Binning - 1];
                                break;
                            case ConfigItem_E.Saving_Mode:
                                c.Value = c.Items[(int) _ImageSavingOpt.SavingMode - 1];
                                break;
                            case ConfigItem_E.Saving_ImageCnt:
                                cell.Value = _ImageSavingOpt.TrgSaveCount.ToString();
                                break;
                            case ConfigItem_E.SavingFtp_IPAddr:
                                // Image-saving FTP rows read the connection through
                                // FtpImageSavingOpt.Opt; the directory sits on FtpImageSavingOpt
                                // itself.
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.IpAddress;
                                break;
                            case ConfigItem_E.SavingFtp_User:
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.User;
                                break;
                            case ConfigItem_E.SavingFtp_Pwd:
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.Password;
                                break;
                            case ConfigItem_E.SavingFtp_PassiveMode:
                                c.Value = c.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.SavingFtp_Dir:
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.DirName;
                                break;
                            case ConfigItem_E.SavingFtp_KeepConnect:
                                c.Value = c.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Misc_DataWithEnter:
                                // The enter-key flag maps true to Items[1], like the other boolean
                                // rows.
                                c.Value = c.Items[_MiscOpt.MiscOpt.BLockEnterBtn.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Misc_ReaderName:
                                // The device name is held as bytes and decoded as UTF-8.
                                // UpdateTextCellValue encodes it back the same way.
                                cell.Value = _GlobalOpt.DeviceName.ToStringUtf8();
                                break;

                            default:
                                // Items without a case here keep whatever value their cell already
                                // has; only a debug note is written.
                                Logger.Debug("ConfigItem " + item.ConfigItem_E.ToString());
                                break;
                        }
                    }
                    else
                    {
                        // A value cell without a ConfigItem Tag cannot be matched to a setting, so
                        // only its row index is logged.
                        Logger.Error("ConfigItem Tag Empty " + cell.RowIndex.ToString());
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.ToString());
                }
            }
            // Handling of user changes resumes only after every cell has been filled.
            isNoise = false;
        }

        private void ConfigTableView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string val = e.FormattedValue.ToString();

        }


        /// <summary>
        /// Writes a typed, non-list value back to its option field. The text comes from the
        /// argument or, when that is null, from the cell's formatted value. It is checked by the
        /// item's IsValidValue: on failure the error text is shown and nothing is stored. On
        /// success it is converted by item kind and stored, and UploadConfigHandler is raised.
        /// CellValueChanged calls this with null.
        /// </summary>
        private void UpdateTextCellValue(int rowIndex, int columnIndex, string value)
        {
            // Without a reader there are no option objects to write into.
            if (_ReaderHolder == null) return;
            DataGridViewCell cell = Rows[rowIndex].Cells[columnIndex];


            ConfigItem configItem = cell.Tag as ConfigItem;
            if (cell == null || configItem == null || cell.Value == null || configItem.Range == null)
                return;
            // List items are written by LastColumnComboSelectionChanged from the selected index,
            // not from text.
            if (configItem.Range.ValueType == ValueType_E.List) return;
            if (value == null)
                value = cell.FormattedValue.ToString();
            // Password values are replaced by asterisks in the debug log.
            string loggedValue = (configItem.ConfigItem_E == ConfigItem_E.FTP_Pwd
                                  || configItem.ConfigItem_E == ConfigItem_E.SavingFtp_Pwd) ? "******" : value;
            Logger.Debug(string.Format("UpdateTextCellValue:{0}:{1} = {2}", rowIndex, columnIndex, loggedValue));

            string errorText;

            // Validation runs before any conversion, so Convert.ToUInt16 only sees text that
            // passed the item's own range check; a port entered as "8080" passes and is stored as
            // 8080. Ip and HexStr values also reach the switch below but match no case, so only
            // the upload signal runs for them, because the dialog handler has already stored them.
            if (!configItem.IsValidValue(value,out errorText))
            {
                MessageBox.Show(errorText);
                return;
            }

            switch (configItem.ConfigItem_E)
            {
                case ConfigItem_E.NwkSvr_TCPPort:
                    // Port rows convert the text to an unsigned 16-bit number; the client port
                    // rows write into fixed positions 0 and 1.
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
                    _GroupingOpt.GrpName = value;
                    break;
                case ConfigItem_E.Grp_UnitID:
                    // A unit ID of 0 makes the device master (BMaster true) and ensures MasterOpt
                    // exists. Any other value, for example 5, sets BMaster false, creates SlaveOpt
                    // if needed and stores 5 as the slave ID. Switching to master leaves the
                    // stored slave ID as it was.
                    ushort val = Convert.ToUInt16(value);
                    _GroupingOpt.BMaster = val == 0;
                    if (val == 0)
                    {
                        if (_GroupingOpt.MasterOpt == null)
                            _GroupingOpt.MasterOpt = new Ixtelin.Reader.Net.MasterOpt();
                    }
                    else
                    {
                        if(_GroupingOpt.SlaveOpt == null)
                            _GroupingOpt.SlaveOpt = new Ixtelin.Reader.Net.SlaveOpt();
                        _GroupingOpt.SlaveOpt.NSlaveId = val;
                    }
                    break;
                case ConfigItem_E.Grp_DataCnt:
                    // MasterOpt is created on demand, so the code count can be stored before
                    // master mode has been chosen.
                    if (_GroupingOpt.MasterOpt == null)
                        _GroupingOpt.MasterOpt = new Ixtelin.Reader.Net.MasterOpt();
                    _GroupingOpt.MasterOpt.NMultiHeadCodeCnt = Convert.ToUInt16(value);
                    break;

                case ConfigItem_E.Match_Threshold:
                    // The threshold is stored as a number converted from the checked text.
                    _VerifyOpt.MatchLvlThreshold = Convert.ToUInt16(value);
                    break;

                case ConfigItem_E.DataCmp_Offset:
                    // Origin, length and increment for data comparison are stored as numbers;
                    // their ranges are set in Init as 0..255, 0..49 and 1..255.
                    _MiscOpt.MiscOpt.InitVal = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.DataCmp_Length:
                    _MiscOpt.MiscOpt.DigitLength = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.DataCmp_Step:
                    _MiscOpt.MiscOpt.Increment = Convert.ToUInt16(value);
                    break;

                case ConfigItem_E.Input_Ch1_CaptureBank:
                    // Capture bank IDs go to the channel objects, which point into the input
                    // option set.
                    _InChannel1.CaptureBankId = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.Input_Ch2_CaptureBank:
                    _InChannel2.CaptureBankId = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.Output_Duration:
                    _OutputOpt.OutputOpt.DurationTime = Convert.ToUInt16(value);
                    break;

                case ConfigItem_E.Saving_ImageCnt:
                    _ImageSavingOpt.TrgSaveCount = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.SavingFtp_User:
                    // value is already a string, so these ToString calls return the same text.
                    _ImageSavingOpt.FtpImageSavingOpt.Opt.User = value.ToString();
                    break;
                case ConfigItem_E.SavingFtp_Pwd:
                    _ImageSavingOpt.FtpImageSavingOpt.Opt.Password = value.ToString();
                    break;
                case ConfigItem_E.SavingFtp_Dir:
                    _ImageSavingOpt.FtpImageSavingOpt.DirName = value.ToString();
                    break;

                case ConfigItem_E.Misc_ReaderName:
                    // The name is stored as UTF-8 bytes. For example, "Reader1" becomes seven
                    // bytes, which OnLoadSucc decodes back with ToStringUtf8.
                    _GlobalOpt.DeviceName = Google.Protobuf.ByteString.CopyFromUtf8(value.ToString());
                    break;
            }
            // Raised after every accepted value, including Ip and HexStr values that matched no
            // case above.
            UploadConfigHandler?.Invoke(true);
        }


        private void ConfigTableView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

        }

        /// <summary>
        /// Only logs the row that finished editing.
        /// </summary>
        private void ConfigTableView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Logger.Debug("Cell EndEdit " + e.RowIndex.ToString());
        }

        /// <summary>
        /// DataGridView reuses its editing controls from cell to cell. Each handler is therefore
        /// removed before it is added, so a control carries at most one subscription however often
        /// it is shown. Only editors of the value column are hooked.
        /// </summary>
        private void ConfigTableView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
			if (CurrentCell.ColumnIndex == 1 && e.Control is ComboBox comboBox)
			{
				comboBox.SelectedIndexChanged -= LastColumnComboSelectionChanged;
				comboBox.SelectedIndexChanged += LastColumnComboSelectionChanged;
			}
			else if (CurrentCell.ColumnIndex == 1 && e.Control is TextBox textBox)
			{
				// The KeyPress handler is removed through e.Control and added through the cast
				// text box; both refer to the same control.
				e.Control.KeyPress -= TextBox_KeyPress;
				if (textBox != null)
				{
					textBox.KeyPress += TextBox_KeyPress;
				}
			}
		}

		/// <summary>
		/// Filters keystrokes in the value text box by the range type of the current cell's
		/// ConfigItem. Setting Handled drops the key before the text box receives it.
		/// </summary>
		private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox tb = sender as TextBox;
			if (tb == null) return;

			ConfigItem item = CurrentCell.Tag as ConfigItem;
			if (item == null) return;
			string currVal = tb.Text.Trim();

			switch (item.Range.ValueType)
			{
				// For hex and IP rows every key is dropped; these values change only through the
				// button dialogs.
				case ValueType_E.HexStr:
				case ValueType_E.Ip:
				e.Handled = true;
                    break;

                case ValueType_E.Int:
					// Integer rows drop any key that is neither a digit nor a control key.
					if (!char.IsControl(e.KeyChar)
						&& !char.IsDigit(e.KeyChar))
					{
						e.Handled = true;
					}
					else if (char.IsDigit(e.KeyChar))
					{
						// The check puts the new digit in place of any selection. For example, with
						// maximum 255, current text "25" and key '6', the result is 256 and the
						// key is dropped. Control keys such as Backspace always pass through.
						currVal = tb.Text.Remove(tb.SelectionStart, tb.SelectionLength).Insert(tb.SelectionStart, e.KeyChar.ToString()).Trim();
						if (currVal.Length > 0)
						{
							long vv;
							// Text that cannot be parsed as a long is rejected too. Only the
							// maximum is checked here, so the minimum is left to IsValidValue when
							// the value is committed.
							if (!long.TryParse(currVal, out vv) || vv > item.Range.Maximum)
							{
								e.Handled = true;
							}
						}
					}
					break;
				case ValueType_E.String:
					// String rows drop keys once the trimmed text reaches Maximum characters; for
					// example, at 64 characters with Maximum 64. A Maximum of 0 or less means no
					// limit here.
					if (item.Range.Maximum > 0 && currVal.Length >= item.Range.Maximum)
					{
						e.Handled = true;
					}
					break;
			}

			// The key is logged whether it was kept or dropped.
			Logger.Debug("Key Pressed." + (item == null ? " item null" : item.Name));
		}

		/// <summary>
		/// <see href="https://docs.microsoft.com/en-us/dotnet/desktop/winforms/controls/datagridview-handling-edit-events">handling_edit_events</see>.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LastColumnComboSelectionChanged(object sender, EventArgs e)
        {
            Point currentCellAddress = this.CurrentCellAddress;

            // The sender is the combo editing control, so SelectedIndex is the position in the
            // list Init gave that item.
            DataGridViewComboBoxEditingControl c = sender as DataGridViewComboBoxEditingControl;
			Logger.Debug("Row:" + CurrentCell.RowIndex.ToString() + " Col:" + CurrentCell.ColumnIndex.ToString()
			             + " Selected Index:" + c.SelectedIndex.ToString());
			DataGridViewComboBoxCell cell = CurrentCell as DataGridViewComboBoxCell;
            // Nothing is written before the first load has set _GlobalOpt, or for cells that are
            // not combo cells with a ConfigItem Tag.
            if (cell == null || !(cell.Tag is ConfigItem) || _GlobalOpt == null) return;

            ConfigItem item = cell.Tag as ConfigItem;
			Logger.Debug("Name:" + item.Name + ":" + item.ConfigItem_E.ToString());

			// This mapping is the reverse of the one in OnLoadSucc: enums receive SelectedIndex +
			// 1, and booleans receive SelectedIndex == 1. For example, choosing "Even" in Parity
			// (index 1) stores Parity_E value 2, and choosing the second entry of an enable list
			// stores true.
			switch (item.ConfigItem_E)
            {
                case ConfigItem_E.RS232_Baud:
                    // Serial settings are written straight into the serial options read from
                    // GlobalOpt.
                    _SerialPortOpt.Baudrate = (Ixtelin.Reader.Serial.Baudrate_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.RS232_Parity:
                    _SerialPortOpt.Parity = (Ixtelin.Reader.Serial.Parity_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.RS232_DataBits:
                    _SerialPortOpt.DataBits = (Ixtelin.Reader.Serial.DataBits_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.RS232_StopBits:
                    _SerialPortOpt.StopBits = (Ixtelin.Reader.Serial.StopBits_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.RS232_Enable:
                    _SerialPortOpt.IsEnable = c.SelectedIndex == 1;
                    break;
                case ConfigItem_E.RS232_Mode:
                    _SerialPortOpt.CommMethod = (Ixtelin.Reader.Serial.CommMethod_E)(c.SelectedIndex + 1);
                    break;

                case ConfigItem_E.NwkSvr_Mode:
                    _TcpServerOpt.Enabled = c.SelectedIndex == 1;
                    break;
                    
                case ConfigItem_E.NwkClient_Mode:
                    // Client mode switches both connections of each kind at once. Index 1 enables
                    // both TCP clients and disables both UDP clients, index 2 does the reverse,
                    // and index 0 disables all four.
                    _EthernetClient.TcpClients[0].Enabled
                        = _EthernetClient.TcpClients[1].Enabled =
                        c.SelectedIndex == 1;
                    _EthernetClient.UdpClients[0].Enabled
                        = _EthernetClient.UdpClients[1].Enabled =
                        c.SelectedIndex == 2;
                    break;

                case ConfigItem_E.FTP_Enable:
                    _FtpOutputOpt.BEnable = c.SelectedIndex == 1;
                    break;
                case ConfigItem_E.FTP_SendAppend:
                    _FtpOutputOpt.BAppendData = c.SelectedIndex == 1;
                    break;
                case ConfigItem_E.FTP_PassiveMode:
                    _FtpOutputOpt.Opt.BPassive = c.SelectedIndex == 1;
                    break;
                case ConfigItem_E.FTP_AlwaysReq:
                    _FtpOutputOpt.Opt.BKeepConnected = c.SelectedIndex == 1;
                    break;

                case ConfigItem_E.Data_AppendLen:
                    _DataFormatOpt.DataItemOpt.BAddDataLen = c.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Data_AppendChecksum:
                    _DataFormatOpt.DataItemOpt.BAddChksum = c.SelectedIndex == 1;
                    break;

                case ConfigItem_E.Timing_TestModeOnStartup:
                    _TriggerOpt.BRunTestModeOnStartUp = c.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Timing_Mode:
                    _TriggerOpt.TrigSignalOpt.TrigSignalE = (Ixtelin.Reader.Timing.TrigSignalOpt.Types.TrigSignal_E)(c.SelectedIndex + 1);
                    break;

                case ConfigItem_E.Read_Mode:
                    _TriggerOpt.TrigModeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Read_DataSentTiming:
                    _TriggerOpt.DataSendTimeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E)(c.SelectedIndex + 1);
                    break;

                case ConfigItem_E.Grp_Mode:
                    _GroupingOpt.GrpMode = (Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Match_Enable:
                    _VerifyOpt.BEnableMatchLevel = c.SelectedIndex == 1;
                    break;

                case ConfigItem_E.DFmt_EnableJS:
                    _DataFormatOpt.BUseScrpit = c.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Append_Symbology:
                    _DataFormatOpt.DataItemOpt.BAddSymbology = c.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Append_BankID:
                    _DataFormatOpt.DataItemOpt.BAddBankId = c.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Append_ScanCounter:
                    _DataFormatOpt.DataItemOpt.BAddScanCnt = c.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Append_CodeCenter:
                    _DataFormatOpt.DataItemOpt.BAddCodeCenter = c.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Append_ImageName:
                    _DataFormatOpt.DataItemOpt.BAddImgFileName = c.SelectedIndex == 1;
                    break;
                case ConfigItem_E.Append_ReadTime:
                    _DataFormatOpt.DataItemOpt.BAddReadTime = c.SelectedIndex == 1;
                    break;

                case ConfigItem_E.DataCmp_Mode:
                    _MiscOpt.MiscOpt.CompareTypeE = (Ixtelin.Reader.Misc.CompareType_E)(c.SelectedIndex + 1);
                    break;

                case ConfigItem_E.Input_Polarity:
                    _InputOpt.InputOpt.Polarity = (Ixtelin.Reader.Input.Polarity_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Input_Duration:
                    // The debounce time is parsed from the chosen text rather than taken from the
                    // index, so choosing "10" stores 10.
                    _InputOpt.InputOpt.DebounceTime = Convert.ToUInt16(c.Text);
                    break;
                case ConfigItem_E.Input_Ch1_Function:
                    _InChannel1.Funcs = (Ixtelin.Reader.Input.Event_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Input_Ch1_StartupEnable:
                    _InChannel1.TrigAtPowerOn = c.SelectedIndex == 1;
                    System.Diagnostics.Debug.Write("TrigAtPowerOn:" + _InChannel1.TrigAtPowerOn);
                    break;
                case ConfigItem_E.Input_Ch1_TestMode:
                    _InChannel1.TestMode = (Ixtelin.Reader.Input.TestMode_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Input_Ch2_Function:
                    _InChannel2.Funcs = (Ixtelin.Reader.Input.Event_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Input_Ch2_StartupEnable:
                    _InChannel2.TrigAtPowerOn = c.SelectedIndex == 1;
                    System.Diagnostics.Debug.Write("TrigAtPowerOn:" + _InChannel2.TrigAtPowerOn);
                    break;
                case ConfigItem_E.Input_Ch2_TestMode:
                    _InChannel2.TestMode = (Ixtelin.Reader.Input.TestMode_E)(c.SelectedIndex + 1);
                    break;

                case ConfigItem_E.Output_TrgBusyEnable:
                    _OutputOpt.OutputOpt.BEnableBusy = c.SelectedIndex == 1;
                    break;

                case ConfigItem_E.Saving_OKImageMode:
                    _ImageSavingOpt.OkImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Saving_NGImageMode:
                    _ImageSavingOpt.NgImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Saving_ErrorImageMode:
                    _ImageSavingOpt.ErrImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Saving_UnstableImageMode:
                    _ImageSavingOpt.UnstableImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Saving_CapturedImageMode:
                    _ImageSavingOpt.CamImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Saving_ImgFormat:
                    _ImageSavingOpt.ImageFormat = (Ixtelin.Reader.Imgsaving.ImageFormat_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Saving_Quality:
                    // Image quality is stored as the plain number SelectedIndex + 1, not as an
                    // enum.
                    _ImageSavingOpt.ImageQuality = (c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Saving_Binning:
                    _ImageSavingOpt.Binning = (Ixtelin.Reader.Imgsaving.Binning_E)(c.SelectedIndex + 1);
                    break;
                case ConfigItem_E.Saving_Mode:
                    _ImageSavingOpt.SavingMode = (Ixtelin.Reader.Imgsaving.SavingMode_E)(c.SelectedIndex + 1);
                    break;

                case ConfigItem_E.SavingFtp_PassiveMode:
                    _ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive = c.SelectedIndex == 1;
                    break;
                case ConfigItem_E.SavingFtp_KeepConnect:
                    _ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected = c.SelectedIndex == 1;
                    break;

                case ConfigItem_E.Misc_DataWithEnter:
                    _MiscOpt.MiscOpt.BLockEnterBtn = c.SelectedIndex == 1;
                    break;
                    
                 case ConfigItem_E.FBus_Type:
					// For example, "Modbus" at index 3 stores fieldbus type value 4.
					_FieldbusOpt.FieldbusType = (Ixtelin.Reader.Net.Fbus.FieldbusOpt.Types.FieldbusType_E)(c.SelectedIndex + 1);
					break;                       
            }
        }


        /// <summary>
        /// Hides the floating button when the pointer leaves a cell, unless the pointer is now over
        /// the button itself. The button's bounds are converted to screen coordinates because
        /// Control.MousePosition is in screen coordinates.
        /// </summary>
        private void ConfigTableView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            Rectangle rect = (sender as DataGridView).RectangleToScreen(this._ZCellButton.Bounds);
            if (rect.Contains(Control.MousePosition)) return;
            if (_ZCellButton.Visible) _ZCellButton?.HideCellButton();
        }

        /// <summary>
        /// Shows the button only over Text, Ip and HexStr cells. Header positions (negative
        /// indexes) and cells without a ConfigItem range are ignored.
        /// </summary>
        private void ConfigTableView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            ConfigItem item = cell.Tag as ConfigItem;
            if (item == null || item.Range == null) return;
            if (item.Range.ValueType == ValueType_E.Text || item.Range.ValueType == ValueType_E.Ip
                || item.Range.ValueType == ValueType_E.HexStr)
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
                
            }
        }

        /// <summary>
        /// Opens the editor that matches the cell's value type. On OK the new value is written into
        /// the cell and then into the matching option field; cancelling changes nothing. It does
        /// nothing while the cell has no value.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            ConfigItem item = cell.Tag as ConfigItem;
            if (cell == null || item == null || cell.Value == null || item.Range == null)
                return;

            switch (item.Range.ValueType)
            {
                case ValueType_E.Ip:
                    DlgInputIPAddress dlg = new DlgInputIPAddress();
                    // The IP dialog starts from the cell's current text.
                    dlg.IPAddress = cell.Value.ToString();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // Writing the cell raises CellValueChanged, which after loading marks the
                        // row yellow and raises the upload signal. The option field is set just
                        // after.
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
                case ValueType_E.HexStr:
                    // The hex dialog receives the item's range maximum: 64 for prefix, suffix and
                    // commands, 1 for the separators, and 255 for the preset.
                    DlgInputHexString dlgInput = new DlgInputHexString(item.Range.Maximum);
                    // The current hex text is converted to bytes to seed the dialog.
                    dlgInput.HexString = BinaryConverter.HexStringToBinary(cell.Value.ToString());
                    if (dlgInput.ShowDialog() == DialogResult.OK)
                    {
					    // The dialog's bytes are formatted back into the cell, and the cell text
					    // is then parsed again into a ByteString. The option field therefore holds
					    // exactly the bytes the cell shows.
					    cell.Value = dlgInput.HexString.ToHexString("");
                        var ss = Google.Protobuf.ByteString.CopyFrom(BinaryConverter.HexStringToBinary(cell.Value.ToString()));

                        switch (item.ConfigItem_E)
                        {
                            case ConfigItem_E.Data_Prefix:
                                _DataFormatOpt.Prefix = ss;
                                break;
                            case ConfigItem_E.Data_Suffix:
                                _DataFormatOpt.Suffix = ss;
                                break;
                            case ConfigItem_E.Data_Separator:
                                _DataFormatOpt.PartitionMark = ss;
                                break;
                            case ConfigItem_E.Data_InnerSeparator:
                                _DataFormatOpt.InterDelimiter = ss;
                                break;

                            case ConfigItem_E.Timing_TrigOnCmd:
                                _TriggerOpt.TrigCommand = ss;
                                break;
                            case ConfigItem_E.Timing_TrigOffCmd:
                                _TriggerOpt.UntrigCommand = ss;
                                break;

                            case ConfigItem_E.Read_ErrorString:
                                _TriggerOpt.ErrReadMsg = ss;
                                break;

                            case ConfigItem_E.DataCmp_Preset:
                                _MiscOpt.MiscOpt.Preset = ss;
                                break;
                        }
                    }
                    break;
                case ValueType_E.Text:
                    // Text-type values have no editor yet; the click only logs an error.
                    Logger.Error("暂不支持此类型");
                    break;
            }
        }

        /// <summary>
        /// Builds the item tree with English or Chinese labels; both branches create the same
        /// groups in the same order. Each top-level group goes into _ConfigItems, and UpdateUI
        /// turns the whole list into nodes. Each combo list's order is tied to the reader's enum
        /// values (position + 1), and each enable list has true as its second entry.
        /// </summary>
        private void Init()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                #region RS-232

                // Every group item gets its own SubItems list before children are added;
                // CreateSubItems walks these lists.
                ConfigItem item0 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                _ConfigItems.Add(item0);
                item0.SubItems = new List<ConfigItem>();
                item0.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable,
                    "RS-232 communication"));
                // Baud entries by position 0..4 correspond to Baudrate_E values 1..5.
                item0.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "Baud Rate",
                    new string[] { "9600", "19200", "38400", "57600", "115200" }, 0));
                item0.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "Data Bits",
                    new string[] { "7", "8" }, 0));
                item0.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "Stop Bit",
                    new string[] { "1", "2" }, 0));
                item0.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "Parity",
                    new string[] { "None", "Even", "Odd" }, 0));
                item0.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "Communication method",
                    new string[] { "None", "Pass Retry", "Ack/Nak" }, 0));

                #endregion RS-232

                #region Ethernet

                ConfigItem item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "Ethernet");
                _ConfigItems.Add(item1);

                // The Ethernet group nests its subgroups: local IP, server, then client, which
                // holds the TCP and UDP settings one level deeper.
                ConfigItem group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP settings");
                item1.SubItems = new List<ConfigItem> { group };
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP Address"));
                group.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "Subnet Mask"));
                group.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "Dafault Gateway"));

                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "Ethernet data(server)");
                item1.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "Communication method",
                    new string[] { "Not used", "TCP" }, 0));
                group.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port(Waiting)"));

                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "Ethernet data(client)");
                item1.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "Communication method",
                    new string[] { "Not used", "TCP", "UDP" }, 0));
                group.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port"));

                ConfigItem group2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP settings");
                group.SubItems = new List<ConfigItem> { group.SubItems[0], group2 };
                group2.SubItems = new List<ConfigItem>();
                group2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP address（Connection1）"));
                group2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "Port（Connection1）"));
                group2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP address（Connection2）"));
                group2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "Port（Connection2）"));

                // The UDP settings subgroup is added to the client group after the TCP subgroup.
                group2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP settings");
                group.SubItems.Add(group2);
                group2.SubItems = new List<ConfigItem>();
                group2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP address（Connection1）"));
                group2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "Port（Connection1）"));
                group2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IPaddress（Connection2）"));
                group2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "Port（Connection2）"));
                #endregion Ethernet
                
                #region Industrial Agreements
                ConfigItem item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "Industrial Agreements");
                _ConfigItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                // Protocol entries by position 0..4 correspond to FieldbusType_E values 1..5.
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC communication protocol", new string[]
                {"Disable","EthernetIP","Profinet","Modbus", "SSI" } , 0));
                #endregion

                #region Data Format

                ConfigItem item4 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "Format");
                _ConfigItems.Add(item4);
                item4.SubItems = new List<ConfigItem>();
                // Prefix and suffix allow up to 64 in the hex dialog, while the separators allow
                // 1.
                item4.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "Prefix", 0, 64));
                item4.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "Suffix", 0, 64));
                item4.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "Partition mark", 0, 1));
                item4.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "Inter-delimiter", 0, 1));
                item4.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "Append Data Size"));
                item4.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "Append Checksum"));

                #endregion Data Format

                #region Operation

                ConfigItem item5 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "Operation");
                _ConfigItems.Add(item5);

                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "Working");
                item5.SubItems = new List<ConfigItem>();
                item5.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup,
                    "Test mode on startup"));
                // Trigger mode entries map to TrigSignal_E values 1 and 2.
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "Trigger Mode",
                    new string[] { "Level Trigger", "Single pulse Trigger" }, 0));
                group.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "Trigger on command", 0, 64));
                group.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "Trigger off command", 0,
                    64));

                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "Reading behavior");
                item5.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "Reading Mode",
                    new string[] { "Single", "Continuous", "Burst read" }, 0));
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "Data Transmission",
                    new string[] { "Send after read", "Send after Trigger off" }, 0));
                group.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "Read error string", 0, 64));

                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "Master/Slave");
                item5.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "Operation Setting",
                    new string[] { "Not used", "Multi Drop", "Multi Head" }, 0));
                group.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "Group Name", 0, 64));
                // Unit ID 0 stands for master, and any other value up to 255 is a slave ID (see
                // UpdateTextCellValue).
                group.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "Unit ID", 0, 255));
                group.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "Number of codes read", 1, 255));

                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "Edit Data");
                item5.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "Edit data by script"));

                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "Comparison");
                item5.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "Type", new string[] { "Normal", "Sequential" }, 0));
                // The compare settings are stored as unsigned 16-bit numbers, and the ranges here
                // keep them within that type.
                group.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "Origin", 0, 255));
                group.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "Length", 0, 49));
                group.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "Increment", 1, 255));
                group.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "Preset Data", 0, 255));

                #endregion Operation

                #region IO
                ConfigItem item6 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(item6);
                item6.SubItems = new List<ConfigItem>();
                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input terminal");
                item6.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "Polarity", new string[] { "Norm.open", "Norm.closed" }, 0));
                // The duration list holds number texts; the combo handler stores the parsed text,
                // not the index.
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "Duration (ms)", new string[] { "1", "2", "10" }, 0));

                // Channel function entries: position 0 maps to Event_E value 1 and position 1 maps
                // to value 2.
                string[] types = new string[] { "Disable", "Trigger" };
                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input Function");
                item6.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "Function", types, 0));
                group.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "Power-on trigger"));
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "Test Mode", new string[] { "Readrate test", "Tact test" }, 0));

                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Output terminal");
                item6.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "TRG BUSY at Power-On"));
                // The output duration range of 1..5000 fits the unsigned 16-bit conversion used on
                // write.
                group.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "Duration (ms)", 1, 5000));
                #endregion IO

                #region Saving Images

                ConfigItem item7 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "Saving Images");
                _ConfigItems.Add(item7);
                item7.SubItems = new List<ConfigItem>();
                // OK and error image modes map list positions 0..2 to ImgSaving_E values 1..3.
                item7.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK Image",
                    new string[] { "Disable", "Save to RAM", "Save to FTP" }, 0));
                item7.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error Image",
                    new string[] { "Disable", "Save to RAM", "Save to FTP" }, 0));

                item7.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "Format",
                    new string[] { "BMP", "JPEG" }, 0));
                item7.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "Image save mode",
                    new string[] { "Save the latest image", "Save images after Trigger input on", "Save images before Trigger input off" }, 0));
                // The number of saved images is limited to 1..32.
                item7.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "Count", 1, 32));


                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "Image save FTP Settings");
                item7.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP address"));
                group.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "User name", 0, 64));
                group.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "Password", 0, 64));

                #endregion Saving Image

                #region Misc

                ConfigItem item11 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "Other");
                _ConfigItems.Add(item11);
                item11.SubItems = new List<ConfigItem>();
                item11.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "Device name", 0, 64));

                #endregion Misc

                // In the English branch only, each child control the grid holds at this point gets
                // a 9-point Arial font.
                foreach (System.Windows.Forms.Control ctrl in Controls)
                {
                    ctrl.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
            }
            else
            {
                #region RS-232

                // The Chinese branch repeats the English tree item for item, so both branches must
                // change together to keep enum mapping and nesting equal.
                ConfigItem item0 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                _ConfigItems.Add(item0);
                item0.SubItems = new List<ConfigItem>();
                item0.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable,
                    "RS-232通信"));
                item0.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "波特率",
                    new string[] { "9600", "19200", "38400", "57600", "115200" }, 0));
                item0.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "数据位",
                    new string[] { "7", "8" }, 0));
                item0.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "停止位",
                    new string[] { "1", "2" }, 0));
                item0.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "校验位",
                    new string[] { "无", "偶校验", "奇校验" }, 0));
                item0.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "通信模式",
                    new string[] { "None", "Pass Retry", "Ack/Nak" }, 0));

                #endregion RS-232

                #region Ethernet

                ConfigItem item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "以太网");
                _ConfigItems.Add(item1);

                ConfigItem group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP设置");
                item1.SubItems = new List<ConfigItem> { group };
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP地址"));
                group.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "子网掩码"));
                group.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "网关"));

                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "数据Server");
                item1.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "通信方式",
                    new string[] { "禁用", "TCP" }, 0));
                group.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));

                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "数据Client");
                item1.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "通信方式",
                    new string[] { "禁用", "TCP", "UDP" }, 0));
                group.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));

                ConfigItem group2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP设置");
                group.SubItems = new List<ConfigItem> { group.SubItems[0], group2 };
                group2.SubItems = new List<ConfigItem>();
                group2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP地址（连接1）"));
                group2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "端口号（连接1）"));
                group2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP地址（连接2）"));
                group2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "端口号（连接2）"));

                group2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP设置");
                group.SubItems.Add(group2);
                group2.SubItems = new List<ConfigItem>();
                group2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP地址（连接1）"));
                group2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "端口号（连接1）"));
                group2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IP地址（连接2）"));
                group2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "端口号（连接2）"));

                #endregion Ethernet

                #region Industrial Agreements
                ConfigItem item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "工业协议");
                _ConfigItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC通信协议", new string[]
                    { "禁用", "EthernetIP", "Profinet", "Modbus", "SSI" }, 0));
                #endregion

                #region Data Format

                ConfigItem item4 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "数据格式");
                _ConfigItems.Add(item4);
                item4.SubItems = new List<ConfigItem>();
                item4.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "报头", 0, 64));
                item4.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "报尾", 0, 64));
                item4.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "分隔符", 0, 1));
                item4.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "内部分隔符", 0, 1));
                item4.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "附加数据长度"));
                item4.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "附加校验和"));

                #endregion Data Format

                #region Operation

                ConfigItem item5 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "操作模式");
                _ConfigItems.Add(item5);

                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "触发器输入");
                item5.SubItems = new List<ConfigItem>();
                item5.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup,
                    "上电启动测试模式"));
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "触发方式",
                    new string[] { "电平", "单脉冲" }, 0));
                group.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "触发开命令字符", 0, 64));
                group.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "触发关命令字符", 0,
                    64));

                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "读取操作");
                item5.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "读取模式",
                    new string[] { "单个读取", "连续读取", "突发模式" }, 0));
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "数据发送时间",
                    new string[] { "读取后发送", "关闭时间后发送" }, 0));
                group.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "读取错误字符串", 0, 64));

                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "主从站");
                item5.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "工作模式",
                    new string[] { "禁用", "多站通信", "多读取头" }, 0));
                group.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "分组名称", 0, 64));
                group.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "站ID", 0, 255));
                group.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "多读取头模式时读取数据个数", 1, 255));

                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "数据编辑");
                item5.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "使用脚本"));

                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "对比");
                item5.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "对比方法", new string[] { "常规", "连号" }, 0));
                group.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "初始值", 0, 255));
                group.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "位数", 0, 49));
                group.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "增量", 1, 255));
                group.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "预设值", 0, 255));

                #endregion Operation

                #region IO

                ConfigItem item6 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(item6);
                item6.SubItems = new List<ConfigItem>();
                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子通用");
                item6.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "极性", new string[] { "常开", "常闭" }, 0));
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "持续时间 ms", new string[] { "1", "2", "10" }, 0));

                // The channel function labels come from the application resources instead of
                // literals; their order still maps to Event_E values 1 and 2.
                string[] types = new string[] { IDManager.Properties.Resources.CFG_DISABLE, IDManager.Properties.Resources.INTERM_TIMING };
                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子");
                item6.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "功能", types, 0));
                group.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "启动时状态"));
                group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "测试模式", new string[] { "读取率测试", "节拍测试" }, 0));

                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输出端子");
                item6.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "上电时TRG BUSY"));
                group.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "持续时间 ms", 1, 5000));

                #endregion IO

                #region Saving Images

                ConfigItem item7 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "图像保存");
                _ConfigItems.Add(item7);
                item7.SubItems = new List<ConfigItem>();
                item7.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK图像",
                    new string[] { "不保存", "保存RAM", "保存到FTP" }, 0));
                item7.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error图像",
                    new string[] { "不保存", "保存RAM", "保存到FTP" }, 0));

                item7.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "图像格式",
                    new string[] { "BMP", "JPEG" }, 0));
                item7.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "图像保存模式",
                    new string[] { "保存最后一张", "保存触发开始指定数量", "保存触发结束前指定数量" }, 0));
                item7.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "保存图像数量", 1, 32));


                group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "图像保存FTP设置");
                item7.SubItems.Add(group);
                group.SubItems = new List<ConfigItem>();
                group.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP地址"));
                group.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "用户名", 0, 64));
                group.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "密码", 0, 64));

                #endregion Saving Images

                #region Misc

                ConfigItem item11 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "其他");
                _ConfigItems.Add(item11);
                item11.SubItems = new List<ConfigItem>();
                item11.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "读码器名称", 0, 64));

                #endregion Misc
            }
            // The tree is turned into grid nodes only after both branches have filled
            // _ConfigItems.
            UpdateUI(_ConfigItems);
        }


        /// <summary>
        /// Adds one item to the tree, recursively. A leaf becomes a node whose value cell comes
        /// from the factory, placed at top level when root is null or else under root. A group
        /// becomes a bold, light-gray, read-only node, and its SubItems are added beneath it in
        /// order.
        /// </summary>
        private void CreateSubItems(TreeGridNode root, ConfigItem item)
        {
            if (item == null) return;
            Font font = new Font(DefaultCellStyle.Font, FontStyle.Bold);

            if (!item.IsGroupTitle)
            {
                TreeGridNode node;
                if (root == null)
                    node = Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item));
                else
                    node = root.Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item));

                // Ip, HexStr and Text rows are read-only in the grid, so their values change only
                // through the floating button's dialogs.
                node.ReadOnly = (item.Range.ValueType == ValueType_E.Ip || item.Range.ValueType == ValueType_E.HexStr)
                                    || item.Range.ValueType == ValueType_E.Text;
            }
            else
            {
                // Group rows carry no value cell; they are labels only, shown bold on gray.
                TreeGridNode groupNode = root == null ? Nodes.Add(item.Name) : root.Nodes.Add(item.Name);
                groupNode.ImageIndex = 0;
                groupNode.DefaultCellStyle.Font = font;
                groupNode.DefaultCellStyle.BackColor = Color.LightGray;
                groupNode.ReadOnly = true;

                // Groups need a non-null SubItems list; Init gives every group one.
                foreach (ConfigItem subItem in item.SubItems)
                {
                    CreateSubItems(groupNode, subItem);
                }
            }
        }

        /// <summary>
        /// Adds every top-level item, then expands the first three levels of nodes. That reaches
        /// the deepest groups Init builds, such as the TCP and UDP settings under Ethernet.
        /// </summary>
        private void UpdateUI(List<ConfigItem> configItems)
        {
            foreach (ConfigItem item in configItems)
            {
                CreateSubItems(null, item);
            }

            // expend all nodes.
            foreach (TreeGridNode node in Nodes)
            {
                ExpandNode(node);

                foreach (TreeGridNode subNode in node.Nodes)
                {
                    ExpandNode(subNode);

                    foreach (TreeGridNode subNode2 in subNode.Nodes)
                    {
                        ExpandNode(subNode2);
                    }
                }
            }
        }
        /// <summary>
        /// Marks Enter as handled and suppresses its KeyPress, so the grid does not process the
        /// Enter key itself.
        /// </summary>
        private void ConfigTableView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }

    }
}
