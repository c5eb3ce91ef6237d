/*
 * Turns a raw integer into DeviceClass_E, giving Unknown for negative values and for values at or
 * above Maximum.
 */
using System.Linq;

namespace IDManager.DAL.Protocol.Base
{
    public class DeviceType  
    {       
        public static DeviceClass_E ToDeviceType(int val)
        {
            return (val < 0 || val >= (int)DeviceClass_E.Maximum)
                ? DeviceClass_E.Unknown : (DeviceClass_E)val;
        }       
    }
}
