/*
 * Shows a code reader's settings as a two-column tree grid of names and values, and writes the
 * user's edits into the option objects it caches from the reader. The constructor sets up the
 * columns and calls Init, which builds the ConfigItem tree in English or Chinese and turns it into
 * rows through CreateSubItems and UpdateUI. SetReader must run before OnLoadSucc, which calls
 * UpdateReaderData to cache the option blocks and then fills each value cell while isNoise is set,
 * so the grid's change event does not treat those writes as edits. After loading, typed values go
 * through ConfigTableView_CellValueChanged into UpdateTextCellValue, combo choices go through
 * LastColumnComboSelectionChanged, and IP or hex values go through the floating cell button and
 * its dialogs. Accepted changes invoke UploadConfigHandler with true, and changed rows stay yellow
 * until the next load repaints them white.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using iVision.UI;
using ZTools.UI.DataGrid;

using IDManager.CommonUtility;
using DAL = IDManager.DAL;
// Configs
using IDManager.View.Bank;
using IDManager.View.Common.View;

// Communication opt
using Comm = Ixtelin.Reader.Serial;

// Data foramt
using IDManager.Common;
using IDManager.Properties;
using IDManager.View;

namespace IDManager.View.ConfigTable.VS200
{
    /// <summary>
    /// Holds the cached option objects and the row tree for one reader. The rows are built once, in
    /// the constructor, and reader values are loaded into them later, so the grid shows its full
    /// tree with empty values before any reader has been set.
    /// </summary>
    class ConfigTableView : IConfigTable
    {
        /// <summary>
        /// Floating button shown over IP-address, hex-string and array cells. Clicking it opens the
        /// matching input dialog in _ZCellButton_OnClick. Those cells are made read-only in
        /// CreateSubItems, so this button is their only way to be edited.
        /// </summary>
        private ZCellButton _ZCellButton;

        /// <summary>
        /// Wraps the reader in a helper and stores it in _ReaderHolder, but reads nothing from it;
        /// the cached option fields keep their old contents until OnLoadSucc runs UpdateReaderData.
        /// Calling it again replaces the helper, and the grid keeps showing the earlier values
        /// until the next load.
        /// </summary>
        public void SetReader(DAL.Reader reader)
        {
            _ReaderHolder = new DAL.BaseReaderHelper(reader);
        }

        /// <summary>
        /// Caches references to each option block the grid shows, so the switch statements in this
        /// class reach them through short field names. Edits made elsewhere in the class are
        /// written into these cached objects. The serial port block and the first NormalConfig()
        /// call are reached without null checks, while the Ethernet and most normal-config blocks
        /// use null-conditional access and end up null when a level is missing.
        /// </summary>
        private void UpdateReaderData()
        {
            _GlobalOpt = _ReaderHolder.GlobalOpt();
            // Debug.Assert only acts in debug builds; in a release build a null GlobalOpt makes
            // the next line throw a NullReferenceException instead.
            Debug.Assert(_GlobalOpt != null, "GlobalOpt is null");

            _SerialPortOpt = _GlobalOpt.SerialPortOpt.SerialPortOpt;
            // The Ethernet sub-blocks are optional here: if EthernetOpt or an inner level is
            // missing, the field becomes null rather than throwing. A later load or edit of an
            // item that uses a null field throws at that point.
            _TcpServerOpt = _GlobalOpt.EthernetOpt?.EthernetServerOpt?.TcpServerOpt;
            _EthernetClient = _GlobalOpt.EthernetOpt?.EthernetClientOpt;
            _FieldbusOpt = _GlobalOpt.EthernetOpt?.FieldbusOpt;
            _FtpOutputOpt = _GlobalOpt.EthernetOpt?.FtpOutputOpt;
            _GroupingOpt = _GlobalOpt.EthernetOpt?.GroupingOpt;

            // NormalConfig() is called again for each field below, and each field is taken from
            // the value returned by its own call.
            _MiscOpt = _ReaderHolder.Reader.NormalConfig().MiscOpt;
            _ImageSavingOpt = _ReaderHolder.Reader?.NormalConfig()?.ImageOpt?.ImageSavingOpt;
            _DataFormatOpt = _ReaderHolder.Reader?.NormalConfig()?.FormatOpt?.DataFormat;
            _VerifyOpt = _ReaderHolder.Reader?.NormalConfig()?.VerifyOpt;
            _TriggerOpt = _ReaderHolder.Reader.NormalConfig()?.TriggerOpt?.TriggerOpt;
            _InputOpt = _ReaderHolder.Reader.InputOpt();
            _OutputOpt = _ReaderHolder.Reader.OutputOpt();

            // The channel fields are assigned only when the input block has at least two channels
            // and the output block at least three. Otherwise they keep what they held before,
            // which is null until a reader with enough channels has been loaded; for example, an
            // output block with two channels leaves all five channel fields unchanged.
            if (_InputOpt != null && _OutputOpt != null
                && _InputOpt.InputOpt != null && _InputOpt.InputOpt.Channels.Count >= 2
                && _OutputOpt.OutputOpt != null && _OutputOpt.OutputOpt.Channels.Count >= 3)
            {
                // Only the first two inputs and first three outputs are cached; channels beyond
                // those are not reachable from this grid.
                _InChannel1 = _InputOpt.InputOpt.Channels[0];
                _InChannel2 = _InputOpt.InputOpt.Channels[1];
                OutChannel1 = _OutputOpt.OutputOpt.Channels[0];
                OutChannel2 = _OutputOpt.OutputOpt.Channels[1];
                OutChannel3 = _OutputOpt.OutputOpt.Channels[2];
            }
        }

        /// <summary>
        /// Creates the value cell for each leaf item in CreateSubItems. OnLoadSucc walks its
        /// AllCells collection to fill values, so a cell that was not made through this factory is
        /// never loaded.
        /// </summary>
        DataGridViewCellFactory _DataGridViewCellFactory = new DataGridViewCellFactory();
        /// <summary>
        /// Top-level group items built by Init; each carries its children in SubItems, and UpdateUI
        /// turns the whole tree into grid rows.
        /// </summary>
        List<ConfigItem> _ConfigItems = new List<ConfigItem>();
        Dictionary<string, ConfigItem> _ConfigItemDict = new Dictionary<string, ConfigItem>();

        /// <summary>
        /// Root option object from the reader. Besides feeding the network and device-name items,
        /// it acts as the loaded marker that LastColumnComboSelectionChanged checks before storing
        /// any combo choice.
        /// </summary>
        Ixtelin.Reader.GlobalOpt _GlobalOpt = null;


        /// <summary>
        /// Shortcuts into the option tree, filled by UpdateReaderData. The switches in OnLoadSucc,
        /// UpdateTextCellValue, LastColumnComboSelectionChanged and _ZCellButton_OnClick read and
        /// write these fields, so a new setting needs its block cached here and a case in each
        /// switch that handles its kind of value.
        /// </summary>
        Comm.SerialPortOpt _SerialPortOpt = null;
        Ixtelin.Reader.Net.TCPServerOpt _TcpServerOpt = null;
        Ixtelin.Reader.Net.EthernetClientOpt _EthernetClient = null;
        Ixtelin.Reader.Net.Fbus.FieldbusOpt _FieldbusOpt = null;
        Ixtelin.Reader.Ftp.FtpOutputOpt _FtpOutputOpt = null;
        Ixtelin.Reader.Net.GroupingOpt _GroupingOpt = null;
        Ixtelin.Reader.Misc.SetMiscOpt _MiscOpt = null;
        Ixtelin.Reader.Imgsaving.ImageSavingOpt _ImageSavingOpt = null;
        Ixtelin.Reader.Datafmt.DataFormatOpt _DataFormatOpt = null;
        Ixtelin.Reader.Verifier.SetVerifyOpt _VerifyOpt = null;
        Ixtelin.Reader.Timing.TriggerOpt _TriggerOpt = null;
        Ixtelin.Reader.Input.SetInputOpt _InputOpt = null;
        Ixtelin.Reader.Output.SetOutputOpt _OutputOpt = null;
        /// <summary>
        /// The two input and three output channel entries are only set when UpdateReaderData finds
        /// enough channels; see its channel count check.
        /// </summary>
        Ixtelin.Reader.Input.InputChannelOpt _InChannel1 = null;
        Ixtelin.Reader.Input.InputChannelOpt _InChannel2 = null;
        Ixtelin.Reader.Output.OutputChannelOpt OutChannel1 = null;
        Ixtelin.Reader.Output.OutputChannelOpt OutChannel2 = null;
        Ixtelin.Reader.Output.OutputChannelOpt OutChannel3 = null;

        /// <summary>
        /// True while values are written by code rather than typed by the user. It starts true so
        /// that building rows during construction raises no edits; OnLoadSucc sets it true while
        /// filling cells and false when done, and ConfigTableView_CellValueChanged stops early
        /// while it is true. If no reader is set, OnLoadSucc returns without touching it.
        /// </summary>
        bool isNoise = true;
        /// <summary>
        /// Sets up painting, the two columns and the event wiring, then calls Init to build the
        /// rows. Column index 1 is the value column: the handlers test ColumnIndex == 1 and read
        /// Cells[1], so the order must stay name first and value second.
        /// </summary>
        public ConfigTableView()
        {
            // User painting, painting only in WM_PAINT and optimized double buffering reduce
            // flicker when many rows repaint, for example while all values are loaded at once.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Removes any columns already present so the tree column and value column added below
            // sit at indexes 0 and 1.
            this.Columns.Clear();


            // The first column is a tree column, which lets group rows nest, show their children
            // indented and expand or collapse; it holds the item names.
            AdvancedDataGridView.TreeGridColumn column1 = new AdvancedDataGridView.TreeGridColumn();
            column1.Name = "Column1";
            // Only the exact value "en" selects English labels; any other value, including null,
            // gives the Chinese labels. The same test is repeated for messages and for the item
            // tree in Init.
            if (AppConfig.Instance.Lan == "en")
            {
                column1.HeaderText = "Item";
            }
            else
            {
                column1.HeaderText = "设置项";
            }

            // A minimum width of 300 keeps the longest nested names readable; the value column
            // takes whatever width remains.
            column1.MinimumWidth = 300;
            column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            column1.DefaultNodeImage = null;

            // The value column fills the remaining width. Leaf rows place a factory-made cell in
            // it (see CreateSubItems), which is why combo cells are found at Cells[1] even though
            // the column itself is a text-box column.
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
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            this.Columns.AddRange(new DataGridViewColumn[] { column1, column2 });
            // EditOnEnter opens the editor as soon as a cell becomes current, so a combo cell
            // shows its drop-down editor without an extra click and EditingControlShowing fires on
            // entry.
            this.EditMode = DataGridViewEditMode.EditOnEnter;

            this.ReadOnly = false;
            // Rows come only from the ConfigItem tree, so the user can neither add nor delete
            // them.
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.EditMode = DataGridViewEditMode.EditOnEnter;
            this.CellBeginEdit += ConfigTableView_CellBeginEdit;

            this.DoubleBuffered = true;

            // The button is tied to this grid, and its OnClick reports the row and column of the
            // cell it was displayed over.
            _ZCellButton = new ZCellButton(this);
            _ZCellButton.OnClick += _ZCellButton_OnClick;

            //////////////////////////////////////////////////////////////////////
            /// 事件处理
            /// 
            this.CellMouseEnter += ConfigTableView_CellMouseEnter;
            // Entering and leaving cells shows and hides the floating button over dialog-edited
            // cells.
            this.CellMouseLeave += ConfigTableView_CellMouseLeave;

            this.CellBeginEdit += ConfigTableView_CellBeginEdit;
            // CellEndEdit only logs the row; storing values happens on the value-changed path and
            // in the combo selection handler.
            this.CellEndEdit += ConfigTableView_CellEndEdit;
            this.CellValidating += ConfigTableView_CellValidating;
            this.KeyDown += ConfigTableView_KeyDown;

            // EditingControlShowing hooks key filtering for text editors and selection tracking
            // for combo editors each time an editor appears in the value column.
            this.EditingControlShowing += ConfigTableView_EditingControlShowing;
            // CellValueChanged is where user edits are marked: it highlights the row, passes text
            // values on to UpdateTextCellValue and raises the upload flag for combo cells.
            this.CellValueChanged += ConfigTableView_CellValueChanged;
            // Handling DataError keeps the grid from showing its own error dialog, for example
            // when a combo cell is given a value that is not in its list; the error is only
            // logged.
            this.DataError += ConfigTableView_DataError;
            // Init runs after the handlers are attached, but isNoise is still true, so building
            // the rows is not treated as editing.
            Init();
        }

        /// <summary>
        /// Reacts to a value change in a data row. The text colour goes back to black for every
        /// change, loaded ones included, and only changes after loading go further. Text cells are
        /// validated and stored by UpdateTextCellValue, which also raises the upload flag; combo
        /// cells were already stored by LastColumnComboSelectionChanged, so here they only get the
        /// yellow style and the upload flag.
        /// </summary>
        private void ConfigTableView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes reported with a negative row index belong to the header and are skipped.
            if (e.RowIndex < 0)
                return;

            DataGridViewRow row = this.Rows[e.RowIndex];
            row.DefaultCellStyle.ForeColor = Color.Black;
            if (isNoise)
                return;

            UpdateTextCellValue(e.RowIndex, e.ColumnIndex);

            // Yellow marks rows changed since the last load; OnLoadSucc paints every value row
            // white again. The row turns yellow even when UpdateTextCellValue rejected the text.
            row.DefaultCellStyle.BackColor = Color.Yellow;
            // Combo cells get their own style as well, because a cell's own Style is applied over
            // the row's default style.
            DataGridViewComboBoxCell cbc = this.Rows[e.RowIndex].Cells[1] as DataGridViewComboBoxCell;
            if (cbc != null)
            {
                // For combo cells the upload flag is raised here; for text cells
                // UpdateTextCellValue raises it after validation, so each kind reports a change
                // once.
                UploadConfigHandler?.Invoke(true);
                cbc.FlatStyle = FlatStyle.Flat;
                cbc.Style.BackColor = Color.Yellow;
            }
            
        }

        private void ConfigTableView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // The full exception text goes to the log; nothing is shown to the user.
            ZTools.Logger.Error(e.Exception.ToString());
        }

        /// <summary>
        /// Fills each value cell from the reader's current options. It needs a reader from
        /// SetReader; without one it warns in the selected language and leaves the grid as it is.
        /// Each cell loads inside its own try block, so an item whose option block is null or too
        /// short is logged and the rest still load. Combo cells are set by picking an entry from
        /// their Items list, text cells by assigning a string or number.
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
            // Set before any cell is written, so ConfigTableView_CellValueChanged only resets the
            // text colour and does not treat the loaded values as edits.
            isNoise = true;
            // Refreshes all cached option fields before any cell reads them, so every cell shows
            // the option blocks returned for this load.
            UpdateReaderData();
            // Walks the cells the factory created for leaf rows in CreateSubItems; group rows have
            // no factory cell and are not visited.
            foreach (var cell in _DataGridViewCellFactory.AllCells.Values)
            {
                    // Clears the yellow change marking left by earlier edits from this row and
                    // from its combo cell, whose own style would otherwise keep the yellow.
                    this.Rows[cell.RowIndex].DefaultCellStyle.BackColor = Color.White;
                    DataGridViewComboBoxCell rowCombo = this.Rows[cell.RowIndex].Cells[1] as DataGridViewComboBoxCell;
                    if (rowCombo != null)
                    {
                        rowCombo.FlatStyle = FlatStyle.Flat;
                        rowCombo.Style.BackColor = Color.White;
                    }
                
                try
                {
                    // The Tag holds the cell's ConfigItem, which gives both the kind of value and
                    // the option field the cell shows.
                    ConfigItem item = cell.Tag as ConfigItem;
                    if (item != null)
                    {
                        DataGridViewComboBoxCell cbc = null;
                        // cbc is set only for items built as combo lists; the cases below that
                        // write cbc.Value rely on Init having built that item as a combo list or
                        // an enable/disable pair.
                        if (item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.Combox)
                            cbc = (DataGridViewComboBoxCell)cell;

                        // Option values become list positions in two ways. Enum options use the
                        // value minus one, so an enum value of 1 selects the first entry; boolean
                        // options select entry 1 for true and entry 0 for false. The lists in Init
                        // must keep the enum order: a baud-rate value of 3 selects Items[2], which
                        // is "38400".
                        switch (item.ConfigItem_E)
                        {
                            case ConfigItem_E.RS232_Enable:
                                cbc.Value = cbc.Items[_SerialPortOpt.IsEnable == true ? 1 : 0];
                                break;
                            case ConfigItem_E.RS232_Baud:
                                // An enum value of 0 gives index -1 here, and Items throws
                                // ArgumentOutOfRangeException, which the catch below logs, leaving
                                // this one cell unloaded.
                                cbc.Value = cbc.Items[(int)_SerialPortOpt.Baudrate - 1];
                                break;
                            case ConfigItem_E.RS232_DataBits:
                                cbc.Value = cbc.Items[(int)_SerialPortOpt.DataBits - 1];
                                break;
                            case ConfigItem_E.RS232_StopBits:
                                cbc.Value = cbc.Items[(int)_SerialPortOpt.StopBits - 1];
                                break;
                            case ConfigItem_E.RS232_Parity:
                                cbc.Value = cbc.Items[(int)_SerialPortOpt.Parity - 1];
                                break;
                            case ConfigItem_E.RS232_Mode:
                                // Communication method uses the same rule: values 1 to 3 select
                                // "None", "Pass Retry" and "Ack/Nak" in list order.
                                cbc.Value = cbc.Items[(int)_SerialPortOpt.CommMethod - 1];
                                break;
                            case ConfigItem_E.Nwk_IP:
                                // The local address values are read through
                                // _GlobalOpt.EthernetOpt, not through a cached field, so a null
                                // EthernetOpt throws here and only this cell is skipped.
                                cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress;
                                break;
                            case ConfigItem_E.Nwk_SubMask:
                                cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask;
                                break;
                            case ConfigItem_E.Nwk_Gateway:
                                cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway;
                                break;
                            case ConfigItem_E.NwkSvr_Mode:
                                // Entry 0 of the server list is the disabled entry and entry 1 is
                                // TCP, so Enabled true selects TCP.
                                cbc.Value = cbc.Items[(bool)_TcpServerOpt.Enabled ? 1 : 0];
                                break;
                            case ConfigItem_E.NwkSvr_TCPPort:
                                // The port is assigned as a number; the cell shows it through its
                                // own formatting.
                                cell.Value = _TcpServerOpt.Port;
                                break;
                            // The client mode is derived from the first TCP client and the first
                            // UDP client only: TCP client 0 enabled gives entry 1 (TCP), otherwise
                            // UDP client 0 enabled gives entry 2 (UDP), otherwise entry 0. If both
                            // are enabled, TCP is shown. LastColumnComboSelectionChanged always
                            // sets both clients of a kind together, so a mode chosen in the grid
                            // reads back the same way.
                            case ConfigItem_E.NwkClient_Mode:
                                if ((bool)_EthernetClient.TcpClients[0].Enabled)
                                {
                                    cbc.Value = cbc.Items[1];
                                }
                                else if ((bool)_EthernetClient.UdpClients[0].Enabled)
                                {
                                    cbc.Value = cbc.Items[2];
                                }
                                else
                                {
                                    cbc.Value = cbc.Items[0];
                                }
                                break;
                            case ConfigItem_E.NwkClient_TCPIP1:
                                // The client lists are indexed at 0 and 1, so each needs at least
                                // two entries; a shorter list throws and only this cell is
                                // skipped.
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
                                // FTP output flags follow the true-is-entry-1 rule; the user name,
                                // password, directory and file name below are shown as plain text.
                                cbc.Value = cbc.Items[(bool)_FtpOutputOpt.BEnable ? 1 : 0];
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
                                cbc.Value = cbc.Items[(bool)_FtpOutputOpt.Opt.BKeepConnected ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_Dir:
                                cell.Value = _FtpOutputOpt.DirName;
                                break;
                            case ConfigItem_E.FTP_FileName:
                                cell.Value = _FtpOutputOpt.FileName;
                                break;
                            case ConfigItem_E.FTP_PassiveMode:
                                cbc.Value = cbc.Items[(bool)_FtpOutputOpt.Opt.BPassive ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_SendAppend:
                                cbc.Value = cbc.Items[(bool)_FtpOutputOpt.BAppendData ? 1 : 0];
                                break;
                            case ConfigItem_E.FBus_Type:
                                cbc.Value = cbc.Items[(int)_FieldbusOpt.FieldbusType - 1];
                                break;
                            case ConfigItem_E.Data_Prefix:
                                // Byte options are shown as hex text through BinaryConverter. The
                                // prefix and suffix are tested for null and show an empty string;
                                // the separators, trigger commands and error string below are
                                // converted directly.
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
                                // The append-data flags all use the true-is-entry-1 rule on the
                                // shared DataItemOpt block.
                                cbc.Value = cbc.Items[(bool)_DataFormatOpt.DataItemOpt.BAddDataLen ? 1 : 0];
                                break;
                            case ConfigItem_E.Data_AppendChecksum:
                                cbc.Value = cbc.Items[(bool)_DataFormatOpt.DataItemOpt.BAddChksum ? 1 : 0];
                                break;
                            case ConfigItem_E.Timing_TestModeOnStartup:
                                cbc.Value = cbc.Items[(bool)_TriggerOpt.BRunTestModeOnStartUp ? 1 : 0];
                                break;
                            case ConfigItem_E.Timing_Mode:
                                // Trigger signal, read mode and data-send timing use the minus-one
                                // rule on their enums, matching the two-, three- and two-entry
                                // lists built in Init.
                                cbc.Value = cbc.Items[(int)_TriggerOpt.TrigSignalOpt.TrigSignalE - 1];
                                break;
                            case ConfigItem_E.Timing_TrigOnCmd:
                                cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.TrigCommand.ToByteArray());
                                break;
                            case ConfigItem_E.Timing_TrigOffCmd:
                                cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.UntrigCommand.ToByteArray());
                                break;
                            case ConfigItem_E.Read_Mode:
                                cbc.Value = cbc.Items[(int)_TriggerOpt.TrigModeE - 1];
                                break;
                            case ConfigItem_E.Read_ErrorString:
                                cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.ErrReadMsg.ToByteArray());
                                break;
                            case ConfigItem_E.Read_DataSentTiming:
                                cbc.Value = cbc.Items[(int)_TriggerOpt.DataSendTimeE - 1];
                                break;
                            case ConfigItem_E.Grp_Mode:
                                // Grouping mode values 1 to 3 select the disabled, multi-drop and
                                // multi-head entries in list order.
                                cbc.Value = cbc.Items[(int)_GroupingOpt.GrpMode - 1];
                                break;
                            case ConfigItem_E.Grp_Name:
                                // The group name is shown through ToString, and
                                // UpdateTextCellValue stores the edited text back as it was typed.
                                cell.Value = _GroupingOpt.GrpName.ToString();
                                break;
                            case ConfigItem_E.Grp_UnitID:
                                // The unit ID cell is refreshed only when SlaveOpt exists. A
                                // master shows "0", the value UpdateTextCellValue turns back into
                                // master mode; a slave shows its NSlaveId, for example "3".
                                if (_GroupingOpt.SlaveOpt != null)
                                    cell.Value = (bool)_GroupingOpt.BMaster ? "0" : _GroupingOpt.SlaveOpt.NSlaveId.ToString();
                                break;
                            case ConfigItem_E.Grp_DataCnt:
                                // The data count comes from MasterOpt and the cell is left as it
                                // was when there is none.
                                if (_GroupingOpt.MasterOpt != null)
                                    cell.Value = _GroupingOpt.MasterOpt.NMultiHeadCodeCnt.ToString();
                                break;
                            case ConfigItem_E.Match_Enable:
                                cbc.Value = cbc.Items[(bool)_VerifyOpt.BEnableMatchLevel ? 1 : 0];
                                break;
                            case ConfigItem_E.Match_Threshold:
                                // The null-conditional call leaves the cell value null when the
                                // threshold is null.
                                cell.Value = _VerifyOpt.MatchLvlThreshold?.ToString();
                                break;
                            case ConfigItem_E.DFmt_EnableJS:
                                cbc.Value = cbc.Items[(bool)_DataFormatOpt.BUseScrpit ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_BankID:
                                cbc.Value = cbc.Items[(bool)_DataFormatOpt.DataItemOpt.BAddBankId ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_CodeCenter:
                                cbc.Value = cbc.Items[(bool)_DataFormatOpt.DataItemOpt.BAddCodeCenter ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ImageName:
                                cbc.Value = cbc.Items[(bool)_DataFormatOpt.DataItemOpt.BAddImgFileName ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ReadTime:
                                cbc.Value = cbc.Items[(bool)_DataFormatOpt.DataItemOpt.BAddReadTime ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ScanCounter:
                                cbc.Value = cbc.Items[(bool)_DataFormatOpt.DataItemOpt.BAddScanCnt ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_Symbology:
                                cbc.Value = cbc.Items[(bool)_DataFormatOpt.DataItemOpt.BAddSymbology ? 1 : 0];
                                break;
                            case ConfigItem_E.DataCmp_Mode:
                                // Compare type values 1 and 2 select the normal and sequential
                                // entries.
                                cbc.Value = cbc.Items[(int)_MiscOpt.MiscOpt.CompareTypeE - 1];
                                break;
                            case ConfigItem_E.DataCmp_Offset:
                                // Offset, length and step are shown as decimal text, the form
                                // TextBox_KeyPress and UpdateTextCellValue expect back.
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
                                // Polarity values 1 and 2 select the normally-open and
                                // normally-closed entries.
                                cbc.Value = cbc.Items[(int)_InputOpt.InputOpt.Polarity - 1];
                                break;
                            case ConfigItem_E.Input_Duration:
                                // Duration is built as a combo list in Init but set here as text
                                // from DebounceTime. The text must equal one of "1", "2" or "10";
                                // any other value makes the grid raise DataError, which is only
                                // logged.
                                cell.Value = _InputOpt.InputOpt.DebounceTime.ToString();
                                break;

                            // Channel items use _InChannel1 and _InChannel2, which stay null
                            // unless UpdateReaderData found at least two input channels; a null
                            // channel makes these cases throw and only the cell is skipped.
                            case ConfigItem_E.Input_Ch1_Function:
                                cbc.Value = cbc.Items[(int)_InChannel1.Funcs - 1];
                                break;
                            case ConfigItem_E.Input_Ch1_CaptureBank:
                                cell.Value = _InChannel1.CaptureBankId.ToString();
                                break;
                            case ConfigItem_E.Input_Ch1_StartupEnable:
                                cbc.Value = cbc.Items[(bool)_InChannel1.TrigAtPowerOn ? 1 : 0];
                                break;
                            case ConfigItem_E.Input_Ch1_TestMode:
                                cbc.Value = cbc.Items[(int)_InChannel1.TestMode - 1];
                                break;

                            case ConfigItem_E.Input_Ch2_Function:
                                cbc.Value = cbc.Items[(int)_InChannel2.Funcs - 1];
                                break;
                            case ConfigItem_E.Input_Ch2_CaptureBank:
                                cell.Value = _InChannel2.CaptureBankId.ToString();
                                break;
                            case ConfigItem_E.Input_Ch2_StartupEnable:
                                cbc.Value = cbc.Items[(bool)_InChannel2.TrigAtPowerOn ? 1 : 0];
                                break;
                            case ConfigItem_E.Input_Ch2_TestMode:
                                cbc.Value = cbc.Items[(int)_InChannel2.TestMode - 1];
                                break;
                            case ConfigItem_E.Output_TrgBusyEnable:
                                // Output items read the output block directly and do not need the
                                // cached output channel fields.
                                cbc.Value = cbc.Items[(bool)_OutputOpt.OutputOpt.BEnableBusy ? 1 : 0];
                                break;
                            case ConfigItem_E.Output_Duration:
                                cell.Value = _OutputOpt.OutputOpt.DurationTime.ToString();
                                break;

                            case ConfigItem_E.Saving_OKImageMode:
                                // The image-saving modes share one enum, whose values 1 to 3
                                // select the three entries of the list built in Init.
                                cbc.Value = cbc.Items[(int)_ImageSavingOpt.OkImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_NGImageMode:
                                cbc.Value = cbc.Items[(int)_ImageSavingOpt.NgImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_ErrorImageMode:
                                cbc.Value = cbc.Items[(int)_ImageSavingOpt.ErrImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_UnstableImageMode:
                                cbc.Value = cbc.Items[(int)_ImageSavingOpt.UnstableImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_CapturedImageMode:
                                cbc.Value = cbc.Items[(int)_ImageSavingOpt.CamImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_ImgFormat:
                                // Image format values 1 and 2 select "BMP" and "JPEG".
                                cbc.Value = cbc.Items[(int)_ImageSavingOpt.ImageFormat - 1];
                                break;
                            case ConfigItem_E.Saving_Quality:
                                cell.Value = _ImageSavingOpt.ImageQuality.ToString();
                                break;
                            case ConfigItem_E.Saving_Binning:
                                cbc.Value = cbc.Items[(int)_ImageSavingOpt.Binning - 1];
                                break;
                            case ConfigItem_E.Saving_Mode:
                                // Saving mode values 1 to 3 select the three save-mode entries in
                                // list order.
                                cbc.Value = cbc.Items[(int)_ImageSavingOpt.SavingMode - 1];
                                break;
                            case ConfigItem_E.Saving_ImageCnt:
                                // The image count is shown as decimal text; Init limits it to 1 to
                                // 32.
                                cell.Value = _ImageSavingOpt.TrgSaveCount.ToString();
                                break;
                            case ConfigItem_E.SavingFtp_IPAddr:
                                // The FTP image-saving values are reached through
                                // FtpImageSavingOpt.Opt, which has to exist for these cells to
                                // load.
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.IpAddress;
                                break;
                            case ConfigItem_E.SavingFtp_User:
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.User;
                                break;
                            case ConfigItem_E.SavingFtp_Pwd:
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.Password;
                                break;
                            case ConfigItem_E.SavingFtp_PassiveMode:
                                cbc.Value = cbc.Items[(bool)_ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive ? 1 : 0];
                                break;
                            case ConfigItem_E.SavingFtp_Dir:
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.DirName;
                                break;
                            case ConfigItem_E.SavingFtp_KeepConnect:
                                cbc.Value = cbc.Items[(bool)_ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected ? 1 : 0];
                                break;
                            case ConfigItem_E.Misc_DataWithEnter:
                                cbc.Value = cbc.Items[(bool)_MiscOpt.MiscOpt.BLockEnterBtn ? 1 : 0];
                                break;
                            case ConfigItem_E.Misc_ReaderName:
                                // DeviceName is stored as protobuf bytes and shown decoded as
                                // UTF-8; UpdateTextCellValue encodes the edited name back the same
                                // way.
                                cell.Value = _GlobalOpt.DeviceName.ToStringUtf8();
                                break;
                            default:
                                // A leaf item with no case here keeps its previous cell value and
                                // is only logged at debug level.
                                ZTools.Logger.Debug("ConfigItem " + item.ConfigItem_E.ToString());
                                break;
                        }
                    }
                    else
                    {
                        ZTools.Logger.Error("ConfigItem Tag Empty " + item.ConfigItem_E.ToString());
                    }

                    
                }
                catch(Exception ex)
                {
                    // A failure on one cell is logged and the loop moves on, so one missing or
                    // short option block does not stop the rest from loading.
                    ZTools.Logger.Error(ex.ToString());
                }
                
            }
            // From here on, value changes come from the user and are handled as edits.
            isNoise = false;
        }
        private void ConfigTableView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string value = e.FormattedValue.ToString();
        }

        /// <summary>
        /// Validates the text of one value cell and stores it into the option field the cell stands
        /// for. It needs a reader and a ConfigItem with a Range; combo items are left to
        /// LastColumnComboSelectionChanged, and a null cell value is skipped. The text comes from
        /// the value parameter or, when that is null, from the cell's formatted value. Invalid text
        /// shows the item's error message and leaves the options unchanged, although the cell keeps
        /// the typed text; valid text is converted, stored and reported through
        /// UploadConfigHandler(true).
        /// </summary>
        private void UpdateTextCellValue(int rowIndex, int columnIndex, string value=null)
        {
            if (_ReaderHolder == null)
                return;

            DataGridViewCell cell = this.Rows[rowIndex].Cells[columnIndex];
            ConfigItem item = cell.Tag as ConfigItem;
            if (item == null || cell.Value ==null || item.Range == null || item.Range.ValueType ==  ValueType_E.Combox)
                return;

            if (value == null)
                value = cell.FormattedValue.ToString();

            // Both FTP passwords are masked as *** in the debug log; every other value is logged
            // as it is.
            bool isSecret = item.ConfigItem_E == ConfigItem_E.FTP_Pwd || item.ConfigItem_E == ConfigItem_E.SavingFtp_Pwd;
            ZTools.Logger.Debug($"UpdateTextCellValue:{rowIndex}:{columnIndex} = {(isSecret ? "***" : value)}");
            string strError ;
            // IsValidValue decides acceptance from the item's own rules. Nothing in this method
            // catches the conversions below: Convert.ToUInt16 throws FormatException for text that
            // is not a number and OverflowException for values above 65535.
            if (!item.IsValidValue(value, out strError))
            {
                MessageBox.Show(strError);
            }
            else
            {
                // Only the text items listed here are stored. IP and hex items have no case, so
                // for them this method only validates and raises the upload flag; their option
                // fields are written by _ZCellButton_OnClick.
                switch (item.ConfigItem_E)
                {
                    case ConfigItem_E.NwkSvr_TCPPort:
                        // Ports are stored as 16-bit unsigned values, so a value converts only
                        // when it lies between 0 and 65535.
                        _TcpServerOpt.Port = Convert.ToUInt16(value);
                        break;
                    case ConfigItem_E.NwkClient_TCPPort1:
                        _EthernetClient.TcpClients[0].Port= Convert.ToUInt16(value);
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
                        // A unit ID of 0 makes the group a master and makes sure MasterOpt exists;
                        // any other value makes it a slave with that ID, creating SlaveOpt if
                        // needed. For example "0" sets BMaster true, while "5" sets BMaster false
                        // and NSlaveId to 5. The block for the other role is left in place.
                        UInt16 i = Convert.ToUInt16(value);
                        _GroupingOpt.BMaster = (i == 0);
                        if(i == 0)
                        {
                            if (_GroupingOpt.MasterOpt == null)
                                _GroupingOpt.MasterOpt = new Ixtelin.Reader.Net.MasterOpt();
                        }
                        else
                        {
                            if (_GroupingOpt.SlaveOpt == null)
                                _GroupingOpt.SlaveOpt = new Ixtelin.Reader.Net.SlaveOpt();
                            _GroupingOpt.SlaveOpt.NSlaveId = i;
                        }
                        break;
                    case ConfigItem_E.Grp_DataCnt:
                        // MasterOpt is created when absent, so the data count is stored whatever
                        // the current role is.
                        if (_GroupingOpt.MasterOpt == null)
                            _GroupingOpt.MasterOpt = new Ixtelin.Reader.Net.MasterOpt();
                        _GroupingOpt.MasterOpt.NMultiHeadCodeCnt = Convert.ToUInt16(value);
                        break;
                    case ConfigItem_E.Match_Threshold:
                        // The threshold, compare values, channel bank IDs, output duration and
                        // image count below are all stored as 16-bit values converted from the
                        // typed digits.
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
                        // Writing to a channel needs _InChannel1 or _InChannel2 to have been set
                        // by UpdateReaderData.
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
                        // Image-saving FTP strings are stored as typed, through
                        // FtpImageSavingOpt.Opt.
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.User = value.ToString();
                        break;
                    case ConfigItem_E.SavingFtp_Pwd:
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.Password = value.ToString();
                        break;
                    case ConfigItem_E.SavingFtp_Dir:
                        _ImageSavingOpt.FtpImageSavingOpt.DirName = value.ToString();
                        break;
                    case ConfigItem_E.Misc_ReaderName:
                        // The name is encoded as UTF-8 bytes, matching the decoding in OnLoadSucc.
                        _GlobalOpt.DeviceName = Google.Protobuf.ByteString.CopyFromUtf8(value.ToString());
                        break;
                }
                // Reached only after validation succeeded, including for items that had no case
                // above.
                UploadConfigHandler?.Invoke(true);
            }
        }
        private void ConfigTableView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }
        private void ConfigTableView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ZTools.Logger.Debug("Cell EndEdit "+e.RowIndex.ToString());
          
        }

        /// <summary>
        /// The grid reuses its editing controls from cell to cell, so each handler is removed
        /// before it is added; otherwise one control would gain another subscription each time
        /// editing starts and the handler would run several times per event. Only editors in the
        /// value column, index 1, are hooked.
        /// </summary>
        private void ConfigTableView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.CurrentCell.ColumnIndex == 1 && e.Control is ComboBox)
            {
                ComboBox comboBox = e.Control as ComboBox;
                if (comboBox != null)
                {
                    comboBox.SelectedIndexChanged -= LastColumnComboSelectionChanged;
                    comboBox.SelectedIndexChanged += LastColumnComboSelectionChanged;
                }
            }
            else if (this.CurrentCell.ColumnIndex == 1 && e.Control is TextBox)
            {
                e.Control.KeyPress -= TextBox_KeyPress;
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.KeyPress += TextBox_KeyPress;
                }
            }
        }

        /// <summary>
        /// Filters typed characters in a value text box by the current cell's ConfigItem range.
        /// Setting e.Handled drops the character before the text box inserts it, so these rules act
        /// key by key, before UpdateTextCellValue validates the whole value.
        /// </summary>
        private void TextBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            TextBox ctl = sender as TextBox;
            if (ctl == null)
                return;
            // The item is looked up from the current cell, which is the cell whose editor raised
            // this event.
            ConfigItem item = this.CurrentCell.Tag as ConfigItem;
            if (item == null)
                return;
            string strValue = ctl.Text.Trim();

            switch(item.Range.ValueType)
            {
                // IP and hex values are changed only through the dialogs opened by the cell
                // button, so every key is dropped.
                case ValueType_E.IPAddress:
                case ValueType_E.HexStr:
                    e.Handled = true;
                    break;

                case ValueType_E.Int:
                    // Only digits and control keys such as Backspace pass through. A digit is
                    // rejected if the text with the digit in place of any selection would exceed
                    // Range.Maximum. For example, with a maximum of 255, "25" followed by '6'
                    // gives 256 and the key is dropped.
                    if(!Char.IsControl(e.KeyChar) &&  !Char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                    else if(Char.IsDigit(e.KeyChar))
                    {
                        strValue = ctl.Text.Remove(ctl.SelectionStart, ctl.SelectionLength).Insert(ctl.SelectionStart, e.KeyChar.ToString()).Trim();
                        if(strValue.Length > 0)
                        {
                            long iValue;
                            // long.TryParse fails for a digit string too long for a long, so such
                            // input is refused along with values above the maximum.
                            if(!long.TryParse(strValue, out iValue) || iValue > item.Range.Maximum)
                            {
                                e.Handled = true;
                            }
                        }

                    }
                    break;

                case ValueType_E.String:
                    // Text items refuse a key once the trimmed text already has Range.Maximum
                    // characters; a Maximum of 0 means no limit. With a maximum of 64, the 65th
                    // character is refused. The check counts the current text, not what the key
                    // would produce.
                    if (item.Range.Maximum > 0 && strValue.Length >= item.Range.Maximum)
                    {
                        e.Handled = true;
                    }
                    break;
            }
            ZTools.Logger.Debug("Key Pressed."+(item == null ? " item null": item.Name));
        }

        /// <summary>
        /// Stores a combo choice into the cached options as soon as the selection changes in the
        /// drop-down editor, before the cell value is committed. It does nothing until a load has
        /// set _GlobalOpt. Enum options take the selected index plus one, the reverse of the
        /// minus-one rule in OnLoadSucc, so choosing the third baud entry stores 3; two-entry
        /// options store true only for index 1. The upload flag is not raised here;
        /// ConfigTableView_CellValueChanged raises it when the cell's value changes.
        /// </summary>
        private void LastColumnComboSelectionChanged(object sender, EventArgs e)
        {
            Point curCell = this.CurrentCellAddress;
            DataGridViewComboBoxEditingControl ctl = sender as DataGridViewComboBoxEditingControl;
            ZTools.Logger.Debug("Row:"+CurrentCell.RowIndex.ToString()+" Col:"+CurrentCell.ColumnIndex.ToString()+" Selected Index:"+ctl.SelectedIndex.ToString());

            DataGridViewComboBoxCell curComboCell = this.CurrentCell as DataGridViewComboBoxCell;
            // Only combo cells tagged with a ConfigItem are handled, and only after a reader has
            // been loaded.
            if (curComboCell!= null && curComboCell.Tag is ConfigItem && _GlobalOpt != null)
            {
                ConfigItem item = curComboCell.Tag as ConfigItem;
                ZTools.Logger.Debug("Name:"+item.Name + ":" + item.ConfigItem_E.ToString());
                switch (item.ConfigItem_E)
                {
                    case ConfigItem_E.RS232_Baud:
                        _SerialPortOpt.Baudrate = (Comm.Baudrate_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.RS232_Parity:
                        _SerialPortOpt.Parity = (Comm.Parity_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.RS232_DataBits:
                        _SerialPortOpt.DataBits = (Comm.DataBits_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.RS232_StopBits:
                        _SerialPortOpt.StopBits = (Comm.StopBits_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.RS232_Enable:
                        // Enable flags are true only for index 1; index 0 stores false.
                        _SerialPortOpt.IsEnable = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.RS232_Mode:
                        _SerialPortOpt.CommMethod = (Comm.CommMethod_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.NwkSvr_Mode:
                        _TcpServerOpt.Enabled = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.NwkClient_Mode:
                        // Client mode sets both clients of a kind together: index 1 enables the
                        // two TCP clients and disables the two UDP clients, index 2 does the
                        // reverse, and index 0 disables all four.
                        _EthernetClient.TcpClients[0].Enabled = _EthernetClient.TcpClients[1].Enabled = (ctl.SelectedIndex == 1);
                        _EthernetClient.UdpClients[0].Enabled = _EthernetClient.UdpClients[1].Enabled = (ctl.SelectedIndex == 2);
                        break;
                    case ConfigItem_E.FTP_Enable:
                        _FtpOutputOpt.BEnable = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.FTP_SendAppend:
                        _FtpOutputOpt.BAppendData = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.FTP_PassiveMode:
                        _FtpOutputOpt.Opt.BPassive = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.FTP_AlwaysReq:
                        _FtpOutputOpt.Opt.BKeepConnected = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Data_AppendLen:
                        _DataFormatOpt.DataItemOpt.BAddDataLen = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Data_AppendChecksum:
                        _DataFormatOpt.DataItemOpt.BAddChksum = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Timing_TestModeOnStartup:
                        _TriggerOpt.BRunTestModeOnStartUp = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Timing_Mode:
                        // Trigger signal, read mode, data-send timing and grouping mode are stored
                        // as enum values one above the chosen index.
                        _TriggerOpt.TrigSignalOpt.TrigSignalE = (Ixtelin.Reader.Timing.TrigSignalOpt.Types.TrigSignal_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Read_Mode:
                        _TriggerOpt.TrigModeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Read_DataSentTiming:
                        _TriggerOpt.DataSendTimeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Grp_Mode:
                        _GroupingOpt.GrpMode = (Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Match_Enable:
                        _VerifyOpt.BEnableMatchLevel = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.DFmt_EnableJS:
                        _DataFormatOpt.BUseScrpit = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Append_Symbology:
                        _DataFormatOpt.DataItemOpt.BAddSymbology = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Append_BankID:
                        _DataFormatOpt.DataItemOpt.BAddBankId = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Append_ScanCounter:
                        _DataFormatOpt.DataItemOpt.BAddScanCnt = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Append_CodeCenter:
                        _DataFormatOpt.DataItemOpt.BAddCodeCenter = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Append_ImageName:
                        _DataFormatOpt.DataItemOpt.BAddImgFileName = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Append_ReadTime:
                        _DataFormatOpt.DataItemOpt.BAddReadTime = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.DataCmp_Mode:
                        _MiscOpt.MiscOpt.CompareTypeE = (Ixtelin.Reader.Misc.CompareType_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Input_Polarity:
                        _InputOpt.InputOpt.Polarity = (Ixtelin.Reader.Input.Polarity_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Input_Duration:
                        // Duration is taken from the selected text, not the index, so choosing
                        // "10" stores 10 rather than 3.
                        _InputOpt.InputOpt.DebounceTime = Convert.ToUInt16(ctl.Text);
                        break;
                    case ConfigItem_E.Input_Ch1_Function:
                        // Channel function choices store index plus one, so the first entry stores
                        // 1 and the second stores 2.
                        _InChannel1.Funcs = (Ixtelin.Reader.Input.Event_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Input_Ch1_StartupEnable:
                        _InChannel1.TrigAtPowerOn = (ctl.SelectedIndex == 1);
                        // Debug.Write output appears only in debug builds.
                        System.Diagnostics.Debug.Write("TrigAtPowerOn:"+ _InChannel1.TrigAtPowerOn);
                        break;
                    case ConfigItem_E.Input_Ch1_TestMode:
                        _InChannel1.TestMode = (Ixtelin.Reader.Input.TestMode_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Input_Ch2_Function:
                        _InChannel2.Funcs = (Ixtelin.Reader.Input.Event_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Input_Ch2_StartupEnable:
                        _InChannel2.TrigAtPowerOn = (ctl.SelectedIndex == 1);
                        System.Diagnostics.Debug.Write("TrigAtPowerOn:" + _InChannel2.TrigAtPowerOn);
                        break;
                    case ConfigItem_E.Input_Ch2_TestMode:
                        _InChannel2.TestMode = (Ixtelin.Reader.Input.TestMode_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Output_TrgBusyEnable:
                        _OutputOpt.OutputOpt.BEnableBusy = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Saving_OKImageMode:
                        // The image-saving modes use the same three-entry order for every kind of
                        // image, mapped to enum values 1 to 3.
                        _ImageSavingOpt.OkImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_NGImageMode:
                        _ImageSavingOpt.NgImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_ErrorImageMode:
                        _ImageSavingOpt.ErrImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_UnstableImageMode:
                        _ImageSavingOpt.UnstableImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_CapturedImageMode:
                        _ImageSavingOpt.CamImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_ImgFormat:
                        _ImageSavingOpt.ImageFormat = (Ixtelin.Reader.Imgsaving.ImageFormat_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_Quality:
                        _ImageSavingOpt.ImageQuality = ctl.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.Saving_Binning:
                        _ImageSavingOpt.Binning = (Ixtelin.Reader.Imgsaving.Binning_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_Mode:
                        _ImageSavingOpt.SavingMode = (Ixtelin.Reader.Imgsaving.SavingMode_E)(ctl.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.SavingFtp_PassiveMode:
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.SavingFtp_KeepConnect:
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Misc_DataWithEnter:
                        _MiscOpt.MiscOpt.BLockEnterBtn = (ctl.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.FBus_Type:
                        // The fieldbus list order Disable, EthernetIP, Profinet, Modbus, SSI is
                        // stored as enum values 1 to 5.
                        _FieldbusOpt.FieldbusType = (Ixtelin.Reader.Net.Fbus.FieldbusOpt.Types.FieldbusType_E)(ctl.SelectedIndex + 1);
                        break;
                }

            }

        }

        /// <summary>
        /// Leaving a cell normally hides the floating button, but when the pointer has moved onto
        /// the button itself it stays visible so it can be clicked. The button bounds are given
        /// relative to the grid and are converted to screen coordinates to compare with
        /// Control.MousePosition.
        /// </summary>
        private void ConfigTableView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (((DataGridView)sender).RectangleToScreen(_ZCellButton.Bounds).Contains(Control.MousePosition))
                return;

            if (_ZCellButton.Visible) _ZCellButton?.HideCellButton();
        }

        /// <summary>
        /// Shows the button only over cells edited through a dialog: array, IP and hex items, which
        /// CreateSubItems made read-only. Header cells with negative indexes and rows whose cell
        /// has no ConfigItem or Range are skipped.
        /// </summary>
        private void ConfigTableView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            DataGridViewCell cell = this.Rows[e.RowIndex].Cells[e.ColumnIndex];
            ConfigItem item = cell.Tag as ConfigItem;
            if (item == null || item.Range == null)
                return;

            if (item.Range.ValueType == ValueType_E.ArrayString || item.Range.ValueType == ValueType_E.IPAddress || item.Range.ValueType == ValueType_E.HexStr)
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }
        }

        /// <summary>
        /// Opens the editor for the cell the button was shown over and writes the result into both
        /// the cell and the matching option field. Nothing happens when the cell has no ConfigItem,
        /// Range or value, or when the dialog is cancelled.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            DataGridViewCell cell = this.Rows[e.RowIndex].Cells[e.ColumnIndex];
            ConfigItem item = cell.Tag as ConfigItem;
            if (item == null || cell.Value == null || item.Range == null)
                return;

            switch (item.Range.ValueType)
            {
                case ValueType_E.IPAddress:
                    {
                        DlgInputIPAddress dlg = new DlgInputIPAddress();
                        // The dialog starts from the cell's current text.
                        dlg.IPAddress = cell.Value.ToString();
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            // Setting cell.Value raises CellValueChanged at once, which marks the
                            // row yellow and, through UpdateTextCellValue, validates the text and
                            // invokes UploadConfigHandler; the switch below then writes the option
                            // field.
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
                    }
                    break;
                case ValueType_E.HexStr:
                    {
                        // The dialog receives Range.Maximum from the item, for example 64 for the
                        // prefix and 1 for each separator, as set in Init.
                        DlgInputHexString dlg = new DlgInputHexString(item.Range.Maximum);
                        
                        // The cell's hex text is turned back into bytes for the dialog; on OK the
                        // bytes are formatted as hex again for the cell, and the option gets a
                        // ByteString parsed from that same cell text, so cell and option hold the
                        // same bytes.
                        dlg.HexString = BinaryConverter.HexStringToBinary(cell.Value.ToString());
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            cell.Value = dlg.HexString.ToHexString();
                            Google.Protobuf.ByteString buf = Google.Protobuf.ByteString.CopyFrom(BinaryConverter.HexStringToBinary(cell.Value.ToString()));
                            switch (item.ConfigItem_E)
                            {
                                case ConfigItem_E.Data_Prefix:
                                    _DataFormatOpt.Prefix = buf;
                                    break;
                                case ConfigItem_E.Data_Suffix:
                                    _DataFormatOpt.Suffix = buf;
                                    break;
                                case ConfigItem_E.Data_Separator:
                                    _DataFormatOpt.PartitionMark = buf;
                                    break;
                                case ConfigItem_E.Data_InnerSeparator:
                                    _DataFormatOpt.InterDelimiter = buf;
                                    break;
                                case ConfigItem_E.Timing_TrigOnCmd:
                                    _TriggerOpt.TrigCommand = buf;
                                    break;
                                case ConfigItem_E.Timing_TrigOffCmd:
                                    _TriggerOpt.UntrigCommand = buf;
                                    break;
                                case ConfigItem_E.Read_ErrorString:
                                    _TriggerOpt.ErrReadMsg = buf;
                                    break;
                                case ConfigItem_E.DataCmp_Preset:
                                    _MiscOpt.MiscOpt.Preset = buf;
                                    break;
                            }
                        }
                    }
                    break;

                case ValueType_E.ArrayString:
                    // 暂不支持此类型
                    ZTools.Logger.Error("暂不支持此类型");
                    break;
            }

        }

        /// <summary>
        /// Builds the whole ConfigItem tree and then calls UpdateUI to create the rows. The English
        /// and Chinese branches must build the same items with the same ids, list lengths and list
        /// order, because OnLoadSucc and LastColumnComboSelectionChanged map list positions to
        /// option values without regard to language. Groups hold SubItems; leaves are combo lists,
        /// enable/disable pairs, IP, port, hex, integer or string controls with the ranges given
        /// here.
        /// </summary>
        private void Init()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                // Each group needs SubItems set before CreateSubItems runs, because a group row
                // iterates over its children.
                ConfigItem item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();
                item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232 communication"));
                // Baud list positions 0 to 4 correspond to stored values 1 to 5, so a new rate
                // must be added where it sits in the enum.
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "Baud Rate", new string[] { "9600", "19200", "38400", "57600", "115200" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "Data Bits", new string[] { "7", "8" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "Stop Bit", new string[] { "1", "2" }));
                // Parity positions 0 to 2 are stored as values 1 to 3.
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "Parity", new string[] { "None", "Even", "Odd" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "Communication method", new string[] { "None", "Pass Retry", "Ack/Nak" }));

                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "Ethernet");
                _ConfigItems.Add(item);

                // Ethernet nests another level: local IP settings, the data server and the data
                // client, and the client holds separate TCP and UDP groups.
                ConfigItem item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP settings");
                item.SubItems = new List<ConfigItem>() { item1 };
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP Address"));
                item1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "Subnet Mask"));
                item1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "Dafault Gateway"));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "Ethernet data(server)");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                // Two entries, stored as Enabled false for index 0 and true for index 1.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "Communication method", new string[] { "Not used", "TCP" }));
                item1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port(Waiting)"));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "Ethernet data(client)");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "Communication method", new string[] { "Not used", "TCP", "UDP" }));
                item1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port"));
                ConfigItem item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP settings");
                // This replaces the client's list with its first entry and the TCP group, so the
                // client group ends up with the mode entry, TCP settings and, after the next
                // additions, UDP settings.
                item1.SubItems = new List<ConfigItem>() { item1.SubItems[0], item2 };
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP address（Connection1）"));
                item2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "Port（Connection1）"));
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP address（Connection2）"));
                item2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "Port（Connection2）"));

                // The UDP group reuses the GRP3_TCP id; no switch in this class has a case for
                // group ids, only for leaf items.
                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP settings");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP address（Connection1）"));
                item2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "Port（Connection1）"));
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IPaddress（Connection2）"));
                item2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "Port（Connection2）"));

                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "Industrial Agreements");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();
                // Five entries stored as fieldbus values 1 to 5 in this order.
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC communication protocol", new string[] { "Disable", "EthernetIP", "Profinet", "Modbus", "SSI" }));

                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "Format");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();
                // Hex controls take a minimum and a maximum; the maximum is later passed to
                // DlgInputHexString, 64 for prefix and suffix and 1 for each separator.
                item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "Prefix", 0, 64));
                item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "Suffix", 0, 64));
                item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "Partition mark", 0, 1));
                item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "Inter-delimiter", 0, 1));
                item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "Append Data Size"));
                item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "Append Checksum"));

                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "Operation");
                _ConfigItems.Add(item);

                item1= ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "Working");
                item.SubItems = new List<ConfigItem>();
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "Test mode on startup"));
                // Two trigger modes, stored as values 1 and 2.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "Trigger Mode", new string[] { "Level Trigger", "Single pulse Trigger" }));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "Trigger on command", 0, 64));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "Trigger off command", 0, 64));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "Reading behavior");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                // Three read modes and two send-timing entries, stored as their position plus one.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "Reading Mode", new string[] { "Single", "Continuous", "Burst read" }));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "Data Transmission", new string[] { "Send after read", "Send after Trigger off" }));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "Read error string", 0, 64));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "Master/Slave");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                // Grouping mode entries map to values 1 to 3 in this order.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "Operation Setting", new string[] { "Not used", "Multi Drop", "Multi Head" }));
                item1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "Group Name", 0, 64));
                // Unit ID ranges from 0 to 255; 0 is turned into master mode by
                // UpdateTextCellValue, so one field covers both roles.
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "Unit ID", 0, 255));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "Number of codes read", 1, 255));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "Edit Data");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "Edit data by script"));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "Comparison");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "Type", new string[] { "Normal", "Sequential" }));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "Origin", 0, 255));
                // Integer limits also drive TextBox_KeyPress: with Length capped at 49, typing "4"
                // then "9" is allowed, but "5" then "0" is refused at the second key.
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "Length", 0, 49));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "Increment", 1, 255));
                // The preset is a hex control with a maximum of 255, which is passed on to its
                // dialog.
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "Preset Data", 0, 255));

                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input terminal");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "Polarity", new string[] { "Norm.open", "Norm.closed" }));
                // Duration is offered as a fixed list of text values that
                // LastColumnComboSelectionChanged parses as numbers, so each entry must stay a
                // plain number that fits 16 bits.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "Duration (ms)", new string[] { "1", "2", "10" }));

                // Both input channels share this two-entry function list, stored as values 1 and
                // 2.
                string[] items = new string[]{"Disable", "Trigger"};
                // The IN1, IN2 and output groups reuse the GRP2_Input id; the entries inside them
                // carry their own ids.
                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "IN1 Function");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "Function",items));
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "Power-on trigger"));
                // Test mode entries map to values 1 and 2 in this order.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "Test Mode", new string[] { "Readrate test", "Tact test" }));


                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "IN2 Function");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch2_Function, "Function",items));
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch2_StartupEnable, "Power-on trigger"));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch2_TestMode, "Test Mode", new string[] { "Readrate test", "Tact test" }));
                

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Output terminal");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "TRG BUSY at Power-On"));
                // Output duration accepts 1 to 5000; a digit that would make the text exceed 5000,
                // such as the last "1" of "5001", is refused by TextBox_KeyPress.
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "Duration (ms)", 1, 5000));

                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "Saving Images");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();
                // OK and error images share a three-entry list stored as ImgSaving_E values 1 to
                // 3.
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK Image", new string[] { "Disable", "Save to RAM", "Save to FTP" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error Image", new string[] { "Disable", "Save to RAM", "Save to FTP" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "Format", new string[] { "BMP", "JPEG" }));
                // Three save modes, stored as values 1 to 3 in this order.
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "Image save mode", new string[] { "Save the latest image", "Save images after Trigger input on", "Save images before Trigger input off" }));
                item.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "Count", 1, 32));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "Image save FTP Settings");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                // The FTP server address is edited through the IP dialog; user name and password
                // are plain strings limited to 64 characters.
                item1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP address"));
                item1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "User name", 0, 64));
                item1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "Password", 0, 64));

                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "Other");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();
                // The device name is limited to 64 characters while typing and is stored as UTF-8
                // bytes.
                item.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "Device name", 0, 64));
                // Applies a 9 pt Arial font to each child control currently on the grid; the
                // Chinese branch leaves fonts as they are.
                foreach (Control ctl in this.Controls)
                {
                    ctl.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
                }
            }
            else
            {
                // Mirrors the English branch item for item; only the labels differ, and the
                // channel function list below comes from the resource file.
                ConfigItem item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();
                item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232通信"));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "波特率", new string[] { "9600", "19200", "38400", "57600", "115200" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "数据位", new string[] { "7", "8" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "停止位", new string[] { "1", "2" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "校验位", new string[] { "无", "偶校验", "奇校验" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "通信模式", new string[] { "None", "Pass Retry", "Ack/Nak" }));

                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "以太网");
                _ConfigItems.Add(item);

                ConfigItem item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP设置");
                item.SubItems = new List<ConfigItem>() { item1 };
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP地址"));
                item1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "子网掩码"));
                item1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "网关"));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "数据Server");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "通信方式", new string[] { "禁用", "TCP" }));
                item1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "数据Client");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "通信方式", new string[] { "禁用", "TCP", "UDP" }));
                item1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));
                ConfigItem item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP设置");
                item1.SubItems = new List<ConfigItem>() { item1.SubItems[0], item2 };
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP地址（连接1）"));
                item2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "端口号（连接1）"));
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP地址（连接2）"));
                item2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "端口号（连接2）"));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP设置");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP地址（连接1）"));
                item2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "端口号（连接1）"));
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IP地址（连接2）"));
                item2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "端口号（连接2）"));

                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "工业协议");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC通信协议", new string[] { "禁用", "EthernetIP", "Profinet", "Modbus", "SSI" }));

                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "数据格式");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();
                item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "报头", 0, 64));
                item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "报尾", 0, 64));
                item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "分隔符", 0, 1));
                item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "内部分隔符", 0, 1));
                item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "附加数据长度"));
                item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "附加校验和"));

                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "操作模式");
                _ConfigItems.Add(item);

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "触发器输入");
                item.SubItems = new List<ConfigItem>();
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "上电启动测试模式"));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "触发方式", new string[] { "电平", "单脉冲" }));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "触发开命令字符", 0, 64));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "触发关命令字符", 0, 64));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "读取操作");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "读取模式", new string[] { "单个读取", "连续读取", "突发模式" }));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "数据发送时间", new string[] { "读取后发送", "关闭时间后发送" }));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "读取错误字符串", 0, 64));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "主从站");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "工作模式", new string[] { "禁用", "多站通信", "多读取头" }));
                item1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "分组名称", 0, 64));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "站ID", 0, 255));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "多读取头模式时读取数据个数", 1, 255));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "数据编辑");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "使用脚本"));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "对比");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "对比方法", new string[] { "常规", "连号" }));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "初始值", 0, 255));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "位数", 0, 49));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "增量", 1, 255));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "预设值", 0, 255));

                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子通用");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "极性", new string[] { "常开", "常闭" }));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "持续时间 ms", new string[] { "1", "2", "10" }));

                // The function labels come from resources in this branch but still form two
                // entries in the same order as the English list.
                string[] items = new string[]{IDManager.Properties.Resources.CFG_DISABLE, IDManager.Properties.Resources.INTERM_TIMING };
                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子1");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "功能", items));
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "启动时状态"));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "测试模式", new string[] { "读取率测试", "节拍测试" }));


                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子2");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch2_Function, "功能", items));
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch2_StartupEnable, "启动时状态"));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch2_TestMode, "测试模式", new string[] { "读取率测试", "节拍测试" }));


                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输出端子");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "上电时TRG BUSY"));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "持续时间 ms", 1, 5000));

                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "图像保存");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK图像", new string[] { "不保存", "保存RAM", "保存到FTP" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error图像", new string[] { "不保存", "保存RAM", "保存到FTP" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "图像格式", new string[] { "BMP", "JPEG" }));
                item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "图像保存模式", new string[] { "保存最后一张", "保存触发开始指定数量", "保存触发结束前指定数量" }));
                item.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "保存图像数量", 1, 32));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "图像保存FTP设置");
                item.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP地址"));
                item1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "用户名", 0, 64));
                item1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "密码", 0, 64));

                item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "其他");
                _ConfigItems.Add(item);
                item.SubItems = new List<ConfigItem>();
                item.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "读码器名称", 0, 64));
            }

            // Rows are built once here; loading a reader later only changes cell values, so the
            // tree keeps the labels of the language selected when the grid was constructed.
            UpdateUI(_ConfigItems);
        }

        /// <summary>
        /// create Treenode list
        /// </summary>
        /// <param name="root"></param>
        /// <param name="item"></param>
        private void CreateSubItems(AdvancedDataGridView.TreeGridNode root, ConfigItem item)
        {
            // Adds one item as a row under root, or at the top level when root is null, and
            // recurses into groups; a null item adds nothing.
            if (item == null)
                return;
            // A bold version of the grid's default font is made for group rows; it is created on
            // every call, leaves included.
            Font ft = new Font(this.DefaultCellStyle.Font, FontStyle.Bold);

            if (!item.IsGroupTitle)
            {
                // A leaf gets its value cell from the factory, which is also where OnLoadSucc
                // later finds it.
                AdvancedDataGridView.TreeGridNode rn = root == null ? this.Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item)) : root.Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item));

                // Dialog-edited types are read-only, so they cannot be typed into and the floating
                // button is their only editor. Leaves must have a Range, which is read here
                // without a null check.
                rn.ReadOnly = item.Range.ValueType == ValueType_E.IPAddress || item.Range.ValueType == ValueType_E.HexStr || item.Range.ValueType == ValueType_E.ArrayString;
            }
            else
            {
                // Group rows are read-only, bold and light grey, and their children are added
                // under them in list order.
                AdvancedDataGridView.TreeGridNode tn = root == null ? this.Nodes.Add(item.Name) : root.Nodes.Add(item.Name);
                tn.ImageIndex = 0;
                tn.DefaultCellStyle.Font = ft;
                tn.DefaultCellStyle.BackColor = Color.LightGray;
                tn.ReadOnly = true;
                foreach (ConfigItem ci in item.SubItems)
                {
                    CreateSubItems(tn, ci);
                }
            }
        }

        /// <summary>
        /// Creates rows for the top-level items, then expands three levels of nodes. The deepest
        /// groups built in Init sit at the third level (Ethernet, then the client, then TCP or
        /// UDP), so every group ends up open; a group nested one level deeper would stay collapsed.
        /// </summary>
        void UpdateUI(List<ConfigItem> configItems)
        {
            foreach (ConfigItem item in configItems)
            {
                CreateSubItems(null, item);
            }
            foreach (AdvancedDataGridView.TreeGridNode node in this.Nodes)
            {
                ExpandNode(node);
                foreach (AdvancedDataGridView.TreeGridNode n1 in node.Nodes)
                {
                    ExpandNode(n1);
                    foreach (AdvancedDataGridView.TreeGridNode n2 in n1.Nodes)
                    {
                        ExpandNode(n2);
                    }
                }
            }
        }

        /// <summary>
        /// KeyDown 处理主动换行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfigTableView_KeyDown(object sender, KeyEventArgs e)
        {
            // Stops Enter from reaching the grid's default handling, which moves the current cell
            // down a row; SuppressKeyPress also drops the KeyPress that would follow.
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;

        }
    }
}
