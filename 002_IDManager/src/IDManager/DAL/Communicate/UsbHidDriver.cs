using HidLibrary;
using System.Collections.Generic;
using System.Linq;

namespace IDManager.DAL.Communicate
{
    /// <summary>
    /// The USB HID handhelds on this PC, as the USB dialog offers them.
    /// </summary>
    public class UsbHidDriver
    {
        /// <summary>
        /// One handheld: serial is its registry key, devicePath the path ConnectionManager opens.
        /// </summary>
        public class HidAttribute
        {
            public string serial;
            public string devicePath;
        }

        public static List<HidAttribute> Devices()
        {
            return HidDevices.Enumerate()
                .Select(d => new HidAttribute { serial = d.DevicePath, devicePath = d.DevicePath })
                .ToList();
        }
    }
}
