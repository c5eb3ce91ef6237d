// DeviceStandIn: a stand-in for reader devices. No reader exists on this machine, so this small
// console program plays readers on loopback for IDManager's own connection code: binary readers
// (VS110 to VS640, --binary MODEL), the VS95 text reader (--text) and the VS300/DPM USB handheld
// (--usb VS300|DPM, behind the HidLibrary stand-in's TCP channel). Every reply is computed from the
// request and the reader's state. See README.md, section "Device stand-in".
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace DeviceStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var binary = new List<string>();
            bool text = false;
            string usb = null;
            string ip = "127.0.0.2";
            int hidPort = int.TryParse(Environment.GetEnvironmentVariable("IDM_HID_PORT"), out int p) ? p : 55390;
            for (int i = 0; i < args.Length; i++)
            {
                string next = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--binary": binary.Add(next?.ToUpperInvariant()); i++; break;
                    case "--text": text = true; break;
                    case "--usb": usb = next?.ToUpperInvariant(); i++; break;
                    case "--ip": ip = next; i++; break;
                    case "--hid-port": hidPort = int.Parse(next); i++; break;
                    default: return Usage("unknown option " + args[i]);
                }
            }
            if (binary.Count == 0 && !text && usb == null)
                return Usage("choose at least one reader");
            if (!IPAddress.TryParse(ip, out IPAddress first) || first.GetAddressBytes()[0] != 127)
                return Usage("--ip must be a 127.x.x.x address");

            // Each network reader gets its own loopback address, counting up from --ip.
            byte[] a = first.GetAddressBytes();
            Func<string> nextIp = () => { string s = new IPAddress(a).ToString(); a[3]++; return s; };
            int n = 0;
            foreach (string model in binary)
            {
                if (!ProtobufReader.Models.ContainsKey(model ?? ""))
                    return Usage("unknown model " + model + "; one of " + string.Join(", ", ProtobufReader.Models.Keys));
                new ProtobufReader(model, nextIp(), ++n).Start();
            }
            if (text)
                new TextReader(nextIp()).Start();
            if (usb != null)
            {
                if (usb != "VS300" && usb != "DPM")
                    return Usage("--usb takes VS300 or DPM");
                new UsbHandheld(usb, hidPort).Start();
            }
            Console.WriteLine("DeviceStandIn running; Ctrl+C ends it.");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static int Usage(string why)
        {
            Console.Error.WriteLine(why);
            Console.Error.WriteLine("usage: DeviceStandIn [--binary VS110|...|VS640]... [--text] [--usb VS300|DPM] [--ip 127.0.0.2] [--hid-port 55390]");
            return 2;
        }

        public static void Log(string who, string what)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + who + ": " + what);
        }
    }
}
