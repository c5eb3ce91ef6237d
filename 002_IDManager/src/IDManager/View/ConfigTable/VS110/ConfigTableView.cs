/*
 * Shows a connected code reader's settings as a two-column tree grid and writes the user's edits
 * back into the reader's option objects. Init builds a tree of ConfigItem groups with English or
 * Chinese labels, chosen by AppConfig.Instance.Lan, and UpdateUI turns that tree into grid nodes
 * whose value cells come from a cell factory. SetReader must run before OnLoadSucc, which calls
 * UpdateReaderData to cache references to the option sub-objects and then copies each setting into
 * its cell while isNoise is set. Edits return by three routes: typed text through CellValueChanged
 * and UpdateTextCellValue, drop-down choices through LastColumnComboSelectionChanged, and IP or
 * hex values through the floating cell button's dialogs. All three routes write into the cached
 * option objects, and UploadConfigHandler is raised with true to report a pending change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

using IDManager.Common;
using IDManager.View.Bank;
using IDManager.DAL;
using IDManager.CommonUtility;
using Ixtelin.Reader.Serial;
using Ixtelin.Reader;
using Ixtelin.Reader.Net;
using Ixtelin.Reader.Imgsaving;
using Ixtelin.Reader.Misc;
using Ixtelin.Reader.Verifier;
using Ixtelin.Reader.Timing;
using Ixtelin.Reader.Datafmt;
using Ixtelin.Reader.Input;
using Ixtelin.Reader.Output;
using ZTools;
using ZTools.UI.DataGrid;
using iVision.UI;
using Ixtelin.Reader.Ftp;
using Ixtelin.Reader.Net.Fbus;
using IDManager.Properties;
using IDManager.View.Common.View;
using Event_E = Ixtelin.Reader.Input.Event_E;
using Point = System.Drawing.Point;

namespace IDManager.View.ConfigTable.VS110
{
    /// <summary>
    /// A tree grid of reader settings. The fields below cache references to option sub-objects
    /// taken from the reader, and every edit handler writes into the objects these fields point to.
    /// The grid members used here but not declared, such as Nodes, _ReaderHolder and
    /// UploadConfigHandler, come from the IConfigTable base type.
    /// </summary>
    class ConfigTableView : IConfigTable
    {
        /// <summary>
        /// Floating button drawn over a value cell. CellMouseEnter shows it for password, IPv4 and
        /// hex items, and _ZCellButton_OnClick opens the matching input dialog. It is the only way
        /// to change those cells, because CreateSubItems makes their nodes read-only.
        /// </summary>
        ZCellButton _ZCellButton = null;

        /// <summary>
        /// Only wraps and stores the reader; nothing is read from it yet. The first read happens in
        /// OnLoadSucc. Until this has run, OnLoadSucc shows a warning and returns, and
        /// UpdateTextCellValue ignores edits.
        /// </summary>
        public void SetReader(Reader reader)
        {
            _ReaderHolder = new BaseReaderHelper(reader);
        }

        /// <summary>
        /// Refreshes every cached option reference from the wrapped reader. It runs at the start of
        /// each OnLoadSucc, so a new load points the handlers at the reader's current objects.
        /// Sections reached through ?. become null when a parent is missing. The serial section and
        /// NormalConfig on Reader are dereferenced directly, so they must be present.
        /// </summary>
        private void UpdateReaderData()
        {
            _GlobalOpt = _ReaderHolder.GlobalOpt();
            // Debug.Assert is compiled only into debug builds. In a release build a null GlobalOpt
            // is not reported here and fails at the next line instead.
            System.Diagnostics.Debug.Assert(_GlobalOpt != null, "GlobalOpt is null");

            _SerialPortOpt = _GlobalOpt.SerialPortOpt.SerialPortOpt;
            // The Ethernet chain uses null-conditional access. If the reader has no Ethernet
            // section, these five fields become null, and the matching cases in OnLoadSucc throw
            // inside its per-cell try block, where the error is logged and the loop moves on to
            // the next cell.
            _TcpServerOpt = _GlobalOpt.EthernetOpt?.EthernetServerOpt?.TcpServerOpt;
            _EthernetClient = _GlobalOpt.EthernetOpt?.EthernetClientOpt;
            _FieldbusOpt = _GlobalOpt.EthernetOpt?.FieldbusOpt;
            _FtpOutputOpt = _GlobalOpt.EthernetOpt?.FtpOutputOpt;
            _GroupingOpt = _GlobalOpt.EthernetOpt?.GroupingOpt;
            _MiscOpt = _ReaderHolder.Reader.NormalConfig().MiscOpt;
            _ImageSavingOpt = _ReaderHolder.Reader?.NormalConfig()?.ImageOpt?.ImageSavingOpt;
            _DataFormatOpt = _ReaderHolder.Reader?.NormalConfig()?.FormatOpt?.DataFormat;
            _VerifyOpt = _ReaderHolder.Reader?.NormalConfig()?.VerifyOpt;
            _TriggerOpt = _ReaderHolder.Reader.NormalConfig()?.TriggerOpt?.TriggerOpt;
            _InputOpt = _ReaderHolder.Reader.InputOpt();
            _OutputOpt = _ReaderHolder.Reader.OutputOpt();

            // Channel references are replaced only when the input section has at least two
            // channels and the output section at least three. Otherwise the fields keep whatever
            // they held before, which is null on the first load. The channel cases in OnLoadSucc
            // and in the edit handlers then fail for that cell.
            if (_InputOpt != null && _OutputOpt != null &&
                _InputOpt.InputOpt != null &&
                _InputOpt.InputOpt.Channels.Count >= 2 &&
                _OutputOpt.OutputOpt != null &&
                _OutputOpt.OutputOpt.Channels.Count >= 3)
            {
                // Channel 0 and channel 1 of the input section back the Input_Ch1_* and
                // Input_Ch2_* items respectively.
                _InChannel1 = _InputOpt.InputOpt.Channels[0];
                _InChannel2 = _InputOpt.InputOpt.Channels[1];
                OutChannel1 = _OutputOpt.OutputOpt.Channels[0];
                OutChannel2 = _OutputOpt.OutputOpt.Channels[1];
                OutChannel3 = _OutputOpt.OutputOpt.Channels[2];
            }
        }

        /// <summary>
        /// Creates the value cell for each leaf ConfigItem in CreateSubItems and keeps them in
        /// AllCells, which OnLoadSucc walks to fill values. Each such cell is expected to carry its
        /// ConfigItem in Tag; OnLoadSucc logs an error for a cell without one.
        /// </summary>
        DataGridViewCellFactory _DataGridViewCellFactory = new DataGridViewCellFactory();
        /// <summary>
        /// Top-level groups in display order. Init fills this list once and hands it to UpdateUI,
        /// which renders it recursively.
        /// </summary>
        List<ConfigItem> _ConfigItems = new List<ConfigItem>();
        Dictionary<string, ConfigItem> _ConfigItemDict = new Dictionary<string, ConfigItem>();

        #region    Reader root subconfigure
        /// <summary>
        /// Cached references that UpdateReaderData replaces on every load. They stay null until the
        /// first successful OnLoadSucc. LastColumnComboSelectionChanged checks only _GlobalOpt
        /// before writing into the others.
        /// </summary>
        GlobalOpt _GlobalOpt = null;
        Ixtelin.Reader.Serial.SerialPortOpt _SerialPortOpt = null;
        TCPServerOpt _TcpServerOpt = null;
        EthernetClientOpt _EthernetClient = null;
        Ixtelin.Reader.Net.Fbus.FieldbusOpt _FieldbusOpt = null;
        FtpOutputOpt _FtpOutputOpt = null;
        GroupingOpt _GroupingOpt = null;

        SetMiscOpt _MiscOpt = null;
        ImageSavingOpt _ImageSavingOpt = null;
        DataFormatOpt _DataFormatOpt = null;
        SetVerifyOpt _VerifyOpt = null;
        TriggerOpt _TriggerOpt = null;
        SetInputOpt _InputOpt = null;
        SetOutputOpt _OutputOpt = null;
        /// <summary>
        /// The first two input channels and the first three output channels, taken by position in
        /// UpdateReaderData.
        /// </summary>
        InputChannelOpt _InChannel1 = null;
        InputChannelOpt _InChannel2 = null;

        OutputChannelOpt OutChannel1 = null;
        OutputChannelOpt OutChannel2 = null;
        OutputChannelOpt OutChannel3 = null;

        /// <summary>
        /// True while the code itself writes cell values, so that CellValueChanged does not treat
        /// those writes as user edits. It starts true, so nothing typed before the first completed
        /// load is written back, and OnLoadSucc clears it only after every cell has been filled.
        /// </summary>
        bool isNoise = true;
        #endregion

        /// <summary>
        /// Sets up the two columns, the edit behaviour and the event handlers, then builds the
        /// whole settings tree through Init. No reader is needed at this point; values appear only
        /// after SetReader and OnLoadSucc.
        /// </summary>
        public ConfigTableView()
        {
            // Custom double-buffered painting with full repaint on resize, which keeps the grid
            // from flickering while nodes expand and rows are recoloured.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.Selectable | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);

            #region 列头信息
            // Leaves exactly two columns: the tree column holds item names and the text column
            // holds values. Handlers throughout address the value as Cells[1] and check
            // ColumnIndex == 1, so this order must be kept.
            Columns.Clear();

            AdvancedDataGridView.TreeGridColumn Column1 = new AdvancedDataGridView.TreeGridColumn();
            DataGridViewTextBoxColumn Column2 = new DataGridViewTextBoxColumn();
            
            Column1.Name = "Column1";
            // The header text follows the same language switch that Init uses for item labels.
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                Column1.HeaderText = "Item";
            }
            else
            {
                Column1.HeaderText = "设置项";
            }
            // Keeps enough room for indented item names three tree levels deep.
            Column1.MinimumWidth = 300;
            Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column1.DefaultNodeImage = null;

            Column2.Name = "Column2";
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                Column2.HeaderText = "Value";
            }
            else
            {
                Column2.HeaderText = "参数值";
            }
            // Width is only the starting size; Fill mode makes the value column take all the width
            // the name column leaves.
            Column2.Width = 100;
            Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns.AddRange(new[] { Column1, Column2 });
            #endregion

            // Editing starts as soon as a cell gets focus. That immediately raises
            // EditingControlShowing, which attaches the combo selection handler and the key filter
            // before the user types or picks anything.
            this.EditMode = DataGridViewEditMode.EditOnEnter;
            this.ReadOnly = false;
            // The row set is fixed by Init, so users may neither add nor delete rows.
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.EditMode = DataGridViewEditMode.EditOnEnter;

            this.CellBeginEdit += ConfigTableView_CellBeginEdit;
            this.DoubleBuffered = true;

            // The button is hosted on this grid so it can be placed over a given cell. Its clicks
            // go to _ZCellButton_OnClick, which receives the row and column.
            _ZCellButton = new ZCellButton(this);
            _ZCellButton.OnClick += _ZCellButton_OnClick;

            // Enter and leave together show and hide the floating button as the pointer moves
            // between cells.
            this.CellMouseEnter += ConfigTableView_CellMouseEnter;
            this.CellMouseLeave += ConfigTableView_CellMouseLeave;
            this.CellBeginEdit += ConfigTableView_CellBeginEdit;
            this.CellEndEdit += ConfigTableView_CellEndEdit;
            this.CellValidating += ConfigTableView_CellValidating;
            this.KeyDown += ConfigTableView_KeyDown;
            // The editing control is shared between cells; this handler re-attaches the right key
            // and selection handlers every time it is shown.
            this.EditingControlShowing += ConfigTableView_EditingControlShowing;
            // This is the write-back route for typed values and the place where edited rows are
            // marked yellow.
            this.CellValueChanged += ConfigTableView_CellValueChanged;
            // With a handler attached, DataGridView does not show its own error dialog; the
            // exception is only logged.
            this.DataError += ConfigTableView_DataError;

            // Init runs last because CreateSubItems adds nodes that need the two columns defined
            // above.
            Init();
        }

        /// <summary>
        /// Runs for every value change, whether the user made it or code did. Header events (row
        /// -1) are skipped. The text colour is reset first, even during loading. When isNoise is
        /// clear, the typed value goes through UpdateTextCellValue and the whole row turns yellow
        /// to show an unsent change. For combo cells the model was already updated by
        /// LastColumnComboSelectionChanged, so this only raises UploadConfigHandler and colours the
        /// cell.
        /// </summary>
        private void ConfigTableView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            DataGridViewRow currRow = Rows[e.RowIndex];
            currRow.DefaultCellStyle.ForeColor = Color.Black;

            if (isNoise) return;

            // now text edited
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex);

            // The row is marked whatever UpdateTextCellValue decided about the value. OnLoadSucc
            // turns it back to white on the next load.
            currRow.DefaultCellStyle.BackColor = Color.Yellow;

            // update combobox cell's color
            DataGridViewComboBoxCell cell = Rows[e.RowIndex].Cells[1] as DataGridViewComboBoxCell;
            // A combo cell shows its own BackColor only in flat style, so FlatStyle is switched
            // before the cell is painted yellow.
            if (cell != null)
            {
                UploadConfigHandler?.Invoke(true);
                cell.FlatStyle = FlatStyle.Flat;
                cell.Style.BackColor = Color.Yellow;
            }
        }

        #region DataError Handler
        /// <summary>
        /// Any cell value the grid cannot format ends up here. For example, a combo cell given text
        /// that is not one of its Items raises this event instead of a dialog.
        /// </summary>
        private void ConfigTableView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Logger.Error(e.Exception.ToString());
        }
        #endregion

        /// <summary>
        /// Fills every value cell from the reader. It needs SetReader to have run; otherwise it
        /// shows a warning in the current language and returns. It sets isNoise, refreshes the
        /// cached references, then visits each factory cell: it resets the colours, reads the
        /// ConfigItem from Tag, and picks the source field by ConfigItem_E. Each cell has its own
        /// try block, so one missing section or out-of-range index is logged and the remaining
        /// cells still load. Clearing isNoise at the end turns edit tracking back on.
        /// </summary>
        public override void OnLoadSucc()
        {
            if (_ReaderHolder == null)
            {
                if (IDManager.Common.AppConfig.Instance.Lan == "en")
                {
                    IDManager.CommonUtility.ShowMessage.Warn("Please connect the device first", "Tips");
                }
                else
                {
                    IDManager.CommonUtility.ShowMessage.Warn("请先连接设备", "提示");
                }
                return;
            }

            // Must be set before the first cell write; otherwise each loaded value would be
            // handled as an edit, marked yellow and written back.
            isNoise = true;
            UpdateReaderData();

            foreach (var cell in _DataGridViewCellFactory.AllCells.Values)
            {
                // Clears the yellow markers left by earlier edits, since the cells now show the
                // reader's values again.
                Rows[cell.RowIndex].DefaultCellStyle.BackColor = Color.White;

                DataGridViewComboBoxCell combo = Rows[cell.RowIndex].Cells[1] as DataGridViewComboBoxCell;
                if (combo != null)
                {
                    combo.FlatStyle = FlatStyle.Flat;
                    combo.Style.BackColor = Color.White;
                }

                try
                {
                    ConfigItem item = cell.Tag as ConfigItem;
                    if (item != null)
                    {
                        DataGridViewComboBoxCell comboCell = null;
                        // comboCell is assigned only for ComboList items and stays null for the
                        // others. The cases that write comboCell depend on their item having been
                        // created as a combo list; text cases write cell directly.
                        if (item.Range.ValueType == ValueType_E.ComboList)
                            comboCell = (DataGridViewComboBoxCell)cell;
                        switch (item.ConfigItem_E)
                        {
                            #region 串口通信
                            case ConfigItem_E.RS232_Enable:
                                // Two-choice items use item 0 for false and item 1 for true.
                                // LastColumnComboSelectionChanged applies the same rule in
                                // reverse, treating SelectedIndex 1 as true.
                                comboCell.Value = comboCell.Items[_SerialPortOpt.IsEnable == true ? 1 : 0];
                                break;
                            case ConfigItem_E.RS232_Baud:
                                // The enum fields count from 1 while list indexes count from 0, so
                                // the value is reduced by one. A Baudrate value of 3 selects
                                // Items[2], the third entry of the list Init built ("38400"). A
                                // value of 0 gives index -1, which throws and is logged for this
                                // cell alone.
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
                            #endregion

                            #region 以太网
                            case ConfigItem_E.Nwk_IP:
                                // Address values are shown as stored strings. Their nodes are
                                // read-only, so they change only through the IP dialog behind the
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
                                comboCell.Value = comboCell.Items[_TcpServerOpt.Enabled.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.NwkSvr_TCPPort:
                                cell.Value = _TcpServerOpt.Port;
                                break;
                            #endregion

                            #region 网络客户端参数
                            case ConfigItem_E.NwkClient_Mode:
                                // Three combo entries come from two client lists. If TCP client 0
                                // is enabled the cell shows item 1; otherwise, if UDP client 0 is
                                // enabled, item 2; otherwise item 0. Only the first client of each
                                // list is checked, and TCP wins when both are enabled.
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
                                // Connection 1 and connection 2 are entries 0 and 1 of the client
                                // lists, so each list needs at least two entries. With fewer, the
                                // index throws and only this cell is skipped.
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
                            #endregion

                            #region FTP
                            // The FTP output flags follow the 0/1 combo rule; user, password,
                            // address, directory and file name are copied as plain strings.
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
                                cell.Value = _FtpOutputOpt.DirName ;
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
                            #endregion

                            #region 工业协议
                            case ConfigItem_E.FBus_Type:
                                // The protocol list in Init is ordered to match this enum,
                                // starting at 1.
                                comboCell.Value = comboCell.Items[(int)_FieldbusOpt.FieldbusType - 1];
                                break;
                            #endregion

                            #region 格式
                            case ConfigItem_E.Data_Prefix:
                                // A missing prefix shows as an empty cell. Otherwise the bytes are
                                // shown as hex text, which the hex dialog later parses back to
                                // bytes with HexStringToBinary.
                                cell.Value = _DataFormatOpt.Prefix == null ? "" : BinaryConverter.BinaryToHexString(_DataFormatOpt.Prefix.ToByteArray());
                                break;
                            case ConfigItem_E.Data_Suffix:
                                cell.Value = _DataFormatOpt.Suffix == null ? "" : BinaryConverter.BinaryToHexString(_DataFormatOpt.Suffix.ToByteArray());
                                break;
                            case ConfigItem_E.Data_Separator:
                                // Separator and inner separator are converted without a null
                                // check, so they must be present. Their hex items allow at most
                                // one byte.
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
                            #endregion

                            #region 触发方式
                            case ConfigItem_E.Timing_TestModeOnStartup:
                                comboCell.Value = comboCell.Items[_TriggerOpt.BRunTestModeOnStartUp.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Timing_Mode:
                                // Trigger mode, read mode and send timing are all 1-based enums
                                // mapped onto their combo lists.
                                comboCell.Value = comboCell.Items[(int)_TriggerOpt.TrigSignalOpt.TrigSignalE - 1];
                                break;
                            case ConfigItem_E.Timing_TrigOnCmd:
                                // Trigger on and off commands and the read error message are byte
                                // strings shown as hex, like the data prefix.
                                cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.TrigCommand.ToByteArray());
                                break;
                            case ConfigItem_E.Timing_TrigOffCmd:
                                cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.UntrigCommand.ToByteArray());
                                break;
                            #endregion

                            #region 读取行为
                            case ConfigItem_E.Read_Mode:
                                comboCell.Value = comboCell.Items[(int)_TriggerOpt.TrigModeE - 1];
                                break;
                            case ConfigItem_E.Read_ErrorString:
                                cell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.ErrReadMsg.ToByteArray());
                                break;
                            case ConfigItem_E.Read_DataSentTiming:
                                comboCell.Value = comboCell.Items[(int)_TriggerOpt.DataSendTimeE - 1];
                                break;
                            #endregion

                            #region 主从站
                            case ConfigItem_E.Grp_Mode:
                                comboCell.Value = comboCell.Items[(int)_GroupingOpt.GrpMode - 1];
                                break;
                            case ConfigItem_E.Grp_Name:
                                // The group name is shown through ToString and written back in
                                // UpdateTextCellValue as the typed text.
                                cell.Value = _GroupingOpt.GrpName.ToString();
                                break;
                            // Unit ID 0 stands for the master. When BMaster is true the cell shows
                            // "0"; otherwise it shows the slave id, for example 5. The cell is
                            // filled only when SlaveOpt exists, so a master with no slave section
                            // keeps the cell's previous text.
                            case ConfigItem_E.Grp_UnitID:
                                if (_GroupingOpt.SlaveOpt != null)
                                {
                                    cell.Value = _GroupingOpt.BMaster.Value ? "0" : _GroupingOpt.SlaveOpt.NSlaveId.ToString();
                                }
                                break;
                            case ConfigItem_E.Grp_DataCnt:
                                // The code count exists only in the master section; without
                                // MasterOpt the cell is left unchanged.
                                if (_GroupingOpt.MasterOpt != null)
                                {
                                    cell.Value = _GroupingOpt.MasterOpt.NMultiHeadCodeCnt.ToString();
                                }
                                break;
                            #endregion

                            #region 验证
                            case ConfigItem_E.Match_Enable:
                                comboCell.Value = comboCell.Items[_VerifyOpt.BEnableMatchLevel.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Match_Threshold:
                                // A null threshold gives the cell a null value, and
                                // UpdateTextCellValue ignores cells with a null value.
                                cell.Value = _VerifyOpt.MatchLvlThreshold?.ToString();
                                break;
                            #endregion

                            #region 数据格式
                            case ConfigItem_E.DFmt_EnableJS:
                                comboCell.Value = comboCell.Items[_DataFormatOpt.BUseScrpit.Value ? 1 : 0];
                                break;
                            #endregion

                            #region 附加数据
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
                            #endregion

                            #region 对比
                            case ConfigItem_E.DataCmp_Mode:
                                // The compare type is a 1-based enum; the offset, length and step
                                // fields are shown as decimal text.
                                comboCell.Value = comboCell.Items[(int)_MiscOpt.MiscOpt.CompareTypeE - 1];
                                break;
                            case ConfigItem_E.DataCmp_Offset:
                                cell.Value = _MiscOpt.MiscOpt.InitVal.ToString();
                                break;
                            case ConfigItem_E.DataCmp_Length:
                                cell.Value = _MiscOpt.MiscOpt.DigitLength.ToString();
                                break;
                            case ConfigItem_E.DataCmp_Preset:
                                // A missing preset shows as an empty cell; otherwise the bytes are
                                // shown as hex, like the data prefix.
                                cell.Value = _MiscOpt.MiscOpt.Preset == null ? "" : BinaryConverter.BinaryToHexString(_MiscOpt.MiscOpt.Preset.ToByteArray());
                                break;
                            case ConfigItem_E.DataCmp_Step:
                                cell.Value = _MiscOpt.MiscOpt.Increment.ToString();
                                break;
                            #endregion

                            #region 输入
                            case ConfigItem_E.Input_Polarity:
                                comboCell.Value = comboCell.Items[(int)_InputOpt.InputOpt.Polarity - 1];
                                break;
                            case ConfigItem_E.Input_Duration:
                                // Input_Duration is a combo cell whose entries are "1", "2" and
                                // "10", so the debounce time is shown by text rather than by
                                // index. A value of 2 matches "2"; a value that is not in the list
                                // raises DataError when the cell is displayed.
                                cell.Value = _InputOpt.InputOpt.DebounceTime.ToString();
                                break;

                            case ConfigItem_E.Input_Ch1_Function:
                                // Each channel's function and test mode are 1-based enums. The
                                // capture bank is shown as decimal text, and the power-on trigger
                                // follows the 0/1 rule.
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
                            case ConfigItem_E.Input_Ch2_Function:
                                comboCell.Value = comboCell.Items[(int)_InChannel2.Funcs - 1];
                                break;
                            case ConfigItem_E.Input_Ch2_CaptureBank:
                                cell.Value = _InChannel2.CaptureBankId.ToString();
                                break;
                            case ConfigItem_E.Input_Ch2_StartupEnable:
                                comboCell.Value = comboCell.Items[_InChannel2.TrigAtPowerOn.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Input_Ch2_TestMode:
                                comboCell.Value = comboCell.Items[(int)_InChannel2.TestMode - 1];
                                break;
                            #endregion

                            #region 输出
                            case ConfigItem_E.Output_TrgBusyEnable:
                                // The busy flag follows the 0/1 rule; the pulse duration is shown
                                // as decimal text.
                                comboCell.Value = comboCell.Items[_OutputOpt.OutputOpt.BEnableBusy.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Output_Duration:
                                cell.Value = _OutputOpt.OutputOpt.DurationTime.ToString();
                                break;
                            #endregion

                            #region 保存图像
                            case ConfigItem_E.Saving_OKImageMode:
                                // Every image saving mode is a 1-based enum mapped onto its list.
                                // Only the items Init creates have cells, so the other cases match
                                // no cell.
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
                                cell.Value = _ImageSavingOpt.TrgSaveCount.ToString();
                                break;
                            #endregion

                            // The image FTP settings sit under the image saving options; the
                            // address is edited through the IP dialog and the other strings by
                            // typing.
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

                            #region 其他
                            case ConfigItem_E.Misc_DataWithEnter:
                                comboCell.Value = comboCell.Items[_MiscOpt.MiscOpt.BLockEnterBtn.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Misc_ReaderName:
                                // The device name is stored as UTF-8 bytes and decoded here.
                                // UpdateTextCellValue encodes it back with CopyFromUtf8.
                                cell.Value = _GlobalOpt.DeviceName.ToStringUtf8();
                                break;
                            #endregion
                            // Items with no case keep whatever value their cell was created with;
                            // only their enum name is logged.
                            default:
                                Logger.Debug("ConfigItem " + item.ConfigItem_E.ToString());
                                break;
                        }
                    }
                    else
                    {
                        Logger.Error("ConfigItem Tag Empty");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.ToString());
                }
            }
            // Edit tracking starts only after all cells hold reader values.
            isNoise = false;
        }
   
        /// <summary>
        /// Nothing is checked here and the edit is never cancelled. Typed values are checked after
        /// commit, in UpdateTextCellValue.
        /// </summary>
        private void ConfigTableView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            String value = e.FormattedValue.ToString();
        }

        /// <summary>
        /// Writes one committed text value into the cached options. It needs a reader and returns
        /// for cells without a ConfigItem, with a null value, without a range, or of combo type,
        /// because combo choices are handled in LastColumnComboSelectionChanged. The text is
        /// checked by item.IsValidValue: a rejected value shows errMsg and changes no option,
        /// although the cell keeps the typed text. An accepted value is converted and assigned by
        /// ConfigItem_E, and then UploadConfigHandler is raised.
        /// </summary>
        private void UpdateTextCellValue(int rowIndex, int columnIndex, string value = null)
        {
            if (_ReaderHolder == null) return;

            var cell = Rows[rowIndex].Cells[columnIndex];
            var item = cell.Tag as ConfigItem;
            if (item == null || cell.Value == null || item.Range == null || item.Range.ValueType == ValueType_E.ComboList) return;

            // When no value is passed in, the text the grid displays is used.
            if (value == null) value = cell.FormattedValue.ToString();
            Logger.Debug(string.Format("UpdateTextCellValue:{0}:{1} = {2}", rowIndex, columnIndex, value));

            string errMsg;
            if (!item.IsValidValue((string)value,out errMsg))
            {
                MessageBox.Show(errMsg);
            }
            else
            {
                switch (item.ConfigItem_E)
                {
                    #region 通讯 - 网络 
                    case ConfigItem_E.NwkSvr_TCPPort:
                        // Numeric text becomes a 16-bit unsigned value, for example "8080" becomes
                        // 8080. The item ranges set in Init and the key filter keep the numbers
                        // within that type.
                        _TcpServerOpt.Port = Convert.ToUInt16(value);
                        break;
                    #endregion
                    #region 通讯 - 网络客户端
                    case ConfigItem_E.NwkClient_TCPPort1:
                        _EthernetClient.TcpClients[0].Port = Convert.ToUInt16(value);
                        break;
                    case ConfigItem_E.NwkClient_TCPPort2:
                        _EthernetClient.TcpClients[1].Port = Convert.ToUInt16( value);
                        break;
                    case ConfigItem_E.NwkClient_UDPPort1:
                        _EthernetClient.UdpClients[0].Port = Convert.ToUInt16( value);
                        break;
                    case ConfigItem_E.NwkClient_UDPPort2:
                        _EthernetClient.UdpClients[1].Port = Convert.ToUInt16(value);
                        break;
                    #endregion

                    #region 通讯 - FTP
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
                    #endregion

                    #region 主从站
                    case ConfigItem_E.Grp_Name:
                        _GroupingOpt.GrpName = value;
                        break;
                    // Unit ID 0 makes this reader the master: BMaster becomes true and a MasterOpt
                    // is created if needed, while any SlaveOpt is left as it is. Any other id
                    // makes it a slave. For example, "5" sets BMaster false, creates SlaveOpt if
                    // it is missing, and stores 5 as NSlaveId.
                    case ConfigItem_E.Grp_UnitID:
                        {
                            var unitId = Convert.ToUInt16(value);
                            _GroupingOpt.BMaster = unitId == 0;
                            if (unitId == 0)
                            {
                                if (_GroupingOpt.MasterOpt == null)
                                    _GroupingOpt.MasterOpt = new MasterOpt();
                            }
                            else
                            {
                                if (_GroupingOpt.SlaveOpt == null)
                                    _GroupingOpt.SlaveOpt = new SlaveOpt();
                                _GroupingOpt.SlaveOpt.NSlaveId = unitId;
                            }
                        }
                        break;
                    // MasterOpt is created on demand, so the code count can be set even before the
                    // unit becomes master.
                    case ConfigItem_E.Grp_DataCnt:
                        if (_GroupingOpt.MasterOpt == null)
                            _GroupingOpt.MasterOpt = new MasterOpt();
                        _GroupingOpt.MasterOpt.NMultiHeadCodeCnt = Convert.ToUInt16(value);
                        break;
                    #endregion

                    #region 验证
                    case ConfigItem_E.Match_Threshold:
                        _VerifyOpt.MatchLvlThreshold = Convert.ToUInt16(value);
                        break;
                    #endregion

                    #region 对比
                    case ConfigItem_E.DataCmp_Offset:
                        _MiscOpt.MiscOpt.InitVal = Convert.ToUInt16(value);
                        break;
                    case ConfigItem_E.DataCmp_Length:
                        _MiscOpt.MiscOpt.DigitLength = Convert.ToUInt16(value);
                        break;
                    case ConfigItem_E.DataCmp_Step:
                        _MiscOpt.MiscOpt.Increment = Convert.ToUInt16(value);
                        break;
                    #endregion

                    #region IO
                    case ConfigItem_E.Input_Ch1_CaptureBank:
                        _InChannel1.CaptureBankId = Convert.ToUInt16(value);
                        break;
                    case ConfigItem_E.Input_Ch2_CaptureBank:
                        _InChannel2.CaptureBankId = Convert.ToUInt16(value);
                        break;
                    case ConfigItem_E.Output_Duration:
                        _OutputOpt.OutputOpt.DurationTime = Convert.ToUInt16(value);
                        break;
                    #endregion
                    #region 图像
                    case ConfigItem_E.Saving_ImageCnt:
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
                    #endregion
                    #region 其他
                    case ConfigItem_E.Misc_ReaderName:
                        _GlobalOpt.DeviceName = Google.Protobuf.ByteString.CopyFromUtf8(value.ToString());
                        break;
                        #endregion

                }
                // Raised only after an accepted value, including for items that have no case
                // above.
                UploadConfigHandler?.Invoke(true);
            }
        }
 
        #region 编辑处理
        private void ConfigTableView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }
        /// <summary>
        /// Only logs the row. The value itself is handled through CellValueChanged.
        /// </summary>
        private void ConfigTableView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Logger.Debug("Cell EndEdit " + e.RowIndex);
        }
        /// <summary>
        /// DataGridView reuses one editing control per cell type, so the same ComboBox or TextBox
        /// comes back for many cells. Only value-column editors get handlers: combo editors report
        /// each selection, and text editors filter keys.
        /// </summary>
        private void ConfigTableView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (CurrentCell.ColumnIndex == 1 && e.Control is ComboBox)
            {
                ComboBox comboBox = e.Control as ComboBox;
                if (comboBox != null)
                {
                    // 防止注册多个，预先删除
                    comboBox.SelectedIndexChanged -= new EventHandler(LastColumnComboSelectionChanged);
                    comboBox.SelectedIndexChanged += new EventHandler(LastColumnComboSelectionChanged);
                }
            }
            else if (CurrentCell.ColumnIndex == 1 && e.Control is TextBox)
            {
                // Removing the handler before adding it keeps exactly one KeyPress subscription on
                // the reused TextBox, however often the editor is shown.
                e.Control.KeyPress -= TextBox_KeyPress;
                TextBox tb = e.Control as TextBox;
                if (tb!=null)
                {
                    tb.KeyPress += TextBox_KeyPress;
                }
            }
        }

        /// <summary>
        /// Filters keystrokes by the type of the current cell's item. HexStr and IPv4 editors take
        /// no keys at all, since those values come from the dialogs. Number editors accept control
        /// keys and digits, and a digit only if the resulting text stays within Range.Maximum.
        /// String editors stop taking keys once the trimmed text reaches Range.Maximum characters.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb1 = sender as TextBox;
            if (tb1 == null ) return;

            ConfigItem item = CurrentCell.Tag as ConfigItem;
            if (item == null) return;
            String after = tb1.Text.Trim();
            switch (item.Range.ValueType)
            {
                case ValueType_E.HexStr:
                case ValueType_E.Ipv4Address:
                    e.Handled = true;
                    break;
                case ValueType_E.Number:
                    // Control characters such as Backspace pass through; any other character that
                    // is not a digit is dropped.
                    if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                    else if(Char.IsDigit(e.KeyChar))
                    {
                        // The text that would result from this key is tested against the maximum.
                        // For example, with a maximum of 255, "25" followed by '6' gives 256 and
                        // the key is swallowed, as is text too long to parse.
                        after = tb1.Text.Remove(tb1.SelectionStart, tb1.SelectionLength).Insert(tb1.SelectionStart, e.KeyChar.ToString()).Trim();
                        if (after.Length > 0)
                        {
                            long value;
                            if (!long.TryParse(after, out value) || value > item.Range.Maximum)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    break;
                case ValueType_E.String:
                    // A maximum of 0 means no length limit. The check uses the text before this
                    // key, so with a maximum of 64 a 64-character entry accepts no further key.
                    if (item.Range.Maximum > 0 && after.Length >= item.Range.Maximum)
                    {
                        e.Handled = true;
                    }
                    break;
            }

            Logger.Debug("Key Pressed." + (item == null ? " item null" : item.Name));
        }

        /// <summary>
        /// Writes a drop-down choice into the cached options as soon as the selection changes,
        /// before the cell value is committed. It works through CurrentCell because the editing
        /// control is shared, and it does nothing until a load has set _GlobalOpt. Enum fields
        /// receive SelectedIndex + 1, the reverse of OnLoadSucc's minus one: choosing "57600"
        /// (index 3) stores Baudrate_E value 4. Flags become true for index 1.
        /// </summary>
        private void LastColumnComboSelectionChanged(object sender, EventArgs e)
        {
            Point cellAddress = CurrentCellAddress;
            DataGridViewComboBoxEditingControl cb = sender as DataGridViewComboBoxEditingControl;
            Logger.Debug("Row:" + CurrentCell.RowIndex + " Col:" + CurrentCell.ColumnIndex + " Selected Index:" + cb.SelectedIndex);

            DataGridViewComboBoxCell cell = CurrentCell as DataGridViewComboBoxCell;
            if (cell != null && cell.Tag is ConfigItem && _GlobalOpt != null)
            {
                ConfigItem item = cell.Tag as ConfigItem;
                Logger.Debug("Name:" + item.Name + ":" + item.ConfigItem_E.ToString());

                switch (item.ConfigItem_E)
                {
                    #region Serial
                    case ConfigItem_E.RS232_Baud:
                        _SerialPortOpt.Baudrate = (Baudrate_E)(cb.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.RS232_Parity:
                        _SerialPortOpt.Parity = (Parity_E)(cb.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.RS232_StopBits:
                        _SerialPortOpt.StopBits = (StopBits_E)(cb.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.RS232_DataBits:
                        _SerialPortOpt.DataBits = (DataBits_E)(cb.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.RS232_Enable:
                        _SerialPortOpt.IsEnable = cb.SelectedIndex == 1 ? true : false;
                        break;
                    case ConfigItem_E.RS232_Mode:
                        _SerialPortOpt.CommMethod = (CommMethod_E)(cb.SelectedIndex+1);
                        break;
                        #endregion

                    #region 网络服务器参数设置
                    case ConfigItem_E.NwkSvr_Mode:
                        _TcpServerOpt.Enabled = cb.SelectedIndex == 1 ? true : false;
                        break;
                    #endregion

                    #region 网络客户端参数设置
                    case ConfigItem_E.NwkClient_Mode:
                        // One choice sets both connections of both lists. Index 1 enables the two
                        // TCP clients and disables the two UDP clients, index 2 does the opposite,
                        // and index 0 disables all four.
                        _EthernetClient.TcpClients[0].Enabled = _EthernetClient.TcpClients[1].Enabled = cb.SelectedIndex == 1;
                        _EthernetClient.UdpClients[0].Enabled = _EthernetClient.UdpClients[1].Enabled = cb.SelectedIndex == 2;
                        break;
                    #endregion

                    #region FTP Config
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
                    #endregion

                    #region 数据格式
                    case ConfigItem_E.Data_AppendLen:
                        _DataFormatOpt.DataItemOpt.BAddDataLen = (cb.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Data_AppendChecksum:
                        _DataFormatOpt.DataItemOpt.BAddChksum = (cb.SelectedIndex == 1);
                        break;
                    #endregion

                    #region 触发
                    case ConfigItem_E.Timing_TestModeOnStartup:
                        _TriggerOpt.BRunTestModeOnStartUp = (cb.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Timing_Mode:
                        _TriggerOpt.TrigSignalOpt.TrigSignalE = (TrigSignalOpt.Types.TrigSignal_E)(cb.SelectedIndex+1);
                        break;
                    #endregion

                    #region 读取行为
                    case ConfigItem_E.Read_Mode:
                        _TriggerOpt.TrigModeE = (TriggerOpt.Types.TrigMode_E)(cb.SelectedIndex+1);
                        break;
                    case ConfigItem_E.Read_DataSentTiming:
                        _TriggerOpt.DataSendTimeE = (TriggerOpt.Types.DataSendTime_E)(cb.SelectedIndex+1);
                        break;
                    #endregion
                    #region 工作
                    case ConfigItem_E.Grp_Mode:
                        _GroupingOpt.GrpMode = (GroupingOpt.Types.GroupingMode_E)(cb.SelectedIndex + 1);
                        break;
                    #endregion

                    #region 验证
                    case ConfigItem_E.Match_Enable:
                        _VerifyOpt.BEnableMatchLevel = (cb.SelectedIndex == 1);
                        break;
                    #endregion

                    #region 数据格式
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
                    #endregion

                    case ConfigItem_E.DataCmp_Mode:
                        _MiscOpt.MiscOpt.CompareTypeE = (CompareType_E)(cb.SelectedIndex + 1);
                        break;

                    #region 输入
                    case ConfigItem_E.Input_Polarity:
                        _InputOpt.InputOpt.Polarity= (Ixtelin.Reader.Input.Polarity_E)(1 + cb.SelectedIndex);
                        break;
                    case ConfigItem_E.Input_Duration:
                        // The debounce list entries are the numbers themselves, so the displayed
                        // text is parsed instead of using the index: choosing "10" stores 10,
                        // where the index would be 2.
                        _InputOpt.InputOpt.DebounceTime = Convert.ToUInt16(cb.Text);
                        break;
                    case ConfigItem_E.Input_Ch1_Function:
                        _InChannel1.Funcs = (Event_E)(cb.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Input_Ch1_StartupEnable:
                        _InChannel1.TrigAtPowerOn = (cb.SelectedIndex == 1) ? true : false;
                        Debug.Write("TrigAtPowerOn:" + _InChannel1.TrigAtPowerOn);
                        break;
                    case ConfigItem_E.Input_Ch1_TestMode:
                        _InChannel1.TestMode = (TestMode_E)(cb.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Input_Ch2_Function:
                        _InChannel2.Funcs = (Event_E)(cb.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Input_Ch2_StartupEnable:
                        _InChannel2.TrigAtPowerOn = (cb.SelectedIndex == 1) ? true : false;
                        Debug.Write("TrigAtPowerOn:" + _InChannel2.TrigAtPowerOn);
                        break;
                    case ConfigItem_E.Input_Ch2_TestMode:
                        _InChannel2.TestMode = (TestMode_E)(cb.SelectedIndex + 1);
                        break;
                    #endregion

                    #region 输出
                    case ConfigItem_E.Output_TrgBusyEnable:
                        _OutputOpt.OutputOpt.BEnableBusy = (cb.SelectedIndex == 1) ? true : false;
                        break;
                    #endregion

                    #region 保存图像
                    case ConfigItem_E.Saving_OKImageMode:
                        _ImageSavingOpt.OkImageSaving = (ImgSaving_E)(cb.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_NGImageMode:
                        _ImageSavingOpt.NgImageSaving = (ImgSaving_E)(cb.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_ErrorImageMode:
                        _ImageSavingOpt.ErrImageSaving = (ImgSaving_E)(cb.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_UnstableImageMode:
                        _ImageSavingOpt.UnstableImageSaving = (ImgSaving_E)(cb.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_CapturedImageMode:
                        _ImageSavingOpt.CamImageSaving = (ImgSaving_E)(cb.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_ImgFormat:
                        _ImageSavingOpt.ImageFormat = (ImageFormat_E)(cb.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_Quality:
                        // Quality is the list position plus one, so the first entry stores 1.
                        _ImageSavingOpt.ImageQuality = cb.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.Saving_Binning:
                        _ImageSavingOpt.Binning = (Binning_E)(cb.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_Mode:
                        _ImageSavingOpt.SavingMode = (SavingMode_E)(cb.SelectedIndex + 1);
                        break;
                    #endregion

                    #region 图像FTP
                    case ConfigItem_E.SavingFtp_PassiveMode:
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive = (cb.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.SavingFtp_KeepConnect:
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected = (cb.SelectedIndex == 1);
                        break;
                    #endregion
                    #region 杂项
                    case ConfigItem_E.Misc_DataWithEnter:
                        _MiscOpt.MiscOpt.BLockEnterBtn = (cb.SelectedIndex == 1);
                        break;
                        #endregion
                    #region 工业通讯协议
                    case ConfigItem_E.FBus_Type:
                        // The cast applies to SelectedIndex before the addition, and adding 1 to
                        // an enum keeps the enum type. Choosing "Modbus" (index 3) therefore
                        // stores value 4, the same mapping as the other enum cases.
                        _FieldbusOpt.FieldbusType = (FieldbusOpt.Types.FieldbusType_E)cb.SelectedIndex+1;
                        break;
                        #endregion

                }
            }
        }

        /// <summary>
        /// Moving from a cell onto the floating button also raises a leave event. Hiding the button
        /// then would prevent clicking it, so the button's bounds are converted to screen
        /// coordinates and compared with the screen-based mouse position first.
        /// </summary>
        private void ConfigTableView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(Control.MousePosition))
                return;

            if (_ZCellButton.Visible) _ZCellButton?.HideCellButton();
        }

        /// <summary>
        /// Header cells and items without a range are skipped. The button is offered only for the
        /// three value types whose nodes CreateSubItems makes read-only.
        /// </summary>
        private void ConfigTableView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            ConfigItem item = cell.Tag as ConfigItem;
            if (item == null || item.Range == null) return;

            if (item.Range.ValueType == ValueType_E.Password || item.Range.ValueType == ValueType_E.Ipv4Address || item.Range.ValueType == ValueType_E.HexStr)
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }
        }

        #endregion

        #region 按钮事件处理
        /// <summary>
        /// Opens the editor dialog for the clicked cell's type. On OK, the new text is stored in
        /// the cell, which raises CellValueChanged and so marks the row yellow and raises
        /// UploadConfigHandler once a load has completed. The switch then writes the value into the
        /// cached option. Cells with no value yet are ignored, and password items only log.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            DataGridViewCell cell1 = Rows[e.RowIndex].Cells[e.ColumnIndex];
            ConfigItem item = cell1.Tag as ConfigItem;

            if (item == null || cell1.Value == null || item.Range == null)
                return;

            switch (item.Range.ValueType)
            {
                case ValueType_E.Ipv4Address:
                    {
                        DlgInputIPAddress dlg = new DlgInputIPAddress();
                        dlg.IPAddress = cell1.Value.ToString();
                        // Cancelling the dialog changes neither the cell nor the options.
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            cell1.Value = dlg.IPAddress;

                            switch (item.ConfigItem_E)
                            {
                                case ConfigItem_E.Nwk_IP:
                                    _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress = cell1.Value.ToString();
                                    break;
                                case ConfigItem_E.Nwk_SubMask:
                                    _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask = cell1.Value.ToString();
                                    break;
                                case ConfigItem_E.Nwk_Gateway:
                                    _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway = cell1.Value.ToString();
                                    break;
                                case ConfigItem_E.NwkClient_TCPIP1:
                                    _EthernetClient.TcpClients[0].IpAddress = cell1.Value.ToString();
                                    break;
                                case ConfigItem_E.NwkClient_TCPIP2:
                                    _EthernetClient.TcpClients[1].IpAddress = cell1.Value.ToString();
                                    break;
                                case ConfigItem_E.NwkClient_UDPIP1:
                                    _EthernetClient.UdpClients[0].IpAddress = cell1.Value.ToString();
                                    break;
                                case ConfigItem_E.NwkClient_UDPIP2:
                                    _EthernetClient.UdpClients[1].IpAddress = cell1.Value.ToString();
                                    break;
                                case ConfigItem_E.FTP_IP:
                                    _FtpOutputOpt.Opt.IpAddress = cell1.Value.ToString();
                                    break;
                                case ConfigItem_E.SavingFtp_IPAddr:
                                    _ImageSavingOpt.FtpImageSavingOpt.Opt.IpAddress = cell1.Value.ToString();
                                    break;
                            }
                        }
                    }
                    break;
                case ValueType_E.HexStr:
                    {
                        // The item's Range.Maximum, for example 64 for the prefix and 1 for a
                        // separator, is passed to the dialog as its limit.
                        DlgInputHexString dlg = new DlgInputHexString(item.Range.Maximum);
                        dlg.HexString = BinaryConverter.HexStringToBinary(cell1.Value.ToString());
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            // The cell receives hex text with an empty separator argument, and
                            // that same text is parsed again into the ByteString stored below, so
                            // the cell and the option hold the same bytes.
                            cell1.Value = dlg.HexString.ToHexString("");

                            // Update Local Cache Data
                            Google.Protobuf.ByteString value = Google.Protobuf.ByteString.CopyFrom( BinaryConverter.HexStringToBinary(cell1.Value.ToString()));
                            switch (item.ConfigItem_E)
                            {
                                case ConfigItem_E.Data_Prefix:
                                    _DataFormatOpt.Prefix = value;
                                    break;
                                case ConfigItem_E.Data_Suffix:
                                    _DataFormatOpt.Suffix = value;
                                    break;
                                case ConfigItem_E.Data_Separator:
                                    _DataFormatOpt.PartitionMark = value;
                                    break;
                                case ConfigItem_E.Data_InnerSeparator:
                                    _DataFormatOpt.InterDelimiter = value;
                                    break;
                                case ConfigItem_E.Timing_TrigOnCmd:
                                    _TriggerOpt.TrigCommand = value;
                                    break;
                                case ConfigItem_E.Timing_TrigOffCmd:
                                    _TriggerOpt.UntrigCommand = value;
                                    break;
                                case ConfigItem_E.Read_ErrorString:
                                    _TriggerOpt.ErrReadMsg = value;
                                    break;
                                case ConfigItem_E.DataCmp_Preset:
                                    _MiscOpt.MiscOpt.Preset = value;
                                    break;
                            }
                        }
                    }
                    break;
                case ValueType_E.Password:
                    {
                        Logger.Error("暂不支持此类型");
                    }
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Builds the ConfigItem tree once, in English or Chinese. Both branches create the same
        /// groups and items in the same order, and only the labels differ. Combo label order
        /// matters: the edit handlers store SelectedIndex + 1 for enums and treat index 1 as true.
        /// The English branch also sets the font of the grid's child controls.
        /// </summary>
        private void Init()
        {
            ConfigItem groupItem;
            if (AppConfig.Instance.Lan == "en")
            {

                #region 串口通讯
                // Each group is added to _ConfigItems before its items are filled in; the order of
                // Add calls is the display order.
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232,"RS-232");
                _ConfigItems.Add(groupItem);

                groupItem.SubItems = new List<ConfigItem>();
                groupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable,"RS-232 communication"));
                // The five rates are listed in the same order as the baud-rate enum, since the
                // selected index plus one is stored.
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "Baud Rate", new string[] { "9600", "19200", "38400", "57600", "115200" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "Data Bits", new string[] { "7", "8" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "Stop Bit", new string[] { "1", "2" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "Parity", new string[] { "None", "Even", "Odd" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "Communication method", new string[] { "None", "Pass Retry", "Ack/Nak" }));
                #endregion

                #region 网络
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk,"Ethernet");
                _ConfigItems.Add(groupItem);

                #region 本地IP设置
                ConfigItem subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local,"IP settings");
                // The Ethernet group's list starts with the local address sub-group; the server
                // and client sub-groups are appended after it.
                groupItem.SubItems = new List<ConfigItem>() { subGroupItem };

                subGroupItem.SubItems = new List<ConfigItem>();

                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP Address"));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "Subnet Mask"));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "Dafault Gateway"));

                #endregion

                #region 数据Server
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server,"Ethernet data(server)");
                groupItem.SubItems.Add(subGroupItem);

                subGroupItem.SubItems = new List<ConfigItem>();

                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "Communication method", new string[] { "Not used", "TCP" }));
                // The server port is typed as a number and written to _TcpServerOpt.Port in
                // UpdateTextCellValue.
                subGroupItem.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port(Waiting)"));

                #endregion

                #region 客户端

                #region 客户端基本选项
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client,"Ethernet data(client)");
                groupItem.SubItems.Add(subGroupItem);

                subGroupItem.SubItems = new List<ConfigItem>();

                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "Communication method", new string[] { "Not used", "TCP", "UDP" }));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port"));
                #endregion

                #region TCP客户端配置
                ConfigItem subSubGrp = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP settings");
                // The client group's list is rebuilt as the mode selector followed by the TCP
                // sub-group, so those two come before the UDP sub-group added next.
                subGroupItem.SubItems = new List<ConfigItem>() { subGroupItem.SubItems[0], subSubGrp };

                subSubGrp.SubItems = new List<ConfigItem>();
                subSubGrp.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP address（Connection1）"));
                subSubGrp.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "Port（Connection1）"));
                subSubGrp.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP address（Connection2）"));
                subSubGrp.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "Port（Connection2）"));
                #endregion

                #region UDP客户端配置
                // The UDP connections get their own sub-group holding the same four fields as the
                // TCP one.
                subSubGrp = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP settings");
                subGroupItem.SubItems.Add(subSubGrp);

                subSubGrp.SubItems = new List<ConfigItem>();
                subSubGrp.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP address（Connection1）"));
                subSubGrp.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "Port（Connection1）"));
                subSubGrp.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IPaddress（Connection2）"));
                subSubGrp.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "Port（Connection2）"));
                #endregion


                #endregion
                #endregion

                #region 工业协议
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "Industrial Agreements");
                _ConfigItems.Add(groupItem);

                groupItem.SubItems = new List<ConfigItem>();
                // The first entry disables the fieldbus; the others follow the fieldbus type enum
                // from its second value on.
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC communication protocol", new string[] { "Disable", "EthernetIP", "Profinet", "Modbus", "SSI" }));
                #endregion

                #region 数据格式设置
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format,"Format");
                _ConfigItems.Add(groupItem);

                groupItem.SubItems = new List<ConfigItem>();

                // The last argument becomes Range.Maximum, which the hex dialog receives as its
                // limit: up to 64 for prefix and suffix, and 1 for each separator.
                groupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix,"Prefix", 0, 64));
                groupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix,"Suffix", 0, 64));
                groupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator,"Partition mark", 0, 1));
                groupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator,"Inter-delimiter", 0, 1));
                groupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen,"Append Data Size"));
                groupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum,"Append Checksum"));

                #endregion

                #region 操作模式
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation,"Operation");
                _ConfigItems.Add(groupItem );

                #region 工作模式
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing,"Working");
                groupItem.SubItems = new List<ConfigItem>() { subGroupItem };

                subGroupItem.SubItems = new List<ConfigItem>();

                subGroupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup,"Test mode on startup"));
                // The two trigger types are ordered to match the trigger signal enum used by
                // Timing_Mode.
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode,"Trigger Mode", new string[] { "Level Trigger", "Single pulse Trigger" }));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd,"Trigger on command", 0, 64));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd,"Trigger off command", 0, 64));

                #endregion

                #region 读取行为
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read,"Reading behavior");
                groupItem.SubItems.Add(subGroupItem);

                subGroupItem.SubItems = new List<ConfigItem>();
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode,"Reading Mode", new string[] { "Single", "Continuous", "Burst read" }));
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming,"Data Transmission", new string[] { "Send after read", "Send after Trigger off" }));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString,"Read error string", 0, 64));

                #endregion

                #region 主从站
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave,"Master/Slave");
                groupItem.SubItems.Add(subGroupItem);

                subGroupItem.SubItems = new List<ConfigItem>();
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode,"Operation Setting", new string[] { "Not used", "Multi Drop", "Multi Head" }));
                // Text items use their maximum as a character limit in TextBox_KeyPress.
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name,"Group Name", 0, 64));
                // The range 0 to 255 includes 0, which UpdateTextCellValue reads as master.
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID,"Unit ID", 0, 255));
                // The code count starts at 1 and is written into MasterOpt, which is created on
                // demand.
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt,"Number of codes read", 1, 255));

                #endregion

                #region 编辑数据
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat,"Edit Data");
                groupItem.SubItems.Add(subGroupItem);

                subGroupItem.SubItems = new List<ConfigItem>();
                subGroupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS,"Edit data by script"));

                #endregion

                #region 对比
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare,"Comparison");
                groupItem.SubItems.Add(subGroupItem);

                subGroupItem.SubItems = new List<ConfigItem>();
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode,"Type", new string[] { "Normal", "Sequential" }));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset,"Origin", 0, 255));
                // Digit length accepts 0 to 49, and the step accepts 1 to 255; all of these are
                // written back as 16-bit values.
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length,"Length", 0, 49));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step,"Increment", 1, 255));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "Preset Data", 0, 255));
                #endregion
                #endregion

                #region I/O相关
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(groupItem);

                groupItem.SubItems = new List<ConfigItem>();

                #region 通用设置
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input,"Input terminal");
                groupItem.SubItems.Add(subGroupItem);

                subGroupItem.SubItems = new List<ConfigItem>();

                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "Polarity", new string[] { "Norm.open", "Norm.closed" }));
                // These entries are parsed as numbers when chosen, so each one must stay plain
                // digits.
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration,"Duration (ms)", new string[] { "1", "2", "10" }));
                #endregion

                #region 输入端子
                // Only channel 1 is listed; its function combo offers disable and trigger.
                var inputPortionText = new string[] { "Disable", "Trigger" };
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input,"Input Function");
                groupItem.SubItems.Add(subGroupItem);

                subGroupItem.SubItems = new List<ConfigItem>();
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "Function", inputPortionText));
                subGroupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "Power-on trigger"));
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "Test Mode", new string[] { "Readrate test", "Tact test" }));

                #endregion

                #region 输出端子
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input,"Output terminal");
                groupItem.SubItems.Add(subGroupItem);
                subGroupItem.SubItems = new List<ConfigItem>();
                subGroupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable,"TRG BUSY at Power-On"));
                // The upper limit of 5000 ms fits the 16-bit conversion used on write-back.
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration,"Duration (ms)", 1, 5000));

                #endregion

                #endregion

                #region 图像保存
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage,"Saving Images");
                _ConfigItems.Add(groupItem);

                groupItem.SubItems = new List<ConfigItem>();

                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK Image", new string[] { "Disable", "Save to RAM", "Save to FTP" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error Image", new string[] { "Disable", "Save to RAM", "Save to FTP" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "Format", new string[] { "BMP", "JPEG" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "Image save mode", new string[] { "Save the latest image", "Save images after Trigger input on", "Save images before Trigger input off" }));
                // The save count is limited to 1 through 32 images.
                groupItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt,"Count", 1, 32));

                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP,"Image save FTP Settings");
                groupItem.SubItems.Add(subGroupItem);

                subGroupItem.SubItems = new List<ConfigItem>();

                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr,"IP address"));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User,"User name", 0, 64));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "Password", 0, 64));

                #endregion

                #region 杂项
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc,"Other");
                _ConfigItems.Add(groupItem);

                groupItem.SubItems = new List<ConfigItem>();
                groupItem.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName,"Device name", 0, 64));
                #endregion      

                // update font style
                Control.ControlCollection controlCollection = this.Controls;
                // Only controls hosted inside the grid get the font, not the grid's own cells.
                foreach (Control ctrl in controlCollection)
                {
                    ctrl.Font = new Font("Arial", 9);
                }

            }
            else
            {
                #region 串口通讯
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232,"RS-232");
                _ConfigItems.Add(groupItem);

                groupItem.SubItems = new List<ConfigItem>();
                groupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable,"RS-232通信"));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud,"波特率", new string[] { "9600", "19200", "38400", "57600", "115200" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits,"数据位", new string[] { "7", "8" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits,"停止位", new string[] { "1", "2" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity,"校验位", new string[] { "无", "偶校验", "奇校验" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode,"通信模式", new[] { "None", "Pass Retry", "Ack/Nak" }));
                #endregion

                #region 网络
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk,"以太网");
                _ConfigItems.Add(groupItem);

                #region 本地IP设置
                ConfigItem subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP设置");
                groupItem.SubItems = new List<ConfigItem>() { subGroupItem };
                subGroupItem.SubItems = new List<ConfigItem>();
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP,"IP地址"));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask,"子网掩码"));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway,"网关"));
                #endregion

                #region 数据Server
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server,"数据Server");
                groupItem.SubItems.Add(subGroupItem);
                subGroupItem.SubItems = new List<ConfigItem>();
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode,"通信方式", new string[] { "禁用", "TCP" }));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort,"TCP端口号"));

                #endregion

                #region 客户端

                #region 客户端基本选项
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client,"数据Client");
                groupItem.SubItems.Add(subGroupItem);
                subGroupItem.SubItems = new List<ConfigItem>();
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode,"通信方式", new string[] { "禁用", "TCP", "UDP" }));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort,"TCP端口号"));
                #endregion

                #region TCP客户端配置
                ConfigItem subSubGrp = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP设置");
                subGroupItem.SubItems = new List<ConfigItem>() { subGroupItem.SubItems[0], subSubGrp };
                subSubGrp.SubItems = new List<ConfigItem>();

                subSubGrp.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1,"IP地址（连接1）"));
                subSubGrp.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1,"端口号（连接1）"));
                subSubGrp.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2,"IP地址（连接2）"));
                subSubGrp.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2,"端口号（连接2）"));
                #endregion

                #region UDP客户端配置
                subSubGrp = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP设置");
                subGroupItem.SubItems.Add(subSubGrp);
                subSubGrp.SubItems = new List<ConfigItem>();

                subSubGrp.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1,"IP地址（连接1）"));
                subSubGrp.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1,"端口号（连接1）"));
                subSubGrp.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2,"IP地址（连接2）"));
                subSubGrp.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2,"端口号（连接2）"));
                #endregion
                #endregion
                #endregion

                #region 工业协议
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus,"工业协议");
                _ConfigItems.Add(groupItem);

                groupItem.SubItems = new List<ConfigItem>();
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type,"PLC通信协议", new string[] { "禁用", "EthernetIP", "Profinet", "Modbus", "SSI" }));
                #endregion

                #region 数据格式设置
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format,"数据格式");
                _ConfigItems.Add(groupItem);

                groupItem.SubItems = new List<ConfigItem>();

                groupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix,"报头", 0, 64));
                groupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix,"报尾", 0, 64));
                groupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator,"分隔符", 0, 1));
                groupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator,"内部分隔符", 0, 1));
                groupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen,"附加数据长度"));
                groupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum,"附加校验和"));
                #endregion

                #region 操作模式
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation,"操作模式");
                _ConfigItems.Add(groupItem);

                #region 工作模式
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing,"触发器输入");
                groupItem.SubItems = new List<ConfigItem>() { subGroupItem };

                subGroupItem.SubItems = new List<ConfigItem>();

                subGroupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup,"上电启动测试模式"));
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode,"触发方式", new[] { "电平", "单脉冲" }));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd,"触发开命令字符", 0, 64));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd,"触发关命令字符", 0, 64));
                #endregion

                #region 读取行为
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read,"读取操作");
                groupItem.SubItems.Add(subGroupItem);

                subGroupItem.SubItems = new List<ConfigItem>();

                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode,"读取模式", new string[] { "单个读取", "连续读取", "突发模式" }));
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming,"数据发送时间", new string[] { "读取后发送", "关闭时间后发送" }));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString,"读取错误字符串", 0, 64));

                #endregion

                #region 主从站
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave,"主从站");
                groupItem.SubItems.Add(subGroupItem);

                subGroupItem.SubItems = new List<ConfigItem>();
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode,"工作模式", new string[] { "禁用", "多站通信", "多读取头" }));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name,"分组名称", 0, 64));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID,"站ID", 0, 255));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt,"多读取头模式时读取数据个数", 1, 255));
                #endregion

                #region 编辑数据
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat,"数据编辑");
                groupItem.SubItems.Add(subGroupItem);

                subGroupItem.SubItems = new List<ConfigItem>();
                subGroupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS,"使用脚本"));
                #endregion

                #region 对比
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare,"对比");
                groupItem.SubItems.Add(subGroupItem);

                subGroupItem.SubItems = new List<ConfigItem>();
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode,"对比方法", new string[] { "常规", "连号" }));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset,"初始值", 0, 255));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length,"位数", 0, 49));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step,"增量", 1, 255));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "预设值", 0, 255));
                #endregion
                #endregion

                #region I/O相关
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO,"I/O");
                _ConfigItems.Add(groupItem);
                groupItem.SubItems = new List<ConfigItem>();

                #region 通用设置
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input,"输入端子通用");
                groupItem.SubItems.Add(subGroupItem);
                subGroupItem.SubItems = new List<ConfigItem>();
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity,"极性", new string[] { "常开", "常闭" }));
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration,"持续时间 ms", new string[] { "1", "2", "10" }));
                #endregion

                #region 输入端子
                // The Chinese branch takes these two labels from the resource file instead of
                // literals.
                var inputPortionText = new string[] { IDManager.Properties.Resources.CFG_DISABLE, Resources.INTERM_TIMING};
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input,"输入端子");
                groupItem.SubItems.Add(subGroupItem);

                subGroupItem.SubItems = new List<ConfigItem>();
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "功能", inputPortionText));
                subGroupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "启动时状态"));
                subGroupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "测试模式", new string[] { "读取率测试", "节拍测试" }));

                #endregion

                #region 输出端子
                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input,"输出端子");
                groupItem.SubItems.Add(subGroupItem);
                subGroupItem.SubItems = new List<ConfigItem>();
                subGroupItem.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable,"上电时TRG BUSY"));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration,"持续时间 ms", 1, 5000));

                #endregion

                #endregion

                #region 图像保存
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage,"图像保存");
                _ConfigItems.Add(groupItem);

                groupItem.SubItems = new List<ConfigItem>();

                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK图像", new string[] { "不保存", "保存RAM", "保存到FTP" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error图像", new string[] { "不保存", "保存RAM", "保存到FTP" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "图像格式", new string[] { "BMP", "JPEG" }));
                groupItem.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "图像保存模式", new string[] { "保存最后一张", "保存触发开始指定数量", "保存触发结束前指定数量" }));
                groupItem.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt,"保存图像数量", 1, 32));

                subGroupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP,"图像保存FTP设置");
                groupItem.SubItems.Add(subGroupItem);
                subGroupItem.SubItems = new List<ConfigItem>();
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr,"IP地址"));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User,"用户名", 0, 64));
                subGroupItem.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd,"密码", 0, 64));

                #endregion

                #region 杂项
                groupItem = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc,"其他");
                _ConfigItems.Add(groupItem);

                groupItem.SubItems = new List<ConfigItem>();
                groupItem.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName,"读码器名称", 0, 64));
                #endregion
            }

            // 创建 UI
            UpdateUI(_ConfigItems);
        }


        /// <summary>
        /// Turns one ConfigItem into a grid node and recurses through its children. A null root
        /// adds the node at top level. A leaf gets a value cell from the factory and is read-only
        /// for IPv4, hex and password types, so those are changed only through the cell button. A
        /// group gets a bold, light-grey, read-only row, and each of its SubItems is added beneath
        /// it. Every group built in Init sets SubItems, which the loop requires.
        /// </summary>
        private void CreateSubItems(AdvancedDataGridView.TreeGridNode root, ConfigItem item)
        {
            if (item == null)
                return;

            Font boldFont = new Font(DefaultCellStyle.Font, FontStyle.Bold); 

            if (!item.IsGroupTitle)
            {
                AdvancedDataGridView.TreeGridNode node;
                if (root == null)
                    node = Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item));
                else
                    node = root.Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item));

                // Making these nodes read-only keeps the user from typing into them;
                // TextBox_KeyPress also drops keys for IPv4 and hex.
                node.ReadOnly = (item.Range.ValueType == ValueType_E.Ipv4Address || item.Range.ValueType == ValueType_E.HexStr ||
                    item.Range.ValueType ==  ValueType_E.Password);
            }
            else
            {
                AdvancedDataGridView.TreeGridNode node = root == null ? Nodes.Add(item.Name) : root.Nodes.Add(item.Name);
                node.ImageIndex = 0;
                node.DefaultCellStyle.Font = boldFont;
                node.DefaultCellStyle.BackColor = Color.LightGray;
                node.ReadOnly = true;
                foreach (ConfigItem subConfig in item.SubItems)
                {
                    CreateSubItems(node, subConfig);
                }
            }
        }

        /// <summary>
        /// Adds every top-level group, then expands the first three levels. Three levels cover the
        /// deepest grouping Init builds (Ethernet, then client, then TCP or UDP settings), so every
        /// item is visible at start.
        /// </summary>
        private void UpdateUI(List<ConfigItem> configItems)
        {
            foreach (ConfigItem item in configItems)
            {
                CreateSubItems(null, item);
            }

            foreach (AdvancedDataGridView.TreeGridNode node1 in Nodes)
            {

                ExpandNode(node1);
                foreach (AdvancedDataGridView.TreeGridNode node2 in node1.Nodes)
                {
                    ExpandNode(node2);
                    foreach (AdvancedDataGridView.TreeGridNode node3 in node2.Nodes)
                    {
                        ExpandNode(node3);
                    }
                }
            }
        }

        #region system event
        /// <summary>
        /// In a DataGridView, Enter commits the edit and moves to the next row. Suppressing the key
        /// keeps the current cell selected.
        /// </summary>
        private void ConfigTableView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }
        #endregion
    }
}
