/*
 * Implements one wizard step as a WinForms control that edits the Ethernet or fieldbus settings
 * held in a GlobalOpt. It shows the panel for the current step: EIP, Profinet, Modbus, SSI, the
 * TCP/UDP client targets or the TCP server port. The caller assigns Settings and then calls
 * InitalizeStep, which records the step, picks the visible panel and fills the controls from
 * _config. CheckIPEnable and SetInputParam then branch on that same recorded step, so they must
 * run after InitalizeStep. SetInputParam copies the edited values into the config passed to it,
 * which need not be _config. The constructor builds the controls and, for the "en" language
 * setting, replaces the Chinese designer texts with English ones.
 */
using System;
using Point = System.Drawing.Point;
using System.Collections.Generic;
using IDManager.ZComponent;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.CommonUtility;
using System.Linq;
using IDManager.View.Ethernet.Detail;
using ZTools;
using System.Net.Sockets;
using Ixtelin.Reader;

namespace IDManager.View.Ethernet
{
    internal class UCStep4 : UserControl
    {
        const int PLC_KVSTUDIO_PORT = 8502;
        const int PLC_MCPRO_PORT = 5000;
        const int PLC_OMRON_PORT = 9600;
        const int PLC_OMRON_UDP_PORT = 9600;
        Label _labelCommType;
        TextBox _textCommType;
        Panel _panelProtocol;
        Panel _panelEip;
        RadioButton _radioEIPByteSwapOFF;
        RadioButton _radioEipHandShakeON;
        Label _lbOutScale;
        RadioButton _radioEIPByteSwapON;
        RadioButton _radioEipHandshakeOFF;
        NumericTextBox _ntbOutput;
        Label _lbOutSize;
        Label _lbInScale;
        NumericTextBox _ntbInput;
        Label _lbInSize;
        Label _labelByteSwapTitle;
        Label _labelEipHandshake;
        Panel _panelProfinet;
        TextBox _tbDeviceName;
        Label _lbDeviceName;
        RadioButton _radioProfiHandShakeON;
        Label _labelProfinetHandShake;
        RadioButton _radioProfiHandShakeOFF;
        Panel _panelReadTCP;
        CheckBox _chkCopy2PC2;
        Label _labelIPPortTitle;
        IDManager.Midware.UITools.IPAddressInputView _ipAddressInputView1st;
        NumericTextBox _textSrvConnectPort;
        Label _textSrvIP1stText;
        Label _textSrvPortNo1stText;
        Label _labelTextConnect2nd;
        Midware.UITools.IPAddressInputView _ipAddressInputView2nd;
        NumericTextBox _textSrvConnectPort2nd;
        Label _labelIPAddress2nd;
        Label _textSrvPortNo2ndText;
        Panel _panelServTCP;
        Label _labelcommTitle;
        Label _labelComPort;
        NumericTextBox _textBoxCmdPort;
        Panel _panelSrv2nd;
        Panel _panelEipHandshake;
        Panel _panelByteSwap;
        Panel panel1;
        Panel _panelModbus;
        Panel _panelSSI;
        RadioButton _radioModbusMaster;
        IDManager.Midware.UITools.IPAddressInputView _ipAddrSlaveModbus;
        Label label2;
        RadioButton _radioModbusSlave;
        Label label5;
        Label label4;
        NumericTextBox _numTxtOffserModbus;
        NumericTextBox _numTxtPortModbus;
        Label label11;
        Label label8;
        Label label10;
        Label label7;
        Label label9;
        Label label6;
        CustomComboBox _cbxSSIBits;
        CustomComboBox _cbxSSIEncode;
        CustomComboBox _cbxSSIErrorBit;
        CustomComboBox _cbxSSIResolution;
        CustomComboBox _cbxSSICRC;
        CustomComboBox _cbxSSICycle;


        /// <summary>
        /// Backing store for Settings, and the only source InitalizeStep reads from. SetInputParam
        /// never reads it; it writes to its own argument.
        /// </summary>
        GlobalOpt _config;
        public GlobalOpt Settings { get => _config; set => _config = value; }

        public MslMode SelectingMslMode { get; set; }

        public bool IsOutDataLimitOff { get; set; } = false;

        /// <summary>
        /// Step recorded by the last InitalizeStep call. Panel visibility, the checks in
        /// CheckIPEnable and the config section written by SetInputParam all switch on this value.
        /// Until InitalizeStep runs it holds the enum's default.
        /// </summary>
        StepType_E _nowStep;
        ConnectType _nowConnect;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        private void _textBoxCmdPort_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel)
            {
            }
        }
        private void _tbDeviceName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel)
            {
            }
        }
        private void _textReadConnectPort_ValueChanged(object sender, EventArgs e)
        {
        }
        private void _numTxtOffserModbus_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel)
            {
            }
        }
        private void _numTxtOffserModbus_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Holds the connect type from the most recent InitalizeStep call and is assigned as that
        /// method's last step.
        /// </summary>
        ConnectType _lastConnectType = ConnectType.None;
        /// <summary>
        /// SetLanControl has to run after InitializeComponent, because it writes to controls that
        /// stay null until the designer code creates them.
        /// </summary>
        public UCStep4()
        {
            InitializeComponent();
            SetLanControl();
        }
        /// <summary>
        /// Only the "en" setting changes texts and items; any other value keeps the Chinese texts
        /// from InitializeComponent. The final loop runs for every language.
        /// </summary>
        public void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en") // English
            {
                _labelCommType.Text = "Communication protocol";
                _labelCommType.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _radioEipHandShakeON.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _radioEipHandshakeOFF.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _lbOutSize.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _lbInSize.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _labelByteSwapTitle.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _labelEipHandshake.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _radioEIPByteSwapOFF.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _radioEIPByteSwapON.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _radioEipHandShakeON.Text = "Enable";
                _radioEipHandshakeOFF.Text = "Disable";
                _lbOutSize.Text = "Output assmbly data size(receiving)";
                _lbInSize.Text = "Input assmbly data size(sending)";
                _labelByteSwapTitle.Text = "Byte Swappig";
                _labelEipHandshake.Text = "Data handshake";
                _radioEIPByteSwapOFF.Text = "Disable(ROCKWELL)";
                _radioEIPByteSwapON.Text = "Enable(KEYENCE、OMRON)";
                _radioProfiHandShakeOFF.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _radioProfiHandShakeON.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _lbDeviceName.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _labelProfinetHandShake.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _labelTextConnect2nd.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _textSrvPortNo2ndText.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _labelIPAddress2nd.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _chkCopy2PC2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _labelIPPortTitle.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _textSrvIP1stText.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _textSrvPortNo1stText.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _radioProfiHandShakeOFF.Text = "Disable";
                _radioProfiHandShakeON.Text = "Enable";
                _lbDeviceName.Text = "Device name";
                _labelProfinetHandShake.Text = "Data handshake";
                _labelTextConnect2nd.Text = "Output the IP address and port number of target 2";
                _textSrvPortNo2ndText.Text = "Port number";
                _labelIPAddress2nd.Text = "IP address";
                _chkCopy2PC2.Text = "Output the same data to another PC or PLC";
                _labelIPPortTitle.Text = "Data output target IP address and port number";
                _textSrvIP1stText.Text = "IP address";
                _textSrvPortNo1stText.Text = "Port number";
                _labelcommTitle.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _labelComPort.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _radioModbusSlave.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                label5.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                label4.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _radioModbusMaster.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                label2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                label11.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                label8.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                label10.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                label7.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                label9.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                label6.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _cbxSSIErrorBit.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _cbxSSICRC.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _cbxSSIBits.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _cbxSSIEncode.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _lbInScale.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _lbOutScale.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                _labelcommTitle.Text = "Communication settings";
                _labelComPort.Text = "Port number";
                _radioModbusSlave.Text = "Modbus slave station";
                label5.Text = "Offset value";
                label4.Text = "Port number";
                _radioModbusMaster.Text = "Modbus master station";
                label2.Text = "IP address of the slave PLC";
                label11.Text = "SSI protocol types";
                label8.Text = "SSI position value digits";
                label10.Text = "SSI error bits";
                label7.Text = "Position resolution";
                label9.Text = "SS main period";
                label6.Text = "SSI measurement coding";
                // Clearing and refilling these four SSI lists removes any selection. The
                // constructor calls this before InitalizeStep, so selections loaded from config
                // are not lost. The English items are listed in the same order as the designer
                // items, which keeps the index-to-enum mapping in SetInputParam and InitalizeStep
                // unchanged. The resolution and cycle lists are not replaced.
                _cbxSSIErrorBit.Items.Clear();
                _cbxSSICRC.Items.Clear();
                _cbxSSIBits.Items.Clear();
                _cbxSSIEncode.Items.Clear();
                _cbxSSIErrorBit.Items.AddRange(new Object[] {
                        "No error bit output",
                        "Output with error bit (high valid)" ,
                        "Output with error bit (low valid)" });
                _cbxSSICRC.Items.AddRange(new Object[] {
                        "Without CRC check",
                        "With CRC check"});
                _cbxSSIBits.Items.AddRange(new Object[] {
                        "24-bit",
                        "25-bit",
                        "26-bit",
                        "27-bit"});
                _cbxSSIEncode.Items.AddRange(new Object[] {
                        "Gray code",
                        "Binary"});
            }
            // Iterates only the direct children, which are the seven top-level panels. Nested
            // controls with no font of their own, such as the SSI labels, inherit Arial through
            // their panel. Controls given an explicit font in InitializeComponent keep that font
            // unless the "en" branch above reset it.
            foreach (Control control in this.Controls)
            {
                control.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            }
        }

        /// <summary>
        /// Returns false after showing a warning when a required address is one that
        /// EthernetPanelUtility.IsEmptyAddress reports as empty. Steps other than Modbus and the
        /// two client steps always pass.
        /// </summary>
        public Boolean CheckIPEnable()
        {
            switch (_nowStep)
            {
                case StepType_E.Step4Modbus:
                    {
                        // The slave address is needed only in master mode; a Modbus slave does not
                        // use the slave address, so it is never checked there.
                        if (_radioModbusMaster.Checked && EthernetPanelUtility.IsEmptyAddress(_ipAddrSlaveModbus.IPAddress.GetAddressBytes()))
                        {
                            ShowMessage.Warn("IP不能为空", Program.ApplicationName);
                            return false;
                        }
                    }
                    break;
                case StepType_E.Step4TCPClient:
                case StepType_E.Step4UDPClient:
                    {
                        if (EthernetPanelUtility.IsEmptyAddress(_ipAddressInputView1st.IPAddress.GetAddressBytes()))
                        {
                            ShowMessage.Warn("IP不能为空", Program.ApplicationName);
                            return false;
                        }
                        // The second target is checked only when output to a second PC or PLC is
                        // ticked, which matches SetInputParam enabling that target only in that
                        // case.
                        if (_chkCopy2PC2.Checked == true)
                        {
                            if (EthernetPanelUtility.IsEmptyAddress(_ipAddressInputView2nd.IPAddress.GetAddressBytes()))
                            {
                                ShowMessage.Warn("IP 2不能为空", Program.ApplicationName);
                                return false;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Copies the controls of the current step into config. A null config is logged and nothing
        /// is written. Each fieldbus section is filled only if it already exists; FieldbusOpt is
        /// created when missing, but the EIP, Profinet, Modbus and SSI sections inside it are not.
        /// </summary>
        public void SetInputParam(GlobalOpt config, bool isApply)
        {
            if (config == null)
            {
                Logger.Error("config == null");
                return;
            }
            if (config.EthernetOpt.FieldbusOpt == null)
            {
                config.EthernetOpt.FieldbusOpt = new Ixtelin.Reader.Net.Fbus.FieldbusOpt();
            }
            switch (_nowStep)
            {
                case StepType_E.Step4EIP:
                    {
                        if (config.EthernetOpt.FieldbusOpt.EthernetIPOpt != null)
                        {
                            config.EthernetOpt.FieldbusOpt.EthernetIPOpt.EnableHandshake = _radioEipHandShakeON.Checked;
                            config.EthernetOpt.FieldbusOpt.EthernetIPOpt.BytesSwapped = _radioEIPByteSwapON.Checked;
                            config.EthernetOpt.FieldbusOpt.EthernetIPOpt.InputSize = (int)_ntbInput.Value;
                            config.EthernetOpt.FieldbusOpt.EthernetIPOpt.OutputSize = (int)_ntbOutput.Value;
                        }
                    }
                    break;
                case StepType_E.Step4Profinet:
                    {
                        if (config.EthernetOpt.FieldbusOpt.ProfinetOpt != null)
                        {
                            config.EthernetOpt.FieldbusOpt.ProfinetOpt.EnableHandshake = _radioProfiHandShakeON.Checked;
                            config.EthernetOpt.FieldbusOpt.ProfinetOpt.DevName = _tbDeviceName.Text;
                        }
                    }
                    break;
                case StepType_E.Step4Modbus:
                    {
                        if (config.EthernetOpt.FieldbusOpt.ModbusOpt != null)
                        {
                            var modbusOpt = config.EthernetOpt.FieldbusOpt.ModbusOpt;
                            modbusOpt.IsMaster = _radioModbusMaster.Checked;
                            // Written even in slave mode, so the slave address field is saved
                            // whatever the master/slave choice.
                            modbusOpt.MasterOpt.SlaveIPAddress = _ipAddrSlaveModbus.IPAddress.ToString();
                            modbusOpt.SlaveOpt.Port = (uint)_numTxtPortModbus.Value;
                            modbusOpt.SlaveOpt.Offset = (int)_numTxtOffserModbus.Value;

                        }
                    }
                    break;
                case StepType_E.Step4SSI:
                    {
                        if (config.EthernetOpt.FieldbusOpt.SsiOpt != null)
                        {
                            var ssiOpt = config.EthernetOpt.FieldbusOpt.SsiOpt;
                            // Each combo index is shifted by one to get the enum value, so list
                            // item 0 becomes enum value 1, and no selection (-1) becomes 0. For
                            // example, the second encode item at index 1 stores Encode_E value 2.
                            // InitalizeStep subtracts the one again when loading.
                            ssiOpt.Encode = (Ixtelin.Reader.Net.Fbus.SSIOpt.Types.Encode_E)(_cbxSSIEncode.SelectedIndex >= 0 ? (_cbxSSIEncode.SelectedIndex + 1) : 0);
                            ssiOpt.Resolution = (Ixtelin.Reader.Net.Fbus.SSIOpt.Types.Resolution_E)(_cbxSSIResolution.SelectedIndex >= 0 ? (_cbxSSIResolution.SelectedIndex + 1) : 0);
                            ssiOpt.PosBits = (Ixtelin.Reader.Net.Fbus.SSIOpt.Types.PosBits)(_cbxSSIBits.SelectedIndex >= 0 ? (_cbxSSIBits.SelectedIndex + 1) : 0);
                            ssiOpt.Freq = (Ixtelin.Reader.Net.Fbus.SSIOpt.Types.Freq_E)(_cbxSSICycle.SelectedIndex >= 0 ? (_cbxSSICycle.SelectedIndex + 1) : 0);
                            // The error-bit choice is stored as the raw index, with no shift:
                            // index 0 stores 0, and no selection stores -1.
                            ssiOpt.OutputErrBit = _cbxSSIErrorBit.SelectedIndex;
                            // Only the second item, index 1, turns CRC on; index 0 and no
                            // selection both give false.
                            ssiOpt.EnableCRC = _cbxSSICRC.SelectedIndex == 1 ? true : false;

                        }
                    }
                    break;
                case StepType_E.Step4TCPClient:
                case StepType_E.Step4UDPClient:
                    {
                        if (config.EthernetOpt != null && config.EthernetOpt.EthernetClientOpt != null)
                        {
                            var clientOpt = config.EthernetOpt.EthernetClientOpt;
                            Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt opt1st, opt2nd;
                            // The TCP and UDP lists are each padded to at least two entries, so
                            // indices 0 and 1 always exist. The first entry is the main output
                            // target and the second is the optional copy target.
                            if (_nowStep == StepType_E.Step4TCPClient)
                            {
                                while (clientOpt.TcpClients.Count < 2) clientOpt.TcpClients.Add(new Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt());
                                opt1st = clientOpt.TcpClients[0];
                                opt2nd = clientOpt.TcpClients[1];
                            }
                            else
                            {
                                while (clientOpt.UdpClients.Count < 2) clientOpt.UdpClients.Add(new Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt());
                                opt1st = clientOpt.UdpClients[0];
                                opt2nd = clientOpt.UdpClients[1];
                            }
                            // The first target is always enabled for client steps; CheckIPEnable
                            // is what rejects an empty address for it.
                            opt1st.Enabled = true;
                            opt1st.IpAddress = _ipAddressInputView1st.IPAddress.ToString();
                            opt1st.Port = (uint)_textSrvConnectPort.Value;
                            if (isApply == true)
                            {
                                if (_chkCopy2PC2.Checked == true)
                                {
                                    opt2nd.Enabled = true;
                                    opt2nd.IpAddress = _ipAddressInputView2nd.IPAddress.ToString();
                                    opt2nd.Port = (uint)_textSrvConnectPort2nd.Value;
                                }
                                else
                                {
                                    opt2nd.Enabled = false;
                                    opt2nd.IpAddress = "0.0.0.0";
                                    opt2nd.Port = 10000;
                                }
                            }
                            else
                            {
                                // When isApply is false, the second target's address and port are
                                // still copied but its Enabled flag is left as it was, so the
                                // current on/off state is not changed.
                                opt2nd.IpAddress = _ipAddressInputView2nd.IPAddress.ToString();
                                opt2nd.Port = (uint)_textSrvConnectPort2nd.Value;
                            }
                        }
                    }
                    break;
                case StepType_E.Step4TCPSvr:
                    {
                        if (config.EthernetOpt != null && config.EthernetOpt.EthernetServerOpt != null)
                        {
                            // Choosing the TCP server step always enables the server; the port
                            // comes from the box, which the designer limits to 1–65535.
                            config.EthernetOpt.EthernetServerOpt.TcpServerOpt.Enabled = true;
                            config.EthernetOpt.EthernetServerOpt.TcpServerOpt.Port = (uint)_textBoxCmdPort.Value;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// isTiming is not read here. Visibility and the protocol text are updated before the null
        /// check on _config, so the right panel appears even when no config is set. All sections
        /// present in _config are loaded, not only the one for the current step.
        /// </summary>
        public void InitalizeStep(StepType_E nowStep, ConnectType type, bool isTiming)
        {
            _nowStep = nowStep;
            _nowConnect = type;

            ControlEnable();
            _textCommType.Text = EthernetPanelUtility.GetConnectTypeText(type);
            if (_config is null) return;
            // Any exception is logged and swallowed. Controls set before the failing line keep
            // their new values and the rest keep their old ones, for example when IPAddress.Parse
            // meets a malformed address string.
            try
            {
                #region 获取初始值
                if (_config.EthernetOpt.FieldbusOpt != null)
                {
                    var eipOpt = _config.EthernetOpt.FieldbusOpt.EthernetIPOpt;
                    if (eipOpt != null)
                    {
                        // EnableHandshake is cast directly to bool, while the lines below go
                        // through Convert.ToBoolean; for a non-null eipOpt both give the stored
                        // flag.
                        _radioEipHandShakeON.Checked = (bool)eipOpt?.EnableHandshake;
                        _radioEipHandshakeOFF.Checked = !_radioEipHandShakeON.Checked;
                        {
                            // The limits are set before Value, so the loaded size is assigned
                            // under the 40–1400 input and 4–1400 output ranges that the labels
                            // show, not the designer's 0–100.
                            _ntbInput.Maximum = 1400;
                            _ntbInput.Minimum = 40;
                            _ntbInput.Value = (int)eipOpt?.InputSize;
                            _ntbInput.AppName = Program.ApplicationName;
                        }
                        {
                            _ntbOutput.Maximum = 1400;
                            _ntbOutput.Minimum = 4;
                            _ntbOutput.Value = (int)eipOpt?.OutputSize;
                            _ntbOutput.AppName = Program.ApplicationName;
                        }
                        _radioEIPByteSwapON.Checked = Convert.ToBoolean(eipOpt?.BytesSwapped);
                        _radioEIPByteSwapOFF.Checked = !_radioEIPByteSwapON.Checked;
                    }

                    var profinetOpt = _config.EthernetOpt.FieldbusOpt.ProfinetOpt;
                    if (profinetOpt != null)
                    {
                        _radioProfiHandShakeON.Checked = Convert.ToBoolean(profinetOpt?.EnableHandshake);
                        _radioProfiHandShakeOFF.Checked = !_radioProfiHandShakeON.Checked;
                        _tbDeviceName.MaxLength = 128;
                        _tbDeviceName.Text = profinetOpt?.DevName;
                    }

                    var modbusOpt = _config.EthernetOpt.FieldbusOpt.ModbusOpt;
                    if (modbusOpt != null)
                    {
                        _radioModbusMaster.Checked = modbusOpt?.IsMaster == true;
                        _radioModbusSlave.Checked = !_radioModbusMaster.Checked;
                        var ip = modbusOpt?.MasterOpt.SlaveIPAddress;
                        _ipAddrSlaveModbus.IPAddress = IPAddress.Parse(ip.Length == 0 ? "0.0.0.0" : ip);
                        _numTxtPortModbus.Value = (int)(modbusOpt?.SlaveOpt?.Port);
                        _numTxtOffserModbus.Value = (int)(modbusOpt?.SlaveOpt?.Offset);
                    }

                    var ssiOpt = _config.EthernetOpt.FieldbusOpt.SsiOpt;
                    if (ssiOpt != null)
                    {
                        // Reverses the +1 shift from SetInputParam: a stored value of 1 selects
                        // item 0, and a stored 0 gives index -1, which leaves the combo with no
                        // selection. The error-bit index is restored without a shift, and CRC on
                        // selects item 1.
                        _cbxSSIResolution.SelectedIndex = (int)(ssiOpt?.Resolution) - 1;
                        _cbxSSIBits.SelectedIndex = (int)(ssiOpt?.PosBits) - 1;
                        _cbxSSICycle.SelectedIndex = (int)(ssiOpt?.Freq) - 1;
                        _cbxSSICRC.SelectedIndex = ssiOpt?.EnableCRC == true ? 1 : 0;
                        _cbxSSIEncode.SelectedIndex = (int)(ssiOpt?.Encode) - 1;
                        _cbxSSIErrorBit.SelectedIndex = (int)(ssiOpt?.OutputErrBit);
                    }
                }
                if (_config.EthernetOpt != null && _config.EthernetOpt.EthernetClientOpt != null)
                {
                    var clientOpt = _config.EthernetOpt.EthernetClientOpt;
                    Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt opt1st, opt2nd;
                    // Any step other than TCP client, including fieldbus steps, pads and loads the
                    // UDP list. That means a call for an EIP step can add entries to _config's UDP
                    // client list.
                    if (nowStep == StepType_E.Step4TCPClient)
                    {
                        while (clientOpt.TcpClients.Count < 2) clientOpt.TcpClients.Add(new Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt());
                        opt1st = clientOpt.TcpClients[0];
                        opt2nd = clientOpt.TcpClients[1];
                    }
                    else
                    {
                        while (clientOpt.UdpClients.Count < 2) clientOpt.UdpClients.Add(new Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt());
                        opt1st = clientOpt.UdpClients[0];
                        opt2nd = clientOpt.UdpClients[1];
                    }
                    _ipAddressInputView1st.IPAddress = IPAddress.Parse(opt1st.IpAddress.Length == 0 ? "0.0.0.0" : opt1st.IpAddress);
                    _textSrvConnectPort.Value = (int)opt1st.Port;
                    _textSrvConnectPort.AppName = Program.ApplicationName;
                    // Setting Checked raises CheckedChanged only when the value actually changes,
                    // and that event updates the second-target panel.
                    _chkCopy2PC2.Checked = (bool)opt2nd.Enabled;
                    _ipAddressInputView2nd.IPAddress = IPAddress.Parse(opt2nd.IpAddress.Length == 0 ? "0.0.0.0" : opt2nd.IpAddress);
                    _textSrvConnectPort2nd.Value = (int)opt2nd.Port;
                }
                if (_config.EthernetOpt != null && _config.EthernetOpt.EthernetServerOpt != null)
                {
                    var tcpSvrOpt = _config.EthernetOpt.EthernetServerOpt.TcpServerOpt;
                    if (tcpSvrOpt != null)
                    {
                        _textSrvConnectPort2nd.AppName = Program.ApplicationName;
                        _textBoxCmdPort.Value = (int)tcpSvrOpt.Port;
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString());
            }
            // Placed outside the try block so the command port box gets its application name even
            // when loading failed.
            _textBoxCmdPort.AppName = Program.ApplicationName;
            switch (_nowStep)
            {
                case StepType_E.Step4TCPClient:
                case StepType_E.Step4UDPClient:
                    // Sets the panel explicitly because the CheckedChanged handler does not fire
                    // when the checkbox already held the loaded value, which would leave the panel
                    // in a stale state.
                    _panelSrv2nd.Visible = _chkCopy2PC2.Checked;
                    break;
                default:
                    break;
            }
            _lastConnectType = type;
        }

        /// <summary>
        /// The protocol header panel is always shown, plus at most one settings panel for the
        /// current step; a step with no matching case shows only the header. Because every panel
        /// docks to the top, hidden panels take no space and the visible one sits directly under
        /// the header.
        /// </summary>
        private void ControlEnable()
        {
            _panelProtocol.Visible = true;
            _panelEip.Visible = _nowStep == StepType_E.Step4EIP;
            _panelProfinet.Visible = _nowStep == StepType_E.Step4Profinet;
            _panelReadTCP.Visible = (_nowStep == StepType_E.Step4TCPClient || _nowStep == StepType_E.Step4UDPClient);
            _panelServTCP.Visible = (_nowStep == StepType_E.Step4TCPSvr);
            _panelModbus.Visible = _nowStep == StepType_E.Step4Modbus;
            _panelSSI.Visible = _nowStep == StepType_E.Step4SSI;
        }

        /// <summary>
        /// Shows the second target's address and port fields only while output to a second PC or
        /// PLC is ticked, which is also when CheckIPEnable requires that address.
        /// </summary>
        private void _checkBox_CheckedChanged(object sender, EventArgs e)
        {
            _panelSrv2nd.Visible = _chkCopy2PC2.Checked;
        }

        /// <summary>
        /// Despite its name, returns true as soon as any character fails char.IsDigit, and false
        /// for null, empty or all-digit input. For example, "12A" gives true and "123" gives false.
        /// </summary>
        private bool IsHexString(string strCheck)
        {
            if (strCheck is null)
            {
                return false;
            }
            foreach (char c in strCheck)
            {
                if (!char.IsDigit(c))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds the layout. The panels are added in reverse order so that, with top docking, the
        /// header panel ends up first, followed by EIP, Profinet, client, server, Modbus and SSI,
        /// as their Location values show. The second-target panel docks to the bottom of the client
        /// panel. The order of the combo items sets the index mapping used by SetInputParam, and
        /// the port boxes are limited to 1–65535.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCStep4));
            _labelCommType = new Label();
            _textCommType = new TextBox();
            _panelProtocol = new Panel();
            _panelEip = new Panel();
            _panelEipHandshake = new Panel();
            _radioEipHandShakeON = new RadioButton();
            _radioEipHandshakeOFF = new RadioButton();
            _lbOutScale = new Label();
            _ntbOutput = new NumericTextBox();
            _lbOutSize = new Label();
            _lbInScale = new Label();
            _ntbInput = new NumericTextBox();
            _lbInSize = new Label();
            _labelByteSwapTitle = new Label();
            _labelEipHandshake = new Label();
            _panelByteSwap = new Panel();
            _radioEIPByteSwapOFF = new RadioButton();
            _radioEIPByteSwapON = new RadioButton();
            _panelProfinet = new Panel();
            panel1 = new Panel();
            _radioProfiHandShakeOFF = new RadioButton();
            _radioProfiHandShakeON = new RadioButton();
            _tbDeviceName = new TextBox();
            _lbDeviceName = new Label();
            _labelProfinetHandShake = new Label();
            _panelReadTCP = new Panel();
            _panelSrv2nd = new Panel();
            _labelTextConnect2nd = new Label();
            _textSrvPortNo2ndText = new Label();
            _labelIPAddress2nd = new Label();
            _ipAddressInputView2nd = new IDManager.Midware.UITools.IPAddressInputView();
            _textSrvConnectPort2nd = new NumericTextBox();
            _chkCopy2PC2 = new CheckBox();
            _labelIPPortTitle = new Label();
            _ipAddressInputView1st = new IDManager.Midware.UITools.IPAddressInputView();
            _textSrvConnectPort = new NumericTextBox();
            _textSrvIP1stText = new Label();
            _textSrvPortNo1stText = new Label();
            _panelServTCP = new Panel();
            _labelcommTitle = new Label();
            _labelComPort = new Label();
            _textBoxCmdPort = new NumericTextBox();
            _panelModbus = new Panel();
            _radioModbusSlave = new RadioButton();
            label5 = new Label();
            label4 = new Label();
            _radioModbusMaster = new RadioButton();
            _numTxtOffserModbus = new NumericTextBox();
            _numTxtPortModbus = new NumericTextBox();
            _ipAddrSlaveModbus = new IDManager.Midware.UITools.IPAddressInputView();
            label2 = new Label();
            _panelSSI = new Panel();
            _cbxSSIErrorBit = new CustomComboBox();
            _cbxSSIResolution = new CustomComboBox();
            _cbxSSICRC = new CustomComboBox();
            _cbxSSIBits = new CustomComboBox();
            _cbxSSICycle = new CustomComboBox();
            _cbxSSIEncode = new CustomComboBox();
            label11 = new Label();
            label8 = new Label();
            label10 = new Label();
            label7 = new Label();
            label9 = new Label();
            label6 = new Label();
            _panelProtocol.SuspendLayout();
            _panelEip.SuspendLayout();
            _panelEipHandshake.SuspendLayout();
            _panelByteSwap.SuspendLayout();
            _panelProfinet.SuspendLayout();
            panel1.SuspendLayout();
            _panelReadTCP.SuspendLayout();
            _panelSrv2nd.SuspendLayout();
            _panelServTCP.SuspendLayout();
            _panelModbus.SuspendLayout();
            _panelSSI.SuspendLayout();
            this.SuspendLayout();
            // 
            // _labelCommType
            // 
            _labelCommType.AutoSize = true;
            _labelCommType.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _labelCommType.ImeMode = ImeMode.NoControl;
            _labelCommType.Location = new Point(16, 16);
            _labelCommType.Name = "_labelCommType";
            _labelCommType.Size = new Size(53, 12);
            _labelCommType.TabIndex = 0;
            _labelCommType.Text = "通讯协议";
            // 
            // _textCommType
            // 
            _textCommType.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _textCommType.Location = new Point(172, 11);
            _textCommType.Name = "_textCommType";
            _textCommType.ReadOnly = true;
            _textCommType.Size = new Size(200, 19);
            _textCommType.TabIndex = 1;
            // 
            // _panelProtocol
            // 
            _panelProtocol.Controls.Add(_labelCommType);
            _panelProtocol.Controls.Add(_textCommType);
            _panelProtocol.Dock = DockStyle.Top;
            _panelProtocol.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _panelProtocol.Location = new Point(0, 0);
            _panelProtocol.Name = "_panelProtocol";
            _panelProtocol.Size = new Size(800, 36);
            _panelProtocol.TabIndex = 0;
            _panelProtocol.Visible = false;
            // 
            // _panelEip
            // 
            _panelEip.Controls.Add(_panelEipHandshake);
            _panelEip.Controls.Add(_lbOutScale);
            _panelEip.Controls.Add(_ntbOutput);
            _panelEip.Controls.Add(_lbOutSize);
            _panelEip.Controls.Add(_lbInScale);
            _panelEip.Controls.Add(_ntbInput);
            _panelEip.Controls.Add(_lbInSize);
            _panelEip.Controls.Add(_labelByteSwapTitle);
            _panelEip.Controls.Add(_labelEipHandshake);
            _panelEip.Controls.Add(_panelByteSwap);
            _panelEip.Dock = DockStyle.Top;
            _panelEip.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _panelEip.Location = new Point(0, 36);
            _panelEip.Name = "_panelEip";
            _panelEip.Size = new Size(800, 130);
            _panelEip.TabIndex = 3;
            _panelEip.Visible = false;
            // 
            // _panelEipHandshake
            // 
            _panelEipHandshake.Controls.Add(_radioEipHandShakeON);
            _panelEipHandshake.Controls.Add(_radioEipHandshakeOFF);
            _panelEipHandshake.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _panelEipHandshake.Location = new Point(228, 1);
            _panelEipHandshake.Name = "_panelEipHandshake";
            _panelEipHandshake.Size = new Size(315, 32);
            _panelEipHandshake.TabIndex = 1;
            // 
            // _radioEipHandShakeON
            // 
            _radioEipHandShakeON.AutoSize = true;
            _radioEipHandShakeON.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _radioEipHandShakeON.ImeMode = ImeMode.NoControl;
            _radioEipHandShakeON.Location = new Point(145, 2);
            _radioEipHandShakeON.Name = "_radioEipHandShakeON";
            _radioEipHandShakeON.Size = new Size(47, 16);
            _radioEipHandShakeON.TabIndex = 1;
            _radioEipHandShakeON.TabStop = true;
            _radioEipHandShakeON.Text = "启用";
            _radioEipHandShakeON.UseVisualStyleBackColor = true;
            // 
            // _radioEipHandshakeOFF
            // 
            _radioEipHandshakeOFF.AutoSize = true;
            _radioEipHandshakeOFF.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _radioEipHandshakeOFF.ImeMode = ImeMode.NoControl;
            _radioEipHandshakeOFF.Location = new Point(13, 2);
            _radioEipHandshakeOFF.Name = "_radioEipHandshakeOFF";
            _radioEipHandshakeOFF.Size = new Size(47, 16);
            _radioEipHandshakeOFF.TabIndex = 0;
            _radioEipHandshakeOFF.TabStop = true;
            _radioEipHandshakeOFF.Text = "禁用";
            _radioEipHandshakeOFF.UseVisualStyleBackColor = true;
            // 
            // _lbOutScale
            // 
            _lbOutScale.AutoSize = true;
            _lbOutScale.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lbOutScale.ImeMode = ImeMode.NoControl;
            _lbOutScale.Location = new Point(317, 61);
            _lbOutScale.Name = "_lbOutScale";
            _lbOutScale.Size = new Size(71, 12);
            _lbOutScale.TabIndex = 7;
            _lbOutScale.Text = "byte(4-1400)";
            // 
            // _ntbOutput
            // 
            _ntbOutput.AllowMinus = true;
            _ntbOutput.AppName = " ";
            _ntbOutput.DecimalPlaces = 0;
            _ntbOutput.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ntbOutput.ImeMode = ImeMode.Disable;
            _ntbOutput.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _ntbOutput.Limit = LimitType.Numeric;
            _ntbOutput.Location = new Point(241, 58);
            _ntbOutput.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            _ntbOutput.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _ntbOutput.Name = "_ntbOutput";
            _ntbOutput.Size = new Size(70, 19);
            _ntbOutput.TabIndex = 6;
            _ntbOutput.Text = "0";
            _ntbOutput.TextAlign = HorizontalAlignment.Right;
            _ntbOutput.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _ntbOutput.ValueChanged += new EventHandler(_textReadConnectPort_ValueChanged);
            // 
            // _lbOutSize
            // 
            _lbOutSize.AutoSize = true;
            _lbOutSize.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lbOutSize.ImeMode = ImeMode.NoControl;
            _lbOutSize.Location = new Point(71, 61);
            _lbOutSize.Name = "_lbOutSize";
            _lbOutSize.Size = new Size(143, 12);
            _lbOutSize.TabIndex = 5;
            _lbOutSize.Text = "Output Assmbly(接收)大小";
            // 
            // _lbInScale
            // 
            _lbInScale.AutoSize = true;
            _lbInScale.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lbInScale.ImeMode = ImeMode.NoControl;
            _lbInScale.Location = new Point(317, 36);
            _lbInScale.Name = "_lbInScale";
            _lbInScale.Size = new Size(77, 12);
            _lbInScale.TabIndex = 4;
            _lbInScale.Text = "byte(40-1400)";
            // 
            // _ntbInput
            // 
            _ntbInput.AllowMinus = true;
            _ntbInput.AppName = " ";
            _ntbInput.DecimalPlaces = 0;
            _ntbInput.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ntbInput.ImeMode = ImeMode.Disable;
            _ntbInput.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _ntbInput.Limit = LimitType.Numeric;
            _ntbInput.Location = new Point(241, 33);
            _ntbInput.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            _ntbInput.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _ntbInput.Name = "_ntbInput";
            _ntbInput.Size = new Size(70, 19);
            _ntbInput.TabIndex = 3;
            _ntbInput.Text = "0";
            _ntbInput.TextAlign = HorizontalAlignment.Right;
            _ntbInput.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _ntbInput.ValueChanged += new EventHandler(_textReadConnectPort_ValueChanged);
            // 
            // _lbInSize
            // 
            _lbInSize.AutoSize = true;
            _lbInSize.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lbInSize.ImeMode = ImeMode.NoControl;
            _lbInSize.Location = new Point(71, 36);
            _lbInSize.Name = "_lbInSize";
            _lbInSize.Size = new Size(134, 12);
            _lbInSize.TabIndex = 2;
            _lbInSize.Text = "Input Assmbly(发送)大小";
            // 
            // _labelByteSwapTitle
            // 
            _labelByteSwapTitle.AutoSize = true;
            _labelByteSwapTitle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _labelByteSwapTitle.ImeMode = ImeMode.NoControl;
            _labelByteSwapTitle.Location = new Point(71, 91);
            _labelByteSwapTitle.Name = "_labelByteSwapTitle";
            _labelByteSwapTitle.Size = new Size(89, 12);
            _labelByteSwapTitle.TabIndex = 8;
            _labelByteSwapTitle.Text = "数据区字节交换";
            // 
            // _labelEipHandshake
            // 
            _labelEipHandshake.AutoSize = true;
            _labelEipHandshake.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _labelEipHandshake.ImeMode = ImeMode.NoControl;
            _labelEipHandshake.Location = new Point(71, 5);
            _labelEipHandshake.Name = "_labelEipHandshake";
            _labelEipHandshake.Size = new Size(53, 12);
            _labelEipHandshake.TabIndex = 0;
            _labelEipHandshake.Text = "数据握手";
            // 
            // _panelByteSwap
            // 
            _panelByteSwap.Controls.Add(_radioEIPByteSwapOFF);
            _panelByteSwap.Controls.Add(_radioEIPByteSwapON);
            _panelByteSwap.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _panelByteSwap.Location = new Point(228, 84);
            _panelByteSwap.Name = "_panelByteSwap";
            _panelByteSwap.Size = new Size(390, 28);
            _panelByteSwap.TabIndex = 9;
            // 
            // _radioEIPByteSwapOFF
            // 
            _radioEIPByteSwapOFF.AutoSize = true;
            _radioEIPByteSwapOFF.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _radioEIPByteSwapOFF.ImeMode = ImeMode.NoControl;
            _radioEIPByteSwapOFF.Location = new Point(13, 5);
            _radioEIPByteSwapOFF.Name = "_radioEIPByteSwapOFF";
            _radioEIPByteSwapOFF.Size = new Size(114, 16);
            _radioEIPByteSwapOFF.TabIndex = 0;
            _radioEIPByteSwapOFF.TabStop = true;
            _radioEIPByteSwapOFF.Text = "禁用(ROCKWELL)";
            _radioEIPByteSwapOFF.UseVisualStyleBackColor = true;
            // 
            // _radioEIPByteSwapON
            // 
            _radioEIPByteSwapON.AutoSize = true;
            _radioEIPByteSwapON.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _radioEIPByteSwapON.ImeMode = ImeMode.NoControl;
            _radioEIPByteSwapON.Location = new Point(222, 5);
            _radioEIPByteSwapON.Name = "_radioEIPByteSwapON";
            _radioEIPByteSwapON.Size = new Size(155, 16);
            _radioEIPByteSwapON.TabIndex = 1;
            _radioEIPByteSwapON.TabStop = true;
            _radioEIPByteSwapON.Text = "启用(KEYENCE、OMRON)";
            _radioEIPByteSwapON.UseVisualStyleBackColor = true;
            // 
            // _panelProfinet
            // 
            _panelProfinet.Controls.Add(panel1);
            _panelProfinet.Controls.Add(_tbDeviceName);
            _panelProfinet.Controls.Add(_lbDeviceName);
            _panelProfinet.Controls.Add(_labelProfinetHandShake);
            _panelProfinet.Dock = DockStyle.Top;
            _panelProfinet.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _panelProfinet.Location = new Point(0, 166);
            _panelProfinet.Name = "_panelProfinet";
            _panelProfinet.Size = new Size(800, 66);
            _panelProfinet.TabIndex = 4;
            _panelProfinet.Visible = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(_radioProfiHandShakeOFF);
            panel1.Controls.Add(_radioProfiHandShakeON);
            panel1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            panel1.Location = new Point(228, 2);
            panel1.Name = "panel1";
            panel1.Size = new Size(315, 19);
            panel1.TabIndex = 1;
            // 
            // _radioProfiHandShakeOFF
            // 
            _radioProfiHandShakeOFF.AutoSize = true;
            _radioProfiHandShakeOFF.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _radioProfiHandShakeOFF.ImeMode = ImeMode.NoControl;
            _radioProfiHandShakeOFF.Location = new Point(13, 3);
            _radioProfiHandShakeOFF.Name = "_radioProfiHandShakeOFF";
            _radioProfiHandShakeOFF.Size = new Size(47, 16);
            _radioProfiHandShakeOFF.TabIndex = 0;
            _radioProfiHandShakeOFF.TabStop = true;
            _radioProfiHandShakeOFF.Text = "禁用";
            _radioProfiHandShakeOFF.UseVisualStyleBackColor = true;
            // 
            // _radioProfiHandShakeON
            // 
            _radioProfiHandShakeON.AutoSize = true;
            _radioProfiHandShakeON.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _radioProfiHandShakeON.ImeMode = ImeMode.NoControl;
            _radioProfiHandShakeON.Location = new Point(145, 3);
            _radioProfiHandShakeON.Name = "_radioProfiHandShakeON";
            _radioProfiHandShakeON.Size = new Size(47, 16);
            _radioProfiHandShakeON.TabIndex = 1;
            _radioProfiHandShakeON.TabStop = true;
            _radioProfiHandShakeON.Text = "启用";
            _radioProfiHandShakeON.UseVisualStyleBackColor = true;
            // 
            // _tbDeviceName
            // 
            _tbDeviceName.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbDeviceName.ImeMode = ImeMode.Off;
            _tbDeviceName.Location = new Point(209, 34);
            _tbDeviceName.Name = "_tbDeviceName";
            _tbDeviceName.Size = new Size(336, 19);
            _tbDeviceName.TabIndex = 3;
            _tbDeviceName.Validating += new System.ComponentModel.CancelEventHandler(_tbDeviceName_Validating);
            // 
            // _lbDeviceName
            // 
            _lbDeviceName.AutoSize = true;
            _lbDeviceName.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lbDeviceName.ImeMode = ImeMode.NoControl;
            _lbDeviceName.Location = new Point(71, 37);
            _lbDeviceName.Name = "_lbDeviceName";
            _lbDeviceName.Size = new Size(53, 12);
            _lbDeviceName.TabIndex = 2;
            _lbDeviceName.Text = "设备名称";
            // 
            // _labelProfinetHandShake
            // 
            _labelProfinetHandShake.AutoSize = true;
            _labelProfinetHandShake.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _labelProfinetHandShake.ImeMode = ImeMode.NoControl;
            _labelProfinetHandShake.Location = new Point(71, 5);
            _labelProfinetHandShake.Name = "_labelProfinetHandShake";
            _labelProfinetHandShake.Size = new Size(53, 12);
            _labelProfinetHandShake.TabIndex = 0;
            _labelProfinetHandShake.Text = "数据握手";
            // 
            // _panelReadTCP
            // 
            _panelReadTCP.Controls.Add(_panelSrv2nd);
            _panelReadTCP.Controls.Add(_chkCopy2PC2);
            _panelReadTCP.Controls.Add(_labelIPPortTitle);
            _panelReadTCP.Controls.Add(_ipAddressInputView1st);
            _panelReadTCP.Controls.Add(_textSrvConnectPort);
            _panelReadTCP.Controls.Add(_textSrvIP1stText);
            _panelReadTCP.Controls.Add(_textSrvPortNo1stText);
            _panelReadTCP.Dock = DockStyle.Top;
            _panelReadTCP.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _panelReadTCP.Location = new Point(0, 232);
            _panelReadTCP.Name = "_panelReadTCP";
            _panelReadTCP.Size = new Size(800, 188);
            _panelReadTCP.TabIndex = 5;
            _panelReadTCP.Visible = false;
            // 
            // _panelSrv2nd
            // 
            _panelSrv2nd.Controls.Add(_labelTextConnect2nd);
            _panelSrv2nd.Controls.Add(_textSrvPortNo2ndText);
            _panelSrv2nd.Controls.Add(_labelIPAddress2nd);
            _panelSrv2nd.Controls.Add(_ipAddressInputView2nd);
            _panelSrv2nd.Controls.Add(_textSrvConnectPort2nd);
            _panelSrv2nd.Dock = DockStyle.Bottom;
            _panelSrv2nd.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _panelSrv2nd.Location = new Point(0, 105);
            _panelSrv2nd.Name = "_panelSrv2nd";
            _panelSrv2nd.Size = new Size(800, 83);
            _panelSrv2nd.TabIndex = 6;
            _panelSrv2nd.Visible = false;
            // 
            // _labelTextConnect2nd
            // 
            _labelTextConnect2nd.AutoSize = true;
            _labelTextConnect2nd.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _labelTextConnect2nd.ImeMode = ImeMode.NoControl;
            _labelTextConnect2nd.Location = new Point(71, 5);
            _labelTextConnect2nd.Name = "_labelTextConnect2nd";
            _labelTextConnect2nd.Size = new Size(193, 12);
            _labelTextConnect2nd.TabIndex = 0;
            _labelTextConnect2nd.Text = "数据输出目标 2 的 IP 地址和端口号";
            // 
            // _textSrvPortNo2ndText
            // 
            _textSrvPortNo2ndText.AutoSize = true;
            _textSrvPortNo2ndText.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _textSrvPortNo2ndText.ImeMode = ImeMode.NoControl;
            _textSrvPortNo2ndText.Location = new Point(100, 55);
            _textSrvPortNo2ndText.Name = "_textSrvPortNo2ndText";
            _textSrvPortNo2ndText.Size = new Size(41, 12);
            _textSrvPortNo2ndText.TabIndex = 3;
            _textSrvPortNo2ndText.Text = "端口号";
            // 
            // _labelIPAddress2nd
            // 
            _labelIPAddress2nd.AutoSize = true;
            _labelIPAddress2nd.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _labelIPAddress2nd.ImeMode = ImeMode.NoControl;
            _labelIPAddress2nd.Location = new Point(100, 29);
            _labelIPAddress2nd.Name = "_labelIPAddress2nd";
            _labelIPAddress2nd.Size = new Size(39, 12);
            _labelIPAddress2nd.TabIndex = 1;
            _labelIPAddress2nd.Text = "IP地址";
            // 
            // _ipAddressInputView2nd
            // 
            _ipAddressInputView2nd.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ipAddressInputView2nd.IPAddress = (IPAddress)resources.GetObject("_ipAddressInputView2nd.IPAddress");
            _ipAddressInputView2nd.Location = new Point(228, 22);
            _ipAddressInputView2nd.Name = "_ipAddressInputView2nd";
            _ipAddressInputView2nd.ReadOnly = false;
            _ipAddressInputView2nd.Size = new Size(168, 26);
            _ipAddressInputView2nd.TabIndex = 2;
            // 
            // _textSrvConnectPort2nd
            // 
            _textSrvConnectPort2nd.AllowMinus = true;
            _textSrvConnectPort2nd.AppName = " ";
            _textSrvConnectPort2nd.DecimalPlaces = 0;
            _textSrvConnectPort2nd.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _textSrvConnectPort2nd.ImeMode = ImeMode.Disable;
            _textSrvConnectPort2nd.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _textSrvConnectPort2nd.Limit = LimitType.Numeric;
            _textSrvConnectPort2nd.Location = new Point(228, 52);
            _textSrvConnectPort2nd.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            _textSrvConnectPort2nd.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            _textSrvConnectPort2nd.Name = "_textSrvConnectPort2nd";
            _textSrvConnectPort2nd.Size = new Size(100, 19);
            _textSrvConnectPort2nd.TabIndex = 4;
            _textSrvConnectPort2nd.Text = "10000";
            _textSrvConnectPort2nd.TextAlign = HorizontalAlignment.Right;
            _textSrvConnectPort2nd.Value = new decimal(new int[] { 10000, 0, 0, 0 });
            _textSrvConnectPort2nd.ValueChanged += new EventHandler(_textReadConnectPort_ValueChanged);
            // 
            // _chkCopy2PC2
            // 
            _chkCopy2PC2.AutoSize = true;
            _chkCopy2PC2.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _chkCopy2PC2.ImeMode = ImeMode.NoControl;
            _chkCopy2PC2.Location = new Point(101, 84);
            _chkCopy2PC2.Name = "_chkCopy2PC2";
            _chkCopy2PC2.Size = new Size(228, 16);
            _chkCopy2PC2.TabIndex = 5;
            _chkCopy2PC2.Text = "将相同的数据输出到另一台 PC 或 PLC";
            _chkCopy2PC2.UseVisualStyleBackColor = true;
            _chkCopy2PC2.CheckedChanged += new EventHandler(_checkBox_CheckedChanged);
            // 
            // _labelIPPortTitle
            // 
            _labelIPPortTitle.AutoSize = true;
            _labelIPPortTitle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _labelIPPortTitle.ImeMode = ImeMode.NoControl;
            _labelIPPortTitle.Location = new Point(71, 5);
            _labelIPPortTitle.Name = "_labelIPPortTitle";
            _labelIPPortTitle.Size = new Size(167, 12);
            _labelIPPortTitle.TabIndex = 0;
            _labelIPPortTitle.Text = "数据输出目标 IP 地址和端口号";
            // 
            // _ipAddressInputView1st
            // 
            _ipAddressInputView1st.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ipAddressInputView1st.IPAddress = (IPAddress)resources.GetObject("_ipAddressInputView1st.IPAddress");
            _ipAddressInputView1st.Location = new Point(228, 22);
            _ipAddressInputView1st.Name = "_ipAddressInputView1st";
            _ipAddressInputView1st.ReadOnly = false;
            _ipAddressInputView1st.Size = new Size(168, 26);
            _ipAddressInputView1st.TabIndex = 2;
            // 
            // _textSrvConnectPort
            // 
            _textSrvConnectPort.AllowMinus = true;
            _textSrvConnectPort.AppName = " ";
            _textSrvConnectPort.DecimalPlaces = 0;
            _textSrvConnectPort.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _textSrvConnectPort.ImeMode = ImeMode.Disable;
            _textSrvConnectPort.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _textSrvConnectPort.Limit = LimitType.Numeric;
            _textSrvConnectPort.Location = new Point(228, 52);
            _textSrvConnectPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            _textSrvConnectPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            _textSrvConnectPort.Name = "_textSrvConnectPort";
            _textSrvConnectPort.Size = new Size(100, 19);
            _textSrvConnectPort.TabIndex = 4;
            _textSrvConnectPort.Text = "10000";
            _textSrvConnectPort.TextAlign = HorizontalAlignment.Right;
            _textSrvConnectPort.Value = new decimal(new int[] { 10000, 0, 0, 0 });
            _textSrvConnectPort.ValueChanged += new EventHandler(_textReadConnectPort_ValueChanged);
            // 
            // _textSrvIP1stText
            // 
            _textSrvIP1stText.AutoSize = true;
            _textSrvIP1stText.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _textSrvIP1stText.ImeMode = ImeMode.NoControl;
            _textSrvIP1stText.Location = new Point(100, 29);
            _textSrvIP1stText.Name = "_textSrvIP1stText";
            _textSrvIP1stText.Size = new Size(39, 12);
            _textSrvIP1stText.TabIndex = 1;
            _textSrvIP1stText.Text = "IP地址";
            // 
            // _textSrvPortNo1stText
            // 
            _textSrvPortNo1stText.AutoSize = true;
            _textSrvPortNo1stText.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _textSrvPortNo1stText.ImeMode = ImeMode.NoControl;
            _textSrvPortNo1stText.Location = new Point(100, 55);
            _textSrvPortNo1stText.Name = "_textSrvPortNo1stText";
            _textSrvPortNo1stText.Size = new Size(41, 12);
            _textSrvPortNo1stText.TabIndex = 3;
            _textSrvPortNo1stText.Text = "端口号";
            // 
            // _panelServTCP
            // 
            _panelServTCP.Controls.Add(_labelcommTitle);
            _panelServTCP.Controls.Add(_labelComPort);
            _panelServTCP.Controls.Add(_textBoxCmdPort);
            _panelServTCP.Dock = DockStyle.Top;
            _panelServTCP.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _panelServTCP.Location = new Point(0, 420);
            _panelServTCP.Name = "_panelServTCP";
            _panelServTCP.Size = new Size(800, 58);
            _panelServTCP.TabIndex = 6;
            _panelServTCP.Visible = false;
            // 
            // _labelcommTitle
            // 
            _labelcommTitle.AutoSize = true;
            _labelcommTitle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _labelcommTitle.ImeMode = ImeMode.NoControl;
            _labelcommTitle.Location = new Point(71, 5);
            _labelcommTitle.Name = "_labelcommTitle";
            _labelcommTitle.Size = new Size(53, 12);
            _labelcommTitle.TabIndex = 0;
            _labelcommTitle.Text = "通信设置";
            // 
            // _labelComPort
            // 
            _labelComPort.AutoSize = true;
            _labelComPort.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _labelComPort.ImeMode = ImeMode.NoControl;
            _labelComPort.Location = new Point(101, 30);
            _labelComPort.Name = "_labelComPort";
            _labelComPort.Size = new Size(41, 12);
            _labelComPort.TabIndex = 1;
            _labelComPort.Text = "端口号";
            // 
            // _textBoxCmdPort
            // 
            _textBoxCmdPort.AllowMinus = true;
            _textBoxCmdPort.AppName = " ";
            _textBoxCmdPort.DecimalPlaces = 0;
            _textBoxCmdPort.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _textBoxCmdPort.ImeMode = ImeMode.Disable;
            _textBoxCmdPort.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _textBoxCmdPort.Limit = LimitType.Numeric;
            _textBoxCmdPort.Location = new Point(229, 27);
            _textBoxCmdPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            _textBoxCmdPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            _textBoxCmdPort.Name = "_textBoxCmdPort";
            _textBoxCmdPort.Size = new Size(100, 19);
            _textBoxCmdPort.TabIndex = 2;
            _textBoxCmdPort.Text = "1";
            _textBoxCmdPort.TextAlign = HorizontalAlignment.Right;
            _textBoxCmdPort.Value = new decimal(new int[] { 1, 0, 0, 0 });
            _textBoxCmdPort.ValueChanged += new EventHandler(_textReadConnectPort_ValueChanged);
            _textBoxCmdPort.Validating += new System.ComponentModel.CancelEventHandler(_textBoxCmdPort_Validating);
            // 
            // _panelModbus
            // 
            _panelModbus.Controls.Add(_radioModbusSlave);
            _panelModbus.Controls.Add(label5);
            _panelModbus.Controls.Add(label4);
            _panelModbus.Controls.Add(_radioModbusMaster);
            _panelModbus.Controls.Add(_numTxtOffserModbus);
            _panelModbus.Controls.Add(_numTxtPortModbus);
            _panelModbus.Controls.Add(_ipAddrSlaveModbus);
            _panelModbus.Controls.Add(label2);
            _panelModbus.Dock = DockStyle.Top;
            _panelModbus.Location = new Point(0, 478);
            _panelModbus.Name = "_panelModbus";
            _panelModbus.Size = new Size(800, 167);
            _panelModbus.TabIndex = 7;
            // 
            // _radioModbusSlave
            // 
            _radioModbusSlave.AutoSize = true;
            _radioModbusSlave.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _radioModbusSlave.ImeMode = ImeMode.NoControl;
            _radioModbusSlave.Location = new Point(57, 56);
            _radioModbusSlave.Name = "_radioModbusSlave";
            _radioModbusSlave.Size = new Size(86, 16);
            _radioModbusSlave.TabIndex = 0;
            _radioModbusSlave.TabStop = true;
            _radioModbusSlave.Text = "Modbus从站";
            _radioModbusSlave.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.ImeMode = ImeMode.NoControl;
            label5.Location = new Point(132, 125);
            label5.Name = "label5";
            label5.Size = new Size(41, 12);
            label5.TabIndex = 1;
            label5.Text = "偏移值";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.ImeMode = ImeMode.NoControl;
            label4.Location = new Point(132, 94);
            label4.Name = "label4";
            label4.Size = new Size(41, 12);
            label4.TabIndex = 1;
            label4.Text = "端口号";
            // 
            // _radioModbusMaster
            // 
            _radioModbusMaster.AutoSize = true;
            _radioModbusMaster.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _radioModbusMaster.ImeMode = ImeMode.NoControl;
            _radioModbusMaster.Location = new Point(57, 6);
            _radioModbusMaster.Name = "_radioModbusMaster";
            _radioModbusMaster.Size = new Size(86, 16);
            _radioModbusMaster.TabIndex = 0;
            _radioModbusMaster.TabStop = true;
            _radioModbusMaster.Text = "Modbus主站";
            _radioModbusMaster.UseVisualStyleBackColor = true;
            // 
            // _numTxtOffserModbus
            // 
            _numTxtOffserModbus.AllowMinus = true;
            _numTxtOffserModbus.AppName = " ";
            _numTxtOffserModbus.DecimalPlaces = 0;
            _numTxtOffserModbus.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _numTxtOffserModbus.ImeMode = ImeMode.Disable;
            _numTxtOffserModbus.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _numTxtOffserModbus.Limit = LimitType.Numeric;
            _numTxtOffserModbus.Location = new Point(258, 125);
            _numTxtOffserModbus.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            _numTxtOffserModbus.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _numTxtOffserModbus.Name = "_numTxtOffserModbus";
            _numTxtOffserModbus.Size = new Size(100, 19);
            _numTxtOffserModbus.TabIndex = 2;
            _numTxtOffserModbus.Text = "1";
            _numTxtOffserModbus.TextAlign = HorizontalAlignment.Right;
            _numTxtOffserModbus.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // _numTxtPortModbus
            // 
            _numTxtPortModbus.AllowMinus = true;
            _numTxtPortModbus.AppName = " ";
            _numTxtPortModbus.DecimalPlaces = 0;
            _numTxtPortModbus.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _numTxtPortModbus.ImeMode = ImeMode.Disable;
            _numTxtPortModbus.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _numTxtPortModbus.Limit = LimitType.Numeric;
            _numTxtPortModbus.Location = new Point(259, 94);
            _numTxtPortModbus.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            _numTxtPortModbus.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            _numTxtPortModbus.Name = "_numTxtPortModbus";
            _numTxtPortModbus.Size = new Size(100, 19);
            _numTxtPortModbus.TabIndex = 2;
            _numTxtPortModbus.Text = "1";
            _numTxtPortModbus.TextAlign = HorizontalAlignment.Right;
            _numTxtPortModbus.Value = new decimal(new int[] { 1, 0, 0, 0 });
            _numTxtPortModbus.ValueChanged += new EventHandler(_textReadConnectPort_ValueChanged);
            _numTxtPortModbus.Validating += new System.ComponentModel.CancelEventHandler(_textBoxCmdPort_Validating);
            // 
            // _ipAddrSlaveModbus
            // 
            _ipAddrSlaveModbus.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ipAddrSlaveModbus.IPAddress = (IPAddress)resources.GetObject("_ipAddrSlaveModbus.IPAddress");
            _ipAddrSlaveModbus.Location = new Point(259, 30);
            _ipAddrSlaveModbus.Name = "_ipAddrSlaveModbus";
            _ipAddrSlaveModbus.ReadOnly = false;
            _ipAddrSlaveModbus.Size = new Size(222, 31);
            _ipAddrSlaveModbus.TabIndex = 2;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.ImeMode = ImeMode.NoControl;
            label2.Location = new Point(84, 35);
            label2.Name = "label2";
            label2.Size = new Size(96, 12);
            label2.TabIndex = 1;
            label2.Text = "从站PLC的IP地址";
            // 
            // _panelSSI
            // 
            _panelSSI.Controls.Add(_cbxSSIErrorBit);
            _panelSSI.Controls.Add(_cbxSSIResolution);
            _panelSSI.Controls.Add(_cbxSSICRC);
            _panelSSI.Controls.Add(_cbxSSIBits);
            _panelSSI.Controls.Add(_cbxSSICycle);
            _panelSSI.Controls.Add(_cbxSSIEncode);
            _panelSSI.Controls.Add(label11);
            _panelSSI.Controls.Add(label8);
            _panelSSI.Controls.Add(label10);
            _panelSSI.Controls.Add(label7);
            _panelSSI.Controls.Add(label9);
            _panelSSI.Controls.Add(label6);
            _panelSSI.Dock = DockStyle.Top;
            _panelSSI.Location = new Point(0, 645);
            _panelSSI.Name = "_panelSSI";
            _panelSSI.Size = new Size(800, 123);
            _panelSSI.TabIndex = 8;
            // 
            // _cbxSSIErrorBit
            // 
            _cbxSSIErrorBit.FormattingEnabled = true;
            _cbxSSIErrorBit.Items.AddRange(new object[] {
                        "无错误位输出",
                        "带错误位输出（高有效）",
                        "带错误位输出（低有效）"});
            _cbxSSIErrorBit.Location = new Point(518, 44);
            _cbxSSIErrorBit.Name = "_cbxSSIErrorBit";
            _cbxSSIErrorBit.ReadOnly = false;
            _cbxSSIErrorBit.Size = new Size(121, 21);
            _cbxSSIErrorBit.TabIndex = 3;
            // 
            // _cbxSSIResolution
            // 
            _cbxSSIResolution.FormattingEnabled = true;
            _cbxSSIResolution.Items.AddRange(new object[] {
                        "0.01mm",
                        "0.1mm",
                        "1mm"});
            _cbxSSIResolution.Location = new Point(190, 44);
            _cbxSSIResolution.Name = "_cbxSSIResolution";
            _cbxSSIResolution.ReadOnly = false;
            _cbxSSIResolution.Size = new Size(121, 21);
            _cbxSSIResolution.TabIndex = 3;
            // 
            // _cbxSSICRC
            // 
            _cbxSSICRC.FormattingEnabled = true;
            _cbxSSICRC.Items.AddRange(new object[] {
                        "不带CRC校验",
                        "带CRC校验"});
            _cbxSSICRC.Location = new Point(518, 74);
            _cbxSSICRC.Name = "_cbxSSICRC";
            _cbxSSICRC.ReadOnly = false;
            _cbxSSICRC.Size = new Size(121, 21);
            _cbxSSICRC.TabIndex = 3;
            // 
            // _cbxSSIBits
            // 
            _cbxSSIBits.FormattingEnabled = true;
            _cbxSSIBits.Items.AddRange(new object[] {
                        "24位",
                        "25位",
                        "26位",
                        "27位"});
            _cbxSSIBits.Location = new Point(190, 74);
            _cbxSSIBits.Name = "_cbxSSIBits";
            _cbxSSIBits.ReadOnly = false;
            _cbxSSIBits.Size = new Size(121, 21);
            _cbxSSIBits.TabIndex = 3;
            // 
            // _cbxSSICycle
            // 
            _cbxSSICycle.FormattingEnabled = true;
            _cbxSSICycle.Items.AddRange(new object[] {
                        "50...79kHz",
                        "80..800kHz"});
            _cbxSSICycle.Location = new Point(518, 12);
            _cbxSSICycle.Name = "_cbxSSICycle";
            _cbxSSICycle.ReadOnly = false;
            _cbxSSICycle.Size = new Size(121, 21);
            _cbxSSICycle.TabIndex = 2;
            // 
            // _cbxSSIEncode
            // 
            _cbxSSIEncode.FormattingEnabled = true;
            _cbxSSIEncode.Items.AddRange(new object[] {
                        "格雷码",
                        "二进制"});
            _cbxSSIEncode.Location = new Point(190, 12);
            _cbxSSIEncode.Name = "_cbxSSIEncode";
            _cbxSSIEncode.ReadOnly = false;
            _cbxSSIEncode.Size = new Size(121, 21);
            _cbxSSIEncode.TabIndex = 2;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(408, 82);
            label11.Name = "label11";
            label11.Size = new Size(78, 13);
            label11.TabIndex = 1;
            label11.Text = "SSI协议类型";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(54, 82);
            label8.Name = "label8";
            label8.Size = new Size(91, 13);
            label8.TabIndex = 1;
            label8.Text = "SSI位置值位数";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(408, 52);
            label10.Name = "label10";
            label10.Size = new Size(65, 13);
            label10.TabIndex = 1;
            label10.Text = "SSI错误位";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(54, 52);
            label7.Name = "label7";
            label7.Size = new Size(72, 13);
            label7.TabIndex = 1;
            label7.Text = "位置分辨率";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(408, 20);
            label9.Name = "label9";
            label9.Size = new Size(62, 13);
            label9.TabIndex = 0;
            label9.Text = "SS主周期";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(54, 20);
            label6.Name = "label6";
            label6.Size = new Size(91, 13);
            label6.TabIndex = 0;
            label6.Text = "SSI测量值编码";
            // 
            // UCStep4
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(_panelSSI);
            this.Controls.Add(_panelModbus);
            this.Controls.Add(_panelServTCP);
            this.Controls.Add(_panelReadTCP);
            this.Controls.Add(_panelProfinet);
            this.Controls.Add(_panelEip);
            this.Controls.Add(_panelProtocol);
            this.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = "UCStep4";
            this.Size = new Size(800, 1378);
            _panelProtocol.ResumeLayout(false);
            _panelProtocol.PerformLayout();
            _panelEip.ResumeLayout(false);
            _panelEip.PerformLayout();
            _panelEipHandshake.ResumeLayout(false);
            _panelEipHandshake.PerformLayout();
            _panelByteSwap.ResumeLayout(false);
            _panelByteSwap.PerformLayout();
            _panelProfinet.ResumeLayout(false);
            _panelProfinet.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            _panelReadTCP.ResumeLayout(false);
            _panelReadTCP.PerformLayout();
            _panelSrv2nd.ResumeLayout(false);
            _panelSrv2nd.PerformLayout();
            _panelServTCP.ResumeLayout(false);
            _panelServTCP.PerformLayout();
            _panelModbus.ResumeLayout(false);
            _panelModbus.PerformLayout();
            _panelSSI.ResumeLayout(false);
            _panelSSI.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
