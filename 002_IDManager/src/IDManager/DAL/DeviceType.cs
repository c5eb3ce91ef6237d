/*
 * Turns a reader's device-type enum value into the short model label shown to users; for example,
 * DtypeVs633 gives "VS633".
 */
using Ixtelin.Reader;
using Ixtelin.Reader.Dev;

namespace IDManager.DAL
{
    class DeviceType
    {
        /// <summary>
        /// Static lookup with one case per listed model. Any value without a case falls to the
        /// default and returns "Unknown" instead of throwing, so callers always get a non-null
        /// string.
        /// </summary>
        static public string NameOfType(DeviceType_E deviceType_E)
        {
            switch (deviceType_E)
            {
                case DeviceType_E.DtypeVs200:
                    return "VS200";
                case DeviceType_E.DtypeVs600:
                    return "VS600";
                case DeviceType_E.DtypeVs633:
                    return "VS633";
                case DeviceType_E.DtypeVs210:
                    return "VS210";
                case DeviceType_E.DtypeVs110:
                   return "VS110";
                case DeviceType_E.DtypeVs111:
                    return "VS111";
                case DeviceType_E.DtypeVs120:
                    return "VS120";
                case DeviceType_E.DtypeVs601:
                    return "VS601";
                case DeviceType_E.DtypeVs602:
                    return "VS602";
                case DeviceType_E.DtypeVs610:
                    return "VS610";
                case DeviceType_E.DtypeVs620:
                    return "VS620";
                case DeviceType_E.DtypeVs630:
                    return "VS630";
                case DeviceType_E.DtypeVs640:
                    return "VS640";
                case DeviceType_E.DtypeVs800:
                    return "VS800";
                default:
                    return "Unknown";
            }
        }
    }
}
