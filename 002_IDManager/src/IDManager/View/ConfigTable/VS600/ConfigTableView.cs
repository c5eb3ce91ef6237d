/*
 * Shows the reader's configuration as an editable two-column tree grid and writes the user's edits
 * back into cached reader option objects. The constructor sets up the columns and event handlers,
 * then Init builds a language-specific tree of ConfigItem definitions that UpdateUI and
 * CreateSubItems turn into rows, with each value cell tagged with its ConfigItem. OnLoadSucc
 * re-caches the option blocks through UpdateReaderData and copies each field into its cell while
 * isNoise is true, so those changes are neither highlighted nor uploaded. After that, combo
 * selections, typed values and the IP/hex dialogs write into the cached options, mark the row
 * yellow and invoke UploadConfigHandler. Combo items map to enum values as index plus one, and to
 * booleans with index 1 meaning true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using IDManager.CommonUtility;
using System.Diagnostics;

namespace IDManager.View.ConfigTable.VS600 {
    /// <summary>
    /// 配置表画面
    /// </summary>
    class ConfigTableView : IConfigTable {


        /// <summary>
        /// 从设备读取配置数据
        /// </summary>
        private void UpdateReaderData() {
            // Caches references to the option blocks this view reads and edits. OnLoadSucc reads
            // through these fields, and the edit handlers write into the objects they point to, so
            // this must run before the cells are filled from the device.
            _GlobalOpt = _ReaderHolder.GlobalOpt();
            // Debug.Assert is compiled out of release builds, so there a null root block is not
            // caught here.
            Debug.Assert(_GlobalOpt != null, "GlobalOpt is null");
            _SerialPortOpt = _GlobalOpt.SerialPortOpt.SerialPortOpt;
            // The Ethernet sub-blocks use null-conditional access, so a reader without Ethernet
            // options leaves these fields null instead of throwing here. The matching cases in
            // OnLoadSucc then throw inside that method's per-cell try and are only logged.
            _GroupingOpt = _GlobalOpt.EthernetOpt?.GroupingOpt;
            // The verify, image-saving, data-format and trigger blocks all come from the reader's
            // NormalConfig, which is fetched again for each field rather than once.
            _VerifyOpt = _ReaderHolder.Reader?.NormalConfig()?.VerifyOpt;
            _TcpServerOpt = _GlobalOpt.EthernetOpt?.EthernetServerOpt?.TcpServerOpt;
            _EthernetClient = _GlobalOpt.EthernetOpt?.EthernetClientOpt;
            _FieldbusOpt = _GlobalOpt.EthernetOpt?.FieldbusOpt;
            _FtpOutputOpt = _GlobalOpt.EthernetOpt?.FtpOutputOpt;
            _MiscOpt = _ReaderHolder.Reader.NormalConfig().MiscOpt;
            _ImageSavingOpt = _ReaderHolder.Reader?.NormalConfig()?.ImageOpt?.ImageSavingOpt;
            _DataFormatOpt = _ReaderHolder.Reader?.NormalConfig()?.FormatOpt?.DataFormat;
            _TriggerOpt = _ReaderHolder.Reader.NormalConfig()?.TriggerOpt?.TriggerOpt;
            // The input and output blocks are fetched whole; the first channel of each is picked
            // out just below.
            _InputOpt = _ReaderHolder.Reader.InputOpt();
            _OutputOpt = _ReaderHolder.Reader.OutputOpt();
            // Channel 1 is cached only when both blocks exist and each reports at least one
            // channel. Otherwise _InChannel1 and OutChannel1 keep whatever they held before, which
            // is null on the first load.
            if (_InputOpt != null &&
                _OutputOpt != null &&
                _InputOpt.InputOpt != null &&
                _InputOpt.InputOpt.Channels.Count >= 1 &&
                _OutputOpt.OutputOpt != null &&
                _OutputOpt.OutputOpt.Channels.Count >= 1) {
                _InChannel1 = _InputOpt.InputOpt.Channels[0];
                OutChannel1 = _OutputOpt.OutputOpt.Channels[0];
            }
        }

        /// <summary>
        /// Builds the value-column cell for each leaf ConfigItem in CreateSubItems. OnLoadSucc
        /// walks its AllCells collection and uses each cell's RowIndex and ConfigItem tag to find
        /// the row to refill.
        /// </summary>
        DataGridViewCellFactory _DataGridViewCellFactory = new DataGridViewCellFactory();

        /// <summary>
        /// Holds the top-level group items in display order. Init fills it, and UpdateUI turns each
        /// entry into a root node.
        /// </summary>
        List<ConfigItem> _ConfigItems = new List<ConfigItem>();

        Dictionary<string, ConfigItem> _ConfigItemDict = new Dictionary<string, ConfigItem>();

        /// <summary>
        /// Root option block from the reader holder. The serial, grouping, server, client, fieldbus
        /// and FTP fields below are all taken from it in UpdateReaderData.
        /// </summary>
        Ixtelin.Reader.GlobalOpt _GlobalOpt = null;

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
        /// First input channel, read and written by the Input_Ch1 rows. It is set only when
        /// UpdateReaderData finds at least one input channel and one output channel.
        /// </summary>
        Ixtelin.Reader.Input.InputChannelOpt _InChannel1 = null;

        Ixtelin.Reader.Output.OutputChannelOpt OutChannel1 = null;

        Ixtelin.Reader.Serial.SerialPortOpt _SerialPortOpt = null;

        Ixtelin.Reader.Net.GroupingOpt _GroupingOpt = null;

        Ixtelin.Reader.Verifier.SetVerifyOpt _VerifyOpt = null;

        /// <summary>
        /// Floating button shown over IP, hex and text value cells. Its OnClick event carries the
        /// row and column of that cell and opens the matching editor dialog.
        /// </summary>
        Bank.ZCellButton _ZCellButton;

        /// <summary>
        /// True while values are pushed into cells from the device, so CellValueChanged skips
        /// highlighting and upload. It starts true, so the default values set while Init builds
        /// rows are not uploaded, and neither is any cell change made before the first successful
        /// OnLoadSucc.
        /// </summary>
        bool isNoise = true;

        public ConfigTableView() {
            // Double buffering with AllPaintingInWmPaint and UserPaint reduces flicker when the
            // many tree rows repaint, for example on resize.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            // Column 0 holds the tree of item names and column 1 the values. The rest of the class
            // reads values as Cells[1] and checks ColumnIndex == 1, so the order the columns are
            // added below must not change.
            Columns.Clear();
            var c = new AdvancedDataGridView.TreeGridColumn {
                Name = "Column1",
            };
            // The header text follows the configured UI language: "en" gives English, and any
            // other value falls back to Chinese, as Init does.
            if (IDManager.Common.AppConfig.Instance.Lan == "en") {
                c.HeaderText = "Item";
            }
            else {
                c.HeaderText = "设置项";
            }
            // The name column keeps at least 300 pixels, and the value column set to Fill below
            // takes the remaining width.
            c.MinimumWidth = 300;
            c.SortMode = DataGridViewColumnSortMode.NotSortable;
            c.DefaultNodeImage = null;
            var c1 = new DataGridViewTextBoxColumn { Name = "Column2" };
            if (IDManager.Common.AppConfig.Instance.Lan == "en") {
                c1.HeaderText = "Value";
            }
            else {
                c1.HeaderText = "参数值";
            }
            c1.Width = 100;
            c1.SortMode = DataGridViewColumnSortMode.NotSortable;
            c1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns.AddRange(new DataGridViewColumn[]
            {
                c,
                c1
            });
            // EditOnEnter starts editing as soon as a value cell becomes current. A combo then
            // gets its editing control at once, and EditingControlShowing attaches the selection
            // handler without a separate click.
            EditMode = DataGridViewEditMode.EditOnEnter;
            ReadOnly = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            EditMode = DataGridViewEditMode.EditOnEnter;
            CellBeginEdit += ConfigTableView_CellBeginEdit;
            // ConfigTable 使用了非常多的AdvancedDataGridView
            // 要避免閃爍只能使用DoubleBuffered的方式
            DoubleBuffered = true;
            // The cell button is created with this grid as its owner, and its click is routed to
            // _ZCellButton_OnClick.
            _ZCellButton = new Bank.ZCellButton(this);
            _ZCellButton.OnClick += _ZCellButton_OnClick;
            // Mouse enter and leave show and hide the cell button, so it follows the pointer
            // across IP, hex and text cells.
            CellMouseEnter += ConfigTableView_CellMouseEnter;
            CellMouseLeave += ConfigTableView_CellMouseLeave;

            CellBeginEdit += ConfigTableView_CellBeginEdit;
            CellEndEdit += ConfigTableView_CellEndEdit;
            CellValidating += ConfigTableView_CellValidating;
            KeyDown += ConfigTableView_KeyDown;

            // Attaches the per-editor hooks each time an editing control is shown: key filtering
            // for text boxes and immediate write-back for combos.
            this.EditingControlShowing += ConfigTableView_EditingControlShowing;
            CellValueChanged += ConfigTableView_CellValueChanged;

            // Routes grid data errors to the log instead of the grid's default error dialog.
            DataError += ConfigTableView_DataError;
            // Init runs last so the columns and all handlers exist when rows are added. isNoise is
            // still true, so cell values set during row creation do not trigger an upload.
            Init();
        }

        /// <summary>
        /// Runs on every cell value change, both while loading from the device and after user
        /// edits. The foreground reset always happens. After the isNoise check, text cells are
        /// parsed and written by UpdateTextCellValue, the row turns yellow until the next
        /// successful load, and combo rows request the upload here, because UpdateTextCellValue
        /// returns early for combo items.
        /// </summary>
        private void ConfigTableView_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // Header-row events arrive with a row index of -1 and have no value row to update.
            if (e.RowIndex < 0 )
                return;
            DataGridViewRow dataGridViewRow = Rows[e.RowIndex];
            dataGridViewRow.DefaultCellStyle.ForeColor = Color.Black;
            if (isNoise) { // 由设备加载数据造成的数值变化不触发上传配置
                return;
            }
            UpdateTextCellValue(e.RowIndex, e.ColumnIndex, null);
            dataGridViewRow.DefaultCellStyle.BackColor = Color.Yellow;
            // For a combo, LastColumnComboSelectionChanged already wrote the matching option field
            // when the selection changed, so only the upload is requested here. The flat style and
            // yellow back colour mirror what OnLoadSucc resets to white after a refresh.
            if (Rows[e.RowIndex].Cells[1] is DataGridViewComboBoxCell comboBoxCell) {
                UploadConfigHandler?.Invoke(true);
                comboBoxCell.FlatStyle = FlatStyle.Flat;
                comboBoxCell.Style.BackColor = Color.Yellow;
            }
        }

        /// <summary>
        /// Handling DataError stops the grid from showing its default error dialog. For example, a
        /// combo cell whose value is not among its items is only logged here.
        /// </summary>
        private void ConfigTableView_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            ZTools.Logger.Error(e.Exception.ToString());
        }

        /// <summary>
        /// Refreshes the value cells from the device. UpdateReaderData re-caches the option blocks,
        /// then each cell's ConfigItem tag picks the field to show. Combo cells get the item at an
        /// index derived from the field, and other cells get a string or number directly. isNoise
        /// brackets the loop so these assignments are not highlighted or uploaded back to the
        /// device.
        /// </summary>
        public override void OnLoadSucc() {
            // Without a reader holder there is nothing to read. The warning is shown in the UI
            // language, and isNoise and the cells are left as they are.
            if (_ReaderHolder == null) {
                if (IDManager.Common.AppConfig.Instance.Lan == "en") {
                    CommonUtility.ShowMessage.Warn("Please connect the device first", "Tips");
                }
                else {
                    CommonUtility.ShowMessage.Warn("请先连接设备", "提示");
                }
                return;
            }
            isNoise = true;
            UpdateReaderData();

            foreach (var dataGridviewCell in _DataGridViewCellFactory.AllCells.Values) {
                Rows[dataGridviewCell.RowIndex].DefaultCellStyle.BackColor = Color.White; // 刷新成功后取消黄色高亮
                if (Rows[dataGridviewCell.RowIndex].Cells[1] is DataGridViewComboBoxCell comboBoxCell) {
                    comboBoxCell.FlatStyle = FlatStyle.Flat;
                    comboBoxCell.Style.BackColor = Color.White;
                }
                // Each cell has its own try, so a missing option block or an index out of range
                // for one item is logged and the remaining cells still load.
                try {
                    var item = dataGridviewCell.Tag as ConfigItem;
                    if (item != null) {
                        DataGridViewComboBoxCell cbb = null;
                        // cbb is set only for combo items. Text items are filled through
                        // dataGridviewCell.Value, and any case that uses cbb for an item that is
                        // not a combo throws and is logged by the catch.
                        if (item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.ezComboBox)
                            cbb = dataGridviewCell as DataGridViewComboBoxCell;
                        switch (item.ConfigItem_E) {
                            case ConfigItem_E.RS232_Enable:
                                // Boolean combos use Items[1] for true and Items[0] for false.
                                // LastColumnComboSelectionChanged writes SelectedIndex == 1 back,
                                // so both directions agree.
                                cbb.Value = cbb.Items[_SerialPortOpt.IsEnable == true ? 1 : 0];
                                break;
                            case ConfigItem_E.RS232_Baud:
                                // Enum fields index the items by value minus one. A Baudrate of 3
                                // selects Items[2], which is "38400" in the list Init builds. A
                                // value of 0 gives index -1, which throws
                                // ArgumentOutOfRangeException, and the catch below logs it while
                                // the cell keeps its old value.
                                cbb.Value = cbb.Items[(int)_SerialPortOpt.Baudrate - 1];
                                break;
                            case ConfigItem_E.RS232_DataBits:
                                cbb.Value = cbb.Items[(int)_SerialPortOpt.DataBits - 1];
                                break;
                            case ConfigItem_E.RS232_StopBits:
                                cbb.Value = cbb.Items[(int)_SerialPortOpt.StopBits - 1];
                                break;
                            case ConfigItem_E.RS232_Parity:
                                cbb.Value = cbb.Items[(int)_SerialPortOpt.Parity - 1];
                                break;
                            case ConfigItem_E.RS232_Mode:
                                cbb.Value = cbb.Items[(int)_SerialPortOpt.CommMethod - 1];
                                break;
                            case ConfigItem_E.Nwk_IP:
                                // IP address, subnet mask and gateway are strings shown as they
                                // are. They are edited only through the IP dialog opened by the
                                // cell button.
                                dataGridviewCell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress;
                                break;
                            case ConfigItem_E.Nwk_SubMask:
                                dataGridviewCell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask;
                                break;
                            case ConfigItem_E.Nwk_Gateway:
                                dataGridviewCell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway;
                                break;
                             case ConfigItem_E.NwkSvr_Mode:
                                // NwkSvr_Mode has two items, "Not used" and "TCP", so an enabled
                                // server selects index 1.
                                cbb.Value = cbb.Items[(bool)_TcpServerOpt.Enabled ? 1 : 0];
                                break;
                            case ConfigItem_E.NwkSvr_TCPPort:
                                dataGridviewCell.Value = _TcpServerOpt.Port;
                                break;
                            case ConfigItem_E.NwkClient_Mode:
                                // Only the first TCP client and the first UDP client decide the
                                // mode. TCP wins when both are enabled and gives index 1, UDP
                                // alone gives 2, and neither gives 0. This matches the write side,
                                // which switches both clients of one kind together.
                                if ((bool)_EthernetClient.TcpClients[0].Enabled) {
                                    cbb.Value = cbb.Items[1];
                                }
                                else if ((bool)_EthernetClient.UdpClients[0].Enabled) {
                                    cbb.Value = cbb.Items[2];
                                }
                                else {
                                    cbb.Value = cbb.Items[0];
                                }
                                break;
                            case ConfigItem_E.NwkClient_TCPIP1:
                                // Each of the two TCP and two UDP client entries has its own IP
                                // and port row. Connection 1 reads element 0 and connection 2
                                // reads element 1.
                                dataGridviewCell.Value = _EthernetClient.TcpClients[0].IpAddress;
                                break;
                            case ConfigItem_E.NwkClient_TCPIP2:
                                dataGridviewCell.Value = _EthernetClient.TcpClients[1].IpAddress;
                                break;
                            case ConfigItem_E.NwkClient_UDPIP1:
                                dataGridviewCell.Value = _EthernetClient.UdpClients[0].IpAddress;
                                break;
                            case ConfigItem_E.NwkClient_UDPIP2:
                                dataGridviewCell.Value = _EthernetClient.UdpClients[1].IpAddress;
                                break;
                            case ConfigItem_E.NwkClient_TCPPort1:
                                dataGridviewCell.Value = _EthernetClient.TcpClients[0].Port;
                                break;
                            case ConfigItem_E.NwkClient_TCPPort2:
                                dataGridviewCell.Value = _EthernetClient.TcpClients[1].Port;
                                break;
                            case ConfigItem_E.NwkClient_UDPPort1:
                                dataGridviewCell.Value = _EthernetClient.UdpClients[0].Port;
                                break;
                            case ConfigItem_E.NwkClient_UDPPort2:
                                dataGridviewCell.Value = _EthernetClient.UdpClients[1].Port;
                                break;
                            case ConfigItem_E.FTP_Enable:
                                // FTP output flags follow the same rule: true selects Items[1] and
                                // false Items[0].
                                cbb.Value = cbb.Items[(bool)_FtpOutputOpt.BEnable ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_User:
                                dataGridviewCell.Value = _FtpOutputOpt.Opt.User;
                                break;
                            case ConfigItem_E.FTP_Pwd:
                                dataGridviewCell.Value = _FtpOutputOpt.Opt.Password;
                                break;
                            case ConfigItem_E.FTP_IP:
                                dataGridviewCell.Value = _FtpOutputOpt.Opt.IpAddress;
                                break;
                            case ConfigItem_E.FTP_AlwaysReq:
                                cbb.Value = cbb.Items[(bool)_FtpOutputOpt.Opt.BKeepConnected ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_Dir:
                                dataGridviewCell.Value = _FtpOutputOpt.DirName;
                                break;
                            case ConfigItem_E.FTP_FileName:
                                dataGridviewCell.Value = _FtpOutputOpt.FileName;
                                break;
                            case ConfigItem_E.FTP_PassiveMode:
                                cbb.Value = cbb.Items[(bool)_FtpOutputOpt.Opt.BPassive ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_SendAppend:
                                cbb.Value = cbb.Items[(bool)_FtpOutputOpt.BAppendData ? 1 : 0];
                                break;
                            case ConfigItem_E.FBus_Type:
                                // FieldbusType is mapped like the other enums. A value of 2
                                // selects Items[1], "EthernetIP" in the Init list.
                                cbb.Value = cbb.Items[(int)_FieldbusOpt.FieldbusType - 1];
                                break;
                            case ConfigItem_E.Data_Prefix:
                                // Byte-string fields are shown as hex text produced by
                                // BinaryToHexString. A null prefix or suffix shows as an empty
                                // cell instead of throwing.
                                dataGridviewCell.Value = _DataFormatOpt.Prefix == null ? "" : BinaryConverter.BinaryToHexString(_DataFormatOpt.Prefix.ToByteArray());
                                break;
                            case ConfigItem_E.Data_Suffix:
                                dataGridviewCell.Value = _DataFormatOpt.Suffix == null ? "" : BinaryConverter.BinaryToHexString(_DataFormatOpt.Suffix.ToByteArray());
                                break;
                            case ConfigItem_E.Data_Separator:
                                // The partition mark and inter-delimiter are shown the same way.
                                // Init gives them a maximum of 1, which the hex dialog receives.
                                dataGridviewCell.Value = BinaryConverter.BinaryToHexString(_DataFormatOpt.PartitionMark.ToByteArray());
                                break;
                            case ConfigItem_E.Data_InnerSeparator:
                                dataGridviewCell.Value = BinaryConverter.BinaryToHexString(_DataFormatOpt.InterDelimiter.ToByteArray());
                                break;
                            case ConfigItem_E.Data_AppendLen:
                                cbb.Value = cbb.Items[(bool)_DataFormatOpt.DataItemOpt.BAddDataLen ? 1 : 0];
                                break;
                            case ConfigItem_E.Data_AppendChecksum:
                                cbb.Value = cbb.Items[(bool)_DataFormatOpt.DataItemOpt.BAddChksum ? 1 : 0];
                                break;
                            case ConfigItem_E.Timing_TestModeOnStartup:
                                cbb.Value = cbb.Items[(bool)_TriggerOpt.BRunTestModeOnStartUp ? 1 : 0];
                                break;
                            case ConfigItem_E.Timing_Mode:
                                // Timing_Mode reads the nested trigger-signal enum. Value 1
                                // selects "Level Trigger" and value 2 "Single pulse Trigger" in
                                // the English list.
                                cbb.Value = cbb.Items[(int)_TriggerOpt.TrigSignalOpt.TrigSignalE - 1];
                                break;
                            case ConfigItem_E.Timing_TrigOnCmd:
                                dataGridviewCell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.TrigCommand.ToByteArray());
                                break;
                            case ConfigItem_E.Timing_TrigOffCmd:
                                dataGridviewCell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.UntrigCommand.ToByteArray());
                                break;
                            case ConfigItem_E.Read_Mode:
                                // Read_Mode has three items, so TrigModeE must be 1 to 3 here. Any
                                // other value is logged by the catch.
                                cbb.Value = cbb.Items[(int)_TriggerOpt.TrigModeE - 1];
                                break;
                            case ConfigItem_E.Read_ErrorString:
                                dataGridviewCell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.ErrReadMsg.ToByteArray());
                                break;
                            case ConfigItem_E.Read_DataSentTiming:
                                cbb.Value = cbb.Items[(int)_TriggerOpt.DataSendTimeE - 1];
                                break;
                            case ConfigItem_E.Grp_Mode:
                                cbb.Value = cbb.Items[(int)_GroupingOpt.GrpMode - 1];
                                break;
                            case ConfigItem_E.Grp_Name:
                                // The group name is shown through its ToString, and
                                // UpdateTextCellValue assigns typed text back unchanged.
                                dataGridviewCell.Value = _GroupingOpt.GrpName.ToString();
                                break;
                            case ConfigItem_E.Grp_UnitID:
                                // Unit ID 0 stands for master. When BMaster is true the cell shows
                                // "0", and otherwise it shows the slave id. If SlaveOpt is null
                                // the cell keeps its previous value. UpdateTextCellValue applies
                                // the reverse rule.
                                if (_GroupingOpt.SlaveOpt != null) {
                                    dataGridviewCell.Value = ((bool)_GroupingOpt.BMaster ? "0" :
                                    _GroupingOpt.SlaveOpt.NSlaveId.ToString());
                                }
                                break;
                            case ConfigItem_E.Grp_DataCnt:
                                // The multi-head code count is shown only when a MasterOpt block
                                // exists. Otherwise the cell keeps its previous value.
                                if (_GroupingOpt.MasterOpt != null) {
                                    dataGridviewCell.Value = _GroupingOpt.MasterOpt.NMultiHeadCodeCnt.ToString();
                                }
                                break;
                            case ConfigItem_E.Match_Enable:
                                cbb.Value = cbb.Items[(bool)_VerifyOpt.BEnableMatchLevel ? 1 : 0];
                                break;
                            case ConfigItem_E.Match_Threshold:
                                // A null threshold leaves the cell value null. UpdateTextCellValue
                                // then returns early for that cell because it has no value to
                                // parse.
                                dataGridviewCell.Value = _VerifyOpt.MatchLvlThreshold?.ToString();
                                break;
                            case ConfigItem_E.DFmt_EnableJS:
                                cbb.Value = cbb.Items[(bool)_DataFormatOpt.BUseScrpit ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_BankID:
                                cbb.Value = cbb.Items[(bool)_DataFormatOpt.DataItemOpt.BAddBankId ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_CodeCenter:
                                cbb.Value = cbb.Items[(bool)_DataFormatOpt.DataItemOpt.BAddCodeCenter ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ImageName:
                                cbb.Value = cbb.Items[(bool)_DataFormatOpt.DataItemOpt.BAddImgFileName ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ReadTime:
                                cbb.Value = cbb.Items[(bool)_DataFormatOpt.DataItemOpt.BAddReadTime ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ScanCounter:
                                cbb.Value = cbb.Items[(bool)_DataFormatOpt.DataItemOpt.BAddScanCnt ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_Symbology:
                                cbb.Value = cbb.Items[(bool)_DataFormatOpt.DataItemOpt.BAddSymbology ? 1 : 0];
                                break;
                            case ConfigItem_E.DataCmp_Mode:
                                // Compare type has two items in Init: value 1 is "Normal" and
                                // value 2 is "Sequential".
                                cbb.Value = cbb.Items[(int)_MiscOpt.MiscOpt.CompareTypeE - 1];
                                break;
                            case ConfigItem_E.DataCmp_Offset:
                                dataGridviewCell.Value = _MiscOpt.MiscOpt.InitVal.ToString();
                                break;
                            case ConfigItem_E.DataCmp_Length:
                                dataGridviewCell.Value = _MiscOpt.MiscOpt.DigitLength.ToString();
                                break;
                            case ConfigItem_E.DataCmp_Preset:
                                // A missing preset shows as an empty cell, the same way as a
                                // missing prefix or suffix.
                                dataGridviewCell.Value = _MiscOpt.MiscOpt.Preset == null ? "" : BinaryConverter.BinaryToHexString(_MiscOpt.MiscOpt.Preset.ToByteArray());
                                break;
                            case ConfigItem_E.DataCmp_Step:
                                dataGridviewCell.Value = _MiscOpt.MiscOpt.Increment.ToString();
                                break;
                            case ConfigItem_E.Input_Polarity:
                                cbb.Value = cbb.Items[(int)_InputOpt.InputOpt.Polarity - 1];
                                break;
                            case ConfigItem_E.Input_Duration:
                                // Input_Duration is a combo in Init but is filled by value, not by
                                // index. A DebounceTime of 10 sets the cell to "10", which must
                                // equal one of the item strings "1", "2" or "10" for the combo to
                                // show it. The write side converts combo.Text back.
                                dataGridviewCell.Value = _InputOpt.InputOpt.DebounceTime.ToString();
                                break;
                            case ConfigItem_E.Input_Ch1_Function:
                                // All Input_Ch1 rows read _InChannel1. If UpdateReaderData found
                                // no channels it is null, and these rows throw and are logged.
                                cbb.Value = cbb.Items[(int)_InChannel1.Funcs - 1];
                                break;
                            case ConfigItem_E.Input_Ch1_CaptureBank:
                                dataGridviewCell.Value = _InChannel1.CaptureBankId.ToString();
                                break;
                            case ConfigItem_E.Input_Ch1_StartupEnable:
                                cbb.Value = cbb.Items[(bool)_InChannel1.TrigAtPowerOn ? 1 : 0];
                                break;
                            case ConfigItem_E.Input_Ch1_TestMode:
                                cbb.Value = cbb.Items[(int)_InChannel1.TestMode - 1];
                                break;
                            case ConfigItem_E.Output_TrgBusyEnable:
                                // Output settings use the output block's own fields, not the
                                // cached first output channel.
                                cbb.Value = cbb.Items[(bool)_OutputOpt.OutputOpt.BEnableBusy ? 1 : 0];
                                break;
                            case ConfigItem_E.Output_Duration:
                                dataGridviewCell.Value = _OutputOpt.OutputOpt.DurationTime.ToString();
                                break;
                            case ConfigItem_E.Saving_OKImageMode:
                                // Each image-saving mode uses ImgSaving_E value minus one. Value 2
                                // selects "Save to RAM" in the Init list.
                                cbb.Value = cbb.Items[(int)_ImageSavingOpt.OkImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_NGImageMode:
                                cbb.Value = cbb.Items[(int)_ImageSavingOpt.NgImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_ErrorImageMode:
                                cbb.Value = cbb.Items[(int)_ImageSavingOpt.ErrImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_UnstableImageMode:
                                cbb.Value = cbb.Items[(int)_ImageSavingOpt.UnstableImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_CapturedImageMode:
                                cbb.Value = cbb.Items[(int)_ImageSavingOpt.CamImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_ImgFormat:
                                cbb.Value = cbb.Items[(int)_ImageSavingOpt.ImageFormat - 1];
                                break;
                            case ConfigItem_E.Saving_Quality:
                                dataGridviewCell.Value = _ImageSavingOpt.ImageQuality.ToString();
                                break;
                            case ConfigItem_E.Saving_Binning:
                                cbb.Value = cbb.Items[(int)_ImageSavingOpt.Binning - 1];
                                break;
                            case ConfigItem_E.Saving_Mode:
                                cbb.Value = cbb.Items[(int)_ImageSavingOpt.SavingMode - 1];
                                break;
                            case ConfigItem_E.Saving_ImageCnt:
                                // TrgSaveCount is shown as a number string. Init limits the count
                                // row with the values 1 and 32.
                                dataGridviewCell.Value = _ImageSavingOpt.TrgSaveCount.ToString();
                                break;
                            case ConfigItem_E.SavingFtp_IPAddr:
                                // The image-saving FTP block has its own address, user, password,
                                // directory and keep-alive fields, separate from the FTP output
                                // block.
                                dataGridviewCell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.IpAddress;
                                break;
                            case ConfigItem_E.SavingFtp_User:
                                dataGridviewCell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.User;
                                break;
                            case ConfigItem_E.SavingFtp_Pwd:
                                dataGridviewCell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.Password;
                                break;
                            case ConfigItem_E.SavingFtp_PassiveMode:
                                cbb.Value = cbb.Items[(bool)_ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive ? 1 : 0];
                                break;
                            case ConfigItem_E.SavingFtp_Dir:
                                dataGridviewCell.Value = _ImageSavingOpt.FtpImageSavingOpt.DirName;
                                break;
                            case ConfigItem_E.SavingFtp_KeepConnect:
                                cbb.Value = cbb.Items[(bool)_ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected ? 1 : 0];
                                break;
                            case ConfigItem_E.Misc_DataWithEnter:
                                cbb.Value = cbb.Items[(bool)_MiscOpt.MiscOpt.BLockEnterBtn ? 1 : 0];
                                break;
                            case ConfigItem_E.Misc_ReaderName:
                                // DeviceName is stored as a protobuf ByteString and decoded as
                                // UTF-8. UpdateTextCellValue encodes with CopyFromUtf8, so both
                                // directions agree.
                                dataGridviewCell.Value = _GlobalOpt.DeviceName.ToStringUtf8();
                                break;
                            default:
                                // Items with no case here keep their current value, and their id
                                // is logged at debug level.
                                ZTools.Logger.Debug("ConfigItem " + item.ConfigItem_E.ToString());
                                break;
                        }
                    }
                    else {
                        ZTools.Logger.Error("ConfigItem Tag Empty " + item.ConfigItem_E.ToString());
                    }
                }
                catch (Exception ec) {
                    ZTools.Logger.Error(ec.ToString());
                }
            }
            // Cleared only after the whole loop, so every assignment above is treated as device
            // data. From here on, user changes are highlighted and uploaded.
            isNoise = false;
        }

        private void ConfigTableView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            // Only reads the formatted text. Nothing is cancelled here; typed values are checked
            // later by IsValidValue in UpdateTextCellValue.
            var a = e.FormattedValue.ToString();
        }

        /// <summary>
        /// Parses a text cell's value into its option field and requests an upload.
        /// CellValueChanged calls it with value null, so the text comes from the cell's
        /// FormattedValue. Nothing happens when no reader is connected, when the cell has no
        /// ConfigItem tag, value or range, or for combo items, whose fields are written by
        /// LastColumnComboSelectionChanged.
        /// </summary>
        private void UpdateTextCellValue(int rowIndex, int columnIndex, string value) {
            if (_ReaderHolder == null) {
                return;
            }
            var cell = Rows[rowIndex].Cells[columnIndex];
            var item = cell.Tag as ConfigItem;
            if (item == null || cell.Value == null || item.Range == null || item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.ezComboBox) {
                return;
            }
            if (value == null)
                value = cell.FormattedValue.ToString();
            // Both FTP passwords are masked in the debug log, and other values are logged as
            // typed.
            string logValue = (item.ConfigItem_E == ConfigItem_E.FTP_Pwd || item.ConfigItem_E == ConfigItem_E.SavingFtp_Pwd) ? "******" : value;
            ZTools.Logger.Debug($"UpdateTextCellValue:{rowIndex}:{columnIndex} = {logValue}");
            // IsValidValue checks the text against the item's rules. On failure its reason is
            // shown, and the method returns before any field is written or any upload is
            // requested.
            if (!item.IsValidValue(value, out string reason)) {
                MessageBox.Show(reason);
                return;
            }
            // Numeric fields go through Convert.ToUInt16, so accepted text must also fit 0 to
            // 65535; for example, "8080" becomes port 8080. IP and hex items have no case here,
            // because _ZCellButton_OnClick writes their fields. They still reach the upload at the
            // end.
            switch (item.ConfigItem_E) {
                case ConfigItem_E.NwkSvr_TCPPort:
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
                    // Typing "0" makes the unit master and creates MasterOpt if it is missing.
                    // Typing "5" clears BMaster, creates SlaveOpt if it is missing and stores 5 as
                    // its id. The block for the other role is left in place.
                    var u = Convert.ToUInt16(value);
                    _GroupingOpt.BMaster = u == 0;
                    if (u == 0) {
                        if (_GroupingOpt.MasterOpt == null)
                            _GroupingOpt.MasterOpt = new Ixtelin.Reader.Net.MasterOpt();
                    } else {
                        if (_GroupingOpt.SlaveOpt == null)
                            _GroupingOpt.SlaveOpt = new Ixtelin.Reader.Net.SlaveOpt();
                        _GroupingOpt.SlaveOpt.NSlaveId = u;
                    }
                    break;
                case ConfigItem_E.Grp_DataCnt: {
                    // MasterOpt is created on demand, so the code count can be stored even before
                    // the unit has been switched to master.
                    if(_GroupingOpt.MasterOpt == null) _GroupingOpt.MasterOpt = new Ixtelin.Reader.Net.MasterOpt();
                        _GroupingOpt.MasterOpt.NMultiHeadCodeCnt = Convert.ToUInt16(value);
                        break;
                    }
                case ConfigItem_E.Match_Threshold:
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
                    _InChannel1.CaptureBankId = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.Output_Duration:
                    _OutputOpt.OutputOpt.DurationTime = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.Saving_ImageCnt:
                    _ImageSavingOpt.TrgSaveCount = Convert.ToUInt16(value);
                    break;
                case ConfigItem_E.SavingFtp_User:
                    // The image-saving FTP user, password and directory are stored as typed, with
                    // no conversion.
                    _ImageSavingOpt.FtpImageSavingOpt.Opt.User = value.ToString();
                    break;
                case ConfigItem_E.SavingFtp_Pwd:
                    _ImageSavingOpt.FtpImageSavingOpt.Opt.Password = value.ToString();
                    break;
                case ConfigItem_E.SavingFtp_Dir:
                    _ImageSavingOpt.FtpImageSavingOpt.DirName = value.ToString();
                    break;
                case ConfigItem_E.Misc_ReaderName:
                    // The device name is encoded as UTF-8 into a new ByteString, the inverse of
                    // the ToStringUtf8 call used when loading.
                    _GlobalOpt.DeviceName = Google.Protobuf.ByteString.CopyFromUtf8(value.ToString());
                    break;
            }
            // Reached for every edit that passes validation, including IP and hex cells that have
            // no case in the switch.
            UploadConfigHandler?.Invoke(true);
        }

        private void ConfigTableView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
        }

        private void ConfigTableView_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            // Only logs. Values are applied in CellValueChanged, which fires when the edit
            // commits.
            ZTools.Logger.Debug("Cell EndEdit " + e.RowIndex.ToString());
        }

        /// <summary>
        /// The grid reuses one editing control per cell type, so each handler is removed before it
        /// is added. Without the removal, every edit would stack another subscription and write the
        /// value several times. Only the value column, index 1, gets these hooks.
        /// </summary>
        private void ConfigTableView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            if (CurrentCell.ColumnIndex == 1 && e.Control is ComboBox comboBox) {
                comboBox.SelectedIndexChanged -= new EventHandler(LastColumnComboSelectionChanged);
                comboBox.SelectedIndexChanged += new EventHandler(LastColumnComboSelectionChanged);
            }
            else if(CurrentCell.ColumnIndex == 1 && e.Control is TextBox textBox) {
                e.Control.KeyPress -= TextBox_KeyPress;
                textBox.KeyPress += TextBox_KeyPress;
            }
        }

        /// <summary>
        /// Filters keystrokes in the value-column text editor according to the current cell's item
        /// type. Setting e.Handled drops the character before it reaches the box.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e) {

            TextBox tb = sender as TextBox;
            if (tb == null) {
                return;
            }
            ConfigItem item = CurrentCell.Tag as ConfigItem;
            if (item == null) {
                return;
            }
            // The trimmed text is used for the string length check. The integer check builds its
            // own candidate text from the untrimmed box.
            string text = tb.Text.Trim();

            //限制输入数字或者Backspace键
            switch (item.Range.ValueType) {
                // IP and hex cells accept no typed characters. Their rows are also read-only and
                // are edited through the cell button dialogs.
                case ZTools.UI.DataGrid.ValueType_E.ezIp:
                case ZTools.UI.DataGrid.ValueType_E.ezHex:
                    e.Handled = true;
                    break;
                // Allows only digits and control keys such as Backspace. The key replaces any
                // selection at the caret. For example, with a maximum of 255, text "25" plus '6'
                // gives 256, which is rejected.
                case ZTools.UI.DataGrid.ValueType_E.ezInt:
                    if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    } else if (Char.IsDigit(e.KeyChar)) {
                        text = tb.Text.Remove(tb.SelectionStart, tb.SelectionLength).Insert(tb.SelectionStart, e.KeyChar.ToString()).Trim();
                        if (text.Length > 0){
                            long val;
                            // TryParse also fails for a digit run too long for a long, so such
                            // input is rejected as well. Only the maximum is checked while typing;
                            // a minimum is not enforced here.
                            if (!long.TryParse(text, out val) || val > item.Range.Maximum) {
                                e.Handled = true;
                            }
                        }          
                    }
                    break;
                case ZTools.UI.DataGrid.ValueType_E.ezString:
                    // A Maximum of 0 means no length limit. With a Maximum of 64 and 64 characters
                    // already present (ignoring surrounding spaces), the next character is
                    // refused.
                    if (item.Range.Maximum > 0 && text.Length >= item.Range.Maximum) {
                        e.Handled = true;
                    }
                    break;
            }

            ZTools.Logger.Debug("Key Pressed." + (item == null ? " item null" : item.Name));
        }

        /// <summary>
        /// Writes a combo choice straight into the cached option block as soon as the selection
        /// changes, before the cell value commits. CellValueChanged later requests the upload. Enum
        /// fields get SelectedIndex + 1 and boolean fields get SelectedIndex == 1, the inverse of
        /// the rules in OnLoadSucc. Nothing is written until a device has been loaded and
        /// _GlobalOpt is set.
        /// </summary>
        private void LastColumnComboSelectionChanged(object sender, EventArgs e) {
            var curAddr = CurrentCellAddress;
            var combo = sender as DataGridViewComboBoxEditingControl;
            ZTools.Logger.Debug("Row:" + CurrentCell.RowIndex.ToString() + " Col:" + CurrentCell.ColumnIndex.ToString() + " Selected Index:" + combo.SelectedIndex.ToString());
            if (CurrentCell is DataGridViewComboBoxCell cbbCell
                && cbbCell.Tag is ConfigItem item && _GlobalOpt != null) {
                ZTools.Logger.Debug("Name:" + item.Name+":"+ item.ConfigItem_E.ToString());
                switch (item.ConfigItem_E) {
                    case ConfigItem_E.RS232_Baud:
                        // Picking the fourth baud entry, index 3, stores Baudrate value 4, which
                        // OnLoadSucc maps back to Items[3].
                        _SerialPortOpt.Baudrate = (Ixtelin.Reader.Serial.Baudrate_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.RS232_Parity:
                        _SerialPortOpt.Parity = (Ixtelin.Reader.Serial.Parity_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.RS232_DataBits:
                        _SerialPortOpt.DataBits = (Ixtelin.Reader.Serial.DataBits_E)(combo.SelectedIndex + 1); ;
                        break;
                    case ConfigItem_E.RS232_StopBits:
                        _SerialPortOpt.StopBits = (Ixtelin.Reader.Serial.StopBits_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.RS232_Enable:
                        _SerialPortOpt.IsEnable = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.RS232_Mode:
                        _SerialPortOpt.CommMethod = (Ixtelin.Reader.Serial.CommMethod_E)(combo.SelectedIndex + 1); ;
                        break;
                    case ConfigItem_E.NwkSvr_Mode:
                        _TcpServerOpt.Enabled = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.NwkClient_Mode:
                        // Index 1 (TCP) enables both TCP clients and disables both UDP clients,
                        // index 2 does the reverse, and index 0 disables all four.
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
                        // The trigger-signal, trigger-mode and send-timing enums are nested
                        // protobuf types, but they follow the same index-plus-one rule.
                        _TriggerOpt.TrigSignalOpt.TrigSignalE = (Ixtelin.Reader.Timing.TrigSignalOpt.Types.TrigSignal_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Read_Mode:
                        _TriggerOpt.TrigModeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Read_DataSentTiming:
                        _TriggerOpt.DataSendTimeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Grp_Mode:
                        _GroupingOpt.GrpMode = (Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Match_Enable:
                        _VerifyOpt.BEnableMatchLevel = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.DFmt_EnableJS:
                        _DataFormatOpt.BUseScrpit = (combo.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Append_Symbology:
                        _DataFormatOpt.DataItemOpt.BAddSymbology = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Append_BankID:
                        _DataFormatOpt.DataItemOpt.BAddBankId = (combo.SelectedIndex == 1);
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
                    case ConfigItem_E.DataCmp_Mode:
                        _MiscOpt.MiscOpt.CompareTypeE = (Ixtelin.Reader.Misc.CompareType_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Input_Polarity:
                        _InputOpt.InputOpt.Polarity = (Ixtelin.Reader.Input.Polarity_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Input_Duration:
                        // Uses the item text instead of the index, so choosing "10" stores a
                        // debounce time of 10. This matches OnLoadSucc, which fills this cell by
                        // value.
                        _InputOpt.InputOpt.DebounceTime = Convert.ToUInt16(combo.Text);
                        break;
                    case ConfigItem_E.Input_Ch1_Function:
                        // Input function items are "Disable" and "Trigger" in English, or resource
                        // strings in Chinese, so index 1 stores Event_E value 2.
                        _InChannel1.Funcs = (Ixtelin.Reader.Input.Event_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Input_Ch1_StartupEnable:
                        _InChannel1.TrigAtPowerOn = combo.SelectedIndex == 1;
                        System.Diagnostics.Debug.Write("TrigAtPowerOn:"+ _InChannel1.TrigAtPowerOn);
                        break;
                    case ConfigItem_E.Input_Ch1_TestMode:
                        _InChannel1.TestMode = (Ixtelin.Reader.Input.TestMode_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Output_TrgBusyEnable:
                        _OutputOpt.OutputOpt.BEnableBusy = combo.SelectedIndex == 1;
                        break;
                    case ConfigItem_E.Saving_OKImageMode:
                        // Every image-saving mode row shares the same item list, so the same index
                        // gives the same ImgSaving_E value whichever row it comes from.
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
                        _ImageSavingOpt.ImageQuality = combo.SelectedIndex + 1;
                        break;
                    case ConfigItem_E.Saving_Binning:
                        _ImageSavingOpt.Binning = (Ixtelin.Reader.Imgsaving.Binning_E)(combo.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_Mode:
                        _ImageSavingOpt.SavingMode = (Ixtelin.Reader.Imgsaving.SavingMode_E)(combo.SelectedIndex + 1);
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
                        // Index 0 ("Disable") stores FieldbusType_E value 1, and index 4 ("SSI")
                        // stores 5.
                        _FieldbusOpt.FieldbusType = (Ixtelin.Reader.Net.Fbus.FieldbusOpt.Types.FieldbusType_E)(combo.SelectedIndex + 1);
                        break;
                }
            }
        }

        /// <summary>
        /// Works as a pair with CellMouseEnter. The bounds check keeps the button visible while the
        /// pointer is on the button itself, so it can still be clicked.
        /// </summary>
        private void ConfigTableView_CellMouseLeave(object sender, DataGridViewCellEventArgs e) {
            // 鼠标离开ZCellButton的bouding区，才hide掉
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(Control.MousePosition))
                return;
            if (_ZCellButton.Visible)
                _ZCellButton?.HideCellButton();
        }

        /// <summary>
        /// Shows the cell button only for IP, hex and text items. Those rows are read-only (see
        /// CreateSubItems), so the button is their only way to edit. Header positions (index -1)
        /// and group rows without a ConfigItem tag are ignored.
        /// </summary>
        private void ConfigTableView_CellMouseEnter(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) {
                return;
            }
            var cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            var item = cell.Tag as ConfigItem;
            if (item == null || item.Range == null) {
                return;
            }
            if (   item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.ezIp
                || item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.ezHex
                || item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.ezText) {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }
        }

        /// <summary>
        /// Opens the editor dialog that matches the item type of the cell under the button. On OK
        /// the new text goes into the cell first, then the switch writes the parsed value into the
        /// option block. Cancel leaves both the cell and the options unchanged.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, Bank.ZCellButton.ClickEventArgs e) {
            var cell = this.Rows[e.RowIndex].Cells[e.ColumnIndex];
            var item = cell.Tag as ConfigItem;
            if (item == null || cell.Value == null || item.Range == null) {
                return;
            }
            switch (item.Range.ValueType) {
                case ZTools.UI.DataGrid.ValueType_E.ezIp: {
                        View.Common.View.DlgInputIPAddress dlg = new View.Common.View.DlgInputIPAddress();
                        dlg.IPAddress = cell.Value.ToString();
                        if (dlg.ShowDialog() == DialogResult.OK) {
                            // Assigning cell.Value raises CellValueChanged, which turns the row
                            // yellow and calls UpdateTextCellValue. That method has no case for IP
                            // items, so the option field is written by the switch below.
                            cell.Value = dlg.IPAddress;
                            switch (item.ConfigItem_E) {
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
                    }
                case ZTools.UI.DataGrid.ValueType_E.ezHex: {
                        // The cell holds hex text, which is converted to bytes for the dialog. The
                        // dialog's bytes go back into the cell as hex with no separator and into
                        // the option as a ByteString. item.Range.Maximum is passed to the dialog;
                        // Init sets it to 64 for prefix and suffix and to 1 for the separators.
                        View.Common.View.DlgInputHexString dlg = new View.Common.View.DlgInputHexString(item.Range.Maximum);
                        dlg.HexString = CommonUtility.BinaryConverter.HexStringToBinary(cell.Value.ToString());
                        if (dlg.ShowDialog() == DialogResult.OK) {
                            cell.Value = iVision.UI.ArrayEx.ToHexString(dlg.HexString, "");
                            // The ByteString is rebuilt from the cell text just written, so the
                            // cell and the option field hold the same bytes.
                            var val = Google.Protobuf.ByteString.CopyFrom(CommonUtility.BinaryConverter.HexStringToBinary(cell.Value.ToString()));
                            switch (item.ConfigItem_E) {
                                case ConfigItem_E.Data_Prefix:
                                    _DataFormatOpt.Prefix = val;
                                    break;
                                case ConfigItem_E.Data_Suffix:
                                    _DataFormatOpt.Suffix = val;
                                    break;
                                case ConfigItem_E.Data_Separator:
                                    _DataFormatOpt.PartitionMark = val;
                                    break;
                                case ConfigItem_E.Data_InnerSeparator:
                                    _DataFormatOpt.InterDelimiter = val;
                                    break;
                                case ConfigItem_E.Timing_TrigOnCmd:
                                    _TriggerOpt.TrigCommand = val;
                                    break;
                                case ConfigItem_E.Timing_TrigOffCmd:
                                    _TriggerOpt.UntrigCommand = val;
                                    break;
                                case ConfigItem_E.Read_ErrorString:
                                    _TriggerOpt.ErrReadMsg = val;
                                    break;
                                case ConfigItem_E.DataCmp_Preset:
                                    _MiscOpt.MiscOpt.Preset = val;
                                    break;
                            }
                        }
                        break;
                    }
                case ZTools.UI.DataGrid.ValueType_E.ezText: {
                        // Text items show the button, but clicking it only logs that this type is
                        // not supported, and nothing changes.
                        ZTools.Logger.Error("暂不支持此类型");
                        break;
                    }
            }
        }

        /// <summary>
        /// Builds the ConfigItem tree for the current UI language and passes it to UpdateUI. Both
        /// branches create the same ids in the same order and differ in labels and combo strings. A
        /// row added to or reordered in one branch has to be mirrored in the other, and combo item
        /// order must keep the index-plus-one mapping used when loading and writing.
        /// </summary>
        private void Init() {
            ConfigItem item1, item2, item3;

            #region 英文
            if (IDManager.Common.AppConfig.Instance.Lan == "en") {


                // A group item becomes a bold, read-only title row, and its SubItems become child
                // rows in the order they are added.
                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                _ConfigItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232 communication"));
                // The order of combo items is the mapping to enum values: item i stands for enum
                // value i + 1 in OnLoadSucc and LastColumnComboSelectionChanged. Reordering or
                // inserting items therefore changes what is written to the device.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "Baud Rate", new string[] { "9600", "19200", "38400", "57600", "115200" }, 0));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "Data Bits", new string[] { "7", "8" }, 0));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "Stop Bit", new string[] { "1", "2" }, 0));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "Parity", new string[] { "None", "Even", "Odd" }, 0));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "Communication method", new string[] { "None", "Pass Retry", "Ack/Nak" }, 0));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "Ethernet");
                _ConfigItems.Add(item1);
                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP settings");
                // Ethernet nests three second-level groups: local IP settings, server and client.
                item1.SubItems = new List<ConfigItem>() { item2 };
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP Address"));
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "Subnet Mask"));
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "Dafault Gateway"));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "Ethernet data(server)");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "Communication method", new string[] { "Not used", "TCP" }, 0));
                item2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port(Waiting)"));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "Ethernet data(client)");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                // The port row reuses the server port item type and is dropped below.
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "Communication method", new string[] { "Not used", "TCP", "UDP" }, 0));
                item2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port"));

                item3 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP settings");
                // The client group keeps only its mode row and gains the TCP and UDP subgroups,
                // which gives the tree its third group level.
                item2.SubItems = new List<ConfigItem>() { item2.SubItems[0], item3 };
                item3.SubItems = new List<ConfigItem>();
                item3.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP address（Connection1）"));
                item3.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "Port（Connection1）"));
                item3.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP address（Connection2）"));
                item3.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "Port（Connection2）"));

                item3 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP settings");
                item2.SubItems.Add(item3);
                item3.SubItems = new List<ConfigItem>();
                item3.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP address（Connection1）"));
                item3.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "Port（Connection1）"));
                item3.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IPaddress（Connection2）"));
                item3.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "Port（Connection2）"));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "Industrial Agreements");
                _ConfigItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                // The five fieldbus entries correspond to FieldbusType_E values 1 to 5.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC communication protocol", new string[] { "Disable", "EthernetIP", "Profinet", "Modbus", "SSI" }, 0));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "Format");
                _ConfigItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "Prefix", 0, 64));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "Suffix", 0, 64));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "Partition mark", 0, 1));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "Inter-delimiter", 0, 1));
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "Append Data Size"));
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "Append Checksum"));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "Operation");
                _ConfigItems.Add(item1);

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "Working");
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "Test mode on startup"));
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "Trigger Mode", new string[] { "Level Trigger", "Single pulse Trigger" }, 0));
                item2.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "Trigger on command", 0, 64));
                item2.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "Trigger off command", 0, 64));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "Reading behavior");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "Reading Mode", new string[] { "Single", "Continuous", "Burst read" }, 0));
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "Data Transmission", new string[] { "Send after read", "Send after Trigger off" }, 0));
                item2.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "Read error string", 0, 64));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "Master/Slave");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "Operation Setting", new string[] { "Not used", "Multi Drop", "Multi Head" }, 0));
                item2.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "Group Name", 0, 64));
                // Unit ID accepts 0, which UpdateTextCellValue turns into master mode. Any other
                // value becomes the slave id.
                item2.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "Unit ID", 0, 255));
                item2.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "Number of codes read", 1, 255));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "Edit Data");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "Edit data by script"));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "Comparison");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "Type", new string[] { "Normal", "Sequential" }, 0));
                item2.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "Origin", 0, 255));
                item2.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "Length", 0, 49));
                item2.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "Increment", 1, 255));
                item2.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "Preset Data", 0, 255));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input terminal");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "Polarity", new string[] { "Norm.open", "Norm.closed" }, 0));
                // These combo items are numeric strings because the debounce time is read from and
                // written to the combo as text, not as an index.
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "Duration (ms)", new string[] { "1", "2", "10" }, 0));
                // Shared by the input-function combo below, where index 0 stores Event_E value 1
                // and index 1 stores value 2.
                var strArr = new string[] { "Disable", "Trigger" };

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input Function");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "Function", strArr, 0));
                item2.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "Power-on trigger"));
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "Test Mode", new string[] { "Readrate test", "Tact test" }, 0));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Output terminal");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "TRG BUSY at Power-On"));
                item2.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "Duration (ms)", 1, 5000));


                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "Saving Images");
                _ConfigItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK Image", new string[] { "Disable", "Save to RAM", "Save to FTP" }, 0));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error Image", new string[] { "Disable", "Save to RAM", "Save to FTP" }, 0));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "Format", new string[] { "BMP", "JPEG" }, 0));
                // The three saving-mode items correspond to SavingMode_E values 1 to 3.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "Image save mode", new string[] { "Save the latest image", "Save images after Trigger input on", "Save images before Trigger input off" }, 0));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "Count", 1, 32));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "Image save FTP Settings");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP address"));
                item2.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "User name", 0, 64));
                item2.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "Password", 0, 64));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "Other");
                _ConfigItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "Device name", 0, 64));
                // Only controls already in this.Controls at this point get the Arial font. Rows
                // added later by UpdateUI are not affected.
                foreach (Control c in this.Controls) {
                    c.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
            }
            #endregion

            #region 中文
            else {
                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                _ConfigItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232通信"));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "波特率", new string[] { "9600", "19200", "38400", "57600", "115200" }, 0));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "数据位", new string[] { "7", "8" }, 0));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "停止位", new string[] { "1", "2" }, 0));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "校验位", new string[] { "无", "偶校验", "奇校验" }, 0));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "通信模式", new string[] { "None", "Pass Retry", "Ack/Nak" }, 0));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "以太网");
                _ConfigItems.Add(item1);
                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP设置");
                item1.SubItems = new List<ConfigItem>() { item2 };
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP地址"));
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "子网掩码"));
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "网关"));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "数据Server");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "通信方式", new string[] { "禁用", "TCP" }, 0));
                item2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "数据Client");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "通信方式", new string[] { "禁用", "TCP", "UDP" }, 0));
                item2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));

                item3 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP设置");
                item2.SubItems = new List<ConfigItem>() { item2.SubItems[0], item3 };
                item3.SubItems = new List<ConfigItem>();
                item3.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP地址（连接1）"));
                item3.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "端口号（连接1）"));
                item3.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP地址（连接2）"));
                item3.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "端口号（连接2）"));

                item3 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP设置");
                item2.SubItems.Add(item3);
                item3.SubItems = new List<ConfigItem>();
                item3.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP地址（连接1）"));
                item3.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "端口号（连接1）"));
                item3.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IP地址（连接2）"));
                item3.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "端口号（连接2）"));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "工业协议");
                _ConfigItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC通信协议", new string[] { "禁用", "EthernetIP", "Profinet", "Modbus", "SSI" }, 0));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "数据格式");
                _ConfigItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "报头", 0, 64));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "报尾", 0, 64));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "分隔符", 0, 1));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "内部分隔符", 0, 1));
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "附加数据长度"));
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "附加校验和"));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "操作模式");
                _ConfigItems.Add(item1);

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "触发器输入");
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "上电启动测试模式"));
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "触发方式", new string[] { "电平", "单脉冲" }, 0));
                item2.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "触发开命令字符", 0, 64));
                item2.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "触发关命令字符", 0, 64));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "读取操作");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "读取模式", new string[] { "单个读取", "连续读取", "突发模式" }, 0));
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "数据发送时间", new string[] { "读取后发送", "关闭时间后发送" }, 0));
                item2.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "读取错误字符串", 0, 64));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "主从站");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "工作模式", new string[] { "禁用", "多站通信", "多读取头" }, 0));
                item2.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "分组名称", 0, 64));
                item2.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "站ID", 0, 255));
                item2.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "多读取头模式时读取数据个数", 1, 255));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "数据编辑");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "使用脚本"));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "对比");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "对比方法", new string[] { "常规", "连号" }, 0));
                item2.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "初始值", 0, 255));
                item2.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "位数", 0, 49));
                item2.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "增量", 1, 255));
                item2.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "预设值", 0, 255));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子通用");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "极性", new string[] { "常开", "常闭" }, 0));
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "持续时间 ms", new string[] { "1", "2", "10" }, 0));
                // The Chinese branch takes the input-function labels from resources. The English
                // branch uses literal strings in the same order.
                var strArr = new string[] { Properties.Resources.CFG_DISABLE, Properties.Resources.INTERM_TIMING }; 

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "功能", strArr, 0));
                item2.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "启动时状态"));
                item2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "测试模式", new string[] { "读取率测试", "节拍测试" }, 0));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输出端子");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "上电时TRG BUSY"));
                item2.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "持续时间 ms", 1, 5000));


                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "图像保存");
                _ConfigItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK图像", new string[] { "不保存", "保存RAM", "保存到FTP" }, 0));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error图像", new string[] { "不保存", "保存RAM", "保存到FTP" }, 0));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "图像格式", new string[] { "BMP", "JPEG" }, 0));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "图像保存模式", new string[] { "保存最后一张", "保存触发开始指定数量", "保存触发结束前指定数量" }, 0));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "保存图像数量", 1, 32));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "图像保存FTP设置");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP地址"));
                item2.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "用户名", 0, 64));
                item2.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "密码", 0, 64));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "其他");
                _ConfigItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "读码器名称", 0, 64));
         }
            #endregion
            // Runs after either language branch. Rows exist only from here on, and their cells
            // still hold default values until OnLoadSucc fills them.
            UpdateUI(this._ConfigItems);
        }

        /// <summary>
        /// Adds one item as a row under root, or as a top-level row when root is null. It recurses
        /// into group items depth first, so rows appear in the order Init built them. Leaf items
        /// get a value cell from the factory through AddCellCtrl.
        /// </summary>
        private void CreateSubItems(AdvancedDataGridView.TreeGridNode root, ConfigItem item) {
            if (item == null)
                return;

            // A new bold font is created on each call from the grid's default cell font. Group
            // rows use it to stand out.
            System.Drawing.Font boldFont = new Font(this.DefaultCellStyle.Font, FontStyle.Bold);
            if (item.IsGroupTitle == false) {
                AdvancedDataGridView.TreeGridNode node = (root == null) ? this.Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item)) :
                    root.Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item));
                // IP, hex and text rows are read-only, so they can only change through the cell
                // button dialogs, which write the option fields themselves.
                node.ReadOnly = item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.ezIp || item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.ezHex ||
                    item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.ezText;
            } else {
                // Group rows are grey, bold and read-only, and they carry no ConfigItem tag, so
                // the edit and mouse handlers skip them.
                var groupnode = (root == null) ? this.Nodes.Add(item.Name) : root.Nodes.Add(item.Name);
                groupnode.ImageIndex = 0;
                groupnode.DefaultCellStyle.Font = boldFont;
                groupnode.DefaultCellStyle.BackColor = Color.LightGray;
                groupnode.ReadOnly = true;
                // A group whose SubItems is null would throw here. Every group built by Init
                // assigns a list.
                foreach (var it in item.SubItems) {
                    CreateSubItems(groupnode, it);
                }
            }

        }

        /// <summary>
        /// Builds all rows from the top-level items, then expands the tree so every setting is
        /// visible at once.
        /// </summary>
        private void UpdateUI(List<ConfigItem> configItems) {


            // ConfigTable UI 从配置表动态生成 循环
            foreach (var item in configItems) {
                CreateSubItems(null, item);
            }

            // Init builds at most three group levels, for example Ethernet, then the client group,
            // then TCP settings. Three nested loops therefore reach every group node.
            foreach (AdvancedDataGridView.TreeGridNode parentnode in Nodes) {
                ExpandNode(parentnode);
                foreach (AdvancedDataGridView.TreeGridNode childNode in parentnode.Nodes) {
                    ExpandNode(childNode);
                    foreach (AdvancedDataGridView.TreeGridNode nextNode in childNode.Nodes) {
                        ExpandNode(nextNode);
                    }
                }
            }
            return;
        }

        private void ConfigTableView_KeyDown(object sender, KeyEventArgs e) {
            // Without this, the grid's default Enter handling would move the current cell down a
            // row after an edit.
            if (e.KeyCode == Keys.Enter) e.SuppressKeyPress = true;//用于禁用Enter键
        }
    }
}
