/*
 * Shows a code reader's configuration as a two-column tree grid of item names and values, and
 * writes the user's edits back into option objects fetched from the connected reader. The
 * constructor builds the columns and hooks the grid events, then calls Init, which builds a tree
 * of ConfigItem groups in the configured language; UpdateUI and CreateSubItems turn that tree into
 * rows. OnLoadSucc must run once a reader is connected. It refreshes the cached option references
 * through UpdateReaderData and copies each value into its cell, while isNoise keeps those writes
 * from counting as edits. After that, combo choices are written at once by
 * LastColumnComboSelectionChanged, typed text by UpdateTextCellValue, and IP and hex values
 * through dialogs opened from the cell button. Changed rows turn yellow and UploadConfigHandler is
 * raised.
 */
using AdvancedDataGridView;
using IDManager.Common;
using IDManager.CommonUtility;
using IDManager.View.Bank;
using IDManager.View.Common.View;
using iVision.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZTools;
using ZTools.UI.DataGrid;

namespace IDManager.View.ConfigTable.VS640
{
    /// <summary>
    /// Derives from IConfigTable, which supplies the tree grid members used here, such as Nodes,
    /// ExpandNode, _ReaderHolder, UploadConfigHandler and the OnLoadSucc override. The option
    /// fields below stay null until OnLoadSucc has run with a reader holder, so edits are only
    /// written through after a load.
    /// </summary>
    class ConfigTableView : IConfigTable
    {
        /// <summary>
        /// Floating button shown over IP, hex and alphanumeric value cells. Those rows are
        /// read-only in the grid, so this button's click is the way their values are changed,
        /// through the dialogs in _ZCellButton_OnClick.
        /// </summary>
        private ZCellButton _ZCellButton;

        /// <summary>
        /// Option objects cached by UpdateReaderData. OnLoadSucc reads them to fill the cells, and
        /// the edit handlers write straight into them, so they must be refreshed before cells are
        /// filled.
        /// </summary>
        private Ixtelin.Reader.GlobalOpt _GlobalOpt = null;
        private Ixtelin.Reader.Net.TCPServerOpt _TcpServerOpt = null;
        private Ixtelin.Reader.Net.EthernetClientOpt _EthernetClient = null;
        private Ixtelin.Reader.Net.Fbus.FieldbusOpt _FieldbusOpt = null;
        private Ixtelin.Reader.Ftp.FtpOutputOpt _FtpOutputOpt = null;
        private Ixtelin.Reader.Misc.SetMiscOpt _MiscOpt = null;
        private Ixtelin.Reader.Imgsaving.ImageSavingOpt _ImageSavingOpt = null;
        private Ixtelin.Reader.Datafmt.DataFormatOpt _DataFormatOpt = null;
        private Ixtelin.Reader.Timing.TriggerOpt _TriggerOpt = null;
        private Ixtelin.Reader.Input.SetInputOpt _InputOpt = null;
        private Ixtelin.Reader.Output.SetOutputOpt _OutputOpt = null;
        /// <summary>
        /// Input and output channel 1 are set only when both the input and the output options
        /// report at least one channel. Otherwise they keep whatever an earlier load left, or stay
        /// null.
        /// </summary>
        private Ixtelin.Reader.Input.InputChannelOpt _InChannel1 = null;
        private Ixtelin.Reader.Output.OutputChannelOpt OutChannel1 = null;
        /// <summary>
        /// True while cells are filled from the reader, so CellValueChanged ignores those writes
        /// made by code. It starts true so that building rows in Init and any changes before the
        /// first load are not treated as edits, and OnLoadSucc clears it when it finishes.
        /// </summary>
        private bool isNoise = true;
        private Ixtelin.Reader.Serial.SerialPortOpt _SerialPortOpt = null;
        private Ixtelin.Reader.Net.GroupingOpt _GroupingOpt = null;
        private Ixtelin.Reader.Verifier.SetVerifyOpt _VerifyOpt = null;

        /// <summary>
        /// Refreshes every cached option reference from the reader holder. Sections read with ?.
        /// become null when the reader lacks them, and code that later reads a member of a null
        /// section throws. OnLoadSucc catches such exceptions cell by cell.
        /// </summary>
        private void UpdateReaderData()
        {
            _GlobalOpt = _ReaderHolder.GlobalOpt();
            // Debug.Assert only checks in debug builds; in a release build a null GlobalOpt makes
            // the next line throw instead.
            Debug.Assert(_GlobalOpt != null, "GlobalOpt is null");

            // The serial options are read without null propagation, while the Ethernet sections
            // below use ?. at each step and may end up null.
            _SerialPortOpt = _GlobalOpt.SerialPortOpt.SerialPortOpt;
            _GroupingOpt = _GlobalOpt.EthernetOpt?.GroupingOpt;
           
            // The verify, misc, image-saving, data-format and trigger options all come from the
            // reader's NormalConfig, which is fetched again for each of them.
            _VerifyOpt = _ReaderHolder.Reader?.NormalConfig()?.VerifyOpt;

            _TcpServerOpt = _GlobalOpt.EthernetOpt?.EthernetServerOpt?.TcpServerOpt;
            _EthernetClient = _GlobalOpt.EthernetOpt?.EthernetClientOpt;
            _FieldbusOpt = _GlobalOpt.EthernetOpt?.FieldbusOpt;

            _FtpOutputOpt = _GlobalOpt.EthernetOpt?.FtpOutputOpt;

            _MiscOpt = _ReaderHolder.Reader.NormalConfig().MiscOpt;
            _ImageSavingOpt = _ReaderHolder.Reader?.NormalConfig()?.ImageOpt?.ImageSavingOpt;
            _DataFormatOpt = _ReaderHolder.Reader?.NormalConfig()?.FormatOpt?.DataFormat;

            _TriggerOpt = _ReaderHolder.Reader.NormalConfig()?.TriggerOpt?.TriggerOpt;

            // Input and output options are fetched separately; channel 1 of each is taken only
            // when both are present.
            _InputOpt = _ReaderHolder.Reader.InputOpt();
            _OutputOpt = _ReaderHolder.Reader.OutputOpt();
            // Both sides must exist and must have at least one channel before index 0 is read,
            // because indexing an empty Channels list would throw.
            if (_InputOpt != null && _OutputOpt != null)
            {
                if (_InputOpt.InputOpt != null &&
                    _InputOpt.InputOpt.Channels.Count >= 1 &&
                    _OutputOpt.OutputOpt != null &&
                    _OutputOpt.OutputOpt.Channels.Count >= 1)
                {
                    _InChannel1 = _InputOpt.InputOpt.Channels[0];
                    OutChannel1 = _OutputOpt.OutputOpt.Channels[0];
                }
            }
        }

        /// <summary>
        /// Sets up the columns and event wiring first and calls Init last, because Init adds rows
        /// and a grid cannot take rows before its columns exist.
        /// </summary>
        public ConfigTableView()
        {
            // User painting with optimized double buffering keeps the tree from flickering when it
            // repaints on resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor |
                        ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer,
                     true);

            // Any columns set up by the base type are removed. The grid then has exactly the name
            // column at index 0 and the value column at index 1, and the handlers rely on that
            // through Cells[1] and ColumnIndex == 1.
            Columns.Clear();

            // Add Column
            var nameColumn = new TreeGridColumn();
            {
                // The tree column shows the item names with the expand and collapse glyphs. Its
                // header text depends on AppConfig.Instance.Lan: "en" gives English and any other
                // value gives Chinese.
                nameColumn.Name = "Column1";
                if (AppConfig.Instance.Lan == "en")
                {
                    nameColumn.HeaderText = "Item";
                }
                else
                {
                    nameColumn.HeaderText = "设置项";
                }
                // The name column is at least 300 pixels wide so nested names stay readable, and
                // it is not sortable, so rows keep the order in which the tree built them.
                nameColumn.MinimumWidth = 300;
                nameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                nameColumn.DefaultNodeImage = null;
            }
            // The value column holds each item's editable cell. Fill mode gives it all the width
            // left over after the name column.
            DataGridViewColumn valueColumn = new DataGridViewTextBoxColumn();
            {
                valueColumn.Name = "Column2";
                if (AppConfig.Instance.Lan == "en")
                {
                    valueColumn.HeaderText = "Value";
                }
                else
                {
                    valueColumn.HeaderText = "参数值";
                }
                valueColumn.Width = 100;
                valueColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                valueColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            // Add the Column
            this.Columns.AddRange(new DataGridViewColumn[]{
                nameColumn,
                valueColumn});

            // EditOnEnter starts editing as soon as a cell gets focus. A combo therefore shows its
            // editing control right away, and the selection handler attached in
            // EditingControlShowing sees each change.
            EditMode = DataGridViewEditMode.EditOnEnter;
            ReadOnly = false;
            // Rows come only from the configuration tree, so users can neither add nor delete
            // them.
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            EditMode = DataGridViewEditMode.EditOnEnter;

            CellBeginEdit += new DataGridViewCellCancelEventHandler(ConfigTableView_CellBeginEdit);
            DoubleBuffered = true;

            // The cell button is bound to this grid; its click arguments carry the row and column
            // of the cell it was shown over.
            _ZCellButton = new ZCellButton(this);
            _ZCellButton.OnClick += _ZCellButton_OnClick;
            this.CellMouseEnter += ConfigTableView_CellMouseEnter;
            this.CellMouseLeave += ConfigTableView_CellMouseLeave;
            this.CellBeginEdit += ConfigTableView_CellBeginEdit;
            this.CellEndEdit += ConfigTableView_CellEndEdit;
            this.CellValidating += ConfigTableView_CellValidating;
            // KeyDown only deals with the Enter key; see ConfigTableView_KeyDown.
            this.KeyDown += ConfigTableView_KeyDown;

            // EditingControlShowing attaches the combo and text box handlers each time the grid
            // shows an editing control.
            this.EditingControlShowing += ConfigTableView_EditingControlShowing;
            this.CellValueChanged += ConfigTableView_CellValueChanged;
            // With a DataError handler attached, the grid does not show its default error dialog;
            // the exception is only logged.
            this.DataError += ConfigTableView_DataError;

            // Init builds the rows while isNoise is still true, so creating and filling cells at
            // this point is not treated as an edit.
            Init();
        }

        

        /// <summary>
        /// Runs for every value change, whether made by the user or by code. The text colour is
        /// reset to black each time; while isNoise is set, that is all it does.
        /// </summary>
        private void ConfigTableView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = Rows[e.RowIndex];
                row.DefaultCellStyle.ForeColor = Color.Black;

                // Loads made by OnLoadSucc stop here, so loading never marks a row as changed and
                // never raises UploadConfigHandler.
                if (isNoise) return;
                // Passing null makes UpdateTextCellValue read the cell's formatted text. Combo
                // items return early there, because LastColumnComboSelectionChanged has already
                // written their values.
                UpdateTextCellValue(e.RowIndex, e.ColumnIndex, null);

                // Yellow marks the row as changed until the next OnLoadSucc paints it white. It is
                // applied even when UpdateTextCellValue rejected the value or returned early.
                row.DefaultCellStyle.BackColor = Color.Yellow;

                // Text cells raise UploadConfigHandler inside UpdateTextCellValue after
                // validation; combo cells raise it here, and also get a flat yellow style on the
                // cell itself.
                if (Rows[e.RowIndex].Cells[1] is DataGridViewComboBoxCell cell)
                {
                    UploadConfigHandler?.Invoke(true);
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Yellow;
                }
            }
        }

        /// <summary>
        /// Errors the grid reports while formatting or committing a value, such as a combo cell
        /// whose value is not in its item list, are logged instead of shown.
        /// </summary>
        private void ConfigTableView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Logger.Error(e.Exception.ToString());
        }

        /// <summary>
        /// Fills every value cell from the connected reader. With no reader holder it shows a
        /// warning in the configured language and leaves the grid as it is.
        /// </summary>
        public override void OnLoadSucc()
        {
            if (_ReaderHolder == null)
            {
                
                if (AppConfig.Instance.Lan == "en")
                {
                    ShowMessage.Warn("Please connect the device first", "Tips");
                }
                else
                {
                    ShowMessage.Warn("请先连接设备", "提示");
                }
                return;
            }


            // isNoise is set before anything is refreshed, so every cell assignment in the loop is
            // ignored by CellValueChanged apart from resetting the text colour.
            isNoise = true;
            // References must be fresh before the loop, because the cases below read only the
            // cached fields and never the reader holder.
            UpdateReaderData();

            // AllCells holds the value cells created by the factory in CreateSubItems. Group rows
            // have no value cell and are not visited.
            foreach (DataGridViewCell i in _DataGridViewCellFactory.AllCells.Values)
            {
                // Clears the yellow marking left by earlier edits, on both the row and the combo
                // cell, before the reader's values are shown.
                Rows[i.RowIndex].DefaultCellStyle.BackColor = Color.White;
                if (Rows[i.RowIndex].Cells[1] is DataGridViewComboBoxCell cell)
                {
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.White;
                }
                // Each cell has its own try, so a missing option section, a null channel or an
                // index out of range leaves only that cell unchanged; the loop then goes on with
                // the next cell.
                try
                {
                    // The tag is the ConfigItem that the factory attached to the cell. Its
                    // ConfigItem_E value picks which option field feeds the cell.
                    if (i.Tag is ConfigItem item)
                    {
                        DataGridViewComboBoxCell comboBox = null;
                        // Only combo-list items get a typed reference. For other items comboBox
                        // stays null, and their cases set i.Value instead.
                        if (item.Range.ValueType == ValueType_E.COMBO_STRING_LIST) comboBox = (DataGridViewComboBoxCell)i;

                        // Two mapping rules run through these cases. A boolean selects item 1 when
                        // true and item 0 when false, and an enum selects item (value - 1), so the
                        // order of each list in Init must follow its enum starting at 1. For
                        // example, a stored Baudrate value of 3 selects Items[2], the third entry.
                        switch (item.ConfigItem_E)
                        {
                            case ConfigItem_E.RS232_Enable:
                                // A null IsEnable counts as false and selects item 0.
                                comboBox.Value = comboBox.Items[(_SerialPortOpt.IsEnable == null ? false : _SerialPortOpt.IsEnable.Value) ? 1 : 0];
                                break;
                            case ConfigItem_E.RS232_Baud:
                                // Baudrate is converted to int before the 1 is subtracted. A value
                                // of 1 selects the first of the five entries, and a value outside
                                // 1 to 5 throws and is caught for this cell.
                                comboBox.Value = comboBox.Items[(int)(_SerialPortOpt.Baudrate - 1)];
                                break;
                            case ConfigItem_E.RS232_DataBits:
                                comboBox.Value = comboBox.Items[(int)_SerialPortOpt.DataBits - 1];
                                break;
                            case ConfigItem_E.RS232_StopBits:
                                comboBox.Value = comboBox.Items[(int)_SerialPortOpt.StopBits - 1];
                                break;
                            case ConfigItem_E.RS232_Parity:
                                comboBox.Value = comboBox.Items[(int)_SerialPortOpt.Parity - 1];
                                break;
                            case ConfigItem_E.RS232_Mode:
                                comboBox.Value = comboBox.Items[(int)_SerialPortOpt.CommMethod - 1];
                                break;
                            case ConfigItem_E.Nwk_IP:
                                // The IP address, subnet mask and gateway are stored as plain
                                // strings. Their cells are read-only and change only through the
                                // IP dialog.
                                i.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress;
                                break;
                            case ConfigItem_E.Nwk_SubMask:
                                i.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask;
                                break;
                            case ConfigItem_E.Nwk_Gateway:
                                i.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway;
                                break;

                            case ConfigItem_E.NwkSvr_Mode:
                                // Enabled is nullable and read through .Value, so a missing flag
                                // throws here and is logged by the catch below.
                                comboBox.Value = comboBox.Items[_TcpServerOpt.Enabled.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.NwkSvr_TCPPort:
                                // Port numbers are placed in the cell as numbers;
                                // UpdateTextCellValue later reads them back as formatted text.
                                i.Value = _TcpServerOpt.Port;
                                break;


                            // Only the first TCP and first UDP clients decide the mode. TCP takes
                            // priority when both are enabled: item 1 for TCP, item 2 for UDP, and
                            // item 0 when neither is enabled.
                            case ConfigItem_E.NwkClient_Mode:
                                if (_EthernetClient.TcpClients[0].Enabled.Value) 
                                {
                                    comboBox.Value = comboBox.Items[1];
                                }
                                else if (_EthernetClient.UdpClients[0].Enabled.Value)
                                {
                                    comboBox.Value = comboBox.Items[2];
                                }
                                else
                                {
                                    comboBox.Value = comboBox.Items[0];
                                }
                                break;
                            // Connections 1 and 2 map to list indexes 0 and 1. If a list has fewer
                            // than two clients, the second connection throws and is logged.
                            case ConfigItem_E.NwkClient_TCPIP1:
                                i.Value = _EthernetClient.TcpClients[0].IpAddress;
                                break;
                            case ConfigItem_E.NwkClient_TCPIP2:
                                i.Value = _EthernetClient.TcpClients[1].IpAddress;
                                break;
                            case ConfigItem_E.NwkClient_UDPIP1:
                                i.Value = _EthernetClient.UdpClients[0].IpAddress;
                                break;
                            case ConfigItem_E.NwkClient_UDPIP2:
                                i.Value = _EthernetClient.UdpClients[1].IpAddress;
                                break;
                            case ConfigItem_E.NwkClient_TCPPort1:
                                i.Value = _EthernetClient.TcpClients[0].Port;
                                break;
                            case ConfigItem_E.NwkClient_TCPPort2:
                                i.Value = _EthernetClient.TcpClients[1].Port;
                                break;
                            case ConfigItem_E.NwkClient_UDPPort1:
                                i.Value = _EthernetClient.UdpClients[0].Port;
                                break;
                            case ConfigItem_E.NwkClient_UDPPort2:
                                i.Value = _EthernetClient.UdpClients[1].Port;
                                break;
                            case ConfigItem_E.FTP_Enable:
                                // BEnable selects "enabled" at index 1 under the boolean rule;
                                // FTP_AlwaysReq and FTP_PassiveMode below read flags on the nested
                                // Opt instead.
                                comboBox.Value = comboBox.Items[_FtpOutputOpt.BEnable.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_User:
                                i.Value = _FtpOutputOpt.Opt.User;
                                break;
                            case ConfigItem_E.FTP_Pwd:
                                i.Value = _FtpOutputOpt.Opt.Password;
                                break;
                            case ConfigItem_E.FTP_IP:
                                i.Value = _FtpOutputOpt.Opt.IpAddress;
                                break;
                            case ConfigItem_E.FTP_AlwaysReq:
                                comboBox.Value = comboBox.Items[_FtpOutputOpt.Opt.BKeepConnected.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_Dir:
                                i.Value = _FtpOutputOpt.DirName;
                                break;
                            case ConfigItem_E.FTP_FileName:
                                i.Value = _FtpOutputOpt.FileName;
                                break;
                            case ConfigItem_E.FTP_PassiveMode:
                                comboBox.Value = comboBox.Items[_FtpOutputOpt.Opt.BPassive.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.FTP_SendAppend:
                                // BAppendData sits on the FTP output option itself, not on its
                                // nested Opt.
                                comboBox.Value = comboBox.Items[_FtpOutputOpt.BAppendData.Value ? 1 : 0];
                                break;

                            // The fieldbus list in Init has to follow FieldbusType_E from value 1,
                            // so index 0 stands for the value 1.
                            case ConfigItem_E.FBus_Type:
                                comboBox.Value = comboBox.Items[(int)_FieldbusOpt.FieldbusType - 1];
                                break;

                            case ConfigItem_E.Data_Prefix:
                                // Byte fields are shown as hex text. A missing prefix or
                                // suffix is shown as an empty string, not as an error.
                                i.Value = _DataFormatOpt.Prefix != null ? BinaryConverter.BinaryToHexString(_DataFormatOpt.Prefix.ToByteArray()) : "";
                                break;
                            case ConfigItem_E.Data_Suffix:
                                i.Value = _DataFormatOpt.Suffix != null ? BinaryConverter.BinaryToHexString(_DataFormatOpt.Suffix.ToByteArray()) : "";
                                break;
                            case ConfigItem_E.Data_Separator:
                                i.Value = BinaryConverter.BinaryToHexString(_DataFormatOpt.PartitionMark.ToByteArray());
                                break;
                            case ConfigItem_E.Data_InnerSeparator:
                                i.Value = BinaryConverter.BinaryToHexString(_DataFormatOpt.InterDelimiter.ToByteArray());
                                break;
                            case ConfigItem_E.Data_AppendLen:
                                // The append flags are read from DataItemOpt, a sub-object of the
                                // data-format option; if it is null, the case throws and is
                                // caught.
                                comboBox.Value = comboBox.Items[_DataFormatOpt.DataItemOpt.BAddDataLen.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Data_AppendChecksum:
                                comboBox.Value = comboBox.Items[_DataFormatOpt.DataItemOpt.BAddChksum.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Timing_TestModeOnStartup:
                                // This startup flag is stored directly on the trigger option and
                                // read through .Value.
                                comboBox.Value = comboBox.Items[_TriggerOpt.BRunTestModeOnStartUp.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Timing_Mode:
                                // The trigger signal sits one level deeper, in TrigSignalOpt, and
                                // follows the enum rule.
                                comboBox.Value = comboBox.Items[(int)_TriggerOpt.TrigSignalOpt.TrigSignalE - 1];
                                break;
                            case ConfigItem_E.Timing_TrigOnCmd:
                                // The trigger on and off commands and the read error string are
                                // byte fields. They are shown as hex text and edited only through
                                // the hex dialog.
                                i.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.TrigCommand.ToByteArray());
                                break;
                            case ConfigItem_E.Timing_TrigOffCmd:
                                i.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.UntrigCommand.ToByteArray());
                                break;

                            case ConfigItem_E.Read_Mode:
                                // The reading mode and the data send timing are enums on the
                                // trigger option itself; each maps to its list in Init from value
                                // 1.
                                comboBox.Value = comboBox.Items[(int)_TriggerOpt.TrigModeE - 1];
                                break;
                            case ConfigItem_E.Read_ErrorString:
                                i.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.ErrReadMsg.ToByteArray());
                                break;
                            case ConfigItem_E.Read_DataSentTiming:
                                comboBox.Value = comboBox.Items[(int)_TriggerOpt.DataSendTimeE - 1];
                                break;

                            case ConfigItem_E.Grp_Mode:
                                // GrpMode follows the enum rule. _GroupingOpt is null when the
                                // reader has no Ethernet section, and this case is then logged by
                                // the catch.
                                comboBox.Value = comboBox.Items[(int)_GroupingOpt.GrpMode - 1];
                                break;
                            case ConfigItem_E.Grp_Name:
                                // The group name is shown through ToString, and
                                // UpdateTextCellValue writes the raw text back.
                                i.Value = _GroupingOpt.GrpName.ToString();
                                break;
                            case ConfigItem_E.Grp_UnitID:
                                // The unit ID is derived: a master shows 0, and a slave shows its
                                // NSlaveId. The cell is written only when SlaveOpt exists;
                                // otherwise it keeps its earlier value, even for a master.
                                if (_GroupingOpt.SlaveOpt != null)
                                {
                                    i.Value = _GroupingOpt.BMaster.Value ? "0" : _GroupingOpt.SlaveOpt.NSlaveId.ToString();
                                }

                                break;
                            case ConfigItem_E.Grp_DataCnt:
                                // The code count comes only from MasterOpt; if that is absent, the
                                // cell keeps its earlier text.
                                if (_GroupingOpt.MasterOpt != null)
                                {
                                    i.Value = _GroupingOpt.MasterOpt.NMultiHeadCodeCnt.ToString();
                                }

                                break;

                            case ConfigItem_E.Match_Enable:
                                // Enabling the match level uses the boolean rule on the verify
                                // option, which comes from NormalConfig.
                                comboBox.Value = comboBox.Items[_VerifyOpt.BEnableMatchLevel.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Match_Threshold:
                                // A missing threshold is shown as an empty cell rather than as 0.
                                i.Value = _VerifyOpt.MatchLvlThreshold == null ? null : _VerifyOpt.MatchLvlThreshold.Value.ToString();
                                break;

                            case ConfigItem_E.DFmt_EnableJS:
                                // The script flag lives on the data-format option itself; the
                                // Append_ flags below are on its DataItemOpt.
                                comboBox.Value = comboBox.Items[_DataFormatOpt.BUseScrpit.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Append_BankID:
                                comboBox.Value = comboBox.Items[_DataFormatOpt.DataItemOpt.BAddBankId.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_CodeCenter:
                                comboBox.Value = comboBox.Items[_DataFormatOpt.DataItemOpt.BAddCodeCenter.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ImageName:
                                comboBox.Value = comboBox.Items[_DataFormatOpt.DataItemOpt.BAddImgFileName.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ReadTime:
                                comboBox.Value = comboBox.Items[_DataFormatOpt.DataItemOpt.BAddReadTime.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_ScanCounter:
                                comboBox.Value = comboBox.Items[_DataFormatOpt.DataItemOpt.BAddScanCnt.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Append_Symbology:
                                comboBox.Value = comboBox.Items[_DataFormatOpt.DataItemOpt.BAddSymbology.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.DataCmp_Mode:
                                // The comparison type follows the enum rule; its list in Init has
                                // two entries, for the values 1 and 2.
                                comboBox.Value = comboBox.Items[(int)_MiscOpt.MiscOpt.CompareTypeE - 1];
                                break;
                            case ConfigItem_E.DataCmp_Offset:
                                // The offset, length and step are numbers shown as text, so that
                                // UpdateTextCellValue can parse them back with Convert.ToUInt16.
                                i.Value = _MiscOpt.MiscOpt.InitVal.ToString();
                                break;
                            case ConfigItem_E.DataCmp_Length:
                                i.Value = _MiscOpt.MiscOpt.DigitLength.ToString();
                                break;
                            case ConfigItem_E.DataCmp_Preset:
                                // The preset is a byte field shown as hex, and as empty text when
                                // it is absent.
                                i.Value = _MiscOpt.MiscOpt.Preset != null ? BinaryConverter.BinaryToHexString(_MiscOpt.MiscOpt.Preset.ToByteArray()) : "";
                                break;
                            case ConfigItem_E.DataCmp_Step:
                                i.Value = _MiscOpt.MiscOpt.Increment.ToString();
                                break;

                            case ConfigItem_E.Input_Polarity:
                                // Polarity and debounce time belong to the input option as a
                                // whole; the Ch1 cases below use the first input channel taken in
                                // UpdateReaderData.
                                comboBox.Value = comboBox.Items[(int)_InputOpt.InputOpt.Polarity - 1];
                                break;
                            case ConfigItem_E.Input_Duration:
                                // The debounce time belongs to a combo cell but is set as text
                                // through i.Value, so it matches an item only when it equals one
                                // of the listed strings. Any other value raises DataError when the
                                // grid uses the cell, and that error is logged.
                                i.Value = _InputOpt.InputOpt.DebounceTime.ToString();
                                break;
                            case ConfigItem_E.Input_Ch1_Function:
                                // If no channel was taken in UpdateReaderData, _InChannel1 is null
                                // here, and this case and the other Ch1 cases throw and are caught
                                // cell by cell.
                                comboBox.Value = comboBox.Items[(int)_InChannel1.Funcs - 1];
                                break;
                            case ConfigItem_E.Input_Ch1_CaptureBank:
                                // The capture bank ID is shown as text and parsed back as an
                                // unsigned 16-bit number in UpdateTextCellValue.
                                i.Value = _InChannel1.CaptureBankId.ToString();
                                break;
                            case ConfigItem_E.Input_Ch1_StartupEnable:
                                // Power-on triggering is a nullable flag on channel 1 and uses the
                                // boolean rule.
                                comboBox.Value = comboBox.Items[_InChannel1.TrigAtPowerOn.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Input_Ch1_TestMode:
                                comboBox.Value = comboBox.Items[(int)_InChannel1.TestMode - 1];
                                break;

                            case ConfigItem_E.Output_TrgBusyEnable:
                                // The busy flag and the duration belong to the output option as a
                                // whole, not to output channel 1.
                                comboBox.Value = comboBox.Items[_OutputOpt.OutputOpt.BEnableBusy.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Output_Duration:
                                i.Value = _OutputOpt.OutputOpt.DurationTime.ToString();
                                break;

                            // The image kinds all use ImgSaving_E. The OK and error lists in Init
                            // give three choices in enum order starting at value 1.
                            case ConfigItem_E.Saving_OKImageMode:
                                comboBox.Value = comboBox.Items[(int)_ImageSavingOpt.OkImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_NGImageMode:
                                comboBox.Value = comboBox.Items[(int)_ImageSavingOpt.NgImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_ErrorImageMode:
                                comboBox.Value = comboBox.Items[(int)_ImageSavingOpt.ErrImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_UnstableImageMode:
                                comboBox.Value = comboBox.Items[(int)_ImageSavingOpt.UnstableImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_CapturedImageMode:
                                comboBox.Value = comboBox.Items[(int)_ImageSavingOpt.CamImageSaving - 1];
                                break;
                            case ConfigItem_E.Saving_ImgFormat:
                                // The image format and the saving mode follow the enum rule
                                // against the two-entry and three-entry lists in Init.
                                comboBox.Value = comboBox.Items[(int)_ImageSavingOpt.ImageFormat - 1];
                                break;
                            case ConfigItem_E.Saving_Quality:
                                i.Value = _ImageSavingOpt.ImageQuality.ToString();
                                break;
                            case ConfigItem_E.Saving_Binning:
                                comboBox.Value = comboBox.Items[(int)_ImageSavingOpt.Binning - 1];
                                break;
                            case ConfigItem_E.Saving_Mode:
                                comboBox.Value = comboBox.Items[(int)_ImageSavingOpt.SavingMode - 1];
                                break;
                            case ConfigItem_E.Saving_ImageCnt:
                                // The trigger save count is shown as text and validated against
                                // the range of 1 to 32 when it is typed.
                                i.Value = _ImageSavingOpt.TrgSaveCount.ToString();
                                break;
                            case ConfigItem_E.SavingFtp_IPAddr:
                                // The image FTP settings sit under FtpImageSavingOpt.Opt, except
                                // for DirName, which is on FtpImageSavingOpt itself.
                                i.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.IpAddress;
                                break;
                            case ConfigItem_E.SavingFtp_User:
                                i.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.User;
                                break;
                            case ConfigItem_E.SavingFtp_Pwd:
                                i.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.Password;
                                break;
                            case ConfigItem_E.SavingFtp_PassiveMode:
                                comboBox.Value = comboBox.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.SavingFtp_Dir:
                                i.Value = _ImageSavingOpt.FtpImageSavingOpt.DirName;
                                break;
                            case ConfigItem_E.SavingFtp_KeepConnect:
                                comboBox.Value = comboBox.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected.Value ? 1 : 0];
                                break;

                            case ConfigItem_E.Misc_DataWithEnter:
                                // Misc_DataWithEnter reads BLockEnterBtn and selects item 1 when
                                // that flag is true.
                                comboBox.Value = comboBox.Items[_MiscOpt.MiscOpt.BLockEnterBtn.Value ? 1 : 0];
                                break;
                            case ConfigItem_E.Misc_ReaderName:
                                // The device name is a byte string decoded as UTF-8 for display;
                                // UpdateTextCellValue encodes it again as UTF-8.
                                i.Value = _GlobalOpt.DeviceName.ToStringUtf8();
                                break;
                            // An item without a case here is logged at debug level, and its cell
                            // keeps its earlier value.
                            default:
                                Logger.Debug("ConfigItem " + item.ConfigItem_E.ToString());
                                break;
                        }
                    }
                    else
                    {
                        // A cell whose tag is not a ConfigItem cannot be mapped to an option, so
                        // it is only logged.
                        Logger.Error("ConfigItem Tag Empty");
                    }
                }
                catch (Exception err)
                {
                    Logger.Error(err.ToString());
                }

            }
            // isNoise is cleared only after every cell has been visited, so changes made after
            // this point count as user edits.
            isNoise = false;
        }

        private void ConfigTableView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string value = e.FormattedValue.ToString();
        }

        /// <summary>
        /// Writes a typed text value into its option field, finding the cell by row and column
        /// index; with value null, the cell's formatted text is used. It needs a reader holder, a
        /// ConfigItem tag, a non-null cell value and a range, and combo items are skipped. A value
        /// that fails IsValidValue shows its error and returns without writing anything and without
        /// raising UploadConfigHandler.
        /// </summary>
        private void UpdateTextCellValue(int rowIndex, int columnIndex, string value)
        {
            if (_ReaderHolder == null)
                return;
            DataGridViewCell cell = Rows[rowIndex].Cells[columnIndex];
            if (cell.Tag is ConfigItem item && cell.Value != null && item.Range != null)
            {
                // Combo items are written when their selection changes, in
                // LastColumnComboSelectionChanged, so nothing is done for them here.
                if (item.Range.ValueType == ValueType_E.COMBO_STRING_LIST) return;
                if (value == null) value = cell.FormattedValue.ToString();
                // Both FTP passwords appear as *** in the debug log; every other value is logged
                // as typed.
                Logger.Debug($"UpdateTextCellValue:{rowIndex}:{columnIndex} = {(item.ConfigItem_E == ConfigItem_E.FTP_Pwd || item.ConfigItem_E == ConfigItem_E.SavingFtp_Pwd ? "***" : value)}");

                // IsValidValue checks the text against the item's range before any Convert call
                // below runs. On failure, the cell keeps the rejected text, and CellValueChanged
                // still turns the row yellow.
                if (!item.IsValidValue(value, out var error))
                {
                    MessageBox.Show(error);
                    return;
                }

                switch (item.ConfigItem_E)
                {
                    case ConfigItem_E.NwkSvr_TCPPort:
                        // Ports and other numbers are parsed with Convert.ToUInt16, so text that
                        // is not a number or lies outside 0 to 65535 throws, and the exception is
                        // not caught in this method. The integer ranges set in Init, at most 5000,
                        // fit inside that span.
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
                        // FTP user, password, directory and file name are stored as the raw text
                        // without conversion.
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

                    // The group name is stored as the raw string typed into the cell.
                    case ConfigItem_E.Grp_Name:
                        _GroupingOpt.GrpName = value;
                        break;
                    // Unit ID 0 makes the reader the group master and creates MasterOpt if needed;
                    // any other ID makes it a slave with that ID, creating SlaveOpt if needed. For
                    // example, 0 sets BMaster to true, while 5 sets BMaster to false and NSlaveId
                    // to 5. The other sub-option is left as it was.
                    case ConfigItem_E.Grp_UnitID:
                        {
                            var id = Convert.ToUInt16(value);
                            _GroupingOpt.BMaster = id == 0;
                            if (id == 0)
                            {
                                if (_GroupingOpt.MasterOpt == null)
                                    _GroupingOpt.MasterOpt = new Ixtelin.Reader.Net.MasterOpt();
                            }
                            else
                            {
                                if (_GroupingOpt.SlaveOpt == null)
                                    _GroupingOpt.SlaveOpt = new Ixtelin.Reader.Net.SlaveOpt();
                                _GroupingOpt.SlaveOpt.NSlaveId = (int)id;
                            }

                            break;
                        }
                    // Setting the code count creates MasterOpt when it is absent, even if the
                    // reader is currently a slave.
                    case ConfigItem_E.Grp_DataCnt:
                        {
                            var count = Convert.ToUInt16(value);
                            if (_GroupingOpt.MasterOpt == null)
                                _GroupingOpt.MasterOpt = new Ixtelin.Reader.Net.MasterOpt();
                            _GroupingOpt.MasterOpt.NMultiHeadCodeCnt = (int)count;
                            break;
                        }

                    // The threshold is nullable; a valid entry stores a number, and this method
                    // never sets it back to null.
                    case ConfigItem_E.Match_Threshold:
                        _VerifyOpt.MatchLvlThreshold = Convert.ToUInt16(value);
                        break;

                    case ConfigItem_E.DataCmp_Offset:
                        // Offset, length and step are parsed to 16-bit values; the ranges in Init
                        // (0 to 255, 0 to 49 and 1 to 255) are checked before this point by
                        // IsValidValue.
                        _MiscOpt.MiscOpt.InitVal = Convert.ToUInt16(value);
                        break;
                    case ConfigItem_E.DataCmp_Length:
                        _MiscOpt.MiscOpt.DigitLength = Convert.ToUInt16(value);
                        break;
                    case ConfigItem_E.DataCmp_Step:
                        _MiscOpt.MiscOpt.Increment = Convert.ToUInt16(value);
                        break;

                    // The capture bank applies to input channel 1, so UpdateReaderData must have
                    // found a channel on both the input and the output side.
                    case ConfigItem_E.Input_Ch1_CaptureBank:
                        _InChannel1.CaptureBankId = Convert.ToUInt16(value);
                        break;

                    case ConfigItem_E.Output_Duration:
                        // The output duration is written to the output option as a whole; Init
                        // allows 1 to 5000.
                        _OutputOpt.OutputOpt.DurationTime = Convert.ToUInt16(value);
                        break;
                    case ConfigItem_E.Saving_ImageCnt:
                        // The image count is parsed as a 16-bit value; Init limits it to 1 to 32.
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
                        // The device name is stored as UTF-8 bytes, the reverse of the decoding in
                        // OnLoadSucc.
                        _GlobalOpt.DeviceName = Google.Protobuf.ByteString.CopyFromUtf8(value.ToString());
                        break;

                    // Items without a case here, such as IP or hex cells whose text was set by a
                    // dialog, fall through. When their value passes validation, they still raise
                    // UploadConfigHandler below.
                    default:
                        break;
                }

                // Raised only after validation has passed and the field has been written, so the
                // option objects already hold the new value when the handler runs.
                UploadConfigHandler?.Invoke(true);
            }
        }

        private void ConfigTableView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void ConfigTableView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Logger.Debug("Cell EndEdit " + e.RowIndex);
        }

        /// <summary>
        /// Attaches input handlers to the editing control the grid shows for a value cell. The grid
        /// reuses editing controls between cells, so each handler is removed before it is added;
        /// otherwise one key press or selection change would run it several times.
        /// </summary>
        private void ConfigTableView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only column 1, the value column, gets handlers; the name column is never edited.
            if (CurrentCell.ColumnIndex == 1 && e.Control is ComboBox)
            {
                ComboBox comboBox = e.Control as ComboBox;
                if (comboBox != null)
                {
                    comboBox.SelectedIndexChanged -= new EventHandler(LastColumnComboSelectionChanged);
                    comboBox.SelectedIndexChanged += new EventHandler(LastColumnComboSelectionChanged);
                }
            }
            else if (CurrentCell.ColumnIndex == 1 && e.Control is TextBox)
            {
                // The KeyPress handler is removed from the control before its type is checked.
                // Removing a handler that was never added has no effect.
                e.Control.KeyPress -= new KeyPressEventHandler(TextBox_KeyPress);
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
                }
            }
        }

        /// <summary>
        /// Filters keys typed into a value text box according to the value type of the current
        /// item; setting Handled drops the typed character.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null) return;
            // The item comes from CurrentCell, which is the cell being edited while its text box
            // has focus.
            ConfigItem item = CurrentCell.Tag as ConfigItem;
            if (item == null) return;
            string value = textBox.Text.Trim();

            switch (item.Range.ValueType)
            {
                // Hex and IP values are entered only through the cell-button dialogs, so every
                // typed key, including backspace, is dropped.
                case ValueType_E.HEX_BYTES:
                case ValueType_E.IP_ADDRESS:
                    e.Handled = true;
                    break;
                // Integers accept digits and control keys; any other character is dropped.
                case ValueType_E.INT: //数字
                    if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                    else if (char.IsDigit(e.KeyChar))
                    {
                        //限制最大数字
                        value = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, e.KeyChar.ToString()).Trim();
                        // The value here is the text as it would read after this key, with the
                        // selection replaced by the digit. For example, with "25", the caret at
                        // the end and a maximum of 255, typing 6 gives 256 and is dropped, while
                        // typing 5 gives 255 and is kept. A number too long for long fails
                        // TryParse and is also dropped.
                        if (value.Length > 0)
                        {
                            long valueInt;
                            if (!long.TryParse(value, out valueInt) || valueInt > item.Range.Maximum)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    break;
                case ValueType_E.STRING: // string
                    // Strings stop taking keys once the trimmed text already holds Maximum
                    // characters; a Maximum of 0 or less means no limit. The length is measured
                    // before this key is applied.
                    if (item.Range.Maximum > 0 && value.Length >= item.Range.Maximum)
                    {
                        e.Handled = true;
                    }
                    break;
                default:
                    break;

            }
            Logger.Debug("Key Pressed." + (item == null ? " item null" : item.Name));
        }

        /// <summary>
        /// Writes a combo choice into its option field as soon as the selection changes in the
        /// editor, before the cell value is committed. It does nothing until OnLoadSucc has set
        /// _GlobalOpt. Booleans store SelectedIndex == 1 and enums store SelectedIndex + 1, the
        /// reverse of the mapping in OnLoadSucc.
        /// </summary>
        private void LastColumnComboSelectionChanged(object sender, EventArgs e)
        {
            Point point = CurrentCellAddress;
            DataGridViewComboBoxEditingControl comboBox = sender as DataGridViewComboBoxEditingControl;
            // comboBox is used without a null check; EditingControlShowing attaches this handler
            // only to ComboBox editing controls.
            Logger.Debug("Row:" + CurrentCell.RowIndex + " Col:" + CurrentCell.ColumnIndex + " Selected Index:" + comboBox.SelectedIndex);
            DataGridViewComboBoxCell cell = CurrentCell as DataGridViewComboBoxCell;
            // The cell must be a combo cell tagged with a ConfigItem, and a reader must have been
            // loaded; without them the change stays in the grid only.
            if (cell != null && cell.Tag is ConfigItem && _GlobalOpt != null)
            {
                ConfigItem item = cell.Tag as ConfigItem;
                Logger.Debug("Name:" + item.Name + ":" + item.ConfigItem_E.ToString());
                switch (item.ConfigItem_E)
                {
                    case ConfigItem_E.RS232_Baud:
                        // For example, choosing the fifth baud entry (index 4) stores the enum
                        // value 5.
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
                        // IsEnable is nullable, and any choice writes a definite true or false
                        // into it.
                        _SerialPortOpt.IsEnable = (comboBox.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.RS232_Mode:
                        // The communication method has three entries, for CommMethod_E values 1 to
                        // 3.
                        _SerialPortOpt.CommMethod = (Ixtelin.Reader.Serial.CommMethod_E)(comboBox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.NwkSvr_Mode:
                        // Index 1 enables the TCP server and index 0 disables it.
                        _TcpServerOpt.Enabled = (comboBox.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.NwkClient_Mode:
                        // The mode applies to both connections of each protocol. TCP (index 1)
                        // enables both TCP clients and disables both UDP clients, UDP (index 2)
                        // does the reverse, and index 0 disables all four. Each list needs at
                        // least two clients.
                        _EthernetClient.TcpClients[1].Enabled = _EthernetClient.TcpClients[0].Enabled = (comboBox.SelectedIndex == 1);
                        _EthernetClient.UdpClients[1].Enabled = _EthernetClient.UdpClients[0].Enabled = (comboBox.SelectedIndex == 2);

                        break;

                    case ConfigItem_E.FTP_Enable:
                        // The FTP enable and append flags are on the FTP output option itself; the
                        // passive and keep-connected flags are on its nested Opt.
                        _FtpOutputOpt.BEnable = (comboBox.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.FTP_SendAppend:
                        _FtpOutputOpt.BAppendData = (comboBox.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.FTP_PassiveMode:
                        _FtpOutputOpt.Opt.BPassive = (comboBox.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.FTP_AlwaysReq:
                        _FtpOutputOpt.Opt.BKeepConnected = (comboBox.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.Data_AppendLen:
                        // The append-length and checksum flags go into DataItemOpt, the same
                        // sub-object the Append_ items use.
                        _DataFormatOpt.DataItemOpt.BAddDataLen = (comboBox.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Data_AppendChecksum:
                        _DataFormatOpt.DataItemOpt.BAddChksum = (comboBox.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.Timing_TestModeOnStartup:
                        // The startup test-mode flag follows the boolean rule.
                        _TriggerOpt.BRunTestModeOnStartUp = (comboBox.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Timing_Mode:
                        // The trigger signal uses an enum nested in TrigSignalOpt, and the list in
                        // Init follows it from value 1.
                        _TriggerOpt.TrigSignalOpt.TrigSignalE = (Ixtelin.Reader.Timing.TrigSignalOpt.Types.TrigSignal_E)(comboBox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Read_Mode:
                        // The reading mode and data send timing use enums nested in TriggerOpt,
                        // with three and two entries in Init.
                        _TriggerOpt.TrigModeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E)(comboBox.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Read_DataSentTiming:
                        _TriggerOpt.DataSendTimeE = (Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E)(comboBox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Grp_Mode:
                        // The grouping mode is stored as index + 1, and it does not change
                        // BMaster, which only the unit ID sets.
                        _GroupingOpt.GrpMode = (Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E)(comboBox.SelectedIndex + 1);
                        break;

                    // Element Setting
                    case ConfigItem_E.Match_Enable:
                        // The match-level flag goes into the verify option from NormalConfig.
                        _VerifyOpt.BEnableMatchLevel = (comboBox.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.DFmt_EnableJS:
                        // The script flag is stored on the data-format option itself.
                        _DataFormatOpt.BUseScrpit = (comboBox.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.Append_Symbology:
                        // The Append_ flags each switch one extra field on DataItemOpt, with index
                        // 1 meaning true.
                        _DataFormatOpt.DataItemOpt.BAddSymbology = (comboBox.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Append_BankID:
                        _DataFormatOpt.DataItemOpt.BAddBankId = (comboBox.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Append_ScanCounter:
                        _DataFormatOpt.DataItemOpt.BAddScanCnt = (comboBox.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Append_CodeCenter:
                        _DataFormatOpt.DataItemOpt.BAddCodeCenter = (comboBox.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Append_ImageName:
                        _DataFormatOpt.DataItemOpt.BAddImgFileName = (comboBox.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.Append_ReadTime:
                        _DataFormatOpt.DataItemOpt.BAddReadTime = (comboBox.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.DataCmp_Mode:
                        // The comparison type is stored as index + 1 on the misc option's inner
                        // MiscOpt.
                        _MiscOpt.MiscOpt.CompareTypeE = (Ixtelin.Reader.Misc.CompareType_E)(comboBox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Input_Polarity:
                        // Polarity applies to the input option as a whole, with two entries for
                        // the values 1 and 2.
                        _InputOpt.InputOpt.Polarity = (Ixtelin.Reader.Input.Polarity_E)(comboBox.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Input_Duration:
                        // The debounce time is taken from the shown text, not from the index,
                        // because the items are the numeric times themselves; choosing "10" stores
                        // 10.
                        _InputOpt.InputOpt.DebounceTime = Convert.ToUInt16(comboBox.Text);
                        break;
                    case ConfigItem_E.Input_Ch1_Function:
                        // The channel 1 function is stored as index + 1; the two labels in Init
                        // stand for Event_E values 1 and 2.
                        _InChannel1.Funcs = (Ixtelin.Reader.Input.Event_E)(comboBox.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Input_Ch1_StartupEnable:
                        // The power-on trigger flag is also written to the debug output after it
                        // is set.
                        _InChannel1.TrigAtPowerOn = (comboBox.SelectedIndex == 1);
                        Debug.Write("TrigAtPowerOn:"+ _InChannel1.TrigAtPowerOn);
                        break;
                    case ConfigItem_E.Input_Ch1_TestMode:
                        // The test mode is stored as index + 1 from its two-entry list.
                        _InChannel1.TestMode = (Ixtelin.Reader.Input.TestMode_E)(comboBox.SelectedIndex + 1);
                        break;

                    case ConfigItem_E.Output_TrgBusyEnable:
                        // The busy flag applies to the output option as a whole.
                        _OutputOpt.OutputOpt.BEnableBusy = (comboBox.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.Saving_OKImageMode:
                        // The image kinds share ImgSaving_E, so the same index always gives the
                        // same stored value whatever the kind.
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
                        // The image format is stored as index + 1 from the two-entry list.
                        _ImageSavingOpt.ImageFormat = (Ixtelin.Reader.Imgsaving.ImageFormat_E)(comboBox.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_Quality:
                        // Image quality is stored as index + 1 as a plain number, not as an enum.
                        _ImageSavingOpt.ImageQuality = (comboBox.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_Binning:
                        _ImageSavingOpt.Binning = (Ixtelin.Reader.Imgsaving.Binning_E)(comboBox.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.Saving_Mode:
                        // The saving mode is stored as index + 1 from the three-entry list in
                        // Init.
                        _ImageSavingOpt.SavingMode = (Ixtelin.Reader.Imgsaving.SavingMode_E)(comboBox.SelectedIndex + 1);
                        break;
                    case ConfigItem_E.SavingFtp_PassiveMode:
                        // The image FTP flags are on FtpImageSavingOpt.Opt and follow the boolean
                        // rule.
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive = (comboBox.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.SavingFtp_KeepConnect:
                        _ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected = (comboBox.SelectedIndex == 1);
                        break;

                    case ConfigItem_E.Misc_DataWithEnter:
                        // BLockEnterBtn is set true when index 1 is chosen.
                        _MiscOpt.MiscOpt.BLockEnterBtn = (comboBox.SelectedIndex == 1);
                        break;
                    case ConfigItem_E.FBus_Type:
                        // The fieldbus type is stored as index + 1, so the first entry stores 1.
                        _FieldbusOpt.FieldbusType = (Ixtelin.Reader.Net.Fbus.FieldbusOpt.Types.FieldbusType_E)(comboBox.SelectedIndex + 1);
                        break;
                    default:
                        break;

                }
            }
        }

        /// <summary>
        /// Hides the cell button when the pointer leaves a cell, unless it left onto the button
        /// itself, so the button stays visible long enough to be clicked.
        /// </summary>
        private void ConfigTableView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Bounds is converted to screen coordinates through the grid, so it can be compared
            // with MousePosition, which is in screen coordinates.
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(MousePosition)) return;
            if (_ZCellButton.Visible) _ZCellButton?.HideCellButton();
        }

        /// <summary>
        /// Shows the cell button over cells whose values are edited through a dialog. Header cells,
        /// whose row or column index is -1, and cells without a ConfigItem tag or range are
        /// ignored.
        /// </summary>
        private void ConfigTableView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (!(cell.Tag is ConfigItem item) || item.Range == null) return;
            // These are the same three value types that CreateSubItems makes read-only, so every
            // read-only value cell gets the button.
            if (item.Range.ValueType == ValueType_E.ALPHA_NUMERIC_STRING ||
                item.Range.ValueType == ValueType_E.IP_ADDRESS ||
                item.Range.ValueType == ValueType_E.HEX_BYTES)
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }
        }

        /// <summary>
        /// Opens the edit dialog for the cell the button was over and, on OK, writes the result
        /// into the cell and into the option field. A cell without a tag, value or range is
        /// ignored, so a cell that was never filled opens nothing.
        /// </summary>
        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (!(cell.Tag is ConfigItem item) || cell.Value == null || item.Range == null) return;
            switch (item.Range.ValueType)
            {
                case ValueType_E.IP_ADDRESS:
                    // The IP dialog starts with the address text currently in the cell.
                    DlgInputIPAddress dlgIP = new DlgInputIPAddress();
                    dlgIP.IPAddress = cell.Value.ToString();
                    if (dlgIP.ShowDialog() == DialogResult.OK)
                    {
                        // Assigning the cell raises CellValueChanged, which turns the row yellow
                        // and runs UpdateTextCellValue; the option field itself is set in the
                        // switch below.
                        cell.Value = dlgIP.IPAddress;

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
                            default:
                                break;
                        }
                    }
                    break;
                case ValueType_E.HEX_BYTES:

                    // The item's Range.Maximum is passed to the dialog when it is created.
                    DlgInputHexString dlg = new DlgInputHexString(item.Range.Maximum);
                    // The cell holds hex text, so it is parsed back into bytes for the dialog.
                    dlg.HexString = BinaryConverter.HexStringToBinary(cell.Value.ToString());
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // The edited bytes are written back into the cell as hex text with an
                        // empty separator.
                        cell.Value = dlg.HexString.ToHexString("");

                        // The option gets the bytes parsed from that same hex text, so the cell
                        // and the option hold the same bytes.
                        var byteString = Google.Protobuf.ByteString.CopyFrom(BinaryConverter.HexStringToBinary(cell.Value.ToString()));
                        switch (item.ConfigItem_E)
                        {
                            case ConfigItem_E.Data_Prefix:
                                _DataFormatOpt.Prefix = byteString;
                                break;
                            case ConfigItem_E.Data_Suffix:
                                _DataFormatOpt.Suffix = byteString;
                                break;
                            case ConfigItem_E.Data_Separator:
                                _DataFormatOpt.PartitionMark = byteString;
                                break;
                            case ConfigItem_E.Data_InnerSeparator:
                                _DataFormatOpt.InterDelimiter = byteString;
                                break;
                            case ConfigItem_E.Timing_TrigOnCmd:
                                _TriggerOpt.TrigCommand = byteString;
                                break;
                            case ConfigItem_E.Timing_TrigOffCmd:
                                _TriggerOpt.UntrigCommand = byteString;
                                break;
                            case ConfigItem_E.Read_ErrorString:
                                _TriggerOpt.ErrReadMsg = byteString;
                                break;
                            case ConfigItem_E.DataCmp_Preset:
                                _MiscOpt.MiscOpt.Preset = byteString;
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case ValueType_E.ALPHA_NUMERIC_STRING:
                    Logger.Error("暂不支持此类型");
                    break;
            }
        }

        /// <summary>
        /// Builds the configuration tree for the language in AppConfig.Instance.Lan and passes it
        /// to UpdateUI. The two branches create the same items in the same order and differ in
        /// their labels, and only the English branch sets a font. Each combo list is ordered to
        /// match the index mapping in OnLoadSucc and LastColumnComboSelectionChanged, so reordering
        /// entries changes which value gets stored.
        /// </summary>
        private void Init()
        {
            ConfigItem parent;
            ConfigItem item2;
            ConfigItem item1;
            if (AppConfig.Instance.Lan == "en")
            {
                #region  -- RS-232 ----------------------------------------

                //--- RS-232 ---
                parent = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                // Top-level groups go into _ConfigItems; nested groups and settings hang off
                // SubItems, up to three group levels deep.
                _ConfigItems.Add(parent);

                parent.SubItems = new List<ConfigItem>();
                // EnableDisable builds a two-entry combo item; OnLoadSucc and the selection
                // handler read it with index 1 meaning true.
                parent.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232 communication"));
                // The five baud entries are indexes 0 to 4 and are stored as Baudrate_E values 1
                // to 5.
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "Baud Rate",
                    new string[] { "9600", "19200", "38400", "57600", "115200" }));
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "Data Bits",
                    new string[] { "7", "8" }));
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "Stop Bit",
                    new string[] { "1", "2" }));
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "Parity",
                    new string[] { "None", "Even", "Odd" }));
                // The communication method entries map to CommMethod_E values 1 to 3 in this
                // order.
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "Communication method",
                    new string[] { "None", "Pass Retry", "Ack/Nak" }));

                #endregion

                #region ---- ethernet ---------------------------------

                parent = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "Ethernet");
                _ConfigItems.Add(parent);

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP settings");
                // parent.SubItems is created here with the IP settings group as its first child.
                parent.SubItems = new List<ConfigItem> { item1 };
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP Address"));
                item1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "Subnet Mask"));
                item1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "Dafault Gateway"));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "Ethernet data(server)");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                // The server mode has two entries: index 0 disables the TCP server and index 1
                // enables it.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "Communication method",
                    new string[] { "Not used", "TCP" }));
                item1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port(Waiting)"));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "Ethernet data(client)");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                // The client mode's three entries match the index checks in OnLoadSucc and
                // LastColumnComboSelectionChanged: 0 for neither, 1 for TCP, 2 for UDP.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "Communication method",
                    new string[] { "Not used", "TCP", "UDP" }));
                item1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port"));
                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP settings");
                // This replaces the client group's children with its first entry, the mode combo,
                // and the TCP group, so the port item added just above does not stay in the tree.
                item1.SubItems = new List<ConfigItem> { item1.SubItems[0], item2 };
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP address（Connection1）"));
                item2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "Port（Connection1）"));
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP address（Connection2）"));
                item2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "Port（Connection2）"));

                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP settings");
                item1.SubItems.Add(item2);
                item2.SubItems = new List<ConfigItem>();
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP address（Connection1）"));
                item2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "Port（Connection1）"));
                item2.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IPaddress（Connection2）"));
                item2.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "Port（Connection2）"));

                #endregion

                #region --  FieldBus ---------------------------------

                // A single combo for the fieldbus type; index 0 stores the value 1.
                parent = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "Industrial Agreements");
                _ConfigItems.Add(parent);

                parent.SubItems = new List<ConfigItem>();
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC communication protocol",
                    new string[] { "Disable", "EthernetIP", "Profinet", "Modbus", "SSI" }));

                #endregion

                #region  -- Format -------------------------------------
                parent = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "Format");
                _ConfigItems.Add(parent);

                parent.SubItems = new List<ConfigItem>();
                // The two numbers give each item's range, which the key filter, IsValidValue and
                // the hex dialog use; prefix and suffix share the same range.
                parent.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "Prefix", 0, 64));
                parent.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "Suffix", 0, 64));
                // The separators get a range of 0 to 1, narrower than the prefix and suffix.
                parent.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "Partition mark", 0, 1));
                parent.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "Inter-delimiter", 0, 1));
                // The append flags are boolean combos stored in DataItemOpt.
                parent.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "Append Data Size"));
                
                parent.SubItems.Add(ConfigItemHelper.EnableDisable(
                    ConfigItem_E.Data_AppendChecksum,
                    "Append Checksum"
                ));
                #endregion

                #region  Operation ---------

                parent = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "Operation");
                _ConfigItems.Add(parent);

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "Working");
                parent.SubItems = new List<ConfigItem> { item1 };
                item1.SubItems = new List<ConfigItem>();
                // The trigger group holds the startup test flag, the trigger signal and the on and
                // off command bytes.
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "Test mode on startup"));
                // Two entries for TrigSignal_E values 1 and 2.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "Trigger Mode",
                    new string[] { "Level Trigger", "Single pulse Trigger" }));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "Trigger on command", 0, 64));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "Trigger off command", 0, 64));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "Reading behavior");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                // Three reading modes for TrigMode_E values 1 to 3.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "Reading Mode",
                    new string[] { "Single", "Continuous", "Burst read" }));
                // Two send timings for DataSendTime_E values 1 and 2.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "Data Transmission",
                    new string[] { "Send after read", "Send after Trigger off" }));

                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "Read error string", 0, 64));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "Master/Slave");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                // Three grouping modes for GroupingMode_E values 1 to 3.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "Operation Setting",
                    new string[] { "Not used", "Multi Drop", "Multi Head" }));
                // Grp_Name is a string item, so TextBox_KeyPress stops typing once it reaches its
                // maximum length.
                item1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "Group Name", 0, 64));
                // The unit ID range starts at 0 because 0 means master in UpdateTextCellValue; the
                // code count starts at 1.
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "Unit ID", 0, 255));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "Number of codes read", 1, 255));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "Edit Data");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                // A single boolean item for the script flag on the data-format option.
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "Edit data by script"));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "Comparison");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                // Two comparison types for CompareType_E values 1 and 2, followed by the numeric
                // settings.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "Type", new string[] { "Normal", "Sequential" }));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "Origin", 0, 255));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "Length", 0, 49));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "Increment", 1, 255));
                // The preset is a hex item with a wider range than the data-format bytes.
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "Preset Data", 0, 255));
                #endregion

                #region I/O -------------------------

                parent = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(parent);
                parent.SubItems = new List<ConfigItem>();

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input terminal");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                // Two polarity entries for Polarity_E values 1 and 2.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "Polarity", new string[] { "Norm.open", "Norm.closed" }));
                // The debounce entries are numeric strings because LastColumnComboSelectionChanged
                // parses the selected text instead of using its index.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "Duration (ms)",
                    new string[] { "1", "2", "10" }));

                // The English function labels are fixed here; the other branch takes them from the
                // application resources.
                string[] functions = new string[] { "Disable", "Trigger" };

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input Function");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                // The function combo maps its two entries to Event_E values 1 and 2.
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "Function", functions));
                // A boolean item for the power-on trigger of channel 1.
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "Power-on trigger"));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "Test Mode",
                    new string[] { "Readrate test", "Tact test" }));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Output terminal");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "TRG BUSY at Power-On"));
                // The duration range of 1 to 5000 is enforced digit by digit in TextBox_KeyPress,
                // which drops a digit once the number would exceed the maximum.
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "Duration (ms)", 1, 5000));
                #endregion

                #region  picture

                parent = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "Saving Images");
                _ConfigItems.Add(parent);

                parent.SubItems = new List<ConfigItem>();
                // Only the OK and error image modes are listed here; both use the same three
                // entries in ImgSaving_E order.
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK Image",
                    new string[] { "Disable", "Save to RAM", "Save to FTP" }));
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error Image",
                    new string[] { "Disable", "Save to RAM", "Save to FTP" }));
                // The image format and saving mode follow their enums from value 1.
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "Format",
                    new string[] { "BMP", "JPEG" }));
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "Image save mode",
                    new string[] { "Save the latest image", "Save images after Trigger input on", "Save images before Trigger input off" }));
                // The image count accepts 1 to 32.
                parent.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "Count", 1, 32));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "Image save FTP Settings");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                // The image FTP group holds the address, shown with the IP dialog button, and the
                // user and password as string items.
                item1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP address"));
                item1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "User name", 0, 64));
                item1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "Password", 0, 64));

                #endregion

                #region ---- Misc ------

                parent = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "Other");
                _ConfigItems.Add(parent);

                parent.SubItems = new List<ConfigItem>();
                // The device name is a string item of up to 64 characters, stored as UTF-8 bytes.
                parent.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "Device name", 0, 64));

                #endregion

                // Only the English branch sets a font, and it goes to the child controls the grid
                // holds at this point, not to its cells.
                Control.ControlCollection rowList = Controls;
                foreach (Control row in rowList)
                {
                    row.Font = new Font("Arial",9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
            }
            else
            {
                #region  -- RS-232 ----------------------------------------

                //--- RS-232 ---
                parent = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-232");
                // The same tree as the English branch with Chinese labels; each list keeps the
                // same number and order of entries.
                _ConfigItems.Add(parent);

                parent.SubItems = new List<ConfigItem>();
                parent.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-232通信"));
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "波特率",
                    new string[] { "9600", "19200", "38400", "57600", "115200" }));
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "数据位",
                    new string[] { "7", "8" }));
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "停止位",
                    new string[] { "1", "2" }));
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "校验位",
                    new string[] { "无", "偶校验", "奇校验" }));
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "通信模式",
                    new string[] { "None", "Pass Retry", "Ack/Nak" }));

                #endregion

                #region ---- 以太网 ---------------------------------

                parent = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "以太网");
                _ConfigItems.Add(parent);

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP设置");
                parent.SubItems = new List<ConfigItem> { item1 };
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP地址"));
                item1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "子网掩码"));
                item1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "网关"));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "数据Server");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "通信方式",
                    new string[] { "禁用", "TCP" }));
                item1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "数据Client");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "通信方式",
                    new string[] { "禁用", "TCP", "UDP" }));
                item1.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));
                item2 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP设置");
                item1.SubItems = new List<ConfigItem> { item1.SubItems[0], item2 };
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

                #endregion

                #region  -- FieldBus ---------------------------------

                parent = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "工业协议");
                _ConfigItems.Add(parent);

                parent.SubItems = new List<ConfigItem>();
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC通信协议",
                    new string[] { "禁用", "EthernetIP", "Profinet", "Modbus", "SSI" }));

                #endregion

                #region  -- Format -------------------------------------
                parent = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Format, "数据格式");
                _ConfigItems.Add(parent);
                parent.SubItems = new List<ConfigItem>();
                parent.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "报头", 0, 64));
                parent.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Suffix, "报尾", 0, 64));
                parent.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Separator, "分隔符", 0, 1));
                parent.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_InnerSeparator, "内部分隔符", 0, 1));
                parent.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendLen, "附加数据长度"));
                parent.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Data_AppendChecksum, "附加校验和"));

                #endregion

                #region  -- Operation ---------

                parent = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "操作模式");
                _ConfigItems.Add(parent);

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "触发器输入");
                parent.SubItems = new List<ConfigItem> { item1 };
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "上电启动测试模式"));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "触发方式",
                    new string[] { "电平", "单脉冲" }));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "触发开命令字符", 0, 64));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "触发开命令字符", 0, 64));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "读取操作");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "读取模式",
                    new string[] { "单个读取", "连续读取", "突发模式" }));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "数据发送时间",
                    new string[] { "读取后发送", "关闭时间后发送" }));

                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "读取错误字符串", 0, 64));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_MasterSlave, "主从站");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Grp_Mode, "工作模式",
                    new string[] { "禁用", "多站通信", "多读取头" }));
                item1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Grp_Name, "分组名称", 0, 64));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_UnitID, "站ID", 0, 255));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Grp_DataCnt, "多读取头模式时读取数据个数", 1, 255));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_DataFormat, "数据编辑");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.DFmt_EnableJS, "使用脚本"));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Compare, "对比");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.DataCmp_Mode, "对比方法", new string[] { "常规", "连号" }));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Offset, "初始值", 0, 255));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Length, "位数", 0, 49));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.DataCmp_Step, "增量", 1, 255));
                item1.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.DataCmp_Preset, "预设值", 0, 255));
                #endregion

                #region I/O -------------------------

                parent = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(parent);
                parent.SubItems = new List<ConfigItem>();

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子通用");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "极性", new string[] { "常开", "常闭" }));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "持续时间 ms",
                    new string[] { "1", "2", "10" }));

                // The function labels come from the application resources in this branch.
                string[] functions = new string[] { IDManager.Properties.Resources.CFG_DISABLE, IDManager.Properties.Resources.INTERM_TIMING };

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "功能", functions));
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "启动时状态"));
                item1.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "测试模式",
                    new string[] { "读取率测试", "节拍测试" }));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输出端子");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "上电时TRG BUSY"));
                item1.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "持续时间 ms", 1, 5000));
                #endregion

                #region  -- picture --------

                parent = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "图像保存");
                _ConfigItems.Add(parent);

                parent.SubItems = new List<ConfigItem>();
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK图像",
                    new string[] { "不保存", "保存RAM", "保存到FTP" }));
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error图像",
                    new string[] { "不保存", "保存RAM", "保存到FTP" }));
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "图像格式",
                    new string[] { "BMP", "JPEG" }));
                parent.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "图像保存模式",
                    new string[] { "保存最后一张", "保存触发开始指定数量", "保存触发结束前指定数量" }));
                parent.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "保存图像数量", 1, 32));

                item1 = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "图像保存FTP设置");
                parent.SubItems.Add(item1);
                item1.SubItems = new List<ConfigItem>();
                item1.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP地址"));
                item1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "用户名", 0, 64));
                item1.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "密码", 0, 64));

                #endregion

                #region  -- Misc ------

                parent = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Misc, "其他");
                _ConfigItems.Add(parent);

                parent.SubItems = new List<ConfigItem>();
                parent.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "读码器名称", 0, 64));

                #endregion
            }

            // Rows are created only now, after the whole tree has been built.
            UpdateUI(_ConfigItems);
        }

        private Dictionary<string, ConfigItem> _ConfigItemDict = new Dictionary<string, ConfigItem>();
        /// <summary>
        /// The top-level groups built by Init, in display order.
        /// </summary>
        private List<ConfigItem> _ConfigItems = new List<ConfigItem>();
        /// <summary>
        /// Creates the cell for each setting and keeps it in AllCells, which OnLoadSucc walks to
        /// fill in the values.
        /// </summary>
        private DataGridViewCellFactory _DataGridViewCellFactory = new DataGridViewCellFactory();

        /// <summary>
        /// Adds one item to the grid, under root, or at the top level when root is null. A setting
        /// gets a value cell from the factory; a group gets a bold, grey, read-only row, and its
        /// SubItems are added beneath it recursively.
        /// </summary>
        private void CreateSubItems(TreeGridNode root, ConfigItem item)
        {
            if (item == null) return;
            // A bold copy of the grid's default font is made for group rows; it is created on
            // every call, including calls for settings.
            Font font = new Font(DefaultCellStyle.Font, FontStyle.Bold);
            if (!item.IsGroupTitle)
            {
                // AddCellCtrl puts the item's name in the tree column and the factory's cell in
                // the value column; the cell also gets registered in AllCells.
                var node = root == null ? Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item)) : root.Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item));
                // IP, hex and alphanumeric rows are read-only, so their values change only through
                // the cell-button dialogs.
                node.ReadOnly = item.Range.ValueType == ValueType_E.IP_ADDRESS || item.Range.ValueType == ValueType_E.HEX_BYTES || item.Range.ValueType == ValueType_E.ALPHA_NUMERIC_STRING;
            }
            else
            {
                // Group rows are added by name only and get no value cell.
                TreeGridNode node = root == null ? Nodes.Add(item.Name) : root.Nodes.Add(item.Name);
                node.ImageIndex = 0;
                node.DefaultCellStyle.Font = font;
                node.DefaultCellStyle.BackColor = Color.LightGray;
                node.ReadOnly = true;
                // A group with null SubItems would throw here; each group created in Init is given
                // a list.
                foreach (ConfigItem subItem in item.SubItems)
                {
                    CreateSubItems(node, subItem);
                }
            }
        }

        /// <summary>
        /// Turns the item list into rows, then expands the first three levels. That shows every
        /// setting, since Init nests groups at most three deep.
        /// </summary>
        private void UpdateUI(List<ConfigItem> configItems)
        {
            foreach (ConfigItem item in configItems)
            {
                CreateSubItems(null, item);
            }

            // The three nested loops expand groups at the first, second and third levels, for
            // example Ethernet, then its client group, then the TCP settings group.
            foreach (TreeGridNode row1 in Nodes)
            {
                ExpandNode(row1);
                foreach (TreeGridNode row2 in row1.Nodes)
                {
                    ExpandNode(row2);
                    foreach (TreeGridNode row3 in row2.Nodes)
                    {
                        ExpandNode(row3);
                    }
                }
            }
        }
    /// <summary>
    /// Marks the Enter key as handled and keeps its key press from reaching the grid or the editing
    /// control.
    /// </summary>
    private void ConfigTableView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }
    }
}
