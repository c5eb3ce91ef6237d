/*
 * Shows a reader's configuration as an editable two-column tree grid and writes the user's edits
 * into the option objects held in this class's fields. The constructor builds the columns and
 * wires the grid events. It then calls Init, which builds a tree of ConfigItem descriptors in
 * English or Chinese, and UpdateUI turns that tree into nodes whose leaves hold cells from the
 * cell factory. SetReader must be called before OnLoadSucc. OnLoadSucc snapshots the option
 * sections through UpdateReaderData and copies them into the cells while isNoise keeps those
 * writes from counting as edits. After that, combo choices are stored by
 * LastColumnComboSelectionChanged and typed text by UpdateTextCellValue. IP and hex values are
 * stored through dialogs opened from the floating cell button, and the change paths invoke
 * UploadConfigHandler.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.CommonUtility;
using IDManager.DAL;
using iVision.UI;
using ZTools;
using ZTools.UI.DataGrid;

namespace IDManager.View.ConfigTable.VS610
{
    /// <summary>
    /// The option-section fields are filled by UpdateReaderData, and every edit handler reads and
    /// assigns into them. The handlers therefore always work on whatever objects the most recent
    /// OnLoadSucc stored. Before the first load these fields are null.
    /// </summary>
    internal class ConfigTableView :IConfigTable
    {
        /// <summary>
        /// Floating button laid over IP, MAC and hex value cells. The mouse enter and leave
        /// handlers below show and hide it, and its OnClick opens the matching input dialog.
        /// </summary>
        private Bank.ZCellButton _ZCellButton;

        /// <summary>
        /// Only stores the reader, wrapped in a BaseReaderHelper that UpdateReaderData queries.
        /// Nothing is loaded here, so the grid keeps showing the old values until OnLoadSucc runs
        /// again.
        /// </summary>
        public void SetReader(Reader reader)
        {
            _ReaderHolder = new BaseReaderHelper(reader);
        }

        /* 数据 */
        private void UpdateReaderData()
        {
            // The GlobalOpt sections are read with a mix of null-conditional and direct access. The
            // Ethernet sections use null-conditional access, so a missing one leaves those fields null.
            _GlobalOpt = _ReaderHolder.GlobalOpt();
            // DEBUG is defined at the top of this file, and the conditional check on Debug methods
            // is made where they are called. This assert and the Debug.Write calls further down
            // are therefore compiled into every build of this file. The assert only reports;
            // execution goes on to the next line either way.
            Debug.Assert(_GlobalOpt != null, "GlobalOpt is null");
            // The serial section is read without null checks, so the serial settings must be
            // present for the rest of this method to run.
            _SerialPortOpt = _GlobalOpt.SerialPortOpt.SerialPortOpt;
            _TcpServerOpt = _GlobalOpt.EthernetOpt?.EthernetServerOpt?.TcpServerOpt;
            _EthernetClient = _GlobalOpt.EthernetOpt?.EthernetClientOpt;
            _FieldbusOpt = _GlobalOpt.EthernetOpt?.FieldbusOpt;
            _FtpOutputOpt = _GlobalOpt.EthernetOpt?.FtpOutputOpt;
            _GroupingOpt = _GlobalOpt.EthernetOpt?.GroupingOpt;
            // The remaining sections come from Reader.NormalConfig(), which is called again for
            // each field instead of being kept in a local.
            _MiscOpt = _ReaderHolder.Reader.NormalConfig().MiscOpt;
            _ImageSavingOpt = _ReaderHolder.Reader?.NormalConfig()?.ImageOpt?.ImageSavingOpt;
            _DataFormatOpt = _ReaderHolder.Reader?.NormalConfig()?.FormatOpt?.DataFormat;
            _VerifyOpt = _ReaderHolder.Reader?.NormalConfig()?.VerifyOpt;
            _TriggerOpt = _ReaderHolder.Reader.NormalConfig()?.TriggerOpt?.TriggerOpt;
            // Input and output wrappers. Their inner InputOpt and OutputOpt hold the channel lists
            // that the check below needs.
            _InputOpt = _ReaderHolder.Reader.InputOpt();
            _OutputOpt = _ReaderHolder.Reader.OutputOpt();

            // The channel shortcuts are replaced only when there are at least two input channels
            // and three output channels. Otherwise they keep the objects from the previous load,
            // which are null before the first one. In that case the per-channel cases in
            // OnLoadSucc fail inside its per-cell try and are logged.
            if (_InputOpt != null && _OutputOpt != null && _InputOpt.InputOpt != null && 
                _InputOpt.InputOpt.Channels.Count >= 2 &&
                _OutputOpt.OutputOpt != null && _OutputOpt.OutputOpt.Channels.Count >= 3)
            {
                // Channel positions 0 and 1 back the IN1 and IN2 rows. The Ch1 and Ch2 cases in
                // the handlers write into these same channel objects.
                _InChannel1 = _InputOpt.InputOpt.Channels[0];
                _InChannel2 = _InputOpt.InputOpt.Channels[1];
                OutChannel1 = _OutputOpt.OutputOpt.Channels[0];
                OutChannel2 = _OutputOpt.OutputOpt.Channels[1];
                OutChannel3 = _OutputOpt.OutputOpt.Channels[2];
            }
        }

        /// <summary>
        /// Creates the editor cell for each leaf ConfigItem. OnLoadSucc walks its AllCells
        /// collection to fill values and expects each cell's Tag to be its ConfigItem.
        /// </summary>
        private DataGridViewCellFactory _DataGridViewCellFactory = new DataGridViewCellFactory();
        /// <summary>
        /// Top-level group items built by Init, in display order. UpdateUI turns each one into a
        /// root node.
        /// </summary>
        private List<ConfigItem> _ConfigItems = new List<ConfigItem>();
        private Dictionary<string, ConfigItem> _ConfigItemDict = new Dictionary<string, ConfigItem>();
        
        /// <summary>
        /// Snapshots of the option sections, refreshed on each OnLoadSucc. The edit handlers assign
        /// into these objects rather than reading values back from the grid, so these objects hold
        /// the edited configuration.
        /// </summary>
        private Ixtelin.Reader.GlobalOpt _GlobalOpt= null;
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
        private Ixtelin.Reader.Input.SetInputOpt _InputOpt = null;
        private Ixtelin.Reader.Output.SetOutputOpt _OutputOpt = null;
        /// <summary>
        /// Direct references to single channel entries inside _InputOpt and _OutputOpt, so an edit
        /// made through them changes those same entries.
        /// </summary>
        private Ixtelin.Reader.Input.InputChannelOpt _InChannel1 = null;
        private Ixtelin.Reader.Input.InputChannelOpt _InChannel2 = null;
        private Ixtelin.Reader.Output.OutputChannelOpt OutChannel1 = null;
        private Ixtelin.Reader.Output.OutputChannelOpt OutChannel2 = null;
        private Ixtelin.Reader.Output.OutputChannelOpt OutChannel3 = null;
        /// <summary>
        /// Gate for CellValueChanged. While true, a value change only resets the row's text colour;
        /// it is not written to the model, highlighted or reported. It starts true, so the rows
        /// Init creates stay quiet. OnLoadSucc sets it true again before filling cells and false
        /// when it finishes.
        /// </summary>
        private bool isNoise = true;

        /// <summary>
        /// Order matters here. The columns must exist before Init adds rows into them, and the
        /// handlers are attached before Init runs. Only the initial true value of isNoise keeps row
        /// creation from being treated as user edits.
        /// </summary>
        public ConfigTableView()
        {	
            // User painting with optimized double buffering, with all painting done in WM_PAINT,
            // cuts flicker when the tree redraws on resize or on expand and collapse.
            this.SetStyle(ControlStyles.UserPaint |
                        ControlStyles.ResizeRedraw |
                       ControlStyles.Selectable |
                       ControlStyles.SupportsTransparentBackColor |
                        ControlStyles.AllPaintingInWmPaint|
               ControlStyles.OptimizedDoubleBuffer, true);
           
            // Column 0 is the tree column with item names and column 1 holds the value cells.
            // Several handlers test ColumnIndex == 1 or read Cells[1], so this column order must
            // stay fixed.
            this.Columns.Clear();
            var col0 = new AdvancedDataGridView.TreeGridColumn();
            var col1 = new DataGridViewTextBoxColumn();

            col0.Name = "Column1";
            // The language is read once at construction. Changing AppConfig.Instance.Lan later
            // does not relabel the headers or the rows.
            if (AppConfig.Instance.Lan== "en")
            {
                col0.HeaderText = "Item";
            }
            else
            {
                col0.HeaderText = "设置项";
            }
            
            // The name column keeps at least 300 pixels. The value column's Fill mode gives it
            // whatever width remains, with 100 as its starting width.
            col0.MinimumWidth = 300;
            col0.SortMode = DataGridViewColumnSortMode.NotSortable;
            col0.DefaultNodeImage = null;

            col1.Name = "Column2";
            if (AppConfig.Instance.Lan == "en")
            {
                col1.HeaderText = "Value";
            }
            else
            {
                col1.HeaderText = "参数值";
            }
           
            col1.Width = 100;
            col1.SortMode = DataGridViewColumnSortMode.NotSortable;
            col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            
            this.Columns.AddRange(new DataGridViewColumn[] { col0, col1 });
            // EditOnEnter opens the editing control as soon as a cell becomes current. A single
            // click on a value cell therefore raises EditingControlShowing, which hooks the key
            // filter or the combo handler.
            this.EditMode = DataGridViewEditMode.EditOnEnter;
            this.ReadOnly = false;
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.EditMode = DataGridViewEditMode.EditOnEnter;
            this.CellBeginEdit += ConfigTableView_CellBeginEdit;
            this.DoubleBuffered = true;
            

            // The button is created with this grid. Its visibility is driven by CellMouseEnter and
            // CellMouseLeave, and its clicks go to _ZCellButton_OnClick.
            _ZCellButton = new Bank.ZCellButton(this);
            _ZCellButton.OnClick += _ZCellButton_OnClick;
            this.CellMouseEnter += ConfigTableView_CellMouseEnter;
            this.CellMouseLeave += ConfigTableView_CellMouseLeave;

            this.CellBeginEdit += ConfigTableView_CellBeginEdit;
            this.CellEndEdit += ConfigTableView_CellEndEdit;
            this.CellValidating += ConfigTableView_CellValidating;
            this.KeyDown += ConfigTableView_KeyDown;

            // EditingControlShowing attaches the key filter and the combo selection handler to the
            // editing controls. CellValueChanged is where a committed edit is highlighted and
            // reported.
            this.EditingControlShowing += ConfigTableView_EditingControlShowing;
            this.CellValueChanged += ConfigTableView_CellValueChanged;
            // Because a DataError handler is attached, the grid does not show its default error
            // dialog. Problems such as a combo value that matches none of its items are only
            // written to the log.
            this.DataError += ConfigTableView_DataError;
            /* 初始化 */
            Init();
        }

        /// <summary>
        /// Runs for every committed change, including those made by code. After a load it passes
        /// the cell to UpdateTextCellValue, which ignores option cells and handles typed text, then
        /// paints the row yellow. For combo cells it also reports the change through
        /// UploadConfigHandler. The model value for a combo row is already stored by then, because
        /// LastColumnComboSelectionChanged runs when the selection changes, before the grid commits
        /// the cell.
        /// </summary>
        private void ConfigTableView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row notifications carry index -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                var rowInfo = this.Rows[e.RowIndex];
                // The colour reset also runs while isNoise is true, so every loaded value is drawn
                // in black.
                rowInfo.DefaultCellStyle.ForeColor = Color.Black;
                if (isNoise)
                {
                    
                    return;
                }

                // Passing null makes UpdateTextCellValue read the cell's formatted text itself.
                UpdateTextCellValue(e.RowIndex, e.ColumnIndex, null);
                rowInfo.DefaultCellStyle.BackColor = Color.Yellow;
                // Only combo cells notify here. Text cells notify from inside UpdateTextCellValue
                // after their value validates.
                if (this.Rows[e.RowIndex].Cells[1] is DataGridViewComboBoxCell cell)
                {
                    UploadConfigHandler?.Invoke(true);
                    // A combo cell only shows its own back colour in flat style, so the style is
                    // set before the yellow is applied.
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Yellow;   
                }
            }
        }

        /// <summary>
        /// Only logs the exception; no message is shown to the user.
        /// </summary>
        private void ConfigTableView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Logger.Error(e.Exception.ToString());
        }

        
        /// <summary>
        /// Refreshes every value cell from the reader. Without a reader it warns in the current
        /// language and leaves the grid as it is. Otherwise it re-reads the option sections, clears
        /// the change highlights, and maps each field into its cell. Enum fields pick combo item
        /// (int)value - 1, and booleans pick item 1 for true and item 0 for false. Byte fields are
        /// shown as hex text and numbers as decimal strings.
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

            // Set before any cell is written, so that the writes below are not taken as user
            // edits.
            isNoise = true;
            UpdateReaderData();
            
            // Walks every cell the factory holds. Each cell supplies its own RowIndex, so the loop
            // does not depend on the tree layout.
            foreach (DataGridViewCell gridViewCell in _DataGridViewCellFactory.AllCells.Values)
            {
                // Clears the yellow mark left by edits made since the last load.
                this.Rows[gridViewCell.RowIndex].DefaultCellStyle.BackColor = Color.White;
                if (this.Rows[gridViewCell.RowIndex].Cells[1] is DataGridViewComboBoxCell cell)
                {
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.White;
                }
                // Each cell has its own try. A failure for one item, such as a null section, a
                // missing list entry or an index out of range, is logged and the other cells still
                // load.
                try
                {


                    if (gridViewCell.Tag is ConfigItem item)
                    {
                        // cmb is set only for option-type items. A case that assigns through cmb
                        // for any other type meets a null cmb, and the catch below logs the
                        // exception.
                        DataGridViewComboBoxCell cmb = null;
                        if (item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.Options)
                            cmb = (DataGridViewComboBoxCell)gridViewCell;
                        switch (item.ConfigItem_E)
                        {
                            case ConfigItem_E.RS232_Enable:

                                // IsEnable is nullable; null counts as disabled and selects item
                                // 0.
                                cmb.Value = cmb.Items[_SerialPortOpt.IsEnable != null && _SerialPortOpt.IsEnable == true ? 1 : 0];
                                break;
                            case ConfigItem_E.RS232_Baud:

                                // Enum values map to combo items shifted by one. Baudrate 1
                                // selects item 0, "9600", and Baudrate 5 selects item 4, "115200".
                                // A value of 0 gives index -1, which throws, and the catch logs it
                                // while the cell keeps its previous value.
                                cmb.Value = cmb.Items[(int)_SerialPortOpt.Baudrate - 1];
                                break;

                            case ConfigItem_E.RS232_DataBits:

                                cmb.Value = cmb.Items[(int)_SerialPortOpt.DataBits - 1];
                                break;

                            case ConfigItem_E.RS232_StopBits:

                                cmb.Value = cmb.Items[(int)_SerialPortOpt.StopBits - 1];
                                break;

                            case ConfigItem_E.RS232_Parity:

                                cmb.Value = cmb.Items[(int)_SerialPortOpt.Parity - 1];
                                break;

                            case ConfigItem_E.RS232_Mode:

                                cmb.Value = cmb.Items[(int)_SerialPortOpt.CommMethod - 1];
                                break;

                            case ConfigItem_E.Nwk_IP:

                                // IP fields are plain strings copied into the cell. These rows are
                                // read-only and change only through the IP dialog.
                                gridViewCell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress;
                                break;

                            case ConfigItem_E.Nwk_SubMask:

                                gridViewCell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask;
                                break;

                            case ConfigItem_E.Nwk_Gateway:

                                gridViewCell.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway;
                                break;

                            case ConfigItem_E.NwkSvr_Mode:

                                // Enabled is nullable. .Value throws when it is unset, and the
                                // catch logs that.
                                cmb.Value = cmb.Items[_TcpServerOpt.Enabled.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.NwkSvr_TCPPort:

                                gridViewCell.Value = _TcpServerOpt.Port;
                                break;

                            case ConfigItem_E.NwkClient_Mode:
                                // Only the first TCP client and the first UDP client decide the
                                // mode, and TCP wins when both are enabled. TCP enabled gives item
                                // 1; otherwise UDP enabled gives item 2; otherwise item 0. This
                                // matches the write side, which enables both clients of one kind
                                // at once.
                                if (_EthernetClient.TcpClients[0].Enabled.Value)
                                {
                                    cmb.Value = cmb.Items[1];
                                }
                                else if (_EthernetClient.UdpClients[0].Enabled.Value)
                                {
                                    cmb.Value = cmb.Items[2];
                                }
                                else
                                {
                                    cmb.Value = cmb.Items[0];
                                }

                                break;

                            case ConfigItem_E.NwkClient_TCPIP1:

                                // Client entries are indexed directly. If a list has fewer than
                                // two entries, the [1] cases throw into the catch.
                                gridViewCell.Value = _EthernetClient.TcpClients[0].IpAddress;
                                break;

                            case ConfigItem_E.NwkClient_TCPIP2:

                                gridViewCell.Value = _EthernetClient.TcpClients[1].IpAddress;
                                break;

                            case ConfigItem_E.NwkClient_UDPIP1:

                                gridViewCell.Value = _EthernetClient.UdpClients[0].IpAddress;
                                break;

                            case ConfigItem_E.NwkClient_UDPIP2:

                                gridViewCell.Value = _EthernetClient.UdpClients[1].IpAddress;
                                break;

                            case ConfigItem_E.NwkClient_TCPPort1:

                                gridViewCell.Value = _EthernetClient.TcpClients[0].Port;
                                break;

                            case ConfigItem_E.NwkClient_TCPPort2:

                                gridViewCell.Value = _EthernetClient.TcpClients[1].Port;
                                break;

                            case ConfigItem_E.NwkClient_UDPPort1:

                                gridViewCell.Value = _EthernetClient.UdpClients[0].Port;
                                break;

                            case ConfigItem_E.NwkClient_UDPPort2:

                                gridViewCell.Value = _EthernetClient.UdpClients[1].Port;
                                break;

                            case ConfigItem_E.FTP_Enable:

                                cmb.Value = cmb.Items[_FtpOutputOpt.BEnable.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.FTP_User:

                                gridViewCell.Value = _FtpOutputOpt.Opt.User;
                                break;

                            case ConfigItem_E.FTP_Pwd:

                                gridViewCell.Value = _FtpOutputOpt.Opt.Password;
                                break;

                            case ConfigItem_E.FTP_IP:

                                gridViewCell.Value = _FtpOutputOpt.Opt.IpAddress;
                                break;

                            case ConfigItem_E.FTP_AlwaysReq:

                                cmb.Value = cmb.Items[_FtpOutputOpt.Opt.BKeepConnected.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.FTP_Dir:

                                gridViewCell.Value = _FtpOutputOpt.DirName;
                                break;

                            case ConfigItem_E.FTP_FileName:

                                gridViewCell.Value = _FtpOutputOpt.FileName;
                                break;

                            case ConfigItem_E.FTP_PassiveMode:

                                cmb.Value = cmb.Items[_FtpOutputOpt.Opt.BPassive.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.FTP_SendAppend:

                                cmb.Value = cmb.Items[_FtpOutputOpt.BAppendData.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.FBus_Type:

                                cmb.Value = cmb.Items[(int)_FieldbusOpt.FieldbusType - 1];
                                break;

                            case ConfigItem_E.Data_Prefix:

                                // A null Prefix or Suffix is shown as an empty string. The
                                // separator cases below convert their bytes without that check.
                                gridViewCell.Value = _DataFormatOpt.Prefix == null ? "" : BinaryConverter.BinaryToHexString(_DataFormatOpt.Prefix.ToByteArray());
                                break;

                            case ConfigItem_E.Data_Suffix:

                                gridViewCell.Value = _DataFormatOpt.Suffix == null ? "" : BinaryConverter.BinaryToHexString(_DataFormatOpt.Suffix.ToByteArray());
                                break;

                            case ConfigItem_E.Data_Separator:

                                gridViewCell.Value = BinaryConverter.BinaryToHexString(_DataFormatOpt.PartitionMark.ToByteArray());
                                break;

                            case ConfigItem_E.Data_InnerSeparator:

                                gridViewCell.Value = BinaryConverter.BinaryToHexString(_DataFormatOpt.InterDelimiter.ToByteArray());
                                break;

                            case ConfigItem_E.Data_AppendLen:

                                cmb.Value = cmb.Items[_DataFormatOpt.DataItemOpt.BAddDataLen.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Data_AppendChecksum:

                                cmb.Value = cmb.Items[_DataFormatOpt.DataItemOpt.BAddChksum.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Timing_TestModeOnStartup:

                                cmb.Value = cmb.Items[_TriggerOpt.BRunTestModeOnStartUp.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Timing_Mode:

                                // The trigger signal maps like the other enums. With the English
                                // list, value 1 shows "Level Trigger" and value 2 shows "Single
                                // pulse Trigger".
                                cmb.Value = cmb.Items[(int)_TriggerOpt.TrigSignalOpt.TrigSignalE - 1];
                                break;

                            case ConfigItem_E.Timing_TrigOnCmd:

                                gridViewCell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.TrigCommand.ToByteArray());
                                break;

                            case ConfigItem_E.Timing_TrigOffCmd:

                                gridViewCell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.UntrigCommand.ToByteArray());
                                break;

                            case ConfigItem_E.Read_Mode:

                                cmb.Value = cmb.Items[(int)_TriggerOpt.TrigModeE - 1];
                                break;

                            case ConfigItem_E.Read_ErrorString:

                                gridViewCell.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.ErrReadMsg.ToByteArray());
                                break;

                            case ConfigItem_E.Read_DataSentTiming:

                                cmb.Value = cmb.Items[(int)_TriggerOpt.DataSendTimeE - 1];
                                break;

                            case ConfigItem_E.Grp_Mode:

                                cmb.Value = cmb.Items[(int)_GroupingOpt.GrpMode - 1];
                                break;

                            case ConfigItem_E.Grp_Name:

                                gridViewCell.Value = _GroupingOpt.GrpName.ToString();
                                break;

                            case ConfigItem_E.Grp_UnitID:

                                // A master shows unit ID 0 and a slave shows its NSlaveId, which
                                // matches UpdateTextCellValue, where 0 makes the unit a master. If
                                // SlaveOpt is null the cell keeps its old value, even for a
                                // master.
                                if (_GroupingOpt.SlaveOpt != null)
                                {
                                    gridViewCell.Value = !_GroupingOpt.BMaster.Value ? _GroupingOpt.SlaveOpt.NSlaveId.ToString() : "0";
                                }
                                break;

                            case ConfigItem_E.Grp_DataCnt:

                                // Without a MasterOpt the code-count cell is left as it was.
                                if (_GroupingOpt.MasterOpt != null)
                                {
                                    gridViewCell.Value = _GroupingOpt.MasterOpt.NMultiHeadCodeCnt.ToString();
                                }
                                break;

                            case ConfigItem_E.Match_Enable:

                                cmb.Value = cmb.Items[_VerifyOpt.BEnableMatchLevel.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Match_Threshold:

                                gridViewCell.Value = _VerifyOpt.MatchLvlThreshold?.ToString();
                                break;

                            case ConfigItem_E.DFmt_EnableJS:

                                cmb.Value = cmb.Items[_DataFormatOpt.BUseScrpit.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Append_BankID:

                                cmb.Value = cmb.Items[_DataFormatOpt.DataItemOpt.BAddBankId.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Append_CodeCenter:

                                cmb.Value = cmb.Items[_DataFormatOpt.DataItemOpt.BAddCodeCenter.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Append_ImageName:

                                cmb.Value = cmb.Items[_DataFormatOpt.DataItemOpt.BAddImgFileName.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Append_ReadTime:

                                cmb.Value = cmb.Items[_DataFormatOpt.DataItemOpt.BAddReadTime.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Append_ScanCounter:

                                cmb.Value = cmb.Items[_DataFormatOpt.DataItemOpt.BAddScanCnt.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Append_Symbology:

                                cmb.Value = cmb.Items[_DataFormatOpt.DataItemOpt.BAddSymbology.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.DataCmp_Mode:

                                cmb.Value = cmb.Items[(int)_MiscOpt.MiscOpt.CompareTypeE - 1];
                                break;

                            case ConfigItem_E.DataCmp_Offset:

                                gridViewCell.Value = _MiscOpt.MiscOpt.InitVal.ToString();
                                break;

                            case ConfigItem_E.DataCmp_Length:

                                gridViewCell.Value = _MiscOpt.MiscOpt.DigitLength.ToString();
                                break;

                            case ConfigItem_E.DataCmp_Preset:

                                gridViewCell.Value = _MiscOpt.MiscOpt.Preset == null ? "" : BinaryConverter.BinaryToHexString(_MiscOpt.MiscOpt.Preset.ToByteArray());
                                break;

                            case ConfigItem_E.DataCmp_Step:

                                gridViewCell.Value = _MiscOpt.MiscOpt.Increment.ToString();
                                break;

                            case ConfigItem_E.Input_Polarity:

                                cmb.Value = cmb.Items[(int)_InputOpt.InputOpt.Polarity - 1];
                                break;

                            case ConfigItem_E.Input_Duration:

                                // DebounceTime is written as text into an option cell. It displays
                                // only when it equals one of the item strings "1", "2" or "10";
                                // any other value goes to the DataError handler.
                                gridViewCell.Value = _InputOpt.InputOpt.DebounceTime.ToString();
                                break;

                            case ConfigItem_E.Input_Ch1_Function:

                                // The IN1 and IN2 shortcuts are null when UpdateReaderData found
                                // too few channels. These cases then throw and the catch logs
                                // them.
                                cmb.Value = cmb.Items[(int)_InChannel1.Funcs - 1];
                                break;

                            case ConfigItem_E.Input_Ch1_CaptureBank:

                                gridViewCell.Value = _InChannel1.CaptureBankId.ToString();
                                break;

                            case ConfigItem_E.Input_Ch1_StartupEnable:

                                cmb.Value = cmb.Items[_InChannel1.TrigAtPowerOn.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Input_Ch1_TestMode:

                                cmb.Value = cmb.Items[(int)_InChannel1.TestMode - 1];
                                break;

                            case ConfigItem_E.Input_Ch2_Function:

                                cmb.Value = cmb.Items[(int)_InChannel2.Funcs - 1];
                                break;

                            case ConfigItem_E.Input_Ch2_CaptureBank:

                                gridViewCell.Value = _InChannel2.CaptureBankId.ToString();
                                break;

                            case ConfigItem_E.Input_Ch2_StartupEnable:

                                cmb.Value = cmb.Items[_InChannel2.TrigAtPowerOn.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Input_Ch2_TestMode:

                                cmb.Value = cmb.Items[(int)_InChannel2.TestMode - 1];
                                break;

                            case ConfigItem_E.Output_TrgBusyEnable:

                                cmb.Value = cmb.Items[_OutputOpt.OutputOpt.BEnableBusy.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Output_Duration:

                                gridViewCell.Value = _OutputOpt.OutputOpt.DurationTime.ToString();
                                break;

                            case ConfigItem_E.Saving_OKImageMode:

                                // Image saving modes use the same shift. With the list "Disable",
                                // "Save to RAM", "Save to FTP", a value of 2 shows "Save to RAM".
                                cmb.Value = cmb.Items[(int)_ImageSavingOpt.OkImageSaving - 1];
                                break;

                            case ConfigItem_E.Saving_NGImageMode:

                                cmb.Value = cmb.Items[(int)_ImageSavingOpt.NgImageSaving - 1];
                                break;

                            case ConfigItem_E.Saving_ErrorImageMode:

                                cmb.Value = cmb.Items[(int)_ImageSavingOpt.ErrImageSaving - 1];
                                break;

                            case ConfigItem_E.Saving_UnstableImageMode:

                                cmb.Value = cmb.Items[(int)_ImageSavingOpt.UnstableImageSaving - 1];
                                break;

                            case ConfigItem_E.Saving_CapturedImageMode:

                                cmb.Value = cmb.Items[(int)_ImageSavingOpt.CamImageSaving - 1];
                                break;

                            case ConfigItem_E.Saving_ImgFormat:

                                cmb.Value = cmb.Items[(int)_ImageSavingOpt.ImageFormat - 1];
                                break;

                            case ConfigItem_E.Saving_Quality:

                                gridViewCell.Value = _ImageSavingOpt.ImageQuality.ToString();
                                break;


                            case ConfigItem_E.Saving_Binning:

                                cmb.Value = cmb.Items[(int)_ImageSavingOpt.Binning - 1];
                                break;


                            case ConfigItem_E.Saving_Mode:

                                cmb.Value = cmb.Items[(int)_ImageSavingOpt.SavingMode - 1];
                                break;

                            case ConfigItem_E.Saving_ImageCnt:

                                gridViewCell.Value = _ImageSavingOpt.TrgSaveCount.ToString();
                                break;

                            case ConfigItem_E.SavingFtp_IPAddr:

                                gridViewCell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.IpAddress;
                                break;

                            case ConfigItem_E.SavingFtp_User:

                                gridViewCell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.User;
                                break;

                            case ConfigItem_E.SavingFtp_Pwd:

                                gridViewCell.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.Password;
                                break;

                            case ConfigItem_E.SavingFtp_PassiveMode:

                                cmb.Value = cmb.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.SavingFtp_Dir:

                                gridViewCell.Value = _ImageSavingOpt.FtpImageSavingOpt.DirName;
                                break;

                            case ConfigItem_E.SavingFtp_KeepConnect:

                                cmb.Value = cmb.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Misc_DataWithEnter:

                                cmb.Value = cmb.Items[_MiscOpt.MiscOpt.BLockEnterBtn.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Misc_ReaderName:

                                // The device name is stored as bytes and shown by decoding them as
                                // UTF-8. UpdateTextCellValue encodes it back the same way.
                                gridViewCell.Value = _GlobalOpt.DeviceName.ToStringUtf8();
                                break;

                            default:
                                // Items with no case here are logged, and their cell is left
                                // unchanged.
                                Logger.Debug("ConfigItem " + item.ConfigItem_E.ToString());
                                break;
                        }
                    }
                    else
                    {
                        // A cell without a ConfigItem tag cannot be mapped to a field, so it is
                        // skipped and an error is logged.
                        Logger.Error("ConfigItem Tag Empty");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.ToString());
                }
            }

            // From this point, value changes count as user edits.
            isNoise = false;
        }

        private void ConfigTableView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string value = e.FormattedValue.ToString();
        }

        /// <summary>
        /// Writes one typed value into the option objects. It returns early for cells with no
        /// ConfigItem, no value or no Range, and for option-type items, which
        /// LastColumnComboSelectionChanged stores. ConfigItem.IsValidValue checks the text. Invalid
        /// text shows the error in a message box and leaves the model unchanged, though the cell
        /// still shows what was typed. Valid text is converted for its item, and then
        /// UploadConfigHandler is invoked with true.
        /// </summary>
        private void UpdateTextCellValue(int rowIndex, int columnIndex, string value)
        {
            // Without a reader there are no option objects to write into.
            if (_ReaderHolder == null)
                return;

            var cell = this.Rows[rowIndex].Cells[columnIndex];
            var cfgItem = cell.Tag as ConfigItem;
            if (cfgItem == null || cell.Value == null || cfgItem.Range == null || cfgItem.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.Options)
                return;

            // null asks for the cell's current display text, which is what CellValueChanged
            // passes.
            if (value == null)
                value = cell.FormattedValue.ToString();
            // Password rows are logged as *** instead of their text.
            bool isSecret = cfgItem.ConfigItem_E == ConfigItem_E.FTP_Pwd || cfgItem.ConfigItem_E == ConfigItem_E.SavingFtp_Pwd;
            Logger.Debug($"UpdateTextCellValue:{rowIndex}:{columnIndex} = {(isSecret ? "***" : value)}");

            string errorString;
            if (!cfgItem.IsValidValue(value, out errorString))
            {
                MessageBox.Show(errorString);
            }
            else
            {
                switch (cfgItem.ConfigItem_E)
                {
                    case ConfigItem_E.NwkSvr_TCPPort:
                        // Convert.ToUInt16 accepts only 0 to 65535 and throws for text outside
                        // that range or for non-digit text. The value here has already passed
                        // IsValidValue.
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
                        // Unit ID 0 makes this unit the master and makes sure a MasterOpt exists.
                        // Any other value makes it a slave with that ID. For example, "5" sets
                        // BMaster to false and SlaveOpt.NSlaveId to 5, and any existing MasterOpt
                        // is kept.
                        UInt16 nID = Convert.ToUInt16(value);

                        _GroupingOpt.BMaster = (nID == 0);
                        if (nID == 0)
                        {
                            if (_GroupingOpt.MasterOpt == null)
                                _GroupingOpt.MasterOpt = new Ixtelin.Reader.Net.MasterOpt();
                        }
                        else
                        {
                            if (_GroupingOpt.SlaveOpt == null)
                                _GroupingOpt.SlaveOpt = new Ixtelin.Reader.Net.SlaveOpt();
                            _GroupingOpt.SlaveOpt.NSlaveId = nID;
                        }
                        break;

                    case ConfigItem_E.Grp_DataCnt:
                        // The code count is stored in MasterOpt, which is created on demand so the
                        // count can be set before the unit becomes master.
                        if (_GroupingOpt.MasterOpt == null)
                            _GroupingOpt.MasterOpt = new Ixtelin.Reader.Net.MasterOpt();
                        _GroupingOpt.MasterOpt.NMultiHeadCodeCnt = Convert.ToUInt16(value);
                        break;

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
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.User = value.ToString();
                        break;

                    case ConfigItem_E.SavingFtp_Pwd:
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.Password = value.ToString();
                        break;

                    case ConfigItem_E.SavingFtp_Dir:
                        _ImageSavingOpt.FtpImageSavingOpt.DirName = value.ToString();
                        break;

                    case ConfigItem_E.Misc_ReaderName:
                        // Encoded as UTF-8 bytes, which is the reverse of the ToStringUtf8 used on
                        // load.
                        _GlobalOpt.DeviceName = Google.Protobuf.ByteString.CopyFromUtf8(value.ToString());
                        break;
                }
                // Runs for every valid value, whether or not a case above matched. IP and hex rows
                // reach here when their dialogs set the cell.
                UploadConfigHandler?.Invoke(true);
            }
        }

        private void ConfigTableView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        /// <summary>
        /// Only logs. The edited value is stored from CellValueChanged, which the grid raises when
        /// the edit commits.
        /// </summary>
        private void ConfigTableView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Logger.Debug("Cell EndEdit " + e.RowIndex);
          }

        /// <summary>
        /// The grid reuses its editing controls between cells, so each handler is removed before it
        /// is added. Without the removal every edit session would attach another copy, and the
        /// handler would run several times per key or per selection.
        /// </summary>
        private void ConfigTableView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only column 1 holds editable values; the tree column is never hooked.
            if (this.CurrentCell.ColumnIndex == 1 && e.Control is ComboBox comboBox)
            {
                
                comboBox.SelectedIndexChanged -= new EventHandler(LastColumnComboSelectionChanged);
                comboBox.SelectedIndexChanged += new EventHandler(LastColumnComboSelectionChanged);
            }
            else if(this.CurrentCell.ColumnIndex == 1 && e.Control is TextBox tb)
            {
                // e.Control is the same object as tb, so this removes the handler that the next
                // line adds.
                e.Control.KeyPress -= TextBox_KeyPress;
                if (tb != null)
                {
                    tb.KeyPress += TextBox_KeyPress;
                }
              
            }

        }

        /// <summary>
        /// Filters the keys typed into value text boxes according to the Range of the current
        /// cell's ConfigItem. Setting e.Handled drops a key before the text box receives it.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb == null)
                return;

            var cfg = this.CurrentCell.Tag as ConfigItem;
            if (cfg == null)
                return;

            // Trimmed current text, used by the String length check. The Integer case rebuilds it
            // with the new key included.
            string str = tb.Text.Trim();
            switch (cfg.Range.ValueType)
            {
                case ZTools.UI.DataGrid.ValueType_E.IP:
                case ZTools.UI.DataGrid.ValueType_E.HexString:
                   
                    // IP and hex text is never typed. These cells are read-only and change through
                    // the dialogs.
                    e.Handled = true;
                    break;
                case ZTools.UI.DataGrid.ValueType_E.Integer:
                    // Control keys such as Backspace pass through. Any other non-digit is dropped,
                    // so a minus sign cannot be typed.
                    if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                    else if (Char.IsDigit(e.KeyChar))
                    {
                        // The text with the new digit added is checked against the maximum before
                        // the key is accepted. For example, with maximum 255, "25" then '6' gives
                        // 256 and the key is dropped. Text that is selected is replaced by the
                        // key.
                        str = tb.Text.Remove(tb.SelectionStart, tb.SelectionLength).Insert(tb.SelectionStart, e.KeyChar.ToString()).Trim();
                        if (str.Length > 0)
                        {
                            long value;
                            if (!long.TryParse(str, out value) || value > cfg.Range.Maximum)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    break;
                case ZTools.UI.DataGrid.ValueType_E.String:
                    // A Maximum of 0 or less means no length limit. Otherwise, once the trimmed
                    // text has Maximum characters, each further key is dropped. For example, with
                    // Maximum 64, a 64-character name takes no more keys.
                    if (cfg.Range.Maximum > 0)
                    {
                        if (str.Length >= cfg.Range.Maximum)
                        {
                            e.Handled = true;
                        }
                    }
                    break;
                default:
                    break;
            }
       
            Logger.Debug("Key Pressed." + (cfg == null ? " item null" : cfg.Name));
        }

        /// <summary>
        /// Stores a combo choice in the option objects as soon as the selection changes, before the
        /// grid commits the cell. Enum fields take SelectedIndex + 1, so item 0 becomes enum value
        /// 1. Boolean fields are true only for index 1. Nothing is stored until a load has set
        /// _GlobalOpt.
        /// </summary>
        private void LastColumnComboSelectionChanged(object sender, EventArgs e)
        {
            var currentcell = this.CurrentCellAddress;
            var combobox = sender as DataGridViewComboBoxEditingControl;
            Logger.Debug("Row:" + this.CurrentCell.RowIndex + " Col:" + this.CurrentCell.ColumnIndex +" Selected Index:" + combobox.SelectedIndex);
            // One editing control is shared by all combo cells, so the current cell's type and tag
            // are checked before its item is used.
            if(this.CurrentCell is DataGridViewComboBoxCell cell && cell.Tag is ConfigItem && _GlobalOpt != null)
            {
                ConfigItem item = cell.Tag as ConfigItem;
                Logger.Debug("Name:" + item.Name + ":" + item.ConfigItem_E.ToString());
                
                switch (item.ConfigItem_E)
                {

                    case ConfigItem_E.RS232_Baud:
                        // Selecting index 2, "38400" in the list, stores Baudrate value 3.
                        _SerialPortOpt.Baudrate = (Ixtelin.Reader.Serial.Baudrate_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.RS232_Parity:
                        _SerialPortOpt.Parity = (Ixtelin.Reader.Serial.Parity_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.RS232_StopBits:
                        _SerialPortOpt.StopBits = (Ixtelin.Reader.Serial.StopBits_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.RS232_DataBits:
                        _SerialPortOpt.DataBits = (Ixtelin.Reader.Serial.DataBits_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.RS232_Enable:
                        // Index 1 enables the port. Index 0, and -1 when nothing is selected, both
                        // disable it.
                        _SerialPortOpt.IsEnable = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.RS232_Mode:
                        _SerialPortOpt.CommMethod = (Ixtelin.Reader.Serial.CommMethod_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.NwkSvr_Mode:
                        _TcpServerOpt.Enabled = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.NwkClient_Mode:
                        // Index 1 enables both TCP clients and disables both UDP clients, and
                        // index 2 does the reverse. Index 0 disables all four. Each client list
                        // needs at least two entries.
                        _EthernetClient.TcpClients[0].Enabled = _EthernetClient.TcpClients[1].Enabled = (combobox.SelectedIndex == 1);
                        _EthernetClient.UdpClients[0].Enabled = _EthernetClient.UdpClients[1].Enabled = (combobox.SelectedIndex == 2);
                        break;

                    case ConfigItem_E.FTP_Enable:
                        _FtpOutputOpt.BEnable = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.FTP_SendAppend:
                        _FtpOutputOpt.BAppendData = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.FTP_PassiveMode:
                        _FtpOutputOpt.Opt.BPassive = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.FTP_AlwaysReq:
                        _FtpOutputOpt.Opt.BKeepConnected = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.Data_AppendLen:
                        _DataFormatOpt.DataItemOpt.BAddDataLen = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.Data_AppendChecksum:
                        _DataFormatOpt.DataItemOpt.BAddChksum = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.Timing_TestModeOnStartup:
                        _TriggerOpt.BRunTestModeOnStartUp = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.Timing_Mode:
                        _TriggerOpt.TrigSignalOpt.TrigSignalE = (Ixtelin.Reader.Timing.TrigSignalOpt.Types.TrigSignal_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Read_Mode:
                        _TriggerOpt.TrigModeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Read_DataSentTiming:
                        _TriggerOpt.DataSendTimeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Grp_Mode:
                        _GroupingOpt.GrpMode = (Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Match_Enable:
                        _VerifyOpt.BEnableMatchLevel = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.DFmt_EnableJS:
                        _DataFormatOpt.BUseScrpit = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.Append_Symbology:
                        _DataFormatOpt.DataItemOpt.BAddSymbology = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.Append_BankID:
                        _DataFormatOpt.DataItemOpt.BAddBankId = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.Append_ScanCounter:
                        _DataFormatOpt.DataItemOpt.BAddScanCnt = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.Append_CodeCenter:
                        _DataFormatOpt.DataItemOpt.BAddCodeCenter = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.Append_ImageName:
                        _DataFormatOpt.DataItemOpt.BAddImgFileName = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.Append_ReadTime:
                        _DataFormatOpt.DataItemOpt.BAddReadTime = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.DataCmp_Mode:
                        _MiscOpt.MiscOpt.CompareTypeE = (Ixtelin.Reader.Misc.CompareType_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Input_Polarity:
                        _InputOpt.InputOpt.Polarity = (Ixtelin.Reader.Input.Polarity_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Input_Duration:
                        // The debounce time is taken from the item text rather than the index, so
                        // choosing "10" stores 10. An empty Text makes Convert.ToUInt16 throw.
                        _InputOpt.InputOpt.DebounceTime = Convert.ToUInt16(combobox.Text);
                        break;

                    case ConfigItem_E.Input_Ch1_Function:
                        _InChannel1.Funcs = (Ixtelin.Reader.Input.Event_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Input_Ch1_StartupEnable:
                        _InChannel1.TrigAtPowerOn = combobox.SelectedIndex == 1;
                        Debug.Write("TrigAtPowerOn:" + _InChannel1.TrigAtPowerOn);
                        break;

                    case ConfigItem_E.Input_Ch1_TestMode:
                        _InChannel1.TestMode = (Ixtelin.Reader.Input.TestMode_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Input_Ch2_Function:
                        _InChannel2.Funcs = (Ixtelin.Reader.Input.Event_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Input_Ch2_StartupEnable:
                        _InChannel2.TrigAtPowerOn = combobox.SelectedIndex == 1;
                        Debug.Write("TrigAtPowerOn:" + _InChannel2.TrigAtPowerOn);
                        break;

                    case ConfigItem_E.Input_Ch2_TestMode:
                        _InChannel2.TestMode = (Ixtelin.Reader.Input.TestMode_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Output_TrgBusyEnable:
                        _OutputOpt.OutputOpt.BEnableBusy = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.Saving_OKImageMode:
                        _ImageSavingOpt.OkImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Saving_NGImageMode:
                        _ImageSavingOpt.NgImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Saving_ErrorImageMode:
                        _ImageSavingOpt.ErrImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Saving_UnstableImageMode:
                        _ImageSavingOpt.UnstableImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Saving_CapturedImageMode:
                        _ImageSavingOpt.CamImageSaving = (Ixtelin.Reader.Imgsaving.ImgSaving_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Saving_ImgFormat:
                        _ImageSavingOpt.ImageFormat = (Ixtelin.Reader.Imgsaving.ImageFormat_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Saving_Quality:
                        _ImageSavingOpt.ImageQuality = combobox.SelectedIndex + 1;
                        break;

                    case ConfigItem_E.Saving_Binning:
                        _ImageSavingOpt.Binning = (Ixtelin.Reader.Imgsaving.Binning_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Saving_Mode:
                        _ImageSavingOpt.SavingMode = (Ixtelin.Reader.Imgsaving.SavingMode_E)(combobox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.SavingFtp_PassiveMode:
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.SavingFtp_KeepConnect:
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.Misc_DataWithEnter:
                        _MiscOpt.MiscOpt.BLockEnterBtn = combobox.SelectedIndex == 1;
                        break;

                    case ConfigItem_E.FBus_Type:
                        // With the list "Disable", "EthernetIP", "Profinet", "Modbus", "SSI",
                        // index 3 stores FieldbusType value 4.
                        _FieldbusOpt.FieldbusType = (Ixtelin.Reader.Net.Fbus.FieldbusOpt.Types.FieldbusType_E)(combobox.SelectedIndex + 1);
                        break;
                }
            }
         }

        /// <summary>
        /// Leaving a cell hides the cell button unless the pointer has moved onto the button
        /// itself, so the user can still reach and click it. The button's bounds are converted from
        /// this grid's client coordinates to screen coordinates so they can be compared with
        /// Control.MousePosition.
        /// </summary>
        private void ConfigTableView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(Control.MousePosition))
                return;
            if (_ZCellButton.Visible)
                _ZCellButton?.HideCellButton();
        }

        /// <summary>
        /// Shows the button only for IP, MAC and hex rows, whose cells are read-only. Header cells
        /// and cells without a ConfigItem or Range are ignored.
        /// </summary>
        private void ConfigTableView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            var cell = this.Rows[e.RowIndex].Cells[e.ColumnIndex];
            var cfgItem = cell.Tag as ConfigItem;
            if (cfgItem == null || cfgItem.Range == null)
                return;
            if (cfgItem.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.IP ||
                 cfgItem.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.MAC ||
                 cfgItem.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.HexString)
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }            
        }

        /// <summary>
        /// Opens the editor dialog for the clicked cell's value type. On OK it puts the result into
        /// the cell and the matching option field. Cells with no value are ignored, so an item
        /// whose load failed cannot be edited this way.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, Bank.ZCellButton.ClickEventArgs e)
        {
            var cell = this.Rows[e.RowIndex].Cells[e.ColumnIndex];
            var cfgItem = cell.Tag as ConfigItem;
            if (cfgItem == null || cell.Value == null || cfgItem.Range == null)
                return;

            switch (cfgItem.Range.ValueType)
            {
                case ZTools.UI.DataGrid.ValueType_E.IP:
                    var dlgIp = new Common.View.DlgInputIPAddress();
                    // The dialog starts from the text currently in the cell.
                    dlgIp.IPAddress = cell.Value.ToString();
                    if (dlgIp.ShowDialog() == DialogResult.OK)
                    {
                        // Assigning cell.Value raises CellValueChanged first, which highlights the
                        // row and runs UpdateTextCellValue. The switch below then stores the text
                        // in the model.
                        cell.Value = dlgIp.IPAddress;
                        switch (cfgItem.ConfigItem_E)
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
                case ZTools.UI.DataGrid.ValueType_E.HexString:
                    // The item's Range.Maximum is passed to the dialog constructor.
                    var dlgHex = new Common.View.DlgInputHexString(cfgItem.Range.Maximum);
                    // The cell holds hex text but the dialog works on bytes, so the text is parsed
                    // into bytes before editing.
                    dlgHex.HexString = BinaryConverter.HexStringToBinary(cell.Value.ToString());
                    if (dlgHex.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen bytes are written to the cell as hex text with an empty
                        // separator, then that text is parsed again into a ByteString. The model
                        // therefore gets the bytes the cell shows.
                        cell.Value = ArrayEx.ToHexString(dlgHex.HexString, "");
                        Google.Protobuf.ByteString bytes = Google.Protobuf.ByteString.CopyFrom(BinaryConverter.HexStringToBinary(cell.Value.ToString()));
                        switch (cfgItem.ConfigItem_E)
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
                case ZTools.UI.DataGrid.ValueType_E.MAC:
                    // MAC values have no dialog; a click only logs a not-supported message.
                    Logger.Error("暂不支持此类型");
                    break;
            }
        }


        /// <summary>
        /// Builds the ConfigItem tree for the current language, then creates the grid rows from it.
        /// Both branches add the same groups in the same order with the same ids, and only the
        /// labels differ; the Chinese IN1 and IN2 function lists also come from resources. The load
        /// and save code converts index i to enum value i + 1. Combo items are therefore part of
        /// that mapping, and reordering or removing them changes which values are read and stored.
        /// </summary>
        private void Init()
        {
            
            if (AppConfig.Instance.Lan  == "en")
            {
                {
                    // CreateGroupItem makes a title node. Its SubItems list is assigned here
                    // before any child is added.
                    var item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                    _ConfigItems.Add(item);
                    item.SubItems = new List<ConfigItem>();
                    item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232 communication"));
                    // Through the index + 1 mapping, these five items stand for Baudrate values 1
                    // to 5.
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "Baud Rate", new string[] { "9600", "19200", "38400", "57600", "115200" }));
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "Data Bits", new string[] { "7", "8" }));
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "Stop Bit", new string[] { "1", "2" }));
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "Parity", new string[] { "None", "Even", "Odd" }));
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "Communication method", new string[] { "None", "Pass Retry", "Ack/Nak" }));
                }

                {
                    var item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk,  "Ethernet");
                    _ConfigItems.Add(item);
                    {
                        var sub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local,"IP settings");
                        // This block creates the group's SubItems list, and the server and client
                        // groups are appended to it below, so it must run first.
                        item.SubItems = new List<ConfigItem>() { sub };
                        sub.SubItems = new List<ConfigItem>();
                        sub.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP Address"));
                        sub.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "Subnet Mask"));
                        sub.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "Dafault Gateway"));
                    }

                    {
                        var sub1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server,"Ethernet data(server)");
                        item.SubItems.Add(sub1);
                        sub1.SubItems = new List<ConfigItem>();
                        sub1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "Communication method", new string[] { "Not used", "TCP" }));
                        sub1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port(Waiting)"));
                    }

                    {
                        var sub2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "Ethernet data(client)");
                        item.SubItems.Add(sub2);
                        sub2.SubItems = new List<ConfigItem>();
                        sub2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "Communication method", new string[] { "Not used", "TCP", "UDP" }));
                        sub2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port"));
                        {
                            var subSub0 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP settings");
                            // This line keeps the mode row and drops the port row added above,
                            // whose id is the server's.
                            sub2.SubItems = new List<ConfigItem>() { sub2.SubItems[0], subSub0 };
                            subSub0.SubItems = new List<ConfigItem>();
                            subSub0.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP address（Connection1）"));
                            subSub0.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "Port（Connection1）"));
                            subSub0.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP address（Connection2）"));
                            subSub0.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "Port（Connection2）"));

                        }

                        {
                            var subSub1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP settings");
                            sub2.SubItems.Add(subSub1);
                            subSub1.SubItems = new List<ConfigItem>();
                            subSub1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP address（Connection1）"));
                            subSub1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "Port（Connection1）"));
                            subSub1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IPaddress（Connection2）"));
                            subSub1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "Port（Connection2）"));

                        }
                    }
                }
             

                {
                    var item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "Industrial Agreements");
                    _ConfigItems.Add(item);
                    item.SubItems = new List<ConfigItem>();
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC communication protocol", 
                        new string[] { "Disable", "EthernetIP", "Profinet", "Modbus", "SSI" }));
                }


                {
                    var item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "Format");
                    _ConfigItems.Add(item);
                    item.SubItems = new List<ConfigItem>();
                    item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "Prefix", 0, 64));
                    item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "Suffix", 0, 64));
                    item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "Partition mark", 0, 1));
                    item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "Inter-delimiter", 0, 1));
                    item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "Append Data Size"));
                    item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "Append Checksum"));
                }

                {
                    var item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation,"Operation");
                    _ConfigItems.Add(item);

                    {
                        
                        var sub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "Working");
                        item.SubItems = new List<ConfigItem>();
                        item.SubItems.Add(sub);
                        sub.SubItems = new List<ConfigItem>();
                        sub.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "Test mode on startup"));
                        sub.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "Trigger Mode", new string[] { "Level Trigger", "Single pulse Trigger" }));
                        sub.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "Trigger on command", 0, 64));
                        sub.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "Trigger off command", 0, 64));
                        
                    }

                    {
                        var sub2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "Reading behavior");
                        item.SubItems.Add(sub2);
                        sub2.SubItems = new List<ConfigItem>();
                        sub2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "Reading Mode", new string[] { "Single", "Continuous", "Burst read"}));
                        sub2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "Data Transmission",new string[] { "Send after read", "Send after Trigger off" }));
                        sub2.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "Read error string", 0, 64));
                    }

                    {
                        var sub3 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "Master/Slave");
                        item.SubItems.Add(sub3);
                        sub3.SubItems = new List<ConfigItem>();
                        // Through the index + 1 mapping, these three items stand for GroupingMode
                        // values 1 to 3.
                        sub3.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "Operation Setting", new string[] { "Not used", "Multi Drop", "Multi Head" }));
                        sub3.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "Group Name", 0, 64));
                        // In UpdateTextCellValue, Unit ID 0 means master and any nonzero value is
                        // a slave ID.
                        sub3.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "Unit ID", 0, 255));
                        sub3.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "Number of codes read", 1, 255));
                    }

                    {
                        var sub4 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "Edit Data");
                        item.SubItems.Add(sub4);
                        sub4.SubItems = new List<ConfigItem>();
                        sub4.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "Edit data by script"));
                      
                    }

                    {
                        var sub5 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "Comparison");
                        item.SubItems.Add(sub5);
                        sub5.SubItems = new List<ConfigItem>();
                        sub5.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "Type", new string[] { "Normal", "Sequential" }));
                        sub5.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "Origin", 0, 255));
                        sub5.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "Length", 0, 49));
                        sub5.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "Increment", 1, 255));
                        sub5.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "Preset Data", 0, 255));
                    }
                }

                {
                    var item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO,"I/O");
                    _ConfigItems.Add(item);
                    item.SubItems = new List<ConfigItem>();

                    {
                        var sub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input,"Input terminal");
                        item.SubItems.Add(sub);
                        sub.SubItems = new List<ConfigItem>();
                        sub.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "Polarity", new string[] { "Norm.open", "Norm.closed"}) );
                        // A combo whose item text, not its index, is stored. See Input_Duration in
                        // LastColumnComboSelectionChanged.
                        sub.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "Duration (ms)", new string[] { "1", "2", "10"}));
                    }
                    {
                        // Each IN block builds its own function list. The English labels are
                        // literals, while the Chinese branch takes them from resources.
                        string[] cmdlist = new string[]
                        {
                             "Disable", "Trigger"
                        };
                        var sub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input,"IN1 Function");
                        item.SubItems.Add(sub);
                        sub.SubItems = new List<ConfigItem>();
                        sub.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "Function", cmdlist));
                        sub.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "Power-on trigger"));
                        sub.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "Test Mode", new string[] { "Readrate test", "Tact test" }));
                    }
                    {
                        string[] cmdlist = new string[]
                        {
                             "Disable", "Trigger"
                        };
                        var sub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "IN2 Function");
                        item.SubItems.Add(sub);
                        sub.SubItems = new List<ConfigItem>();
                        sub.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch2_Function, "Function", cmdlist));
                        sub.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch2_StartupEnable, "Power-on trigger"));
                        sub.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch2_TestMode, "Test Mode", new string[] { "Readrate test", "Tact test" }));
                    }

                    {
                        var sub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input,"Output terminal");
                        item.SubItems.Add(sub);
                        sub.SubItems = new List<ConfigItem>();
                        sub.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "TRG BUSY at Power-On"));
                        sub.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "Duration (ms)", 1, 5000));
                    }
 
                }
               
                {
                    var item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "Saving Images");
                    _ConfigItems.Add(item);
                    item.SubItems = new List<ConfigItem>();
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK Image", new string[] { "Disable", "Save to RAM", "Save to FTP" }));
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error Image", new string[] { "Disable", "Save to RAM", "Save to FTP" }));
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "Format", new string[] { "BMP", "JPEG" }));
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "Image save mode", new string[] { "Save the latest image", "Save images after Trigger input on", "Save images before Trigger input off" }));
                    item.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "Count", 1, 32));
                    {
                        var sub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP,"Image save FTP Settings");
                        item.SubItems.Add(sub);
                        sub.SubItems = new List<ConfigItem>();
                        sub.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP address"));
                        sub.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "User name", 0, 64));
                        sub.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "Password", 0, 64));
                    }
                }

                {
                    var item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc,"Other");
                    _ConfigItems.Add(item);
                    item.SubItems = new List<ConfigItem>();
                    item.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "Device name", 0, 64));
                }

                // Sets Arial 9 on the grid's child controls, not on the cell styles. The Chinese
                // branch does not do this.
                foreach (Control ctr in this.Controls)
                {
                    ctr.Font = new Font("Arial", 9,FontStyle.Regular,GraphicsUnit.Point, ((byte)(0)));
                }
                    
            }
            else
            {
                {
                    // Chinese labels for the same tree as the English branch. A change to one
                    // branch has to be made in the other as well.
                    var item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                    _ConfigItems.Add(item);
                    item.SubItems = new List<ConfigItem>();
                    item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232通信"));
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "波特率", new string[] { "9600", "19200", "38400", "57600", "115200" }));
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "数据位", new string[] { "7", "8" }));
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "停止位", new string[] { "1", "2" }));
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "校验位", new string[] { "无", "偶校验", "奇校验" }));
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "通信模式", new string[] { "None", "Pass Retry", "Ack/Nak" }));
                }

                {
                    var item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "以太网");
                    _ConfigItems.Add(item);
                    {
                        var sub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP设置");
                        item.SubItems = new List<ConfigItem>() { sub };
                        sub.SubItems = new List<ConfigItem>();
                        sub.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP地址"));
                        sub.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "子网掩码"));
                        sub.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "网关"));
                    }

                    {
                        var sub1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "数据Server");
                        item.SubItems.Add(sub1);
                        sub1.SubItems = new List<ConfigItem>();
                        sub1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "通信方式", new string[] { "禁用", "TCP" }));
                        sub1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));
                    }

                    {
                        var sub2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "数据Client");
                        item.SubItems.Add(sub2);
                        sub2.SubItems = new List<ConfigItem>();
                        sub2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "通信方式", new string[] { "禁用", "TCP", "UDP" }));
                        sub2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));
                        {
                            var subSub0 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP设置");
                            // This line keeps the mode row and drops the port row added above,
                            // whose id is the server's.
                            sub2.SubItems = new List<ConfigItem>() { sub2.SubItems[0], subSub0 };
                            subSub0.SubItems = new List<ConfigItem>();
                            subSub0.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP地址（连接1）"));
                            subSub0.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "端口号（连接1）"));
                            subSub0.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP地址（连接2）"));
                            subSub0.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "端口号（连接2）"));

                        }

                        {
                            var subSub1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP设置");
                            sub2.SubItems.Add(subSub1);
                            subSub1.SubItems = new List<ConfigItem>();
                            subSub1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP地址（连接1）"));
                            subSub1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "端口号（连接1）"));
                            subSub1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IP地址（连接2）"));
                            subSub1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "端口号（连接2）"));

                        }
                    }


                }

                {
                    var item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "工业协议");
                    _ConfigItems.Add(item);
                    item.SubItems = new List<ConfigItem>();
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC通信协议",
                        new string[] { "禁用", "EthernetIP", "Profinet", "Modbus", "SSI" }));
                }


                {
                    var item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "数据格式");
                    _ConfigItems.Add(item);
                    item.SubItems = new List<ConfigItem>();
                    item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "报头", 0, 64));
                    item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "报尾", 0, 64));
                    item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "分隔符", 0, 1));
                    item.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "内部分隔符", 0, 1));
                    item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "附加数据长度"));
                    item.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "附加校验和"));
                }

                {
                    var item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "操作模式");
                    _ConfigItems.Add(item);

                    {

                        var sub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "触发器输入");
                        item.SubItems = new List<ConfigItem>();
                        item.SubItems.Add(sub);
                        sub.SubItems = new List<ConfigItem>();
                        sub.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "上电启动测试模式"));
                        sub.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "触发方式", new string[] { "电平", "单脉冲" }));
                        sub.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "触发开命令字符", 0, 64));
                        sub.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "触发开命令字符", 0, 64));

                    }

                    {
                        var sub2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "读取操作");
                        item.SubItems.Add(sub2);
                        sub2.SubItems = new List<ConfigItem>();
                        sub2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "读取模式", new string[] { "单个读取", "连续读取", "突发模式" }));
                        sub2.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "数据发送时间", new string[] { "读取后发送", "关闭时间后发送" }));
                        sub2.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "读取错误字符串", 0, 64));
                    }

                    {
                        var sub3 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "主从站");
                        item.SubItems.Add(sub3);
                        sub3.SubItems = new List<ConfigItem>();
                        sub3.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "工作模式", new string[] { "禁用", "多站通信", "多读取头" }));
                        sub3.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "分组名称", 0, 64));
                        sub3.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "站ID", 0, 255));
                        sub3.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "多读取头模式时读取数据个数", 1, 255));
                    }

                    {
                        var sub4 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "数据编辑");
                        item.SubItems.Add(sub4);
                        sub4.SubItems = new List<ConfigItem>();
                        sub4.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "使用脚本"));

                    }

                    {
                        var sub5 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "对比");
                        item.SubItems.Add(sub5);
                        sub5.SubItems = new List<ConfigItem>();
                        sub5.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "对比方法", new string[] { "常规", "连号" }));
                        sub5.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "初始值", 0, 255));
                        sub5.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "位数", 0, 49));
                        sub5.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "增量", 1, 255));
                        sub5.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "预设值", 0, 255));
                    }
                }

                {
                    var item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                    _ConfigItems.Add(item);
                    item.SubItems = new List<ConfigItem>();

                    {
                        var sub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子通用");
                        item.SubItems.Add(sub);
                        sub.SubItems = new List<ConfigItem>();
                        sub.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "极性", new string[] { "常开", "常闭"}));
                        sub.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "持续时间 ms", new string[] { "1", "2", "10"}));
                    }
                    {
                        // The function labels come from the resources here, unlike the English
                        // literals.
                        string[] cmdlist = new string[]
                        {
                             Properties.Resources.CFG_DISABLE, Properties.Resources.INTERM_TIMING
                        };
                        var sub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子1");
                        item.SubItems.Add(sub);
                        sub.SubItems = new List<ConfigItem>();
                        sub.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "功能", cmdlist));
                        sub.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "启动时状态"));
                        sub.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "测试模式", new string[] { "读取率测试", "节拍测试" }));
                    }
                    {
                        string[] cmdlist = new string[]
                        {
                             Properties.Resources.CFG_DISABLE, Properties.Resources.INTERM_TIMING
                        };
                        var sub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子2");
                        item.SubItems.Add(sub);
                        sub.SubItems = new List<ConfigItem>();
                        sub.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch2_Function, "功能", cmdlist));
                        sub.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch2_StartupEnable, "启动时状态"));
                        sub.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch2_TestMode, "测试模式", new string[] { "读取率测试", "节拍测试" }));
                    }

                    {
                        var sub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输出端子");
                        item.SubItems.Add(sub);
                        sub.SubItems = new List<ConfigItem>();
                        sub.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "上电时TRG BUSY"));
                        sub.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "持续时间 ms", 1, 5000));
                    }

                }

                {
                    var item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "图像保存");
                    _ConfigItems.Add(item);
                    item.SubItems = new List<ConfigItem>();
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK图像", new string[] { "不保存", "保存RAM", "保存到FTP" }));
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error图像", new string[] { "不保存", "保存RAM", "保存到FTP" }));
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "图像格式", new string[] { "BMP", "JPEG" }));
                    item.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "图像保存模式", new string[] { "保存最后一张", "保存触发开始指定数量", "保存触发结束前指定数量" }));
                    item.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "保存图像数量", 1, 32));
                    {
                        var sub = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "图像保存FTP设置");
                        item.SubItems.Add(sub);
                        sub.SubItems = new List<ConfigItem>();
                        sub.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP地址"));
                        sub.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "用户名", 0, 64));
                        sub.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "密码", 0, 64));
                    }
                }

                {
                    var item = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "其他");
                    _ConfigItems.Add(item);
                    item.SubItems = new List<ConfigItem>();
                    item.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "读码器名称", 0, 64));
                }
            }

     
            // Rows are built only once, from the constructor. Later loads fill these same cells.
            UpdateUI(_ConfigItems);
        }

        /// <summary>
        /// Recursively adds one ConfigItem and its children under root, or at top level when root
        /// is null. Group titles become bold, grey, read-only nodes whose SubItems are visited in
        /// order. Leaf items get a value cell from the factory. A group with null SubItems throws
        /// in the foreach.
        /// </summary>
        private void CreateSubItems(AdvancedDataGridView.TreeGridNode root, ConfigItem item)
        {
            
            if (item == null)
                return;
            var boldFont = new Font(this.DefaultCellStyle.Font, FontStyle.Bold);

            if (!item.IsGroupTitle)
            {
                var node = root == null ? this.Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item)) : root.Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item));
                // IP, hex and MAC values cannot be typed. They change only through the cell button
                // dialogs that CellMouseEnter makes available.
                node.ReadOnly = (item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.IP ||
                    item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.HexString) ||
                    item.Range.ValueType == ZTools.UI.DataGrid.ValueType_E.MAC;
            }
            else
            {
                var node1 = root == null ? this.Nodes.Add(item.Name) : root.Nodes.Add(item.Name);
                node1.ImageIndex = 0;
                node1.DefaultCellStyle.Font = boldFont;
                node1.DefaultCellStyle.BackColor = Color.LightGray;
                node1.ReadOnly = true;
                foreach (var subitem in item.SubItems)
                {
                    CreateSubItems(node1, subitem);
                }
            }
        }

        /// <summary>
        /// Creates nodes for every top-level item, then expands three levels: roots, their children
        /// and their grandchildren. That covers the deepest groups Init builds, such as Ethernet,
        /// then the client group, then TCP or UDP settings, so every leaf row starts visible.
        /// </summary>
        private void UpdateUI(List<ConfigItem> configItems)
        {
            for (int i = 0; i < configItems.Count; i++)
            {
                CreateSubItems(null, configItems[i]);
            }

            foreach (AdvancedDataGridView.TreeGridNode rootNode in this.Nodes)
            {
                ExpandNode(rootNode);
                foreach (AdvancedDataGridView.TreeGridNode childNode in rootNode.Nodes)
                {
                    ExpandNode(childNode);
                    foreach (AdvancedDataGridView.TreeGridNode grandChildNode in childNode.Nodes)
                    {
                        ExpandNode(grandChildNode);
                    }
                }
            }

        }

        /// <summary>
        /// Suppresses Enter so that the grid does not move the current cell to the next row as it
        /// does by default.
        /// </summary>
        private void ConfigTableView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) e.SuppressKeyPress = true;
        }
    }
}
