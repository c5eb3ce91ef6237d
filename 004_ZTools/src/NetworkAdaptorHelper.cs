using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace ZTools
{
    /// <summary>This machine's network adaptors and IPv4 address arithmetic.</summary>
    public static class NetworkAdaptorHelper
    {
        /// <summary>One IPv4 address of an adaptor, with its mask and gateway.</summary>
        public class AdaptorInfo
        {
            public string Name;
            public string Description;
            public string IP;
            public string SubnetMask;
            public string Gateway;
        }

        /// <summary>
        /// Every IPv4 address of every adaptor, the loopback adaptor (127.0.0.1, 255.0.0.0)
        /// included, so a reader on this machine can be reached.
        /// </summary>
        public static List<AdaptorInfo> GetAdaptorInfos()
        {
            List<AdaptorInfo> list = new List<AdaptorInfo>();
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                IPInterfaceProperties props = ni.GetIPProperties();
                // An adaptor with no gateway gives 0.0.0.0, an address its readers (FrmDHCP) can parse.
                string gateway = IPAddress.Any.ToString();
                foreach (GatewayIPAddressInformation gw in props.GatewayAddresses)
                {
                    if (gw.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        gateway = gw.Address.ToString();
                        break;
                    }
                }
                foreach (UnicastIPAddressInformation ua in props.UnicastAddresses)
                {
                    if (ua.Address.AddressFamily != AddressFamily.InterNetwork)
                        continue;
                    IPAddress mask = ua.IPv4Mask;
                    if ((mask == null || mask.Equals(IPAddress.Any)) && IPAddress.IsLoopback(ua.Address))
                        mask = IPAddress.Parse("255.0.0.0");
                    list.Add(new AdaptorInfo
                    {
                        Name = ni.Name,
                        Description = ni.Description,
                        IP = ua.Address.ToString(),
                        SubnetMask = mask == null ? "" : mask.ToString(),
                        Gateway = gateway,
                    });
                }
            }
            return list;
        }

        /// <summary>The adaptor holding the given address, or null when no adaptor has it.</summary>
        public static AdaptorInfo GetAdaptorInfo(string ip)
        {
            if (string.IsNullOrEmpty(ip))
                return null;
            return GetAdaptorInfos().Find(a => a.IP == ip);
        }

        /// <summary>A dotted IPv4 address as a number, first part highest: 192.168.1.10 is 0xC0A8010A.</summary>
        public static uint IpToInt(string ip)
        {
            byte[] b = IPAddress.Parse(ip).GetAddressBytes();
            return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
        }
    }
}
