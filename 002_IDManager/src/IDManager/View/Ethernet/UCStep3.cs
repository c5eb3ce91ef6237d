using System;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.View.Ethernet.Detail;
using Ixtelin.Reader;
using Ixtelin.Reader.Net;
using Ixtelin.Reader.Net.Fbus;

namespace IDManager.View.Ethernet
{
    /// <summary>
    /// Wizard step 3: the connection type (EtherNet/IP, PROFINET, Modbus, SSI, TCP or UDP). The
    /// route chosen on steps 1 and 2 decides which types are offered.
    /// </summary>
    internal class UCStep3 : UserControl
    {
        readonly RadioButton[] _radios = new RadioButton[6];
        readonly Label _labelHelp = new Label();
        StepType_E _nowStep = StepType_E.Step3IO_PLC_TCPUDP;

        public UCStep3() : this("") { }

        public UCStep3(string deviceName)
        {
            bool en = AppConfig.Instance.Lan == "en";
            _labelHelp.AutoSize = true;
            _labelHelp.Location = new System.Drawing.Point(40, 30);
            _labelHelp.Text = (en ? "Select the connection type of " : "选择连接方式 ") + deviceName;
            Controls.Add(_labelHelp);
            for (int i = 0; i < _radios.Length; i++)
            {
                var rb = new RadioButton
                {
                    AutoSize = true,
                    Location = new System.Drawing.Point(80 + (i % 3) * 200, 80 + (i / 3) * 50),
                    Tag = (ConnectType)i,
                    Text = EthernetPanelUtility.GetConnectTypeText((ConnectType)i),
                };
                _radios[i] = rb;
                Controls.Add(rb);
            }
            Size = new System.Drawing.Size(760, 260);
        }

        /// <summary>
        /// The checked type, None when nothing offered is checked.
        /// </summary>
        public ConnectType NowSelectConnectType
        {
            get
            {
                foreach (var rb in _radios)
                    if (Offered((ConnectType)rb.Tag) && rb.Checked) return (ConnectType)rb.Tag;
                return ConnectType.None;
            }
            set
            {
                foreach (var rb in _radios)
                    rb.Checked = (ConnectType)rb.Tag == value;
            }
        }

        public StepType_E NowStep
        {
            get => _nowStep;
            set => _nowStep = value;
        }

        bool IsPlcRoute => _nowStep == StepType_E.Step3IO_PLC_TCPUDP || _nowStep == StepType_E.Step3CMD_PLC_TCPSvr;

        // Read from the route, not from the radios' Visible, which is false for all of them once
        // the wizard has moved on to step 4 or closed.
        bool Offered(ConnectType type)
        {
            bool io = _nowStep == StepType_E.Step3IO_PLC_TCPUDP || _nowStep == StepType_E.Step3IO_PC_TCPUDP;
            return type == ConnectType.TCP || (type == ConnectType.UDP ? io : IsPlcRoute);
        }

        /// <summary>
        /// Shows the types the route offers: a PC destination has only TCP (and UDP when the
        /// trigger is IO), a command-triggered PLC has no UDP. A checked type that is no longer
        /// offered gives way to the first one offered.
        /// </summary>
        public void InitalizeStep(StepType_E nowStep)
        {
            _nowStep = nowStep;
            foreach (var rb in _radios)
                rb.Visible = Offered((ConnectType)rb.Tag);
            if (NowSelectConnectType == ConnectType.None)
                NowSelectConnectType = IsPlcRoute ? ConnectType.EthernetIp : ConnectType.TCP;
        }

        /// <summary>
        /// True when a field-bus (PLC) connection is chosen.
        /// </summary>
        public bool IsPLCConnecition()
        {
            var type = NowSelectConnectType;
            return IsPlcRoute && type != ConnectType.TCP && type != ConnectType.UDP && type != ConnectType.None;
        }

        /// <summary>
        /// Writes the chosen type into config: the field bus it names, with its options made when
        /// missing so step 4 can fill them, or the field bus off and the TCP/UDP options made.
        /// </summary>
        public void SetInputParam(GlobalOpt config, PlcProtocol lastPlcMode)
        {
            if (config == null)
                return;
            if (config.EthernetOpt == null)
                config.EthernetOpt = new SetEthernetOpt();
            var eth = config.EthernetOpt;
            if (eth.FieldbusOpt == null)
                eth.FieldbusOpt = new FieldbusOpt();
            var fbus = eth.FieldbusOpt;
            switch (NowSelectConnectType)
            {
                case ConnectType.EthernetIp:
                    fbus.FieldbusType = FieldbusOpt.Types.FieldbusType_E.FbusEthernetIp;
                    if (fbus.EthernetIPOpt == null) fbus.EthernetIPOpt = new EthernetIPOpt();
                    break;
                case ConnectType.Profinet:
                    fbus.FieldbusType = FieldbusOpt.Types.FieldbusType_E.FbusProfinet;
                    if (fbus.ProfinetOpt == null) fbus.ProfinetOpt = new ProfinetOpt();
                    break;
                case ConnectType.Modbus:
                    fbus.FieldbusType = FieldbusOpt.Types.FieldbusType_E.FbusModbus;
                    if (fbus.ModbusOpt == null) fbus.ModbusOpt = new ModbusOpt();
                    if (fbus.ModbusOpt.MasterOpt == null) fbus.ModbusOpt.MasterOpt = new ModbusMasterOpt();
                    if (fbus.ModbusOpt.SlaveOpt == null) fbus.ModbusOpt.SlaveOpt = new ModbusSlaveOpt();
                    break;
                case ConnectType.SSI:
                    fbus.FieldbusType = FieldbusOpt.Types.FieldbusType_E.FbusSsi;
                    if (fbus.SsiOpt == null) fbus.SsiOpt = new SSIOpt();
                    break;
                case ConnectType.TCP:
                case ConnectType.UDP:
                    fbus.FieldbusType = FieldbusOpt.Types.FieldbusType_E.FbusDisable;
                    if (eth.EthernetClientOpt == null) eth.EthernetClientOpt = new EthernetClientOpt();
                    if (eth.EthernetServerOpt == null) eth.EthernetServerOpt = new EthernetServerOpt();
                    if (eth.EthernetServerOpt.TcpServerOpt == null) eth.EthernetServerOpt.TcpServerOpt = new TCPServerOpt();
                    break;
            }
        }
    }
}
