/*
 * Declares two enums without explicit values. PLCNONE and MSLNONE are 0, which is the default of
 * an unassigned field.
 */
using IDManager.View.Common;
using Ixtelin.Reader.Input;
using Ixtelin.Reader.Misc;

namespace IDManager.View.Ethernet.Detail {
    public enum PlcProtocol {
        PLCNONE,
        PLCMCPRO,
        PLCSYSWAY,
        PLCKVSTUDIO,
        PLCEMCPRO,
        PLCESYSWAY,
        PLCEKVSTUDIO,
        PLCEIP,
        PLCPROFINET,
    }

    public enum MslMode {
        MSLNONE,
        MSLMULTIDROP,
        MSLMULTIHEAD,
    }
}
