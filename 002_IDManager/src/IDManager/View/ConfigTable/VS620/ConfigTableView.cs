/*
 * Presents a reader's settings as a two-column tree grid and writes the user's edits back into the
 * reader's option objects. The constructor sets up the columns and event handlers, then Init
 * builds a ConfigItem tree in English or Chinese, and UpdateUI turns that tree into rows whose
 * value cells carry their ConfigItem in Tag. OnLoadSucc fetches the option objects through
 * UpdateReaderData and fills every cell while isNoise suppresses change handling. After that, text
 * edits go through CellValueChanged and UpdateTextCellValue, combo choices through
 * LastColumnComboSelectionChanged, and IP or hex values through dialogs opened from the hover
 * button.
 */
using IDManager.View.Bank;
using IDManager.View.ConfigTable;
using IDManager.View.ConfigTable.VS620;
using iVision.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace IDManager.View.ConfigTable.VS620
{
    /// <summary>
    /// Some members are used here but not declared here, among them _ReaderHolder,
    /// UploadConfigHandler, Nodes, ExpandNode, SetStyle and the overridable OnLoadSucc; they come
    /// from IConfigTable or its bases. The grid is a tree grid whose second column, index 1, holds
    /// every editable value.
    /// </summary>
    class ConfigTableView : IConfigTable
    {
        /// <summary>
        /// Floating button shown over IP, hex and Custom value cells when the mouse enters them. It
        /// is the only editor for those rows, because CreateSubItems makes them read-only. The
        /// constructor binds it to this grid, and its OnClick leads to _ZCellButton_OnClick.
        /// </summary>
        private ZCellButton _ZCellButton;

        
        /// <summary>
        /// 更新缓存数据
        /// </summary>
        private void UpdateReaderData()
        {
            // Refreshes every cached option field from _ReaderHolder. OnLoadSucc calls it before
            // filling cells, and every edit handler writes into the objects these fields point at,
            // so the handlers have nothing to write into until this has run. Each ?. chain leaves
            // its field null when a link is missing; a null field only fails later, inside the
            // per-cell try in OnLoadSucc. _MiscOpt, _TriggerOpt, _InputOpt and _OutputOpt reach
            // Reader without ?., so a null Reader throws out of this method instead.
            _GlobalOpt = _ReaderHolder.GlobalOpt();
            // Debug.Assert is compiled only into debug builds. In a release build a null GlobalOpt
            // passes here, and the next line throws NullReferenceException when it reads
            // SerialPortOpt.
            System.Diagnostics.Debug.Assert(_GlobalOpt != null, "GlobalOpt is null");
            _SerialPortOpt = _GlobalOpt.SerialPortOpt.SerialPortOpt;
            _GroupingOpt = _GlobalOpt.EthernetOpt?.GroupingOpt;
            // NormalConfig() is called anew for each field that needs it, and each field keeps
            // whatever object that particular call returned.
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
     


            // Channel 1 of input and output is captured only when both option sets and their
            // channel lists exist with at least one entry each. When the check fails, _InChannel1
            // and OutChannel1 are not reset. They stay null before the first successful read and
            // keep the channels from an earlier read on later ones; the Input_Ch1 cases then work
            // on that object, or throw and are logged.
            if (_InputOpt!=null && _OutputOpt!=null && 
                _InputOpt.InputOpt!=null && _InputOpt.InputOpt.Channels.Count >= 1 &&
                _OutputOpt.OutputOpt!=null && _OutputOpt.OutputOpt.Channels.Count >= 1)
            {
                _InChannel1 = _InputOpt.InputOpt.Channels[0];
                OutChannel1 = _OutputOpt.OutputOpt.Channels[0];
            }
        }

        /// <summary>
        /// Builds the value cell for each leaf ConfigItem in CreateSubItems and exposes cells
        /// through AllCells. OnLoadSucc walks AllCells.Values to fill the grid, reading each cell's
        /// RowIndex and the ConfigItem held in its Tag.
        /// </summary>
        DataGridViewCellFactory _DataGridViewCellFactory = new DataGridViewCellFactory( );

        // 配置分组
        List<ConfigItem> _ConfigItems = new List<ConfigItem>( );
        // 作为参数字典
        Dictionary<string, ConfigItem> _ConfigItemDict = new Dictionary<string, ConfigItem>( );
        /// <summary>
        /// 数据缓存
        /// </summary>
        Ixtelin.Reader.GlobalOpt _GlobalOpt = null;
        /// <summary>
        /// The option fields below are filled only by UpdateReaderData and hold the objects
        /// obtained from _ReaderHolder. UpdateTextCellValue, LastColumnComboSelectionChanged and
        /// _ZCellButton_OnClick set properties on these objects directly, and OnLoadSucc reads them
        /// to fill the cells.
        /// </summary>
        Ixtelin.Reader.Net.TCPServerOpt _TcpServerOpt = null;
        Ixtelin.Reader.Net.EthernetClientOpt _EthernetClient = null;
        Ixtelin.Reader.Net.Fbus.FieldbusOpt _FieldbusOpt = null;
        Ixtelin.Reader.Ftp.FtpOutputOpt _FtpOutputOpt = null;
        Ixtelin.Reader.Misc.SetMiscOpt _MiscOpt = null;
        Ixtelin.Reader.Imgsaving.ImageSavingOpt _ImageSavingOpt = null;
        Ixtelin.Reader.Datafmt.DataFormatOpt _DataFormatOpt = null;
        Ixtelin.Reader.Timing.TriggerOpt _TriggerOpt = null;
        Ixtelin.Reader.Input.SetInputOpt _InputOpt = null;
        Ixtelin.Reader.Output.SetOutputOpt _OutputOpt = null;
        /// <summary>
        /// First input channel. It is set only when the input and output channel lists each have at
        /// least one entry, and every Input_Ch1 row reads and writes this one object.
        /// </summary>
        Ixtelin.Reader.Input.InputChannelOpt _InChannel1 = null;
        Ixtelin.Reader.Output.OutputChannelOpt OutChannel1 = null;
        Ixtelin.Reader.Serial.SerialPortOpt _SerialPortOpt = null;
        Ixtelin.Reader.Net.GroupingOpt _GroupingOpt = null;
        Ixtelin.Reader.Verifier.SetVerifyOpt _VerifyOpt = null;
        /// <summary>
        /// Guards against reacting to values the code itself writes into cells. It starts true, so
        /// cells filled during construction trigger no option writes. OnLoadSucc sets it true
        /// before filling and false after, so only edits made after a completed load reach
        /// UpdateTextCellValue. If OnLoadSucc returns early because no reader holder exists, the
        /// flag keeps its previous value.
        /// </summary>
        bool isNoise = true;




        #region 设置项构建

        /// <summary>
        /// Builds the grid in a fixed order: paint styles, then the two columns, then edit settings
        /// and event wiring, and Init last, because Init adds rows and rows need the columns to
        /// exist. UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer, together with
        /// DoubleBuffered, paint into an off-screen buffer, which reduces flicker when tree nodes
        /// expand or rows are recoloured.
        /// </summary>
        public ConfigTableView( )
        {
            // Determines whether the windows forms control paints itself or whether the application paints it through a Paint event.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);


            // Clears any columns already present so the grid has exactly the tree column and the
            // value column. Handlers throughout the class assume the value sits at column index 1.
            Columns.Clear( ); 
            // Column1 is the tree column that draws the expand glyphs and the row label; Column2
            // is the value column and fills the remaining width. Header texts follow the same
            // language switch as Init, where any Lan value other than "en" gives Chinese.
            var Column1 = new AdvancedDataGridView.TreeGridColumn( );
            var Column2 = new DataGridViewTextBoxColumn( );
            Column1.Name = "Column1";
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                Column1.HeaderText = "Item";
            }
            else
            {
                Column1.HeaderText = "设置项";
            }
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
            Column2.Width = 100;
            Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns.AddRange(new DataGridViewColumn[] { Column1, Column2 });
            // EditOnEnter starts editing as soon as a value cell becomes current.
            // EditingControlShowing therefore fires at once, and the key filter or combo handler
            // is attached before the user types or picks.
            EditMode = DataGridViewEditMode.EditOnEnter;
            ReadOnly = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            EditMode = DataGridViewEditMode.EditOnEnter;
            base.CellBeginEdit += ConfigTableView_CellBeginEdit;
            this.DoubleBuffered = true;
            // The button has to exist before the mouse handlers are wired, since CellMouseLeave
            // reads its Bounds and Visible directly.
            _ZCellButton= new ZCellButton(this);
            _ZCellButton.OnClick += _ZCellButton_OnClick;

            // Mouse enter shows the overlay button over IP, hex and Custom cells. Mouse leave
            // hides it, unless the pointer has moved onto the button itself.
            CellMouseEnter += ConfigTableView_CellMouseEnter;
            CellMouseLeave += ConfigTableView_CellMouseLeave;
            CellBeginEdit += ConfigTableView_CellBeginEdit;
            CellEndEdit += ConfigTableView_CellEndEdit;
            CellValidating += ConfigTableView_CellValidating;
            KeyDown +=ConfigTableView_KeyDown;
            EditingControlShowing += ConfigTableView_EditingControlShowing;
            // CellValueChanged is the commit point for text edits. Combo choices are written
            // earlier, by LastColumnComboSelectionChanged as the selection changes, and their
            // commit here only marks the row and flags an upload. DataError is handled so that a
            // bad cell value is logged instead of being shown in the grid's default error dialog.
            CellValueChanged += ConfigTableView_CellValueChanged;
            DataError += ConfigTableView_DataError;
            Init( );
        }

        /// <summary>
        /// Runs for every value change, including those made by code; header row indices (-1) are
        /// skipped. The foreground is reset to black in every case, and with isNoise set,
        /// processing stops there. Otherwise the new text is pushed into the options and the row
        /// turns yellow to mark an unsent change; OnLoadSucc turns it white again. For combo cells,
        /// UploadConfigHandler is also invoked with true and the cell itself is coloured.
        /// </summary>
        private void ConfigTableView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                var row = base.Rows[e.RowIndex];
                row.DefaultCellStyle.ForeColor = Color.Black;
                if (isNoise)
                {
                    return;
                }
                // UpdateTextCellValue returns without effect for cells without a ConfigItem tag,
                // such as the labels in column 0, and for Enum cells. So only text-type values are
                // written from here.
                UpdateTextCellValue(e.RowIndex, e.ColumnIndex);
                row.DefaultCellStyle.BackColor = Color.Yellow;
                var btn = base.Rows[e.RowIndex].Cells[1] as DataGridViewComboBoxCell;
                if (btn !=null)
                {
                    this.UploadConfigHandler?.Invoke(true);
                    // FlatStyle.Flat lets the combo cell paint its own BackColor. With the default
                    // style the drop-down box is drawn by the system theme, and the yellow would
                    // not show.
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.Style.BackColor = Color.Yellow;
                }
            }
        }

        /// <summary>
        /// Handling DataError stops the grid from showing its default error dialog. The exception,
        /// for example from a combo value that matches none of its items, is only logged.
        /// </summary>
        private void ConfigTableView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            ZTools.Logger.Error(e.Exception.ToString());
        }

        /// <summary>
        /// Fills every value cell from a freshly read configuration. Without a reader holder it
        /// warns in the current language and leaves the grid as it is. Otherwise it raises isNoise,
        /// calls UpdateReaderData, clears the change colours and sets each cell according to its
        /// ConfigItem_E. Combo cells are positioned by index: booleans use 1 for true and 0 for
        /// false, and enum options use their numeric value minus one. That is the inverse of the
        /// plus one applied in LastColumnComboSelectionChanged.
        /// </summary>
        public override void OnLoadSucc()
        {
            if (_ReaderHolder == null)
            {
                if (IDManager.Common.AppConfig.Instance.Lan == "en")
                {
                    CommonUtility.ShowMessage.Warn("Please connect the device first", "Tips");
                }
                else
                {
                    CommonUtility.ShowMessage.Warn("请先连接设备", "提示");
                }
                return;
            }
            // Raised before any cell is touched, so that CellValueChanged does not treat the
            // assignments below as user edits.
            isNoise = true;

            UpdateReaderData( );
            // 清理填充珊格
            foreach (var cell in _DataGridViewCellFactory.AllCells.Values)
            {
                // Resetting the row and combo backgrounds to white clears the yellow marks left by
                // edits since the last load.
                base.Rows[cell.RowIndex].DefaultCellStyle.BackColor = Color.White;
                var comCell = base.Rows[cell.RowIndex].Cells[1] as DataGridViewComboBoxCell;
                if (comCell != null)
                {
                    comCell.FlatStyle = FlatStyle.Flat;
                    comCell.Style.BackColor = Color.White;
                }
                // Each cell has its own try. A missing option object, a null flag read through
                // .Value, or an index outside the combo's items is logged, and the loop goes on
                // with the next cell.
                try
                {
                    ConfigItem item = cell.Tag as ConfigItem;
                    if (item != null)
                    {
                        // comboBtn is set only for Enum items and is null for text-type ones; the
                        // cases for text-type items assign cell.Value instead. The direct cast
                        // expects the factory to build a DataGridViewComboBoxCell for every Enum
                        // item.
                        var comboBtn = item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.Enum ? (DataGridViewComboBoxCell)cell : null;
                        switch (item.ConfigItem_E)
                        {
                            case ConfigItem_E.RS232_Enable:
                                // IsEnable is read as a nullable, so null counts as disabled and
                                // selects item 0. Most other flags below use .Value, which throws
                                // InvalidOperationException when unset; that cell is then logged
                                // and skipped.
                                comboBtn.Value = comboBtn.Items[_SerialPortOpt.IsEnable.HasValue && _SerialPortOpt.IsEnable.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.RS232_Baud:
                                // Enum values start at 1, and the combo items follow the order
                                // Init gives them. For example, a Baudrate value of 3 selects
                                // Items[2], which Init lists as "38400". A value outside the list
                                // throws ArgumentOutOfRangeException and is logged.
                                comboBtn.Value = comboBtn.Items[(int)_SerialPortOpt.Baudrate - 1];
                                break;
                            case ConfigItem_E.RS232_DataBits:
                                comboBtn.Value = comboBtn.Items[(int)_SerialPortOpt.DataBits - 1];
                                break;
                            case ConfigItem_E.RS232_StopBits:
                                comboBtn.Value = comboBtn.Items[(int)_SerialPortOpt.StopBits - 1];
                                break;
                            case ConfigItem_E.RS232_Parity:
                                comboBtn.Value = comboBtn.Items[(int)_SerialPortOpt.Parity - 1];
                                break;
                            case ConfigItem_E.RS232_Mode:
                                comboBtn.Value = comboBtn.Items[(int)_SerialPortOpt.CommMethod - 1];
                                break;
                            case ConfigItem_E.Nwk_IP:
                                // IP addresses are stored and shown as plain strings, so no
                                // conversion is needed. The hover button's dialog is the only way
                                // to change them.
                                cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress;
                                break;
                            case ConfigItem_E.Nwk_SubMask:
                                cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask;
                                break;
                            case ConfigItem_E.Nwk_Gateway:
                                cell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway;
                                break;
                            case ConfigItem_E.NwkSvr_Mode:
                                comboBtn.Value = comboBtn.Items[_TcpServerOpt.Enabled.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.NwkSvr_TCPPort:
                                cell.Value = _TcpServerOpt.Port;
                                break;
                            case ConfigItem_E.NwkClient_Mode:
                                // The single client-mode row is derived from the first TCP entry
                                // and the first UDP entry. TCP enabled gives item 1, otherwise UDP
                                // enabled gives item 2, otherwise item 0; TCP wins when both are
                                // enabled. The write path in LastColumnComboSelectionChanged sets
                                // both entries of each list together.
                                if (_EthernetClient.TcpClients[0].Enabled.Value)
                                {
                                    comboBtn.Value = comboBtn.Items[1];

                                }
                                else if (_EthernetClient.UdpClients[0].Enabled.Value)
                                {
                                    comboBtn.Value = comboBtn.Items[2];
                                }
                                else
                                {
                                    comboBtn.Value = comboBtn.Items[0];
                                }
                                break;
                            case ConfigItem_E.NwkClient_TCPIP1:
                                // Clients are addressed by the fixed indices 0 and 1. A list with
                                // fewer entries throws here, and the cell is logged and left
                                // unchanged.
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
                                comboBtn.Value = comboBtn.Items[_FtpOutputOpt.BEnable.Value ? 1 : 0];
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
                                comboBtn.Value = comboBtn.Items[_FtpOutputOpt.Opt.BKeepConnected.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_Dir:
                                cell.Value = _FtpOutputOpt.DirName;
                                break;
                            case ConfigItem_E.FTP_FileName:
                                cell.Value = _FtpOutputOpt.FileName;
                                break;
                            case ConfigItem_E.FTP_PassiveMode:
                                comboBtn.Value = comboBtn.Items[_FtpOutputOpt.Opt.BPassive.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_SendAppend:
                                comboBtn.Value = comboBtn.Items[_FtpOutputOpt.BAppendData.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.FBus_Type:
                                comboBtn.Value = comboBtn.Items[(int)_FieldbusOpt.FieldbusType - 1];
                                break;
                            case ConfigItem_E.Data_Prefix:
                                // Prefix and Suffix are read from the data format options. A null
                                // value shows as an empty string and is not passed to the hex
                                // converter.
                                cell.Value = _DataFormatOpt.Prefix==null?"": CommonUtility.BinaryConverter.BinaryToHexString(_DataFormatOpt.Prefix.ToByteArray( ));
                                break;
                            case ConfigItem_E.Data_Suffix:
                                cell.Value = _DataFormatOpt.Suffix == null?"": CommonUtility.BinaryConverter.BinaryToHexString(_DataFormatOpt.Suffix.ToByteArray( ));
                                break;
                            case ConfigItem_E.Data_Separator:
                                // Separator and inner-separator bytes are shown as hex text from
                                // BinaryToHexString. _ZCellButton_OnClick parses the same format
                                // back with HexStringToBinary when the user changes them.
                                cell.Value = CommonUtility.BinaryConverter.BinaryToHexString(_DataFormatOpt.PartitionMark.ToByteArray( ));
                                break;
                            case ConfigItem_E.Data_InnerSeparator:
                                cell.Value = CommonUtility.BinaryConverter.BinaryToHexString(_DataFormatOpt.InterDelimiter.ToByteArray( ));
                                break;
                            case ConfigItem_E.Data_AppendLen:
                                comboBtn.Value = comboBtn.Items[_DataFormatOpt.DataItemOpt.BAddDataLen.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Data_AppendChecksum:
                                comboBtn.Value = comboBtn.Items[_DataFormatOpt.DataItemOpt.BAddChksum.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Timing_TestModeOnStartup:
                                comboBtn.Value = comboBtn.Items[_TriggerOpt.BRunTestModeOnStartUp.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Timing_Mode:
                                // TrigSignalE uses the same value-minus-one mapping, so its combo
                                // order must match the enum order.
                                comboBtn.Value = comboBtn.Items[(int)_TriggerOpt.TrigSignalOpt.TrigSignalE - 1];
                                break;
                            case ConfigItem_E.Timing_TrigOnCmd:
                                cell.Value = CommonUtility.BinaryConverter.BinaryToHexString(_TriggerOpt.TrigCommand.ToByteArray( ));
                                break;
                            case ConfigItem_E.Timing_TrigOffCmd:
                                cell.Value = CommonUtility.BinaryConverter.BinaryToHexString(_TriggerOpt.UntrigCommand.ToByteArray( ));
                                break;
                            case ConfigItem_E.Read_Mode:
                                comboBtn.Value = comboBtn.Items[(int)_TriggerOpt.TrigModeE - 1];
                                break;
                            case ConfigItem_E.Read_ErrorString:
                                cell.Value = CommonUtility.BinaryConverter.BinaryToHexString(_TriggerOpt.ErrReadMsg.ToByteArray( ));
                                break;
                            case ConfigItem_E.Read_DataSentTiming:
                                comboBtn.Value = comboBtn.Items[(int)_TriggerOpt.DataSendTimeE - 1];
                                break;
                            case ConfigItem_E.Grp_Mode:
                                comboBtn.Value = comboBtn.Items[(int)_GroupingOpt.GrpMode - 1];
                                break;
                            case ConfigItem_E.Grp_Name:
                                cell.Value = _GroupingOpt.GrpName.ToString( );
                                break;
                            case ConfigItem_E.Grp_UnitID:
                                // Unit ID encodes the role: a master shows "0" and a slave shows
                                // its slave id, matching how UpdateTextCellValue treats 0 as
                                // master. The cell is set only when SlaveOpt exists, even for a
                                // master; otherwise it keeps whatever it showed before.
                                if (_GroupingOpt.SlaveOpt != null)
                                {
                                    cell.Value = _GroupingOpt.BMaster.Value ? "0" : _GroupingOpt.SlaveOpt.NSlaveId.ToString( );
                                }
                                break;
                            case ConfigItem_E.Grp_DataCnt:
                                // The code count is shown only when MasterOpt exists; otherwise
                                // the cell is left as it was.
                                if (_GroupingOpt.MasterOpt != null)
                                {
                                    cell.Value = _GroupingOpt.MasterOpt.NMultiHeadCodeCnt.ToString( );
                                }
                                break;
                            case ConfigItem_E.Match_Enable:
                                comboBtn.Value = comboBtn.Items[_VerifyOpt.BEnableMatchLevel.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Match_Threshold:
                                // A null threshold makes the cell value null rather than an empty
                                // string.
                                cell.Value = _VerifyOpt.MatchLvlThreshold?.ToString( );
                                break;
                            case ConfigItem_E.DFmt_EnableJS:
                                comboBtn.Value = comboBtn.Items[_DataFormatOpt.BUseScrpit.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_BankID:
                                comboBtn.Value = comboBtn.Items[_DataFormatOpt.DataItemOpt.BAddBankId.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_CodeCenter:
                                comboBtn.Value = comboBtn.Items[_DataFormatOpt.DataItemOpt.BAddCodeCenter.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ImageName:
                                comboBtn.Value = comboBtn.Items[_DataFormatOpt.DataItemOpt.BAddImgFileName.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ReadTime:
                                comboBtn.Value = comboBtn.Items[_DataFormatOpt.DataItemOpt.BAddReadTime.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ScanCounter:
                                comboBtn.Value = comboBtn.Items[_DataFormatOpt.DataItemOpt.BAddScanCnt.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_Symbology:
                                comboBtn.Value = comboBtn.Items[_DataFormatOpt.DataItemOpt.BAddSymbology.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.DataCmp_Mode:
                                comboBtn.Value = comboBtn.Items[(int)_MiscOpt.MiscOpt.CompareTypeE - 1];
                                break;
                            case ConfigItem_E.DataCmp_Offset:
                                // Numeric options are shown as their ToString text, and
                                // UpdateTextCellValue parses them back with Convert.ToUInt16.
                                cell.Value = _MiscOpt.MiscOpt.InitVal.ToString( );
                                break;
                            case ConfigItem_E.DataCmp_Length:
                                cell.Value = _MiscOpt.MiscOpt.DigitLength.ToString( );
                                break;
                            case ConfigItem_E.DataCmp_Preset:
                                cell.Value = _MiscOpt.MiscOpt.Preset == null?"": CommonUtility.BinaryConverter.BinaryToHexString(_MiscOpt.MiscOpt.Preset.ToByteArray( ));
                                break;
                            case ConfigItem_E.DataCmp_Step:
                                cell.Value = _MiscOpt.MiscOpt.Increment.ToString( );
                                break;
                            case ConfigItem_E.Input_Polarity:
                                comboBtn.Value = comboBtn.Items[(int)_InputOpt.InputOpt.Polarity - 1];
                                break;
                            case ConfigItem_E.Input_Duration:
                                // Init builds Input_Duration as a combo with the items "1", "2"
                                // and "10", yet here it is assigned as text through cell.Value.
                                // The number's text matches an item only when the stored debounce
                                // time is one of those values. The write path reads combo.Text
                                // instead of the index.
                                cell.Value = _InputOpt.InputOpt.DebounceTime.ToString();
                                break;
                            case ConfigItem_E.Input_Ch1_Function:
                                comboBtn.Value = comboBtn.Items[(int)_InChannel1.Funcs - 1];

                                break;
                            case ConfigItem_E.Input_Ch1_CaptureBank:
                                cell.Value = _InChannel1.CaptureBankId.ToString( );
                                break;
                            case ConfigItem_E.Input_Ch1_StartupEnable:
                                comboBtn.Value = comboBtn.Items[_InChannel1.TrigAtPowerOn.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Input_Ch1_TestMode:
                                comboBtn.Value = comboBtn.Items[(int)_InChannel1.TestMode - 1];

                                break;
                            case ConfigItem_E.Output_TrgBusyEnable:
                                comboBtn.Value = comboBtn.Items[_OutputOpt.OutputOpt.BEnableBusy.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Output_Duration:
                                cell.Value = _OutputOpt.OutputOpt.DurationTime.ToString( );
                                break;
                            case ConfigItem_E.Saving_OKImageMode:
                                comboBtn.Value = comboBtn.Items[(int)_ImageSavingOpt.OkImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_NGImageMode:
                                comboBtn.Value = comboBtn.Items[(int)_ImageSavingOpt.NgImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_ErrorImageMode:
                                comboBtn.Value = comboBtn.Items[(int)_ImageSavingOpt.ErrImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_UnstableImageMode:
                                comboBtn.Value = comboBtn.Items[(int)_ImageSavingOpt.UnstableImageSaving  - 1];
                                break;
                            case ConfigItem_E.Saving_CapturedImageMode:
                                comboBtn.Value = comboBtn.Items[(int)_ImageSavingOpt.CamImageSaving  - 1];
                                break;
                            case ConfigItem_E.Saving_ImgFormat:
                                comboBtn.Value = comboBtn.Items[(int)_ImageSavingOpt.ImageFormat - 1];
                                break;
                            case ConfigItem_E.Saving_Quality:
                                cell.Value = _ImageSavingOpt.ImageQuality.ToString( );
                                break;
                            case ConfigItem_E.Saving_Binning:
                                comboBtn.Value = comboBtn.Items[(int)_ImageSavingOpt.Binning - 1];
                                break;
                            case ConfigItem_E.Saving_Mode:
                                comboBtn.Value = comboBtn.Items[(int)_ImageSavingOpt.SavingMode - 1];
                                break;
                            case ConfigItem_E.Saving_ImageCnt:
                                cell.Value = _ImageSavingOpt.TrgSaveCount.ToString( );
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
                                comboBtn.Value = comboBtn.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.SavingFtp_Dir:
                                cell.Value = _ImageSavingOpt.FtpImageSavingOpt.DirName;
                                break;
                            case ConfigItem_E.SavingFtp_KeepConnect:
                                comboBtn.Value = comboBtn.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Misc_DataWithEnter:
                                comboBtn.Value = comboBtn.Items[_MiscOpt.MiscOpt.BLockEnterBtn.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Misc_ReaderName:
                                // DeviceName is a byte string shown as UTF-8 text.
                                // UpdateTextCellValue stores edits back with
                                // ByteString.CopyFromUtf8.
                                cell.Value = _GlobalOpt.DeviceName.ToStringUtf8();
                                break;
                            default:
                                // Leaf items without a case here are only logged at debug level
                                // and keep their current cell value.
                                ZTools.Logger.Debug("ConfigItem "+item.ConfigItem_E.ToString());
                                break;
                        }
                    }
                    else
                    {
                        ZTools.Logger.Error("ConfigItem Tag Empty " + item.ConfigItem_E.ToString());
                    }
                }
                catch (Exception ex)
                {
                    ZTools.Logger.Error(ex.ToString( ));
                }
             

            
            }
            // Cleared only after the loop, so from here on value changes come from the user and
            // are written into the options.
            isNoise = false;
        }
       
        private void ConfigTableView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string headerText = e.FormattedValue.ToString( );
        }
        /// <summary>
        /// ShowEditor=true
        /// </summary>
        private void UpdateTextCellValue(int rowIndex,int columnIndex,string value=null)
        {
            // Writes a text-type cell value into its option object. It returns early when no
            // reader holder exists, when the cell has no ConfigItem, no value or no range, and for
            // Enum cells, which LastColumnComboSelectionChanged handles. The value defaults to the
            // cell's FormattedValue. Once IsValidValue accepts it, the matching option is set and
            // UploadConfigHandler is invoked with true. Items with no case here, such as IP and
            // hex rows, still lead to that invoke.
            if (_ReaderHolder == null)
                return;
            var cell = base.Rows[rowIndex].Cells[columnIndex];
            var config = cell.Tag as ConfigItem;
            if (config == null || cell.Value == null || config.Range == null || config.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.Enum)
                return;
            if (value == null)
                value = cell.FormattedValue.ToString( );
            bool isPassword = config.ConfigItem_E == ConfigItem_E.FTP_Pwd || config.ConfigItem_E == ConfigItem_E.SavingFtp_Pwd;
            // Password items are masked as "***" in the debug log, so the typed text is not
            // written to the log.
            ZTools.Logger.Debug(string.Format("UpdateTextCellValue:{0}:{1} = {2}", rowIndex, columnIndex, isPassword ? "***" : value));
            string errMsg;
            // Validation uses the limits the item was given in Init, for example 0 to 255 for Unit
            // ID. On failure a message box shows the error and the option is left unchanged, while
            // the cell keeps the rejected text and its row is still marked yellow.
            if (!config.IsValidValue(value,out errMsg))
            {
                MessageBox.Show(errMsg);
                return; //拦截一下
            }
            switch (config.ConfigItem_E)
            {
                case ConfigItem_E.NwkSvr_TCPPort:
                    // Convert.ToUInt16 parses decimal text, so "8080" becomes 8080. Text that is
                    // not a number, or is above 65535, throws out of this method.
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
                    _FtpOutputOpt.DirName=value;
                    break;
                case ConfigItem_E.FTP_FileName:
                    _FtpOutputOpt.FileName = value;
                    break;
                case ConfigItem_E.Grp_Name:
                    _GroupingOpt.GrpName = value;
                    break;
                // Unit ID 0 makes this reader the master and creates MasterOpt if it is missing.
                // Any other id makes it a slave, creating SlaveOpt if needed and storing the id
                // there. For example, "3" gives BMaster false and NSlaveId 3. The option for the
                // role not in use is kept, not cleared.
                case ConfigItem_E.Grp_UnitID:
                {
                    var id = Convert.ToUInt16(value);
                    _GroupingOpt.BMaster = id == 0;
                    if (id == 0)
                    {
                        if (_GroupingOpt.MasterOpt == null)
                            _GroupingOpt.MasterOpt = new Ixtelin.Reader.Net.MasterOpt( );
                    }
                    else
                    {
                        if (_GroupingOpt.SlaveOpt == null)
                            _GroupingOpt.SlaveOpt = new Ixtelin.Reader.Net.SlaveOpt( );
                        _GroupingOpt.SlaveOpt.NSlaveId =  id;
                    }
                    break;
                }
                // MasterOpt is created on demand, so the count can be stored even before Unit ID
                // has been set to 0.
                case ConfigItem_E.Grp_DataCnt:
                    if (_GroupingOpt.MasterOpt == null)
                        _GroupingOpt.MasterOpt = new Ixtelin.Reader.Net.MasterOpt( );
                    _GroupingOpt.MasterOpt.NMultiHeadCodeCnt = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.Match_Threshold:
                    _VerifyOpt.MatchLvlThreshold =Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.DataCmp_Offset:
                    _MiscOpt.MiscOpt.InitVal = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.DataCmp_Length:
                    _MiscOpt.MiscOpt.DigitLength= Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.DataCmp_Step:
                    _MiscOpt.MiscOpt.Increment = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.Input_Ch1_CaptureBank:
                    _InChannel1.CaptureBankId = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.Output_Duration:
                    _OutputOpt.OutputOpt.DurationTime = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.Saving_ImageCnt:
                    _ImageSavingOpt.TrgSaveCount = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.SavingFtp_User:
                    _ImageSavingOpt.FtpImageSavingOpt.Opt.User = value.ToString( );
                    break;
                case ConfigItem_E.SavingFtp_Pwd:
                    _ImageSavingOpt.FtpImageSavingOpt.Opt.Password = value.ToString( );
                    break;
                case ConfigItem_E.SavingFtp_Dir:
                    _ImageSavingOpt.FtpImageSavingOpt.DirName = value.ToString( );
                    break;
                case ConfigItem_E.Misc_ReaderName:
                    // Device name text is encoded as UTF-8 into a new ByteString, the inverse of
                    // the ToStringUtf8 used when loading.
                    _GlobalOpt.DeviceName = Google.Protobuf.ByteString.CopyFromUtf8(value.ToString( ));
                    break;
            }

            // Reached for every value that passed validation, so the upload flag is raised even
            // when no case above matched.
            this.UploadConfigHandler?.Invoke(true);

        }

        private void ConfigTableView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        /// <summary>
        /// Only logs the row. The value itself is written in CellValueChanged, which the grid
        /// raises when the edited value is committed.
        /// </summary>
        private void ConfigTableView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ZTools.Logger.Debug("Cell EndEdit " +e.RowIndex);
        }

        /// <summary>
        /// Attaches input handling when an editor opens in the value column. Combo editors get the
        /// selection handler, which writes options immediately; text editors get the key filter.
        /// </summary>
        private void ConfigTableView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (CurrentCell.ColumnIndex==1&&e.Control is ComboBox)
            {
                ComboBox comboBox = e.Control as ComboBox;
                if (comboBox != null)
                {
                    // Remove an existing event-handler, if present, to avoid 
                    // adding multiple handlers when the editing control is reused.
                    comboBox.SelectedIndexChanged -=
                        new EventHandler(LastColumnComboSelectionChanged);

                    // Add the event handler. 
                    comboBox.SelectedIndexChanged +=
                        new EventHandler(LastColumnComboSelectionChanged);
                }
            }
            else if (CurrentCell.ColumnIndex == 1 && e.Control is TextBox)
            {
                // The TextBox editor is reused across cells like the combo editor, so the key
                // filter is removed first to keep a single subscription.
                e.Control.KeyPress -= TextBox_KeyPress;
                TextBox comboBox = e.Control as TextBox;
                if (comboBox != null)
                {
                    comboBox.KeyPress += TextBox_KeyPress;
                }
            }
        }


        /// <summary>
        /// PC端编辑代理输入控制
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {


            // Filters each typed character in the value editor according to the current item's
            // ValueType; setting e.Handled drops the character. Bin and IP cells reject every key,
            // because they are edited through the hover button. String limits the length, and
            // Number allows only digits and control keys and keeps the result within the maximum.
            // Enum cells are not filtered.
            TextBox tb = sender as TextBox;
            if (tb == null)
                return;
            // The TextBox belongs to the cell being edited, so CurrentCell's Tag gives the item
            // whose rules apply.
            var item = base.CurrentCell.Tag as ConfigItem;
            if (item == null)
                return;
            // Trimmed text from before this key, which the String rule measures. For example, with
            // a maximum of 64 and 64 characters already present, a printable key is dropped, while
            // Backspace, a control character, still works.
            string s = tb.Text.Trim( );


            //规则处理
            switch (item.Range.ValueType)
            {
                case ZTools.UI.DataGrid.ValueType_E.Bin: //16进制 里面有空格
                    e.Handled = true;
                    break;
                case ZTools.UI.DataGrid.ValueType_E.Number: // 数字
                    // Only the upper bound is checked while typing; the item's minimum is not
                    // checked here.
                    if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))) // 数字或者控制键
                    {
                        e.Handled = true;
                    }
                    else if(char.IsDigit(e.KeyChar))
                    {
                        // This checks the text as it would be after the key, replacing any
                        // selection at the caret. For example, with a maximum of 255, typing "6"
                        // after "25" gives 256, which is blocked. Text too long to parse is
                        // blocked as well.
                        s = tb.Text.Remove(tb.SelectionStart, tb.SelectionLength).Insert(tb.SelectionStart, e.KeyChar.ToString( )).Trim( );
                        if (s.Length > 0)
                        {
                            long value;
                            if (!long.TryParse(s, out value) || value > item.Range.Maximum)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    break;
                case ZTools.UI.DataGrid.ValueType_E.String: //字符串
                    if (item.Range.Maximum > 0 && s.Length >= item.Range.Maximum && !char.IsControl(e.KeyChar))
                    {
                        e.Handled = true; //超最大长度不给输入
                    }
                    break;
                case ZTools.UI.DataGrid.ValueType_E.Enum:
                    break;
                case ZTools.UI.DataGrid.ValueType_E.IP:
                    e.Handled = true; //IP 屏蔽掉这个输入控件
                    break;
            }
            ZTools.Logger.Debug("Key Pressed."+(item==null?" item null":item.Name));
        }

        /// <summary>
        /// // 切换选择时的 事件响应,主要是Combo控件
        /// </summary>
        void LastColumnComboSelectionChanged(object sender, EventArgs e)
        {
            // Runs on every SelectedIndexChanged of the combo editor and writes the new choice
            // into the option at once. It acts only when the current cell is a combo cell with a
            // ConfigItem and the options have been loaded. Booleans take index 1 as true, and enum
            // options take index plus one, so choosing the third parity entry (index 2) stores
            // parity value 3. No upload flag is raised here; CellValueChanged raises it once the
            // grid commits the cell value.
            Point cell = this.CurrentCellAddress;
            var combo = (sender as DataGridViewComboBoxEditingControl);   
       
            ZTools.Logger.Debug("Row:" + CurrentCell.RowIndex.ToString() + " Col:" + CurrentCell.ColumnIndex.ToString() + " Selected Index:" + combo.SelectedIndex);


            var col = CurrentCell as DataGridViewComboBoxCell;
            if (col == null) return;

            // _GlobalOpt is null until UpdateReaderData has run, so selections made before the
            // first load change nothing.
            if(this.CurrentCell.Tag is ConfigItem && _GlobalOpt != null)
            {
                var item= this.CurrentCell.Tag as ConfigItem;
                ZTools.Logger.Debug("Name:"+item.Name+":"+item.ConfigItem_E.ToString());
                switch (item.ConfigItem_E)
                {
                    //串口通信
                    case ConfigItem_E.RS232_Baud:
                        // Serial settings take index plus one: choosing "115200", index 4 in
                        // Init's list, stores Baudrate value 5.
                        _SerialPortOpt.Baudrate =(Ixtelin.Reader.Serial.Baudrate_E) ( combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.RS232_Parity:
                        _SerialPortOpt.Parity = (Ixtelin.Reader.Serial.Parity_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.RS232_DataBits:
                        _SerialPortOpt.DataBits = (Ixtelin.Reader.Serial.DataBits_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.RS232_StopBits:
                        _SerialPortOpt.StopBits = (Ixtelin.Reader.Serial.StopBits_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.RS232_Enable:
                        _SerialPortOpt.IsEnable = (combo.SelectedIndex==1);
                        break;
                    case ConfigItem_E.RS232_Mode:
                        _SerialPortOpt.CommMethod = (Ixtelin.Reader.Serial.CommMethod_E)(combo.SelectedIndex+1);
                        break;
                    // TCP SVR模式
                    case ConfigItem_E.NwkSvr_Mode:
                        _TcpServerOpt.Enabled = (combo.SelectedIndex == 1);
                        break;
                    // 网络 客户端
                    case ConfigItem_E.NwkClient_Mode:
                        // The one client-mode row drives four flags. Index 1 enables both TCP
                        // clients and disables both UDP clients, index 2 does the reverse, and
                        // index 0 disables all four.
                        _EthernetClient.TcpClients[0].Enabled= _EthernetClient.TcpClients[1].Enabled = (combo.SelectedIndex == 1);
                        _EthernetClient.UdpClients[0].Enabled = _EthernetClient.UdpClients[1].Enabled = (combo.SelectedIndex == 2);
                        break;
                    // FTP 是否允许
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
                    // 附加输出
                    case ConfigItem_E.Data_AppendLen:
                        _DataFormatOpt.DataItemOpt.BAddDataLen = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Data_AppendChecksum:
                        _DataFormatOpt.DataItemOpt.BAddChksum= combo.SelectedIndex == 1;
                        break;
                    // 触发启动
                    case ConfigItem_E.Timing_TestModeOnStartup:
                        _TriggerOpt.BRunTestModeOnStartUp = combo.SelectedIndex == 1;
                        break;
                    // 触发方式
                    case ConfigItem_E.Timing_Mode:
                        _TriggerOpt.TrigSignalOpt.TrigSignalE = (Ixtelin.Reader.Timing.TrigSignalOpt.Types.TrigSignal_E)(combo.SelectedIndex + 1);
                        break;
                    // 读取模式
                    case ConfigItem_E.Read_Mode:
                        _TriggerOpt.TrigModeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E)(combo.SelectedIndex+1);
                        break;
                    // 发送时机
                    case ConfigItem_E.Read_DataSentTiming:
                        _TriggerOpt.DataSendTimeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E)(combo.SelectedIndex + 1);
                        break;
                    // 分组模式
                    case ConfigItem_E.Grp_Mode:
                        _GroupingOpt.GrpMode = (Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Match_Enable:
                        _VerifyOpt.BEnableMatchLevel = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.DFmt_EnableJS:
                        _DataFormatOpt.BUseScrpit = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Append_Symbology  :
                         _DataFormatOpt.DataItemOpt.BAddSymbology = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Append_BankID :
                        _DataFormatOpt.DataItemOpt.BAddBankId = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Append_ScanCounter :
                        _DataFormatOpt.DataItemOpt.BAddScanCnt = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Append_CodeCenter :
                        _DataFormatOpt.DataItemOpt.BAddCodeCenter = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Append_ImageName :
                        _DataFormatOpt.DataItemOpt.BAddImgFileName = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Append_ReadTime:
                        _DataFormatOpt.DataItemOpt.BAddReadTime = combo.SelectedIndex == 1;
                        break;
                    // 对比类型
                    case ConfigItem_E.DataCmp_Mode:
                        _MiscOpt.MiscOpt.CompareTypeE= (Ixtelin.Reader.Misc.CompareType_E)(combo.SelectedIndex+1);
                        break;
                    // 极性
                    case ConfigItem_E.Input_Polarity:
                        _InputOpt.InputOpt.Polarity= (Ixtelin.Reader.Input.Polarity_E)(combo.SelectedIndex + 1);
                        break;
                    // 持续时间
                    case ConfigItem_E.Input_Duration:
                        // Duration is taken from the item text, not from the index, so choosing
                        // "10" stores 10 rather than 3.
                        _InputOpt.InputOpt.DebounceTime = Convert.ToUInt16(combo.Text);
                        break;
                    case ConfigItem_E.Input_Ch1_Function:
                        _InChannel1.Funcs= (Ixtelin.Reader.Input.Event_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Input_Ch1_StartupEnable:
                        _InChannel1.TrigAtPowerOn = combo.SelectedIndex == 1;
                        System.Diagnostics.Debug.Write("TrigAtPowerOn:"+ _InChannel1.TrigAtPowerOn);
                        break;
                    case ConfigItem_E.Input_Ch1_TestMode:
                        _InChannel1.TestMode= (Ixtelin.Reader.Input.TestMode_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Output_TrgBusyEnable:
                        _OutputOpt.OutputOpt.BEnableBusy = combo.SelectedIndex == 1;
                        break;
                    // 保存图像
                    case ConfigItem_E.Saving_OKImageMode:
                        _ImageSavingOpt.OkImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_NGImageMode:
                        _ImageSavingOpt.NgImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_ErrorImageMode:
                        _ImageSavingOpt.ErrImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_UnstableImageMode:
                        _ImageSavingOpt.UnstableImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_CapturedImageMode:
                        _ImageSavingOpt.CamImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_ImgFormat:
                        _ImageSavingOpt.ImageFormat = (Ixtelin.Reader.Imgsaving.ImageFormat_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_Quality:
                        // Quality is stored as index plus one, as a plain number without an enum
                        // cast.
                        _ImageSavingOpt.ImageQuality = combo.SelectedIndex+1;
                        break;
                    case ConfigItem_E.Saving_Binning:
                        _ImageSavingOpt.Binning = (Ixtelin.Reader.Imgsaving.Binning_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_Mode:
                        _ImageSavingOpt.SavingMode = (Ixtelin.Reader.Imgsaving.SavingMode_E)(combo.SelectedIndex + 1);
                        break;
                    // 保存图像FTP
                    case ConfigItem_E.SavingFtp_PassiveMode:
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive=(combo.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.SavingFtp_KeepConnect:
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected = (combo.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Misc_DataWithEnter:
                        _MiscOpt.MiscOpt.BLockEnterBtn = (combo.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.FBus_Type:
                        _FieldbusOpt.FieldbusType = (Ixtelin.Reader.Net.Fbus.FieldbusOpt.Types.FieldbusType_E)(combo.SelectedIndex + 1);
                        break;
                }
            }
        }



        /// <summary>
        /// The overlay button sits on top of the cell, so moving onto it raises CellMouseLeave;
        /// checking the pointer against the button's screen rectangle keeps it visible in that
        /// case. Its Bounds are converted with the grid's RectangleToScreen, that is, treated as
        /// grid client coordinates, because Control.MousePosition is in screen coordinates.
        /// </summary>
        private void ConfigTableView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if ((sender as System.Windows.Forms.DataGridView).RectangleToScreen(this._ZCellButton.Bounds).Contains(Control.MousePosition))
                return;
            if (this._ZCellButton.Visible)
                this._ZCellButton?.HideCellButton();
        }

        /// <summary>
        /// Shows the button only for Custom, IP and hex items, the same types CreateSubItems marks
        /// read-only, so those rows still get an editor. Header cells (index -1) and cells without
        /// a ConfigItem or range are ignored.
        /// </summary>
        private void ConfigTableView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            var cell = base.Rows[e.RowIndex].Cells[e.ColumnIndex];
            var config = cell.Tag as ConfigItem;
            if (config == null || config.Range == null)
                return;
            if (config.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.Custom ||
                config.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.IP ||
                config.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.Bin)
            {
                this._ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }
        }



        /// <summary>
        /// Opens the editor dialog for the cell the button was over. Number and String items are
        /// edited in place and ignored here, and Custom items are only logged. For IP and hex
        /// items, a confirmed dialog first sets cell.Value. That raises CellValueChanged, which
        /// colours the row and may flag an upload through UpdateTextCellValue. The matching option
        /// field is written after that.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            var cell = base.Rows[e.RowIndex].Cells[e.ColumnIndex];
            var item = cell.Tag as ConfigItem;
           
            // The cell must hold a value, since both dialogs are seeded from its text.
            if (item == null || cell.Value == null || item?.Range == null)
                return;
            // 点击按钮后显示输入框
            switch (item.Range.ValueType)
            {
                case ZTools.UI.DataGrid.ValueType_E.Number:
                    break;
                case ZTools.UI.DataGrid.ValueType_E.String:
                    break;                
                case ZTools.UI.DataGrid.ValueType_E.IP:
                    var dlgInputIP = new View.Common.View.DlgInputIPAddress();
                    dlgInputIP.IPAddress = cell.Value.ToString( );
                    if (dlgInputIP.ShowDialog( )==DialogResult.OK)
                    {
                        cell.Value = dlgInputIP.IPAddress;
                        switch (item.ConfigItem_E)
                        {
                            case ConfigItem_E.Nwk_IP:
                                // The dialog's address is stored as a string in the option chosen
                                // by the item id. An IP item with no case here changes only the
                                // cell.
                                _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress = cell.Value.ToString( );
                                break;
                            case ConfigItem_E.Nwk_SubMask:
                                _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask = cell.Value.ToString( );
                                break;
                            case ConfigItem_E.Nwk_Gateway:
                                _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway = cell.Value.ToString( );
                                break;
                            case ConfigItem_E.NwkClient_TCPIP1:
                                _EthernetClient.TcpClients[0].IpAddress = cell.Value.ToString( );
                                break;
                            case ConfigItem_E.NwkClient_TCPIP2:
                                _EthernetClient.TcpClients[1].IpAddress = cell.Value.ToString( );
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
                case ZTools.UI.DataGrid.ValueType_E.Bin:
                    // Range.Maximum is passed to the dialog as its input limit. The current hex
                    // text is turned back into bytes to seed the dialog.
                    var dlgInputHex = new View.Common.View.DlgInputHexString(item.Range.Maximum);
                    dlgInputHex.HexString = CommonUtility.BinaryConverter.HexStringToBinary(cell.Value.ToString());
                    if (dlgInputHex.ShowDialog() == DialogResult.OK)
                    {
                        // The cell shows the dialog's bytes as hex text, and that same text is
                        // parsed back with HexStringToBinary and wrapped with ByteString.CopyFrom.
                        // The stored bytes therefore match what the cell shows.
                        cell.Value = dlgInputHex.HexString.ToHexString("");
                        var hex = Google.Protobuf.ByteString.CopyFrom(CommonUtility.BinaryConverter.HexStringToBinary(cell.Value.ToString( )));
                        switch (item.ConfigItem_E)
                        {
                            case ConfigItem_E.Data_Prefix:
                                // Prefix and Suffix are written into the data format options,
                                // which OnLoadSucc also reads.
                                _DataFormatOpt.Prefix = hex;
                                break;
                            case ConfigItem_E.Data_Suffix:
                                _DataFormatOpt.Suffix = hex;
                                break;
                            case ConfigItem_E.Data_Separator:
                                _DataFormatOpt.PartitionMark = hex;
                                break;
                            case ConfigItem_E.Data_InnerSeparator:
                                _DataFormatOpt.InterDelimiter = hex;
                                break;
                            case ConfigItem_E.Timing_TrigOnCmd:
                                _TriggerOpt.TrigCommand = hex;
                                break;
                            case ConfigItem_E.Timing_TrigOffCmd:
                                _TriggerOpt.UntrigCommand = hex;
                                break;
                            case ConfigItem_E.Read_ErrorString:
                                _TriggerOpt.ErrReadMsg = hex;
                                break;
                            case ConfigItem_E.DataCmp_Preset:
                                _MiscOpt.MiscOpt.Preset = hex;
                                break;
                        }
                    }
                    break;
                case ZTools.UI.DataGrid.ValueType_E.Custom:
                    ZTools.Logger.Error("暂不支持此类型");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the ConfigItem tree in one of two languages and then creates the rows. Both
        /// branches add the same root groups to _ConfigItems in the same order; they differ in
        /// labels and, for English, in the font. Each leaf's ConfigItem_E is the key matched in
        /// OnLoadSucc, UpdateTextCellValue, LastColumnComboSelectionChanged and
        /// _ZCellButton_OnClick, so a new row needs cases there too. Every group's SubItems must be
        /// assigned, because CreateSubItems iterates it.
        /// </summary>
        private void Init( )
        {
            ConfigItem
                RootGroup,
                Group1,
                Group2;
         
            // Only the Lan value "en" selects English labels; any other value uses the Chinese
            // branch.
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                #region RS232
                //RS-232
                RootGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                _ConfigItems.Add(RootGroup);
                RootGroup.SubItems = new List<ConfigItem>( ); // 几层分组
                // OnLoadSucc and LastColumnComboSelectionChanged read and write EnableDisable rows
                // with index 1 as true and index 0 as false.
                RootGroup.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232 communication"));
                // Combo item order defines the stored value, with entry i mapping to enum value
                // i+1. Here "9600", at index 0, is written as Baudrate value 1.
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "Baud Rate", new string[]
                    { "9600", "19200", "38400", "57600", "115200" }, 0));
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "Data Bits",new string[]{"7","8"}, 0));
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "Stop Bit",new string[] { "1", "2" }, 0));
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "Parity", new string[] { "None", "Even", "Odd" }, 0));
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "Communication method", new string[] { "None", "Pass Retry", "Ack/Nak" }, 0));
                #endregion
                #region 以太网
                RootGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "Ethernet");
                _ConfigItems.Add(RootGroup);
                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP settings");
                // Ethernet nests three levels (root group, Group1 and Group2), which is the depth
                // UpdateUI expands.
                RootGroup.SubItems = new List<ConfigItem>( ){ Group1 }; // 几层分组
                Group1.SubItems=new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP Address"));
                Group1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "Subnet Mask"));
                Group1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "Dafault Gateway"));

                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "Ethernet data(server)");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "Communication method", new string[] {"Not used","TCP"}, 0));
                // UpdateTextCellValue parses CreatePortCtrl rows with Convert.ToUInt16.
                Group1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port(Waiting)"));

                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "Ethernet data(client)");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                // The client "Port" row uses the server item id. The next line replaces this
                // SubItems list, keeping only the "Communication method" row.
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "Communication method", new string[] { "Not used", "TCP", "UDP" },0));
                Group1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort,"Port"));
                Group2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP settings");
                Group1.SubItems = new List<ConfigItem>( ) { Group1.SubItems[0], Group2 }; // 几层分组
                Group2.SubItems = new List<ConfigItem>( );
                Group2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP address（Connection1）"));
                Group2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "Port（Connection1）"));
                Group2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP address（Connection2）"));
                Group2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "Port（Connection2）"));

                // The UDP group reuses the GRP3_TCP id. No switch in this class matches group ids,
                // so only its label differs.
                Group2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP settings");
                Group1.SubItems.Add(Group2); // 几层分组
                Group2.SubItems = new List<ConfigItem>( );
                Group2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP address（Connection1）"));
                Group2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "Port（Connection1）"));
                Group2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IPaddress（Connection2）"));
                Group2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "Port（Connection2）"));
                #endregion
                RootGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "Industrial Agreements");
                _ConfigItems.Add(RootGroup);
                RootGroup.SubItems = new List<ConfigItem>( ); 
                // Fieldbus type follows the same rule: "Disable" at index 0 is value 1, and "SSI"
                // at index 4 is value 5.
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC communication protocol", new string[] { "Disable", "EthernetIP", "Profinet", "Modbus", "SSI" },0));
                //格式
                #region 数据格式

                RootGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "Format");
                _ConfigItems.Add(RootGroup);
                RootGroup.SubItems = new List<ConfigItem>( );
                // The two numbers are the item's limits. _ZCellButton_OnClick passes Range.Maximum
                // to the hex dialog as its limit.
                RootGroup.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "Prefix", 0, 64));
                RootGroup.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "Suffix", 0, 64));
                // This row, labelled "Partition mark", is bound to Data_Separator, which maps
                // to PartitionMark. The row below is bound to Data_InnerSeparator. The bytes follow
                // the item id, not the label.
                RootGroup.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "Partition mark", 0, 1));
                RootGroup.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "Inter-delimiter", 0, 1));
                RootGroup.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "Append Data Size"));
                RootGroup.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "Append Checksum"));
                #endregion
                #region 操作
                //「操作模式」
                RootGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "Operation");
                _ConfigItems.Add(RootGroup);
                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "Working");
                RootGroup.SubItems = new List<ConfigItem>( ) { Group1 }; // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "Test mode on startup"));
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "Trigger Mode", 
                    new string[] { "Level Trigger", "Single pulse Trigger" },0)); // 触发方式
                Group1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "Trigger on command", 0, 64));
                Group1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "Trigger off command", 0, 64));

                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "Reading behavior");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                // Read_Mode order maps index to TrigMode_E, so "Continuous", at index 1, stores
                // value 2.
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "Reading Mode", new string[] { "Single", "Continuous", "Burst read" },0));
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "Data Transmission", new string[] { "Send after read", "Send after Trigger off" },0));
                Group1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "Read error string", 0, 64));
                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "Master/Slave");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "Operation Setting",
                    new string[] { "Not used", "Multi Drop", "Multi Head" },0));
                Group1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "Group Name", 0, 64));
                // Unit ID ranges from 0 to 255, and UpdateTextCellValue and OnLoadSucc both treat
                // 0 as master.
                Group1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "Unit ID", 0, 255));
                // These limits are what IsValidValue checks, and the maximum is also the Number
                // key filter's upper bound.
                Group1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "Number of codes read", 1, 255)); 

                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "Edit Data");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "Edit data by script"));

                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "Comparison");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "Type",new string[] {"Normal","Sequential" },0));
                Group1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "Origin", 0, 255));
                Group1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "Length", 0, 49));
                Group1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "Increment", 1, 255));
                Group1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "Preset Data", 0,255));
                #endregion
                #region 输入输出
                RootGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(RootGroup);
                //输入端子
                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input terminal");
                RootGroup.SubItems = new List<ConfigItem>( ) { Group1 }; // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "Polarity", new string[] { "Norm.open", "Norm.closed" },0));
                // Duration is a combo whose item text is itself the stored number;
                // LastColumnComboSelectionChanged parses combo.Text instead of using the index.
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "Duration (ms)", new string[] {"1","2","10" },0));
                // Shared item list for the channel function combo. "Trigger", at index 1, maps to
                // Event_E value 2.
                string[] inItems = new string[] { "Disable", "Trigger" };
                //输入端子
                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input Function");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "Function", inItems,0));
                Group1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "Power-on trigger"));
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "Test Mode", new string[] { "Readrate test", "Tact test" },0));

                //输出端子
                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Output terminal");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "TRG BUSY at Power-On"));
                Group1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "Duration (ms)", 1, 5000));
                #endregion
                #region 保存图像 
                RootGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "Saving Images");
                _ConfigItems.Add(RootGroup);
                RootGroup.SubItems = new List<ConfigItem>( );
                // The image saving modes share one list, so "Save to FTP" at index 2 stores
                // ImgSaving_E value 3.
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK Image", new string[] { "Disable", "Save to RAM", "Save to FTP" },0));
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error Image", new string[] { "Disable", "Save to RAM", "Save to FTP" },0));
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "Format", new string[] { "BMP", "JPEG" },0));
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "Image save mode", new string[] { "Save the latest image", "Save images after Trigger input on", "Save images before Trigger input off" },0));
                // The count range of 1 to 32 limits TrgSaveCount.
                RootGroup.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "Count", 1, 32));

                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "Image save FTP Settings");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP address"));
                Group1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "User name", 0, 64));
                Group1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "Password", 0, 64));
                #endregion
                RootGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "Other");
                _ConfigItems.Add(RootGroup);
                RootGroup.SubItems = new List<ConfigItem>( );
                RootGroup.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "Device name", 0, 64));

                // English only: sets an Arial 9-point font on the child controls present at this
                // moment. Editing controls the grid creates later are not in this collection.
                System.Windows.Forms.Control.ControlCollection ctrls = Controls;
                foreach (System.Windows.Forms.Control control in ctrls)
                {
                    control.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
                }
            }
            else
            {
                #region RS232
                //RS-232
                RootGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                // The Chinese branch mirrors the English one item for item, so both produce the
                // same ids, combo item order and limits.
                _ConfigItems.Add(RootGroup);
                RootGroup.SubItems = new List<ConfigItem>( ); // 几层分组
                RootGroup.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232通信"));
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "波特率", new string[] { "9600", "19200", "38400", "57600", "115200" }, 0));
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "数据位", new string[] { "7", "8" }, 0));
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "停止位", new string[] { "1", "2" }, 0));
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "校验位", new string[] { "无", "偶校验", "奇校验" }, 0));
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "通信模式", new string[] { "None", "Pass Retry", "Ack/Nak" }, 0));
                #endregion
                #region 以太网
                RootGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "以太网");
                _ConfigItems.Add(RootGroup);
                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP设置");
                RootGroup.SubItems = new List<ConfigItem>( ) { Group1 }; // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP地址"));
                Group1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "子网掩码"));
                Group1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "网关"));

                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "数据Server");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "通信方式", new string[] { "禁用", "TCP" }, 0));
                Group1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));

                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "数据Client");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "通信方式", new string[] { "禁用", "TCP", "UDP" }, 0));
                // As in the English branch, this port row is dropped when the next line rebuilds
                // SubItems.
                Group1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));
                Group2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP设置");
                Group1.SubItems = new List<ConfigItem>( ) { Group1.SubItems[0], Group2 }; // 几层分组
                Group2.SubItems = new List<ConfigItem>( );
                Group2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP地址（连接1）"));
                Group2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "端口号（连接1）"));
                Group2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP地址（连接2）"));
                Group2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "端口号（连接2）"));

                Group2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP设置");
                Group1.SubItems.Add(Group2); // 几层分组
                Group2.SubItems = new List<ConfigItem>( );
                Group2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP地址（连接1）"));
                Group2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "端口号（连接1）"));
                Group2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IP地址（连接2）"));
                Group2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "端口号（连接2）"));
                #endregion
                RootGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "工业协议");
                _ConfigItems.Add(RootGroup);
                RootGroup.SubItems = new List<ConfigItem>( );
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC通信协议", new string[] { "禁用", "EthernetIP", "Profinet", "Modbus", "SSI" }, 0));
                //格式
                #region 数据格式

                RootGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format,"数据格式");
                _ConfigItems.Add(RootGroup);
                RootGroup.SubItems = new List<ConfigItem>( );
                RootGroup.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "报头", 0, 64));
                RootGroup.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "报尾", 0, 64));
                RootGroup.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "分隔符", 0, 1));
                RootGroup.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "内部分隔符", 0, 1));
                RootGroup.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "附加数据长度"));
                RootGroup.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "附加校验和"));
                #endregion
                #region 操作
                //「操作模式」
                RootGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation,"操作模式");
                _ConfigItems.Add(RootGroup);
                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "触发器输入");
                RootGroup.SubItems = new List<ConfigItem>( ) { Group1 }; // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "上电启动测试模式"));
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "触发方式", new string[] { "电平", "单脉冲" }, 0)); // 触发方式

                Group1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "触发开命令字符", 0, 64));
                Group1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "触发开命令字符", 0, 64));

                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "读取操作");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "读取模式", new string[] { "单个读取", "连续读取", "突发模式"}, 0));
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "数据发送时间", new string[] { "读取后发送", "关闭时间后发送" }, 0));
                Group1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "读取错误字符串", 0, 64)); 
                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "主从站");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "工作模式",
                    new string[] { "禁用", "多站通信", "多读取头"  },0));
                Group1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "分组名称", 0, 64));
                Group1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "站ID", 0, 255));
                Group1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "多读取头模式时读取数据个数", 1, 255));

                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "数据编辑");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "使用脚本"));

                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "对比");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "对比方法", new string[] { "常规", "连号" },0));
                Group1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "初始值", 0, 255));  
                Group1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "位数", 0, 49));  
                Group1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "增量", 1, 255));  
                Group1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "预设值",0,255)); 
                #endregion
                #region 输入输出

                RootGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(RootGroup);
            // 输入端子
                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input,"输入端子通用");
                RootGroup.SubItems = new List<ConfigItem>( ) { Group1 }; // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity,"极性", new string[] { "常开", "常闭" }, 0));
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "持续时间 ms", new string[] { "1", "2", "10" }, 0));
                // The channel function labels come from the resource file rather than literals, in
                // the same two-entry order.
                string[] inItems = new string[] { Properties.Resources.CFG_DISABLE, Properties.Resources.INTERM_TIMING };
                //输入端子
                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input,"输入端子");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "功能", inItems, 0));
                Group1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "启动时状态"));
                Group1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "测试模式", new string[]{"读取率测试","节拍测试"},0));
                //输出端子
                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input,"输出端子");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "上电时TRG BUSY"));
                Group1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "持续时间 ms", 1,5000));
                #endregion
                #region 保存图像

                RootGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage,"图像保存");
                _ConfigItems.Add(RootGroup);
                RootGroup.SubItems = new List<ConfigItem>( );
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK图像", new string[] { "不保存", "保存RAM", "保存到FTP" }, 0));
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error图像", new string[] { "不保存", "保存RAM", "保存到FTP" }, 0));
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "图像格式", new string[] { "BMP", "JPEG" }, 0));
                RootGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "图像保存模式", new string[]{"保存最后一张","保存触发开始指定数量","保存触发结束前指定数量"}, 0));
                RootGroup.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "保存图像数量", 1, 32));

                Group1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP,"图像保存FTP设置");
                RootGroup.SubItems.Add(Group1); // 几层分组
                Group1.SubItems = new List<ConfigItem>( );
                Group1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP地址"));
                Group1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "用户名", 0, 64));
                Group1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "密码", 0, 64));
                #endregion
                RootGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc,"其他");
                _ConfigItems.Add(RootGroup);
                RootGroup.SubItems = new List<ConfigItem>( );
                RootGroup.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "读码器名称", 0, 64));

            }
            
            // Rows are created only after the whole tree is built, for whichever language was
            // chosen.
            UpdateUI(_ConfigItems);
        }


        /// <summary>
        /// Adds one item as a row under root, or at top level when root is null, and recurses
        /// through groups. A leaf gets a value cell from the factory, and IP, hex and Custom leaves
        /// are made read-only, so they change only through the hover button. A group title becomes
        /// a bold, light grey, read-only row, and its SubItems are added beneath it in order.
        /// </summary>
        void CreateSubItems(AdvancedDataGridView.TreeGridNode root,ConfigItem item)
        {
            if (item == null)
                return ;
            Font boldFont = new Font(DefaultCellStyle.Font, FontStyle.Bold);
            if (!item.IsGroupTitle)
            {
                var node = root == null ?
                Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item)) :
                root.Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item));
                node.ReadOnly = item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.IP ||
                item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.Bin ||
                item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.Custom;
            }
            else
            {
                var node = root == null ?
                 Nodes.Add(item.Name) : root.Nodes.Add(item.Name);
                node.ImageIndex = 0;

                node.DefaultCellStyle.Font = boldFont;
                node.DefaultCellStyle.BackColor = Color.LightGray;
                node.ReadOnly = true;
                foreach (var subItem in item.SubItems)
                {//嵌套
                    CreateSubItems(node, subItem);
                }
            }
        }

        /// <summary>
        /// 构建UI界面
        /// </summary>
        /// <param name="configItems"></param>
        void UpdateUI(List<ConfigItem> configItems)
        {
            // Adds every root group, then expands three levels: the roots, their children and
            // their grandchildren. Init nests at most root group, group, subgroup and leaf, so
            // every leaf row is visible once the tree is built.
            foreach (var item in configItems)
            {
                CreateSubItems(null, item);
            }
            ///默认扩展两级
            foreach (var node in Nodes)
            {
                ExpandNode(node);
                foreach (var nn in node.Nodes)
                {
                    ExpandNode(nn);
                    foreach (var nnn in nn.Nodes)
                    {
                        ExpandNode(nnn);
                    }
                }
            }
        
        }

        /// <summary>
        /// Return key presses that reach the grid are marked SuppressKeyPress, which also sets
        /// Handled, so no KeyPress follows for them.
        /// </summary>
        private void ConfigTableView_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode== Keys.Return) e.SuppressKeyPress = true;
        }
        #endregion

    }
}
