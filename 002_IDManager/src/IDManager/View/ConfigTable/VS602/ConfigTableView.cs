using iVision.UI;
using IDManager.Common;
using IDManager.CommonUtility;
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
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using ValueType = ZTools.UI.DataGrid.ValueType_E;
using Event_E = Ixtelin.Reader.Input.Event_E;

#if true
namespace IDManager.View.ConfigTable.VS602
{
    class ConfigTableView : IConfigTable
    {
        private DataGridViewCellFactory _DataGridViewCellFactory = new DataGridViewCellFactory();
        private List<ConfigItem> _ConfigItems = new List<ConfigItem>();
        ZCellButton _ZCellButton = null;
        private Dictionary<string, ConfigItem> _ConfigItemDict = new Dictionary<string, ConfigItem>();

        GlobalOpt _GlobalOpt = null;
        TCPServerOpt _TcpServerOpt = null;
        EthernetClientOpt _EthernetClient = null;
        FieldbusOpt _FieldbusOpt = null;
        FtpOutputOpt _FtpOutputOpt = null;
        SetMiscOpt _MiscOpt = null;
        ImageSavingOpt _ImageSavingOpt = null;
        DataFormatOpt _DataFormatOpt = null;
        TriggerOpt _TriggerOpt = null;
        SetInputOpt _InputOpt = null;
        SetOutputOpt _OutputOpt = null;
        InputChannelOpt _InChannel1 = null;
        OutputChannelOpt OutChannel1 = null;
        SerialPortOpt _SerialPortOpt = null;
        GroupingOpt _GroupingOpt = null;
        SetVerifyOpt _VerifyOpt = null;
        bool isNoise = true;

        public ConfigTableView()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            Columns.Clear();


            AdvancedDataGridView.TreeGridColumn column1 = new AdvancedDataGridView.TreeGridColumn();
            DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();


            column1.Name = "Column1";
            if (AppConfig.Instance.Lan == "en")
            {
                column1.HeaderText = "Item";
            }
            else
            {
                column1.HeaderText = "设置项";
            }
            column1.MinimumWidth = 300;
            column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            column1.DefaultNodeImage = null;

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

            Columns.AddRange(new DataGridViewColumn[] { column1, column2 });


            EditMode = DataGridViewEditMode.EditOnEnter;
            ReadOnly = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;

            EditMode = DataGridViewEditMode.EditOnEnter;

            CellBeginEdit += ConfigTableView_CellBeginEdit;
            DoubleBuffered = true;  // 双缓冲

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
            this.DataError += ConfigTableView_DataError;
            Init();
        }



        private void ConfigTableView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewRow r = Rows[e.RowIndex];

                //若选中的行颜色不显示，可修改此属性 
                r.DefaultCellStyle.ForeColor = Color.Black;

                if (isNoise)
                {
                    return;
                }
                UpdateTextCellValue(e.RowIndex, e.ColumnIndex);

                r.DefaultCellStyle.BackColor = Color.Yellow;
                var cmb_cell = Rows[e.RowIndex].Cells[1] as DataGridViewComboBoxCell;
                if (cmb_cell != null)
                {
                    UploadConfigHandler?.Invoke(true);
                    cmb_cell.FlatStyle = FlatStyle.Flat;
                    cmb_cell.Style.BackColor = Color.Yellow;
                }
            }

        }

        private void ConfigTableView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            ZTools.Logger.Error(e.Exception.ToString());
        }

        private void UpdateReaderData()
        {
            _GlobalOpt = _ReaderHolder.GlobalOpt();
            Debug.Assert(_GlobalOpt != null, "GlobalOpt is null");

            _SerialPortOpt = _GlobalOpt.SerialPortOpt.SerialPortOpt;
            _GroupingOpt = _GlobalOpt.EthernetOpt?.GroupingOpt;
            _VerifyOpt = _ReaderHolder.Reader?.NormalConfig()?.VerifyOpt;
            _TcpServerOpt = _GlobalOpt.EthernetOpt?.EthernetServerOpt?.TcpServerOpt;
            _EthernetClient = _GlobalOpt.EthernetOpt?.EthernetClientOpt;
            _FieldbusOpt = _GlobalOpt.EthernetOpt?.FieldbusOpt;
            _FtpOutputOpt = _GlobalOpt.EthernetOpt?.FtpOutputOpt;

            var normalConfig = _ReaderHolder.Reader?.NormalConfig();
            _MiscOpt = _ReaderHolder.Reader.NormalConfig().MiscOpt;
            _ImageSavingOpt = normalConfig?.ImageOpt?.ImageSavingOpt;
            _DataFormatOpt = normalConfig?.FormatOpt?.DataFormat;
            _TriggerOpt = _ReaderHolder.Reader.NormalConfig()?.TriggerOpt?.TriggerOpt;

            _InputOpt = _ReaderHolder.Reader.InputOpt();
            _OutputOpt = _ReaderHolder.Reader.OutputOpt();

            bool hasInput = _InputOpt?.InputOpt != null && _InputOpt.InputOpt.Channels.Count > 0;
            bool hasOutput = _OutputOpt?.OutputOpt != null && _OutputOpt.OutputOpt.Channels.Count > 0;
            if (hasInput && hasOutput)
            {
                _InChannel1 = _InputOpt.InputOpt.Channels[0];
                OutChannel1 = _OutputOpt.OutputOpt.Channels[0];
            }
        }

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

            isNoise = true;

            UpdateReaderData();

            foreach (var item in _DataGridViewCellFactory.AllCells.Values)
            {
                Rows[item.RowIndex].DefaultCellStyle.BackColor = Color.White;
                var cmb_cell = Rows[item.RowIndex].Cells[1] as DataGridViewComboBoxCell;
                if (cmb_cell != null)
                {
                    cmb_cell.FlatStyle = FlatStyle.Flat;
                    cmb_cell.Style.BackColor = Color.White;
                }
                try
                {
                    ConfigItem configItem = item.Tag as ConfigItem;
                    if (configItem != null)
                    {
                        DataGridViewComboBoxCell cmb_cell1 = null;
                        if (configItem.Range.ValueType == ValueType.Enum)
                            cmb_cell1 = (DataGridViewComboBoxCell)item;

                        switch (configItem.ConfigItem_E)
                        {
                            case ConfigItem_E.RS232_Enable:
                                { cmb_cell1.Value = cmb_cell1.Items[(_SerialPortOpt.IsEnable == true) ? 1 : 0]; }
                                break;
                            case ConfigItem_E.RS232_Baud:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_SerialPortOpt.Baudrate - 1]; }
                                break;
                            case ConfigItem_E.RS232_DataBits:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_SerialPortOpt.DataBits - 1]; }
                                break;
                            case ConfigItem_E.RS232_StopBits:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_SerialPortOpt.StopBits - 1]; }
                                break;
                            case ConfigItem_E.RS232_Parity:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_SerialPortOpt.Parity - 1]; }
                                break;
                            case ConfigItem_E.RS232_Mode:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_SerialPortOpt.CommMethod - 1]; }
                                break;

                            case ConfigItem_E.Nwk_IP:
                                { item.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress; }
                                break;
                            case ConfigItem_E.Nwk_SubMask:
                                { item.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask; }
                                break;
                            case ConfigItem_E.Nwk_Gateway:
                                { item.Value = _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway; }
                                break;
                            case ConfigItem_E.NwkSvr_Mode:
                                { cmb_cell1.Value = cmb_cell1.Items[_TcpServerOpt.Enabled.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.NwkSvr_TCPPort:
                                { item.Value = _TcpServerOpt.Port; }
                                break;

                            case ConfigItem_E.NwkClient_Mode:
                                {
                                    if (_EthernetClient.TcpClients[0].Enabled.Value)
                                    {
                                        cmb_cell1.Value = cmb_cell1.Items[1];
                                    }
                                    else if (_EthernetClient.UdpClients[0].Enabled.Value)
                                    {
                                        cmb_cell1.Value = cmb_cell1.Items[2];
                                    }
                                    else
                                    {
                                        cmb_cell1.Value = cmb_cell1.Items[0];
                                    }
                                }
                                break;
                            case ConfigItem_E.NwkClient_TCPIP1:
                                { item.Value = _EthernetClient.TcpClients[0].IpAddress; }
                                break;
                            case ConfigItem_E.NwkClient_TCPIP2:
                                { item.Value = _EthernetClient.TcpClients[1].IpAddress; }
                                break;
                            case ConfigItem_E.NwkClient_UDPIP1:
                                { item.Value = _EthernetClient.UdpClients[0].IpAddress; }
                                break;
                            case ConfigItem_E.NwkClient_UDPIP2:
                                { item.Value = _EthernetClient.UdpClients[1].IpAddress; }
                                break;
                            case ConfigItem_E.NwkClient_TCPPort1:
                                { item.Value = _EthernetClient.TcpClients[0].Port; }
                                break;
                            case ConfigItem_E.NwkClient_TCPPort2:
                                { item.Value = _EthernetClient.TcpClients[1].Port; }
                                break;
                            case ConfigItem_E.NwkClient_UDPPort1:
                                { item.Value = _EthernetClient.UdpClients[0].Port; }
                                break;
                            case ConfigItem_E.NwkClient_UDPPort2:
                                { item.Value = _EthernetClient.UdpClients[1].Port; }
                                break;
                            case ConfigItem_E.FTP_Enable:
                                { cmb_cell1.Value = cmb_cell1.Items[_FtpOutputOpt.BEnable.Value ? 1 : 0]; }
                                break;

                            case ConfigItem_E.FTP_User:
                                { item.Value = _FtpOutputOpt.Opt.User; }
                                break;
                            case ConfigItem_E.FTP_Pwd:
                                { item.Value = _FtpOutputOpt.Opt.Password; }
                                break;
                            case ConfigItem_E.FTP_IP:
                                { item.Value = _FtpOutputOpt.Opt.IpAddress; }
                                break;
                            case ConfigItem_E.FTP_AlwaysReq:
                                { cmb_cell1.Value = cmb_cell1.Items[_FtpOutputOpt.Opt.BKeepConnected.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.FTP_Dir:
                                { item.Value = _FtpOutputOpt.DirName; }
                                break;
                            case ConfigItem_E.FTP_FileName:
                                { item.Value = _FtpOutputOpt.FileName; }
                                break;
                            case ConfigItem_E.FTP_PassiveMode:
                                { cmb_cell1.Value = cmb_cell1.Items[_FtpOutputOpt.Opt.BPassive.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.FTP_SendAppend:
                                { cmb_cell1.Value = cmb_cell1.Items[_FtpOutputOpt.BAppendData.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.FBus_Type:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_FieldbusOpt.FieldbusType - 1]; }
                                break;

                            case ConfigItem_E.Data_Prefix:
                                { item.Value = _SerialPortOpt.Header == null ? "" : BinaryConverter.BinaryToHexString(_SerialPortOpt.Header.ToByteArray()); }
                                break;
                            case ConfigItem_E.Data_Suffix:
                                { item.Value = _SerialPortOpt.Terminaor == null ? "" : BinaryConverter.BinaryToHexString(_SerialPortOpt.Terminaor.ToByteArray()); }
                                break;
                            case ConfigItem_E.Data_Separator:
                                { item.Value = BinaryConverter.BinaryToHexString(_DataFormatOpt.PartitionMark.ToByteArray()); }
                                break;
                            case ConfigItem_E.Data_InnerSeparator:
                                { item.Value = BinaryConverter.BinaryToHexString(_DataFormatOpt.InterDelimiter.ToByteArray()); }
                                break;

                            case ConfigItem_E.Data_AppendLen:
                                { cmb_cell1.Value = cmb_cell1.Items[_DataFormatOpt.DataItemOpt.BAddDataLen.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.Data_AppendChecksum:
                                { cmb_cell1.Value = cmb_cell1.Items[_DataFormatOpt.DataItemOpt.BAddChksum.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.Timing_TestModeOnStartup:
                                { cmb_cell1.Value = cmb_cell1.Items[_TriggerOpt.BRunTestModeOnStartUp.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.Timing_Mode:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_TriggerOpt.TrigSignalOpt.TrigSignalE - 1]; }
                                break;
                            case ConfigItem_E.Timing_TrigOnCmd:
                                { item.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.TrigCommand.ToByteArray()); }
                                break;
                            case ConfigItem_E.Timing_TrigOffCmd:
                                { item.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.UntrigCommand.ToByteArray()); }
                                break;
                            case ConfigItem_E.Read_Mode:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_TriggerOpt.TrigModeE - 1]; }
                                break;
                            case ConfigItem_E.Read_ErrorString:
                                { item.Value = BinaryConverter.BinaryToHexString(_TriggerOpt.ErrReadMsg.ToByteArray()); }
                                break;
                            case ConfigItem_E.Read_DataSentTiming:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_TriggerOpt.DataSendTimeE - 1]; }
                                break;

                            case ConfigItem_E.Grp_Mode:
                                {
                                    cmb_cell1.Value = cmb_cell1.Items[(int)_GroupingOpt.GrpMode - 1];
                                }

                                break;
                            case ConfigItem_E.Grp_Name:
                                { item.Value = _GroupingOpt.GrpName.ToString(); }
                                break;
                            case ConfigItem_E.Grp_UnitID:
                                {
                                    if (_GroupingOpt.SlaveOpt != null)
                                        item.Value = _GroupingOpt.BMaster.Value ? "0" : _GroupingOpt.SlaveOpt.NSlaveId.ToString();
                                }
                                break;
                            case ConfigItem_E.Grp_DataCnt:
                                {
                                    if (_GroupingOpt.MasterOpt != null)
                                        item.Value = _GroupingOpt.MasterOpt.NMultiHeadCodeCnt.ToString();
                                }
                                break;

                            case ConfigItem_E.Match_Enable:
                                { cmb_cell1.Value = cmb_cell1.Items[_VerifyOpt.BEnableMatchLevel.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.Match_Threshold:
                                { item.Value = _VerifyOpt.MatchLvlThreshold?.ToString(); }
                                break;


                            case ConfigItem_E.DFmt_EnableJS:
                                { cmb_cell1.Value = cmb_cell1.Items[_DataFormatOpt.BUseScrpit.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.Append_BankID:
                                { cmb_cell1.Value = cmb_cell1.Items[_DataFormatOpt.DataItemOpt.BAddBankId.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.Append_CodeCenter:
                                { cmb_cell1.Value = cmb_cell1.Items[_DataFormatOpt.DataItemOpt.BAddCodeCenter.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.Append_ImageName:
                                { cmb_cell1.Value = cmb_cell1.Items[_DataFormatOpt.DataItemOpt.BAddImgFileName.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.Append_ReadTime:
                                { cmb_cell1.Value = cmb_cell1.Items[_DataFormatOpt.DataItemOpt.BAddReadTime.Value ? 1 : 0]; }
                                break;

                            case ConfigItem_E.Append_ScanCounter:
                                { cmb_cell1.Value = cmb_cell1.Items[_DataFormatOpt.DataItemOpt.BAddScanCnt.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.Append_Symbology:
                                { cmb_cell1.Value = cmb_cell1.Items[_DataFormatOpt.DataItemOpt.BAddSymbology.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.DataCmp_Mode:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_MiscOpt.MiscOpt.CompareTypeE - 1]; }
                                break;
                            case ConfigItem_E.DataCmp_Offset:
                                { item.Value = _MiscOpt.MiscOpt.InitVal.ToString(); }
                                break;
                            case ConfigItem_E.DataCmp_Length:
                                { item.Value = _MiscOpt.MiscOpt.DigitLength.ToString(); }
                                break;
                            case ConfigItem_E.DataCmp_Preset:
                                { item.Value = _MiscOpt.MiscOpt.Preset == null ? "" : BinaryConverter.BinaryToHexString(_MiscOpt.MiscOpt.Preset.ToByteArray()); }
                                break;
                            case ConfigItem_E.DataCmp_Step:
                                { item.Value = _MiscOpt.MiscOpt.Increment.ToString(); }
                                break;
                            case ConfigItem_E.Input_Polarity:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_InputOpt.InputOpt.Polarity - 1]; }
                                break;
                            case ConfigItem_E.Input_Duration:
                                { item.Value = _InputOpt.InputOpt.DebounceTime.ToString(); }
                                break;
                            case ConfigItem_E.Input_Ch1_Function:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_InChannel1.Funcs - 1]; }
                                break;
                            case ConfigItem_E.Input_Ch1_CaptureBank:
                                { item.Value = _InChannel1.CaptureBankId.ToString(); }
                                break;
                            case ConfigItem_E.Input_Ch1_StartupEnable:
                                { cmb_cell1.Value = cmb_cell1.Items[_InChannel1.TrigAtPowerOn.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.Input_Ch1_TestMode:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_InChannel1.TestMode - 1]; }
                                break;

                            case ConfigItem_E.Output_TrgBusyEnable:
                                { cmb_cell1.Value = cmb_cell1.Items[_OutputOpt.OutputOpt.BEnableBusy.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.Output_Duration:
                                { item.Value = _OutputOpt.OutputOpt.DurationTime.ToString(); }
                                break;

                            case ConfigItem_E.Saving_OKImageMode:
                                {
                                    cmb_cell1.Value = cmb_cell1.Items[(int)_ImageSavingOpt.OkImageSaving - 1];
                                }
                                break;
                            case ConfigItem_E.Saving_NGImageMode:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_ImageSavingOpt.NgImageSaving - 1]; }
                                break;
                            case ConfigItem_E.Saving_ErrorImageMode:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_ImageSavingOpt.ErrImageSaving - 1]; }
                                break;
                            case ConfigItem_E.Saving_UnstableImageMode:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_ImageSavingOpt.UnstableImageSaving - 1]; }
                                break;
                            case ConfigItem_E.Saving_CapturedImageMode:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_ImageSavingOpt.CamImageSaving - 1]; }
                                break;
                            case ConfigItem_E.Saving_ImgFormat:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_ImageSavingOpt.ImageFormat - 1]; }
                                break;
                            case ConfigItem_E.Saving_Quality:
                                { item.Value = _ImageSavingOpt.ImageQuality.ToString(); }
                                break;
                            case ConfigItem_E.Saving_Binning:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_ImageSavingOpt.Binning - 1]; }
                                break;
                            case ConfigItem_E.Saving_Mode:
                                { cmb_cell1.Value = cmb_cell1.Items[(int)_ImageSavingOpt.SavingMode - 1]; }
                                break;
                            case ConfigItem_E.Saving_ImageCnt:
                                { item.Value = _ImageSavingOpt.TrgSaveCount.ToString(); }
                                break;

                            case ConfigItem_E.SavingFtp_IPAddr:
                                { item.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.IpAddress; }
                                break;
                            case ConfigItem_E.SavingFtp_User:
                                { item.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.User; }
                                break;
                            case ConfigItem_E.SavingFtp_Pwd:
                                { item.Value = _ImageSavingOpt.FtpImageSavingOpt.Opt.Password; }
                                break;
                            case ConfigItem_E.SavingFtp_PassiveMode:
                                { cmb_cell1.Value = cmb_cell1.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.SavingFtp_Dir:
                                { item.Value = _ImageSavingOpt.FtpImageSavingOpt.DirName; }
                                break;
                            case ConfigItem_E.SavingFtp_KeepConnect:
                                { cmb_cell1.Value = cmb_cell1.Items[_ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected.Value ? 1 : 0]; }
                                break;

                            case ConfigItem_E.Misc_DataWithEnter:
                                { cmb_cell1.Value = cmb_cell1.Items[_MiscOpt.MiscOpt.BLockEnterBtn.Value ? 1 : 0]; }
                                break;
                            case ConfigItem_E.Misc_ReaderName:
                                { item.Value = _GlobalOpt.DeviceName.ToStringUtf8(); }
                                break;

                            default:
                                ZTools.Logger.Debug($"ConfigItem {configItem.ConfigItem_E.ToString()}");
                                break;
                        }
                    }
                    else
                    {
                        ZTools.Logger.Error($"ConfigItem Tag Empty {configItem.ConfigItem_E.ToString()}");
                    }
                }
                catch (Exception ex)
                {
                    ZTools.Logger.Error(ex.ToString());
                }

            }
            isNoise = false;
        }

        private void ConfigTableView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // First get the value of cell.
            var newVal = e.FormattedValue.ToString();
        }

        private void UpdateTextCellValue(int rowIndex, int columnIndex, string value = null)
        {
            if (_ReaderHolder == null)
                return;
            var cell = Rows[rowIndex].Cells[columnIndex];
            ConfigItem item = cell.Tag as ConfigItem;

            if (item == null || cell.Value == null || item.Range == null || item.Range.ValueType == ValueType.Enum)
                return;
            if (value == null)
                value = cell.FormattedValue.ToString();
            ZTools.Logger.Debug($"UpdateTextCellValue:{rowIndex}:{columnIndex} = {value}");

            if (!item.IsValidValue(value, out string error))
            {
                MessageBox.Show(error);
            }
            else
            {
                switch (item.ConfigItem_E)
                {
                    case ConfigItem_E.NwkSvr_TCPPort:
                        { _TcpServerOpt.Port = Convert.ToUInt16(value); }
                        break;
                    case ConfigItem_E.NwkClient_TCPPort1:
                        { _EthernetClient.TcpClients[0].Port = Convert.ToUInt16(value); }
                        break;
                    case ConfigItem_E.NwkClient_TCPPort2:
                        { _EthernetClient.TcpClients[1].Port = Convert.ToUInt16(value); }
                        break;
                    case ConfigItem_E.NwkClient_UDPPort1:
                        { _EthernetClient.UdpClients[0].Port = Convert.ToUInt16(value); }
                        break;
                    case ConfigItem_E.NwkClient_UDPPort2:
                        { _EthernetClient.UdpClients[1].Port = Convert.ToUInt16(value); }
                        break;
                    case ConfigItem_E.FTP_User:
                        { _FtpOutputOpt.Opt.User = value; }
                        break;
                    case ConfigItem_E.FTP_Pwd:
                        { _FtpOutputOpt.Opt.Password = value; }
                        break;
                    case ConfigItem_E.FTP_Dir:
                        { _FtpOutputOpt.DirName = value; }
                        break;
                    case ConfigItem_E.FTP_FileName:
                        { _FtpOutputOpt.FileName = value; }
                        break;

                    case ConfigItem_E.Grp_Name:
                        {
                            _GroupingOpt.GrpName = value;
                        }
                        break;
                    case ConfigItem_E.Grp_UnitID:
                        {
                            ushort unitID = Convert.ToUInt16(value);
                            _GroupingOpt.BMaster = (unitID == 0);
                            if (unitID == 0)
                            {
                                if (_GroupingOpt.MasterOpt == null)
                                    _GroupingOpt.MasterOpt = new MasterOpt();
                            }
                            else
                            {
                                if (_GroupingOpt.SlaveOpt == null)
                                    _GroupingOpt.SlaveOpt = new SlaveOpt();
                                _GroupingOpt.SlaveOpt.NSlaveId = (int)unitID;
                            }
                        }
                        break;
                    case ConfigItem_E.Grp_DataCnt:
                        {
                            if (_GroupingOpt.MasterOpt == null)
                                _GroupingOpt.MasterOpt = new MasterOpt();

                            _GroupingOpt.MasterOpt.NMultiHeadCodeCnt = Convert.ToUInt16(value);
                        }
                        break;
                    case ConfigItem_E.Match_Threshold:
                        { _VerifyOpt.MatchLvlThreshold = Convert.ToUInt16(value); }
                        break;
                    case ConfigItem_E.DataCmp_Offset:
                        { _MiscOpt.MiscOpt.InitVal = Convert.ToUInt16(value); }
                        break;
                    case ConfigItem_E.DataCmp_Length:
                        { _MiscOpt.MiscOpt.DigitLength = Convert.ToUInt16(value); }
                        break;
                    case ConfigItem_E.DataCmp_Step:
                        { _MiscOpt.MiscOpt.Increment = Convert.ToUInt16(value); }
                        break;
                    case ConfigItem_E.Input_Ch1_CaptureBank:
                        { _InChannel1.CaptureBankId = Convert.ToUInt16(value); }
                        break;
                    case ConfigItem_E.Output_Duration:
                        { _OutputOpt.OutputOpt.DurationTime = Convert.ToUInt16(value); }
                        break;

                    case ConfigItem_E.Saving_ImageCnt:
                        { _ImageSavingOpt.TrgSaveCount = Convert.ToUInt16(value); }
                        break;
                    case ConfigItem_E.SavingFtp_User:
                        { _ImageSavingOpt.FtpImageSavingOpt.Opt.User = value.ToString(); }
                        break;
                    case ConfigItem_E.SavingFtp_Pwd:
                        { _ImageSavingOpt.FtpImageSavingOpt.Opt.Password = value.ToString(); }
                        break;
                    case ConfigItem_E.SavingFtp_Dir:
                        { _ImageSavingOpt.FtpImageSavingOpt.DirName = value.ToString(); }
                        break;
                    case ConfigItem_E.Misc_ReaderName:
                        { _GlobalOpt.DeviceName = Google.Protobuf.ByteString.CopyFromUtf8(value.ToString()); }
                        break;
                }
                UploadConfigHandler?.Invoke(true);
            }

        }

        private void ConfigTableView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void ConfigTableView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ZTools.Logger.Debug($"Cell EndEdit {e.RowIndex.ToString()}");
        }

        private void ConfigTableView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (CurrentCell.ColumnIndex == 1 && e.Control as ComboBox is ComboBox)
            {
                ComboBox comboBox = e.Control as ComboBox;
                if (comboBox != null)
                {
                    comboBox.SelectedIndexChanged -= new
                       EventHandler(LastColumnComboSelectionChanged);
                    comboBox.SelectedIndexChanged += new
                       EventHandler(LastColumnComboSelectionChanged);
                }
            }


            else if (CurrentCell.ColumnIndex == 1 && e.Control as TextBox is TextBox)
            {
                e.Control.KeyPress -= new KeyPressEventHandler(TextBox_KeyPress);
                TextBox txt = e.Control as TextBox;
                if (txt != null)
                {
                    txt.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
                }
            }
        }


        private void TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null) return;

            var ConfigItem = CurrentCell.Tag as ConfigItem;
            if (ConfigItem == null) return;
            var t = textBox.Text.Trim();
            switch (ConfigItem.Range.ValueType)
            {
                case ValueType.Hex:
                case ValueType.Ip:
                    e.Handled = true;
                    break;
                case ValueType.Int:
                    if (!char.IsControl(e.KeyChar)
                        && !char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                    else if (char.IsDigit(e.KeyChar))
                    {
                        //检测输入的数是否超出范围
                        t = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, e.KeyChar.ToString()).Trim();
                        if (t.Length > 0)
                        {
                            long val;
                            if (!long.TryParse(t, out val) || val > ConfigItem.Range.Maximum)
                                e.Handled = true;
                        }
                    }
                    break;
                case ValueType.String:
                    if (ConfigItem.Range.Maximum > 0 && t.Length >= ConfigItem.Range.Maximum)
                    {
                        e.Handled = true;
                    }
                    break;
            }
            ZTools.Logger.Debug($"Key Pressed.{(ConfigItem == null ? " item null" : ConfigItem.Name)}");
        }

        private void LastColumnComboSelectionChanged(object sender, EventArgs e)
        {
            System.Drawing.Point currentcell = CurrentCellAddress;
            var c = sender as DataGridViewComboBoxEditingControl;

            ZTools.Logger.Debug($"Row:{CurrentCell.RowIndex.ToString()} Col:{CurrentCell.ColumnIndex.ToString()}" +
                $" Selected Index:{c.SelectedIndex.ToString()}");

            DataGridViewComboBoxCell cmb_cell = CurrentCell as DataGridViewComboBoxCell;
            if (cmb_cell != null && cmb_cell.Tag is ConfigItem && _GlobalOpt != null)
            {
                ConfigItem configItem = cmb_cell.Tag as ConfigItem;
                ZTools.Logger.Debug($"Name:{configItem.Name}:{configItem.ConfigItem_E.ToString()}");
                switch (configItem.ConfigItem_E)
                {
                    case ConfigItem_E.RS232_Baud:
                        { _SerialPortOpt.Baudrate = (Baudrate_E)(c.SelectedIndex + 1); }
                        break;
                    case ConfigItem_E.RS232_Parity:
                        { _SerialPortOpt.Parity = (Parity_E)(c.SelectedIndex + 1); }
                        break;
                    case ConfigItem_E.RS232_DataBits:
                        { _SerialPortOpt.DataBits = (DataBits_E)(c.SelectedIndex + 1); }
                        break;
                    case ConfigItem_E.RS232_StopBits:
                        { _SerialPortOpt.StopBits = (StopBits_E)(c.SelectedIndex + 1); }
                        break;
                    case ConfigItem_E.RS232_Enable:
                        { _SerialPortOpt.IsEnable = (c.SelectedIndex == 1); }
                        break;
                    case ConfigItem_E.RS232_Mode:
                        { _SerialPortOpt.CommMethod = (CommMethod_E)(c.SelectedIndex + 1); }
                        break;

                    case ConfigItem_E.NwkSvr_Mode:
                        { _TcpServerOpt.Enabled = (c.SelectedIndex == 1); }
                        break;

                    case ConfigItem_E.NwkClient_Mode:
                        {
                            _EthernetClient.TcpClients[0].Enabled = _EthernetClient.TcpClients[1].Enabled = (c.SelectedIndex == 1);
                            _EthernetClient.UdpClients[0].Enabled = _EthernetClient.UdpClients[1].Enabled = (c.SelectedIndex == 2);
                        }
                        break;
                    case ConfigItem_E.FTP_Enable:
                        { _FtpOutputOpt.BEnable = (c.SelectedIndex == 1); }
                        break;

                    case ConfigItem_E.FTP_AlwaysReq:
                        { _FtpOutputOpt.Opt.BKeepConnected = (c.SelectedIndex == 1); }
                        break;
                    case ConfigItem_E.FTP_PassiveMode:
                        { _FtpOutputOpt.Opt.BPassive = (c.SelectedIndex == 1); }
                        break;
                    case ConfigItem_E.FTP_SendAppend:
                        { _FtpOutputOpt.BAppendData = (c.SelectedIndex == 1); }
                        break;
                    case ConfigItem_E.Data_AppendLen:
                        { _DataFormatOpt.DataItemOpt.BAddDataLen = (c.SelectedIndex == 1); }
                        break;
                    case ConfigItem_E.Data_AppendChecksum:
                        { _DataFormatOpt.DataItemOpt.BAddChksum = (c.SelectedIndex == 1); }
                        break;
                    case ConfigItem_E.Timing_TestModeOnStartup:
                        { _TriggerOpt.BRunTestModeOnStartUp = (c.SelectedIndex == 1); }
                        break;
                    case ConfigItem_E.Timing_Mode:
                        { _TriggerOpt.TrigSignalOpt.TrigSignalE = (TrigSignalOpt.Types.TrigSignal_E)(c.SelectedIndex + 1); }
                        break;
                    case ConfigItem_E.Read_Mode:
                        { _TriggerOpt.TrigModeE = (TriggerOpt.Types.TrigMode_E)(c.SelectedIndex + 1); }
                        break;
                    case ConfigItem_E.Read_DataSentTiming:
                        { _TriggerOpt.DataSendTimeE = (TriggerOpt.Types.DataSendTime_E)(c.SelectedIndex + 1); }
                        break;
                    case ConfigItem_E.Grp_Mode:
                        { _GroupingOpt.GrpMode = (GroupingOpt.Types.GroupingMode_E)(c.SelectedIndex + 1); }
                        break;

                    case ConfigItem_E.Match_Enable:
                        {
                            _VerifyOpt.BEnableMatchLevel = (c.SelectedIndex == 1);
                        }
                        break;

                    case ConfigItem_E.DFmt_EnableJS:
                        { _DataFormatOpt.BUseScrpit = (c.SelectedIndex == 1); }
                        break;
                    case ConfigItem_E.Append_Symbology:
                        { _DataFormatOpt.DataItemOpt.BAddSymbology = (c.SelectedIndex == 1); }
                        break;
                    case ConfigItem_E.Append_BankID:
                        { _DataFormatOpt.DataItemOpt.BAddBankId = (c.SelectedIndex == 1); }
                        break;

                    case ConfigItem_E.Append_ScanCounter:
                        { _DataFormatOpt.DataItemOpt.BAddScanCnt = (c.SelectedIndex == 1); }
                        break;
                    case ConfigItem_E.Append_CodeCenter:
                        { _DataFormatOpt.DataItemOpt.BAddCodeCenter = (c.SelectedIndex == 1); }
                        break;
                    case ConfigItem_E.Append_ImageName:
                        { _DataFormatOpt.DataItemOpt.BAddImgFileName = (c.SelectedIndex == 1); }
                        break;
                    case ConfigItem_E.Append_ReadTime:
                        { _DataFormatOpt.DataItemOpt.BAddReadTime = (c.SelectedIndex == 1); }
                        break;

                    case ConfigItem_E.DataCmp_Mode:
                        { _MiscOpt.MiscOpt.CompareTypeE = (CompareType_E)(c.SelectedIndex + 1); }
                        break;
                    case ConfigItem_E.Input_Polarity:
                        { _InputOpt.InputOpt.Polarity = (Polarity_E)c.SelectedIndex + 1; }
                        break;
                    case ConfigItem_E.Input_Duration:
                        {
                            _InputOpt.InputOpt.DebounceTime = Convert.ToUInt16(c.Text);
                        }
                        break;
                    case ConfigItem_E.Input_Ch1_Function:
                        { _InChannel1.Funcs = (Event_E)(c.SelectedIndex + 1); }
                        break;
                    case ConfigItem_E.Input_Ch1_StartupEnable:
                        {
                            _InChannel1.TrigAtPowerOn = (c.SelectedIndex == 1);
                            System.Diagnostics.Debug.Write("TrigAtPowerOn:" + _InChannel1.TrigAtPowerOn);
                        }
                        break;
                    case ConfigItem_E.Input_Ch1_TestMode:
                        { _InChannel1.TestMode = (TestMode_E)(c.SelectedIndex + 1); }
                        break;

                    case ConfigItem_E.Output_TrgBusyEnable:
                        {
                            _OutputOpt.OutputOpt.BEnableBusy = (c.SelectedIndex == 1);
                        }
                        break;

                    case ConfigItem_E.Saving_OKImageMode:
                        { _ImageSavingOpt.OkImageSaving = (ImgSaving_E)(c.SelectedIndex + 1); }
                        break;
                    case ConfigItem_E.Saving_NGImageMode:
                        {
                            _ImageSavingOpt.NgImageSaving = (ImgSaving_E)(c.SelectedIndex + 1);
                        }
                        break;
                    case ConfigItem_E.Saving_ErrorImageMode:
                        {
                            _ImageSavingOpt.ErrImageSaving = (ImgSaving_E)(c.SelectedIndex + 1);
                        }
                        break;
                    case ConfigItem_E.Saving_UnstableImageMode:
                        { _ImageSavingOpt.UnstableImageSaving = (ImgSaving_E)(c.SelectedIndex + 1); }
                        break;
                    case ConfigItem_E.Saving_CapturedImageMode:
                        { _ImageSavingOpt.CamImageSaving = (ImgSaving_E)(c.SelectedIndex + 1); }
                        break;
                    case ConfigItem_E.Saving_ImgFormat:
                        { _ImageSavingOpt.ImageFormat = (ImageFormat_E)(c.SelectedIndex + 1); }
                        break;
                    case ConfigItem_E.Saving_Quality:
                        { _ImageSavingOpt.ImageQuality = c.SelectedIndex + 1; }
                        break;
                    case ConfigItem_E.Saving_Binning:
                        { _ImageSavingOpt.Binning = (Binning_E)(c.SelectedIndex + 1); }
                        break;
                    case ConfigItem_E.Saving_Mode:
                        { _ImageSavingOpt.SavingMode = (SavingMode_E)(c.SelectedIndex + 1); }
                        break;
                    case ConfigItem_E.SavingFtp_PassiveMode:
                        { _ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive = (c.SelectedIndex == 1); }
                        break;
                    case ConfigItem_E.SavingFtp_KeepConnect:
                        {
                            _ImageSavingOpt.FtpImageSavingOpt.Opt.BKeepConnected = (c.SelectedIndex == 1);
                        }
                        break;

                    case ConfigItem_E.Misc_DataWithEnter:
                        {
                            _MiscOpt.MiscOpt.BLockEnterBtn = (c.SelectedIndex == 1);
                        }
                        break;

                    case ConfigItem_E.FBus_Type:
                        { _FieldbusOpt.FieldbusType = (FieldbusOpt.Types.FieldbusType_E)(c.SelectedIndex + 1); }
                        break;

                    default:
                        break;

                }
            }
        }

        private void ConfigTableView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if ((sender as DataGridView).RectangleToScreen(_ZCellButton.Bounds).Contains(Control.MousePosition))
                return;

            if (_ZCellButton.Visible)
                _ZCellButton?.HideCellButton();

        }

        private void ConfigTableView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            ConfigItem item = cell.Tag as ConfigItem;

            if (item == null || item.Range == null)
                return;

            if (item.Range.ValueType == ValueType.Ip
                || item.Range.ValueType == ValueType.Hex
                || item.Range.ValueType == ValueType.Custom)
            {
                _ZCellButton?.DisplayCellButton(e.ColumnIndex, e.RowIndex);
            }

        }

        private void _ZCellButton_OnClick(object sender, ZCellButton.ClickEventArgs e)
        {
            var cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            ConfigItem item = cell.Tag as ConfigItem;

            if (item == null || cell.Value == null || item.Range == null)
                return;

            switch (item.Range.ValueType)
            {
                case ValueType.Ip:
                    DlgInputIPAddress fromInputIPAddress = new DlgInputIPAddress();
                    fromInputIPAddress.IPAddress = cell.Value.ToString();
                    if (fromInputIPAddress.ShowDialog() == DialogResult.OK)
                    {
                        cell.Value = fromInputIPAddress.IPAddress;
                        switch (item.ConfigItem_E)
                        {
                            case ConfigItem_E.Nwk_IP:
                                { _GlobalOpt.EthernetOpt.LocalNwkOpt.IpAddress = cell.Value.ToString(); }
                                break;
                            case ConfigItem_E.Nwk_SubMask:
                                { _GlobalOpt.EthernetOpt.LocalNwkOpt.Submask = cell.Value.ToString(); }
                                break;
                            case ConfigItem_E.Nwk_Gateway:
                                { _GlobalOpt.EthernetOpt.LocalNwkOpt.Gateway = cell.Value.ToString(); }
                                break;
                            case ConfigItem_E.NwkClient_TCPIP1:
                                { _EthernetClient.TcpClients[0].IpAddress = cell.Value.ToString(); }
                                break;
                            case ConfigItem_E.NwkClient_TCPIP2:
                                { _EthernetClient.TcpClients[1].IpAddress = cell.Value.ToString(); }
                                break;
                            case ConfigItem_E.NwkClient_UDPIP1:
                                { _EthernetClient.UdpClients[0].IpAddress = cell.Value.ToString(); }
                                break;
                            case ConfigItem_E.NwkClient_UDPIP2:
                                { _EthernetClient.UdpClients[1].IpAddress = cell.Value.ToString(); }
                                break;
                            case ConfigItem_E.FTP_IP:
                                { _FtpOutputOpt.Opt.IpAddress = cell.Value.ToString(); }
                                break;
                            case ConfigItem_E.SavingFtp_IPAddr:
                                {
                                    _ImageSavingOpt.FtpImageSavingOpt.Opt.IpAddress = cell.Value.ToString();
                                }
                                break;
                        }
                    }
                    break;
                case ValueType.Hex:
                    DlgInputHexString fromInputHexString = new DlgInputHexString(item.Range.Maximum);
                    fromInputHexString.HexString = BinaryConverter.HexStringToBinary(cell.Value.ToString());
                    if (fromInputHexString.ShowDialog() == DialogResult.OK)
                    {
                        cell.Value = ArrayEx.ToHexString(fromInputHexString.HexString, "");
                        Google.Protobuf.ByteString val = Google.Protobuf.ByteString.CopyFrom(BinaryConverter.HexStringToBinary(cell.Value.ToString()));
                        switch (item.ConfigItem_E)
                        {

                            case ConfigItem_E.Data_Prefix:
                                {
                                    _DataFormatOpt.Prefix = val;
                                }
                                break;
                            case ConfigItem_E.Data_Suffix:
                                { _DataFormatOpt.Suffix = val; }
                                break;
                            case ConfigItem_E.Data_Separator:
                                { _DataFormatOpt.PartitionMark = val; }
                                break;
                            case ConfigItem_E.Data_InnerSeparator:
                                { _DataFormatOpt.InterDelimiter = val; }
                                break;
                            case ConfigItem_E.Timing_TrigOnCmd:
                                {
                                    _TriggerOpt.TrigCommand = val;
                                }
                                break;
                            case ConfigItem_E.Timing_TrigOffCmd:
                                {
                                    _TriggerOpt.UntrigCommand = val;
                                }
                                break;
                            case ConfigItem_E.Read_ErrorString:
                                {
                                    _TriggerOpt.ErrReadMsg = val;
                                }
                                break;
                            case ConfigItem_E.DataCmp_Preset:
                                {
                                    _MiscOpt.MiscOpt.Preset = val;
                                }
                                break;
                        }
                    }
                    break;
                case ValueType.Custom:
                    ZTools.Logger.Error("暂不支持此类型");
                    break;
            }
        }


        private void Init()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                ConfigItem rs232Group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-485");
                _ConfigItems.Add(rs232Group);
                rs232Group.SubItems = new List<ConfigItem>();
                rs232Group.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-485 communication"));
                rs232Group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "Baud Rate", new[] { "9600", "19200", "38400", "57600", "115200" }, 0));
                rs232Group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "Data Bits", new string[] { "7", "8" }, 0));
                rs232Group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "Stop Bit", new string[] { "1", "2" }, 0));
                rs232Group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "Parity", new string[] { "None", "Even", "Odd" }, 0));

                rs232Group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "Communication method", new string[] { "None", "Pass Retry", "Ack/Nak" }, 0));


                ConfigItem nwkGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "Ethernet");
                _ConfigItems.Add(nwkGroup);

                ConfigItem ipGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP settings");
                nwkGroup.SubItems = new List<ConfigItem> { ipGroup };
                ipGroup.SubItems = new List<ConfigItem>();
                ipGroup.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP Address"));
                ipGroup.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "Subnet Mask"));
                ipGroup.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "Dafault Gateway"));

                ConfigItem serverGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "Ethernet data(server)");
                nwkGroup.SubItems.Add(serverGroup);
                serverGroup.SubItems = new List<ConfigItem>();
                serverGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "Communication method", new string[] { "Not used", "TCP" }, 0));
                serverGroup.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port(Waiting)"));

                ConfigItem clientGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "Ethernet data(client)");
                nwkGroup.SubItems.Add(clientGroup);
                clientGroup.SubItems = new List<ConfigItem>();
                clientGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "Communication method", new string[] { "Not used", "TCP", "UDP" }, 0));
                clientGroup.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port"));

                ConfigItem tcpGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP settings");
                clientGroup.SubItems = new List<ConfigItem> { clientGroup.SubItems[0], tcpGroup };
                tcpGroup.SubItems = new List<ConfigItem>();
                tcpGroup.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP address（Connection1）"));
                tcpGroup.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "Port（Connection1）"));
                tcpGroup.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP address（Connection2）"));
                tcpGroup.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "Port（Connection2）"));

                ConfigItem udpGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP settings");
                clientGroup.SubItems.Add(udpGroup);
                udpGroup.SubItems = new List<ConfigItem>();
                udpGroup.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP address（Connection1）"));
                udpGroup.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "Port（Connection1）"));
                udpGroup.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IPaddress（Connection2）"));
                udpGroup.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "Port（Connection2）"));

                ConfigItem fieldBusGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "Industrial Agreements");
                _ConfigItems.Add(fieldBusGroup);
                fieldBusGroup.SubItems = new List<ConfigItem>();
                fieldBusGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC communication protocol", new string[] { "Disable", "EthernetIP", "Profinet", "Modbus", "SSI" }, 0));

                ConfigItem operationGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "Operation");
                _ConfigItems.Add(operationGroup);


                ConfigItem timingGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "Working");
                operationGroup.SubItems = new List<ConfigItem>();
                operationGroup.SubItems.Add(timingGroup);
                timingGroup.SubItems = new List<ConfigItem>();
                timingGroup.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "Test mode on startup"));
                timingGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "Trigger Mode", new string[] { "Level Trigger", "Single pulse Trigger" }, 0));
                timingGroup.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "Trigger on command", 0, 64));
                timingGroup.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "Trigger off command", 0, 64));

                ConfigItem readingGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "Reading behavior");
                operationGroup.SubItems.Add(readingGroup);
                readingGroup.SubItems = new List<ConfigItem>();
                readingGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "Reading Mode", new string[] { "Single", "Continuous", "Burst read" }, 0));
                readingGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "Data Transmission", new string[] { "Send after read", "Send after Trigger off" }, 0));
                readingGroup.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "Read error string", 0, 64));

                // 2022-7-8 增加输入、输出、图像保存
                ConfigItem ioGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(ioGroup);
                ioGroup.SubItems = new List<ConfigItem>();
                ConfigItem ioInputGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input terminal");
                ioGroup.SubItems.Add(ioInputGroup);
                ioInputGroup.SubItems = new List<ConfigItem>();
                ioInputGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "Polarity", new string[] { "Norm.open", "Norm.closed" }, 0));
                ioInputGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "Duration (ms)", new string[] { "1", "2", "10" }, 0));

                string[] inputs = new[] { "Disable", "Trigger" };
                ioInputGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Input Function");
                ioGroup.SubItems.Add(ioInputGroup);
                ioInputGroup.SubItems = new List<ConfigItem>();
                ioInputGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "Function", inputs, 0));
                ioInputGroup.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "Power-on trigger"));
                ioInputGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "Test Mode", new string[] { "Readrate test", "Tact test" }, 0));

                ioInputGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "Output terminal");
                ioGroup.SubItems.Add(ioInputGroup);
                ioInputGroup.SubItems = new List<ConfigItem>();
                ioInputGroup.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "TRG BUSY at Power-On"));
                ioInputGroup.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "Duration (ms)", 1, 5000));

                ConfigItem saveImageGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "Saving Images");
                _ConfigItems.Add(saveImageGroup);
                saveImageGroup.SubItems = new List<ConfigItem>();
                saveImageGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK Image", new[] { "Disable", "Save to RAM", "Save to FTP" }, 0));
                saveImageGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error Image", new[] { "Disable", "Save to RAM", "Save to FTP" }, 0));
                saveImageGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "Format", new[] { "BMP", "JPEG" }, 0));
                saveImageGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "Image save mode", new[] { "Save the latest image", "Save images after Trigger input on", "Save images before Trigger input off" }, 0));
                saveImageGroup.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "Count", 1, 32));

                ConfigItem imgFtpGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "Image save FTP Settings");
                saveImageGroup.SubItems.Add(imgFtpGroup);
                imgFtpGroup.SubItems = new List<ConfigItem>();
                imgFtpGroup.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP address"));
                imgFtpGroup.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "User name", 0, 64));
                imgFtpGroup.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "Password", 0, 64));

                saveImageGroup.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "Device name", 0, 64));

                foreach (Control item in this.Controls)
                {
                    item.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
            }
            else
            {
                ConfigItem rs232Group = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_RS232, "RS-485");
                _ConfigItems.Add(rs232Group);
                rs232Group.SubItems = new List<ConfigItem>();
                rs232Group.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.RS232_Enable, "RS-485通信"));
                rs232Group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "波特率", new[] { "9600", "19200", "38400", "57600", "115200" }, 0));
                rs232Group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_DataBits, "数据位", new string[] { "7", "8" }, 0));
                rs232Group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_StopBits, "停止位", new string[] { "1", "2" }, 0));
                rs232Group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Parity, "校验位", new string[] { "无", "偶校验", "奇校验" }, 0));

                rs232Group.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Mode, "通信模式", new string[] { "None", "Pass Retry", "Ack/Nak" }, 0));


                ConfigItem nwkGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Nwk, "以太网");
                _ConfigItems.Add(nwkGroup);

                ConfigItem ipGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Local, "IP设置");
                nwkGroup.SubItems = new List<ConfigItem> { ipGroup };
                ipGroup.SubItems = new List<ConfigItem>();
                ipGroup.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP地址"));
                ipGroup.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_SubMask, "子网掩码"));
                ipGroup.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_Gateway, "网关"));

                ConfigItem serverGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Server, "数据Server");
                nwkGroup.SubItems.Add(serverGroup);
                serverGroup.SubItems = new List<ConfigItem>();
                serverGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkSvr_Mode, "通信方式", new string[] { "禁用", "TCP" }, 0));
                serverGroup.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));

                ConfigItem clientGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Client, "数据Client");
                nwkGroup.SubItems.Add(clientGroup);
                clientGroup.SubItems = new List<ConfigItem>();
                clientGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.NwkClient_Mode, "通信方式", new string[] { "禁用", "TCP", "UDP" }, 0));
                clientGroup.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "TCP端口号"));

                ConfigItem tcpGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "TCP设置");
                clientGroup.SubItems = new List<ConfigItem> { clientGroup.SubItems[0], tcpGroup };
                tcpGroup.SubItems = new List<ConfigItem>();
                tcpGroup.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP1, "IP地址（连接1）"));
                tcpGroup.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort1, "端口号（连接1）"));
                tcpGroup.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_TCPIP2, "IP地址（连接2）"));
                tcpGroup.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_TCPPort2, "端口号（连接2）"));

                ConfigItem udpGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP3_TCP, "UDP设置");
                clientGroup.SubItems.Add(udpGroup);
                udpGroup.SubItems = new List<ConfigItem>();
                udpGroup.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP1, "IP地址（连接1）"));
                udpGroup.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort1, "端口号（连接1）"));
                udpGroup.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.NwkClient_UDPIP2, "IP地址（连接2）"));
                udpGroup.SubItems.Add(ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkClient_UDPPort2, "端口号（连接2）"));

                ConfigItem fieldBusGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_FieldBus, "工业协议");
                _ConfigItems.Add(fieldBusGroup);
                fieldBusGroup.SubItems = new List<ConfigItem>();
                fieldBusGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.FBus_Type, "PLC通信协议", new string[] { "禁用", "EthernetIP", "Profinet", "Modbus", "SSI" }, 0));

                ConfigItem operationGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_Operation, "操作模式");
                _ConfigItems.Add(operationGroup);


                ConfigItem timingGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Timing, "触发器输入");
                operationGroup.SubItems = new List<ConfigItem>();
                operationGroup.SubItems.Add(timingGroup);
                timingGroup.SubItems = new List<ConfigItem>();
                timingGroup.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Timing_TestModeOnStartup, "上电启动测试模式"));
                timingGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Timing_Mode, "触发方式", new string[] { "电平", "单脉冲" }, 0));
                timingGroup.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOnCmd, "触发开命令字符", 0, 64));
                timingGroup.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Timing_TrigOffCmd, "触发关命令字符", 0, 64));

                ConfigItem readingGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Read, "读取操作");
                operationGroup.SubItems.Add(readingGroup);
                readingGroup.SubItems = new List<ConfigItem>();
                readingGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_Mode, "读取模式", new string[] { "单个读取", "连续读取", "突发模式" }, 0));
                readingGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Read_DataSentTiming, "数据发送时间", new string[] { "读取后发送", "关闭时间后发送" }, 0));
                readingGroup.SubItems.Add(ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Read_ErrorString, "读取错误字符串", 0, 64));

                // 2022-7-8 增加输入、输出、图像保存
                ConfigItem ioGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_IO, "I/O");
                _ConfigItems.Add(ioGroup);
                ioGroup.SubItems = new List<ConfigItem>();
                ConfigItem ioInputGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子通用");
                ioGroup.SubItems.Add(ioInputGroup);
                ioInputGroup.SubItems = new List<ConfigItem>();
                ioInputGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Polarity, "极性", new string[] { "常开", "常闭" }, 0));
                ioInputGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Duration, "持续时间 ms", new string[] { "1", "2", "10" }, 0));

                string[] inputs = new[] { IDManager.Properties.Resources.CFG_DISABLE, IDManager.Properties.Resources.INTERM_TIMING };
                ioInputGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输入端子");
                ioGroup.SubItems.Add(ioInputGroup);
                ioInputGroup.SubItems = new List<ConfigItem>();
                ioInputGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_Function, "功能", inputs, 0));
                ioInputGroup.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Input_Ch1_StartupEnable, "启动时状态"));
                ioInputGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Input_Ch1_TestMode, "测试模式", new string[] { "读取率测试", "节拍测试" }, 0));

                ioInputGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_Input, "输出端子");
                ioGroup.SubItems.Add(ioInputGroup);
                ioInputGroup.SubItems = new List<ConfigItem>();
                ioInputGroup.SubItems.Add(ConfigItemHelper.EnableDisable(ConfigItem_E.Output_TrgBusyEnable, "上电时TRG BUSY"));
                ioInputGroup.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Output_Duration, "持续时间 ms", 1, 5000));

                ConfigItem saveImageGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP_SaveImage, "图像保存");
                _ConfigItems.Add(saveImageGroup);
                saveImageGroup.SubItems = new List<ConfigItem>();
                saveImageGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_OKImageMode, "OK图像", new[] { "不保存", "保存RAM", "保存到FTP" }, 0));
                saveImageGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ErrorImageMode, "Error图像", new[] { "不保存", "保存RAM", "保存到FTP" }, 0));
                saveImageGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_ImgFormat, "图像格式", new[] { "BMP", "JPEG" }, 0));
                saveImageGroup.SubItems.Add(ConfigItemHelper.ComboBoxList(ConfigItem_E.Saving_Mode, "图像保存模式", new[] { "保存最后一张", "保存触发开始指定数量", "保存触发结束前指定数量" }, 0));
                saveImageGroup.SubItems.Add(ConfigItemHelper.CreateIntCtrl(ConfigItem_E.Saving_ImageCnt, "保存图像数量", 1, 32));

                ConfigItem imgFtpGroup = ConfigItemHelper.CreateGroupItem(ConfigItem_E.GRP2_SavingImgFTP, "图像保存FTP设置");
                saveImageGroup.SubItems.Add(imgFtpGroup);
                imgFtpGroup.SubItems = new List<ConfigItem>();
                imgFtpGroup.SubItems.Add(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.SavingFtp_IPAddr, "IP地址"));
                imgFtpGroup.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_User, "用户名", 0, 64));
                imgFtpGroup.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.SavingFtp_Pwd, "密码", 0, 64));

                saveImageGroup.SubItems.Add(ConfigItemHelper.CreateString(ConfigItem_E.Misc_ReaderName, "读码器名称", 0, 64));
            }

            UpdateUI(_ConfigItems);
        }

        private void CreateSubItems(AdvancedDataGridView.TreeGridNode root, ConfigItem item)
        {
            if (item == null) return;
            Font boldFont = new Font(DefaultCellStyle.Font, FontStyle.Bold);
            {
                if (!item.IsGroupTitle)
                {
                    var node = (root == null) ? Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item)) :
                        root.Nodes.AddCellCtrl(item.Name, _DataGridViewCellFactory.CreateDataGridViewCell(item));

                    node.ReadOnly = (item.Range.ValueType == ValueType.Ip 
                        || item.Range.ValueType == ValueType.Hex) 
                        || item.Range.ValueType == ValueType.Custom;
                }
                else
                {
                    AdvancedDataGridView.TreeGridNode node = root == null ? Nodes.Add(item.Name) : root.Nodes.Add(item.Name);
                    node.ImageIndex = 0;
                    node.DefaultCellStyle.Font = boldFont;
                    node.DefaultCellStyle.BackColor = Color.LightGray;
                    node.ReadOnly = true;
                    foreach (var i in item.SubItems)
                    {
                        CreateSubItems(node, i);
                    }
                }
            }
        }

        private void UpdateUI(List<ConfigItem> configItems)
        {
            foreach (ConfigItem item in configItems)
            {
                CreateSubItems(null, item);
            }

            foreach (AdvancedDataGridView.TreeGridNode node in Nodes)
            {
                ExpandNode(node);
                foreach (AdvancedDataGridView.TreeGridNode subNode in node.Nodes)
                {
                    ExpandNode(subNode);
                    foreach (AdvancedDataGridView.TreeGridNode sub1Node in subNode.Nodes)
                    {
                        ExpandNode(sub1Node);
                    }
                }
            }
        }

        private void ConfigTableView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;

        }
    }
}
#endif
