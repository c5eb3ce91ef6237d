/*
 * Gathers fixed values shared by the application: icon resource paths, TCP and UDP port numbers,
 * region limits and the text markers used to build discovery messages. Every value is static, so
 * no instance is needed to read them.
 */
using System;
using System.Drawing;

namespace IDManager.Common
{
    class Constants
    {
        public Constants()
        {

        }
        public class Path
        {
            public Path()
            {

            }

            /// <summary>
            /// These are relative paths, resolved against the process's current directory when they
            /// are opened.
            /// </summary>
            public static readonly string DeviceIcon = @"res\device";
            public static readonly string ConnectIcon = @"res\connect";
        }
        public static string ApplicationName = "IDManager";

        public static readonly ushort UDP_PORT = 55266;
        /// <summary>
        /// This is the same number as UDP_PORT. TCP and UDP have separate port spaces, so both can
        /// be bound at once.
        /// </summary>
        public static readonly ushort TCP_CMD_PORT = 55266;
        public static readonly ushort TCP_IMG_PORT = 55276;
        public static readonly ushort TCP_RPT_PORT = 55286;
        public static readonly ushort TCP_PORT = 55256;

        public static readonly ushort MaxRoiCount = 200;
        public static readonly Size MinRoiSize = new Size(10, 10);

        public static readonly ushort PESPORT = 10001;
        public static readonly ushort PORT = 10000;

        /// <summary>
        /// Discovery message markers. NORBETO_SPLIT joins the fields of one message.
        /// </summary>
        public static readonly String NORBETO_FOUND = "4f3d-FND";
        public static readonly String NORBETO_MAC = "4f3d-MAC";
        public static readonly String NORBETO_SPLIT = "+";
        public static readonly String NORBETO_CHG_IP = "4f3d-CIP";
        public static readonly String NORBETO_DHCP = "4f3d-DCP";

        public static readonly string ETH0 = "eth0";

    }
}
