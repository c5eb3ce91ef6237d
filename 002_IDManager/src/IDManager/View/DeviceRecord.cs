/*
 * Holds one device entry for display, filled from network, USB or sensor info through the CopyFrom
 * overloads, and turns it into a carriage-return separated label in ToString based on ConnectType.
 * The static fields dev_name, IP, ver and isSetname are shared by every instance, so each
 * CopyFrom(SensorInfo) or ToString call overwrites them for all records.
 */
using static IDManager.DAL.Communicate.DeviceConnections;
using IDManager.DAL.Storage.Configuration;

namespace IDManager.View
{
    public class DeviceRecord: SensorInfo
    {
        public ConnType_E ConnectType;
        public bool Connected;
        public static string dev_name;
        public static string IP;
        public static string ver;
        public static bool isSetname = false;
        public void CopyFrom(DeviceInfo info)
        {
            IPAddress = info.IPAddress;
            NetMask   = info.NetMask;
            GetWay    = info.GetWay;
            MacAddr   = info.MacAddr;
            DeviceName= info.DeviceName;
            DeviceType= info.DeviceType;
            SerialNum = info.SerialNum;
        }

        public void CopyFrom(UsbInfo info)
        {
            usbName = info.UsbName;
            usbSerial = info.usbSerialNum;
        }
        public void CopyFrom(SensorInfo info)
        {
            IPAddress = info.IPAddress;
            // Also stored in the static IP, so the last record copied this way sets it for all
            // instances.
            IP = info.IPAddress;
            NetMask = info.NetMask;
            GetWay = info.GetWay;
            MacAddr = info.MacAddr;
            DeviceName = info.DeviceName;
            SerialNum = info.SerialNum;

            BootVer = info.BootVer;
            ver = info.BootVer;

        }
        /// <summary>
        /// Returns the text after the first '+', e.g. "a+b+c" gives "b"; without '+' the input
        /// comes back unchanged.
        /// </summary>
        private string SplitString(string str)
        {
            string[] name = str.Split('+');
            if (name.Length > 1)
            {
                return name[1];
            }
            else
            {
                return str;
            }
        }
        public override string ToString()
        {
            dev_name = MacAddr;
            switch(ConnectType)
            {
            case ConnType_E.Ethernet:
                // Only a true isSetname adds DeviceName to the label; both branches reset it, so
                // it affects a single ToString call.
                if(isSetname == false)
                {
                        isSetname = false;
                        return string.Format("IP:{0}\rMac:{1}", this.IPAddress, this.MacAddr);
                }
                else
                {
                        isSetname = false;
                        return string.Format("{0}\rIP:{1}\rMac:{2}",this.DeviceName, this.IPAddress, this.MacAddr);
                }

            case ConnType_E.USB:
                    
                return string.Format("Name:{0}\rSN:{1}", SplitString(usbName), usbSerial);

            default:
                return "";
            }
        }
    }
}
