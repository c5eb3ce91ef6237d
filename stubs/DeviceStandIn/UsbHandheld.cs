// Part of DeviceStandIn (a stand-in for reader devices): the VS300 / DPM USB handheld behind the
// HidLibrary stand-in. The HID channel is TCP 127.0.0.1:IDM_HID_PORT (default 55390; device path
// "standin-hid:127.0.0.1:55390"); each HID report travels in both directions as
// [2-byte little-endian length L][L bytes: report id, then the report data].
//   PC -> device, report 0xFD: [len+3][FF 4D 0D][payload] (WriteHidData), or [len][payload]
//     (WriteHidFile, file blocks). The payload is ASCII code commands ("807014?;807025?!",
//     "8070382!", "Finish.", "SendCfg.", ...) or the trigger bytes FF 54 0D (start) / FF 55 0D (stop).
//   device -> PC, report 0x02, 100 bytes: [02][n][3-byte AIM symbology id, zero for replies]
//     [n payload bytes, n <= 93][zeros][byte 99: 1 when the message goes on in the next report].
//     A message is a reply ("code value" items, each ended by 0x06), a decoded code (symbology id
//     set, the code text) or a picture (a BMP or JPEG file, "8830048" / "8830046").
//   PC -> device, report 0x00: product string request, answered by a report 0x00 holding
//     "HHS-1C-CDD" (VS300) or "HHS-3C-CDD" (DPM) in UTF-16LE.
// With --com PORT it also answers on that serial port (the far end of a virtual pair, 115200 8N1):
// the program writes [FF 4D 0D][payload] (WriteComData) or raw file blocks (WriteComFile); replies,
// codes (ended by CR LF) and pictures go back as plain bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    public class UsbHandheld
    {
        const int ReportSize = 100, Chunk = ReportSize - 7;
        readonly string _model, _who;
        readonly int _port;
        Dictionary<string, string> _param;
        int _reads;

        public UsbHandheld(string model, int hidPort)
        {
            _model = model; _who = model + " USB"; _port = hidPort;
            _param = Defaults();
        }

        public void Start()
        {
            new Listener(_who, () => "127.0.0.1", _port, ServeHid).Start();
            Program.Log(_who, "handheld at HID path standin-hid:127.0.0.1:" + _port);
        }

        public void StartCom(string portName)
        {
            var sp = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
            sp.Open();
            Program.Log(_who, "handheld on serial port " + portName);
            new Thread(() => ServeCom(sp)) { IsBackground = true, Name = _who + " com" }.Start();
        }

        void ServeCom(SerialPort sp)
        {
            Action<byte[], string> send = (data, sym) =>
            {
                byte[] b = sym != null ? data.Concat(new byte[] { 13, 10 }).ToArray() : data;
                lock (sp) sp.Write(b, 0, b.Length);
            };
            var buf = new byte[4096];
            while (sp.IsOpen)
            {
                var got = new List<byte>(buf.Take(sp.Read(buf, 0, buf.Length)));
                Thread.Sleep(20);   // the rest of what the program wrote at once
                while (sp.BytesToRead > 0)
                    got.AddRange(buf.Take(sp.Read(buf, 0, buf.Length)));
                if (got.Count < 3 || got[0] != 0xFF || got[1] != 0x4D || got[2] != 0x0D)
                {
                    send(new byte[] { 0x06 }, null);   // a file block
                    continue;
                }
                // one or more [FF 4D 0D][payload] messages
                for (int at = 3; at <= got.Count;)
                {
                    int next = at;
                    while (next + 2 < got.Count && !(got[next] == 0xFF && got[next + 1] == 0x4D && got[next + 2] == 0x0D)) next++;
                    if (next + 2 >= got.Count) next = got.Count;
                    Handle(got.GetRange(at, next - at).ToArray(), send);
                    at = next + 3;
                }
            }
        }

        Dictionary<string, string> Defaults()
        {
            var d = new Dictionary<string, string>
            {
                ["807014"] = "1000", ["807025"] = "10", ["807012"] = "16", ["807038"] = "1", ["807011"] = "128",
                ["898005"] = "1", ["898002"] = "1", ["883004"] = "8", ["892001"] = "0", ["892004"] = "NR",
                ["881001"] = "124", ["831003"] = "9", ["831006"] = "0", ["861001"] = "1000", ["BEPLVL"] = "1",
                ["841041"] = "2", ["841032"] = "1", ["896004"] = "1000", ["807001"] = "0", ["807017"] = "1000",
                ["807018"] = "1", ["995006"] = "0", ["995004"] = "0", ["995007"] = "0", ["821013"] = "1",
                ["TRGMOD"] = "0", ["888009"] = "0", ["888010"] = "0", ["NTJENA"] = "0", ["831016"] = "115200",
            };
            // code enables of the AllParam / CodeParam groups
            foreach (string c in ("901001 909001 902002 904002 930001 928001 924001 912003 915001 900003 901003 901005 " +
                     "903001 905001 906001 907001 908002 902005 914010 914009 916001 917001 918001 919001 915003 " +
                     "915004 920001 921001 915008 936001 925001 926001 922001 923001 931001 929001 932001 948001 " +
                     "948005 896014 915007").Split(' '))
                d[c] = "1";
            if (_model == "DPM")
                foreach (var kv in new[] { "807051=500", "807052=500", "807053=500", "807041=5000", "807042=5000",
                         "807043=5000", "898020=1", "898021=1", "898022=1", "898023=1", "841030=1" })
                    d[kv.Substring(0, 6)] = kv.Substring(7);
            return d;
        }

        void ServeHid(Peer peer)
        {
            var head = new byte[2];
            while (ReadAll(peer.Stream, head))
            {
                var report = new byte[head[0] | head[1] << 8];
                if (!ReadAll(peer.Stream, report) || report.Length < 2)
                    break;
                if (report[0] == 0x00)   // descriptor request: the product string (UTF-16LE), in a report with id 0
                {
                    byte[] product = Encoding.Unicode.GetBytes(_model == "DPM" ? "HHS-3C-CDD" : "HHS-1C-CDD");
                    var frame = new byte[3 + product.Length];
                    frame[0] = (byte)(product.Length + 1); frame[1] = (byte)((product.Length + 1) >> 8);
                    product.CopyTo(frame, 3);
                    peer.Send(frame);
                    continue;
                }
                if (report[0] != 0xFD)
                    continue;
                byte[] payload;
                if (report.Length >= 5 && report[2] == 0xFF && report[3] == 0x4D && report[4] == 0x0D)
                    payload = report.Skip(5).Take(Math.Max(0, report[1] - 3)).ToArray();
                else   // a file block: acknowledged with ACK
                {
                    Program.Log(_who, "<- file block, " + report[1] + " bytes");
                    Send(peer, new byte[] { 0x06 }, null);
                    continue;
                }
                Handle(payload, (data, sym) => Send(peer, data, sym));
            }
        }

        static bool ReadAll(Stream s, byte[] b)
        {
            for (int got = 0, n; got < b.Length; got += n)
                if ((n = s.Read(b, got, b.Length - got)) <= 0)
                    return false;
            return true;
        }

        // One message as input reports of ReportSize bytes.
        void Send(Peer peer, byte[] data, string sym)
        {
            for (int at = 0; at < data.Length || at == 0; at += Chunk)
            {
                int n = Math.Min(Chunk, data.Length - at);
                var frame = new byte[2 + ReportSize];
                frame[0] = ReportSize & 0xFF; frame[1] = ReportSize >> 8;
                frame[2] = 0x02; frame[3] = (byte)n;
                if (sym != null) Encoding.ASCII.GetBytes(sym, 0, 3, frame, 4);
                Array.Copy(data, at, frame, 7, n);
                frame[2 + ReportSize - 1] = (byte)(at + n < data.Length ? 1 : 0);
                if (!peer.Send(frame)) return;
            }
        }

        /// <summary>Runs one command message; send(data, symbology) sends one message back.</summary>
        void Handle(byte[] payload, Action<byte[], string> send)
        {
            if (payload.Length >= 3 && payload[0] == 0xFF && payload[2] == 0x0D)
            {
                if (payload[1] == 0x54)   // trigger start: one read
                    Read(send);
                return;
            }
            string text = Encoding.UTF8.GetString(payload).TrimEnd('\0');
            Program.Log(_who, "<- " + text);
            if (text.EndsWith("!") || text.EndsWith("."))
                text = text.Substring(0, text.Length - 1);
            var reply = new StringBuilder();
            bool picture = false;
            foreach (string item in text.Split(';').Where(s => s.Length > 0))
            {
                if (item.EndsWith("?"))
                {
                    string code = item.TrimEnd('?');
                    reply.Append(code).Append(code == "809004" ? _model + "-SIM-1.0" : Value(code));
                }
                else if (item == "800006")
                {
                    _param = Defaults();
                    reply.Append(item);
                }
                else if (item == "883001")   // live view: one picture
                {
                    picture = true;
                    reply.Append(item);
                }
                else if (item.Length > 6 && item != "SendCfg")   // a setting: code and value
                {
                    _param[Alias(item.Substring(0, 6))] = item.Substring(6);
                    reply.Append(item);
                }
                else
                    reply.Append(item);
                reply.Append('\x06');
            }
            send(Encoding.UTF8.GetBytes(reply.ToString()), null);
            if (picture)
                send(Picture(), null);
        }

        // the program writes some settings under a name and reads them under their code
        static string Alias(string name)
        {
            switch (name)
            {
                case "DECTMX": return "896004";
                case "DMOTOR": return "841041";
                case "BPLEDP": return "841032";
                case "BPLEDR": return "841030";
                case "E13ENA": return "915001";
                case "UPAENA": return "912003";
                default: return name;
            }
        }

        string Value(string code)
        {
            return _param.TryGetValue(code, out string v) ? v : "";
        }

        // A trigger: the decoded code when code output is on (888009), then the picture when
        // picture output is on (888010).
        void Read(Action<byte[], string> send)
        {
            int n = Interlocked.Increment(ref _reads);
            if (Value("888009") == "1")
                send(Encoding.ASCII.GetBytes(_model + "-" + n.ToString("D6")), "]Q1");
            if (Value("888010") == "1")
                send(Picture(), null);
        }

        byte[] Picture()
        {
            byte[] bmp = Images.Bmp(Images.Grey(640, 480, _reads), 640, 480);
            return Value("883004") == "6" ? Images.Jpeg(bmp) : bmp;
        }
    }
}
