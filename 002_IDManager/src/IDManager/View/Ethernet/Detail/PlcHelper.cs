/*
 * Sorts a PLC protocol value into three answers: false for the five values in the first group,
 * true for the three in the second, and null for anything else.
 */
namespace IDManager.View.Ethernet.Detail
{
    class PlcHelper
    {
        public static bool? IsRs232CPlcProtocol(PlcProtocol value)
        {
            switch (value)
            {
                case PlcProtocol.PLCEMCPRO:
                case PlcProtocol.PLCESYSWAY:
                case PlcProtocol.PLCEKVSTUDIO:
                case PlcProtocol.PLCEIP:
                case PlcProtocol.PLCPROFINET:
                    return false;
                case PlcProtocol.PLCMCPRO:
                case PlcProtocol.PLCSYSWAY:
                case PlcProtocol.PLCKVSTUDIO:
                    return true;
            }
            // Any unlisted value, PLCNONE included, falls through to here, so callers must handle
            // a null result.
            return null;
        }
    }
}
