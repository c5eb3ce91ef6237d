/*
 * Declares two enums whose None member is set to -1, so the first real member is 0. A field left
 * at default therefore holds Step1 or EthernetIp, not None.
 */
using IDManager.Common;

namespace IDManager.View.Ethernet {
    enum StepType_E {
        None = -1,
        Step1,
        Step2,
        Step3IO_PLC_TCPUDP,
        Step3IO_PC_TCPUDP,
        Step3CMD_PLC_TCPSvr,
        Step3CMD_PC_TCPSvr,
        Step4EIP,
        Step4Profinet,
        Step4Modbus,
        Step4SSI,
        Step4TCPClient,
        Step4UDPClient,
        Step4TCPSvr,
    }

    enum ConnectType {
        None = -1,
        EthernetIp,
        Profinet,
        Modbus,
        SSI,
        TCP,
        UDP,
    }
}
