/*
 * Plain record of a found device's type, name and network settings, filled by
 * DeviceConfig.GetDeviceRecord.
 */
using IDManager.DAL.Communicate;

namespace IDManager.DAL.Storage.Configuration
{
    public class DeviceInfo
    {
        public Ixtelin.Reader.Dev.DeviceType_E DeviceType;
        public string DeviceName;
        public string IPAddress;
        public string NetMask;
        public string GetWay;
        public string MacAddr;
        public string SerialNum;
    }
}
