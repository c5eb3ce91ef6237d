/*
 * Flat record of a sensor's identity, network and USB settings. DeviceConfig.GetRecord fills the
 * identity and network fields from a positional string array.
 */
using IDManager.DAL.Communicate;

namespace IDManager.DAL.Storage.Configuration
{
    public class SensorInfo
    {
        public Ixtelin.Reader.Dev.DeviceType_E DeviceType;
        public string DeviceName;
        public string IPAddress;
        public string NetMask;
        public string GetWay;
        public string MacAddr;
        public string SerialNum;
        public string BootVer;
        public string DevPath;
        public DeviceConnections.USBType_E UsbType;
        public string usbName;
        public string usbSerial;
        public bool EnDHCP;
    }
}
