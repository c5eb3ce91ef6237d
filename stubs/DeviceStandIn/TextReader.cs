// Part of DeviceStandIn (a stand-in for reader devices): the VS95 text reader. It answers the probe
// "4f3d-FND" on UDP 10000 (from port 10000), takes "4f3d-CIP+..." address changes, answers the
// name(args) command lines on TCP 30001 from its parameter table, and streams 1280x1024 grey frames
// on TCP 30000 with a CodeDataToManager(len,data) line per decode.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    public class TextReader
    {
        const int Width = 1280, Height = 1024;
        const string Who = "VS95";
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);   // the program's text encoding
        readonly string _mac;
        readonly string _version = "V090100FBS-SIM";
        string _ip, _mask = "255.0.0.0", _gw = "127.0.0.1";
        Dictionary<string, string> _param;
        Listener _cmdListener, _imgListener;
        Peer _cmdPeer, _imgPeer;            // the newest connections get results and frames
        bool _online, _frameMode;           // OnlineExecution / modeFrame
        int _test, _frames, _reads, _noReads, _triggers;
        List<byte> _file;                   // bytes of a file being received, null when none

        // mac: readers played at once (several processes, tests) each need their own.
        public TextReader(string ip, string mac = "AA-BB-CC-DD-EE-95")
        {
            _ip = ip;
            _mac = mac;
            _param = Defaults();
        }

        public void Start()
        {
            new Thread(UdpLoop) { IsBackground = true, Name = Who + " udp" }.Start();
            _cmdListener = new Listener(Who, () => _ip, 30001, ServeCommands);
            _imgListener = new Listener(Who, () => _ip, 30000, p => { _imgPeer = p; Drain(p); });
            _cmdListener.Start();
            _imgListener.Start();
            new Thread(Stream) { IsBackground = true, Name = Who + " frames" }.Start();
            Program.Log(Who, "text reader " + _mac + " at " + _ip + ", probe on UDP 10000");
        }

        Dictionary<string, string> Defaults()
        {
            return new Dictionary<string, string>
            {
                ["Gain"] = "100", ["Exposure"] = "500", ["ExpMode"] = "1", ["TriggerMode"] = "0",
                ["AutoTriggerTime"] = "1000", ["TriggerActive"] = "0", ["TriggerSource"] = "0",
                ["CodeSelected"] = "1,1,1,1,1,1,1,1,1", ["CodeLength"] = "0,0", ["FPS"] = "10",
                ["LightLayout"] = "0", ["LigthTimeFeatures"] = "0", ["ImageROI"] = "0,0,1280,1024",
                ["FocusMode"] = "0", ["FocusStepInterval"] = "10", ["FocusPostion"] = "100",
                ["FocusLenght"] = "50", ["FocusRect"] = "0,0,1280,1024", ["1D_DecodeParameter"] = "0",
                ["2D_DecodeParameter"] = "0", ["Matting"] = "0", ["TriggerDelay"] = "0",
                ["LineIn0AntiShake"] = "10", ["TCPTriggerPort"] = "9000", ["UDPTriggerPort"] = "9001",
                ["LineOut"] = "0", ["NoReadTime"] = "1000", ["CodeCount"] = "1", ["TriggerCmd"] = "T,S",
                ["isTriggerTimeOut"] = "0", ["SearchROI"] = "0", ["TCPClinet"] = "0,1024,127-0-0-1,9100",
                ["TCPServer"] = "0,1024,9200,0", ["AutoExpRange"] = "100,5000,0,16,128",
                ["ErrReadCmd"] = "0,NoRead", ["SerialportSet"] = "0,115200,8,N,1", ["DecodeTime"] = "0,100,10,500",
                ["ReadImageSucc"] = "0", ["ReadImageErr"] = "0", ["ImageFormat"] = "0", ["ImageQuality"] = "80",
                ["ImageSaveMode"] = "0", ["SaveImageCount"] = "10", ["FtpAddress"] = "127.0.0.1",
                ["FtpAdminerName"] = "user", ["FtpAdminerPwd"] = "", ["SwitchLed"] = "1", ["SwitchAimer"] = "1",
            };
        }

        // What the reader reports about itself and its counters is its state, not table entries.
        string Get(string key)
        {
            switch (key)
            {
                case "IP": return _ip;
                case "Subnet": return _mask;
                case "Gateway": return _gw;
                case "Counter": return (_reads + _noReads).ToString();
                case "TriggerCounter": return _triggers.ToString();
                case "NoReadCount": return _noReads.ToString();
                default: return _param.TryGetValue(key, out string v) ? v : "";
            }
        }

        void UdpLoop()
        {
            using (UdpClient udp = Udp.Open(10000))
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                while (true)
                {
                    string msg = Encoding.Default.GetString(udp.Receive(ref from));
                    if (msg.StartsWith("4f3d-FND"))
                    {
                        string reply = string.Join("+", "4f3d-MAC", _ip, _mac, _mask.Replace('.', '-'),
                            _gw.Replace('.', '-'), Who, _version);
                        Udp.Reply(udp, from, Encoding.Default.GetBytes(reply));
                        Program.Log(Who, "probe from " + from + " answered");
                    }
                    else if (msg.StartsWith("4f3d-CIP+"))
                    {
                        // 4f3d-CIP+ip+mask+gw+name(MAC)+old ip
                        string[] w = msg.Split('+');
                        if (w.Length >= 6 && (w[4].Replace("-", "") == _mac.Replace("-", "") || w[5] == _ip))
                            SetAddress(w[1], w[2], w[3]);
                    }
                }
            }
        }

        void SetAddress(string ip, string mask, string gw)
        {
            if (mask != null) _mask = mask.Replace('-', '.');
            if (gw != null) _gw = gw.Replace('-', '.');
            if (ip == null || ip == _ip) return;
            if (!Udp.IsLoopback(ip))
            {
                Program.Log(Who, "address " + ip + " refused: the stand-in stays on loopback");
                return;
            }
            _ip = ip;
            Program.Log(Who, "address now " + ip);
            _cmdListener.Rebind();
            _imgListener.Rebind();
        }

        void Drain(Peer p)
        {
            var buf = new byte[4096];
            while (p.Stream.Read(buf, 0, buf.Length) > 0) { }
        }

        void ServeCommands(Peer peer)
        {
            _cmdPeer = peer;
            var pending = new List<byte>();
            var buf = new byte[65536];
            int n;
            while ((n = peer.Stream.Read(buf, 0, buf.Length)) > 0)
            {
                pending.AddRange(buf.Take(n));
                if (_file != null)
                {
                    ReceiveFile(peer, pending);
                    continue;
                }
                int cr;
                while (_file == null && (cr = pending.IndexOf((byte)'\r')) >= 0)
                {
                    string line = Latin1.GetString(pending.ToArray(), 0, cr);
                    pending.RemoveRange(0, cr + 1);
                    if (pending.Count > 0 && pending[0] == '\n') pending.RemoveAt(0);
                    string reply = Execute(line.Trim('\0', ' '));
                    if (reply != null)
                        peer.Send(Latin1.GetBytes(reply));
                }
                if (_file != null && pending.Count > 0)
                    ReceiveFile(peer, pending);
            }
        }

        /// <summary>Runs one command line and returns its reply.</summary>
        string Execute(string line)
        {
            if (line.Length == 0) return null;
            Program.Log(Who, "<- " + line);
            if (line.Contains("N,PROGRAM"))   // firmware update: XMODEM blocks follow
            {
                _file = new List<byte>();
                return line + "\r\n";
            }
            int open = line.IndexOf('('), close = line.LastIndexOf(')');
            string name = open < 0 ? line : line.Substring(0, open);
            string args = open < 0 || close < open ? "" : line.Substring(open + 1, close - open - 1);
            switch (name)
            {
                case "OnlineExecution": _online = true; break;
                case "StopExecution": _online = false; break;
                case "modeFrame": _frameMode = true; break;
                case "StopFrame": _frameMode = false; break;
                case "softTrigger":
                case "getFrame":
                    _triggers++;
                    ThreadPool.QueueUserWorkItem(_ => Shot(_frameMode || _online));
                    break;
                case "setTest": int.TryParse(args, out _test); break;
                case "setDefaltCfg": _param = Defaults(); break;
                case "setIP": SetAddress(args, null, null); break;
                case "setSubnet": SetAddress(null, args, null); break;
                case "setGateway": SetAddress(null, null, args); break;
                case "picturewaittosend":
                case "barcodewaittosend":
                    _file = new List<byte>();
                    break;
                default:
                    if (name.StartsWith("get"))
                        return name + "(" + Get(name.Substring(3)) + ")\r\n";
                    if (name.StartsWith("set"))
                        _param[Key(name.Substring(3))] = args;
                    break;
            }
            return line + "\r\n";
        }

        // set commands whose get name differs
        static string Key(string setName)
        {
            switch (setName)
            {
                case "LedSwitch": return "SwitchLed";
                case "AimerSwitch": return "SwitchAimer";
                default: return setName;
            }
        }

        // File transfer after picturewaittosend()/barcodewaittosend()/ÿN,PROGRAM: XMODEM blocks (SOH,
        // number, its complement, 128 bytes, byte sum) each answered by ACK (NAK when the sum is
        // wrong), then EOT, answered by ACK, ends the file.
        void ReceiveFile(Peer peer, List<byte> pending)
        {
            while (pending.Count > 0)
            {
                if (pending[0] == 0x04)
                {
                    pending.RemoveAt(0);
                    int size = _file.Count;
                    while (size > 0 && _file[size - 1] == 0x1A) size--;
                    Program.Log(Who, "file received, " + size + " bytes");
                    _file = null;
                    peer.Send(new byte[] { 0x06 });
                    return;
                }
                if (pending[0] != 0x01) { pending.RemoveAt(0); continue; }
                if (pending.Count < 132) return;
                byte[] block = pending.GetRange(0, 132).ToArray();
                pending.RemoveRange(0, 132);
                byte sum = 0;
                for (int i = 3; i < 131; i++) sum += block[i];
                bool ok = sum == block[131] && block[1] == (byte)~block[2];
                if (ok) _file.AddRange(block.Skip(3).Take(128));
                peer.Send(new byte[] { (byte)(ok ? 0x06 : 0x15) });
            }
        }

        // Continuous frames while OnlineExecution runs (or a read-rate test in mode 1).
        void Stream()
        {
            while (true)
            {
                Thread.Sleep(1000 / Math.Max(1, Math.Min(30, int.TryParse(Get("FPS"), out int f) ? f : 5)));
                if (_online || _test == 1)
                    Shot(true);
            }
        }

        // One decode result to the command connection, with a frame to the newest image connection.
        void Shot(bool withFrame)
        {
            int frame;
            lock (this) frame = ++_frames;
            if (withFrame)
                _imgPeer?.Send(Frame(frame));
            bool anyCode = Get("CodeSelected").Split(',').Any(s => s.Trim() == "1");
            if (anyCode)
            {
                _reads++;
                string code = "VS95-" + frame.ToString("D6");
                _cmdPeer?.Send(Encoding.UTF8.GetBytes("CodeDataToManager(" + code.Length + "," + code + ")\r\n"));
            }
            else
                _noReads++;
        }

        // 12-byte header (width at 1, height at 5, big-endian 16 bits) and 1280x1024 grey bytes.
        static byte[] Frame(int counter)
        {
            byte[] px = Images.Grey(Width, Height, counter);
            var b = new byte[12 + px.Length];
            b[1] = Width >> 8; b[2] = Width & 0xFF;
            b[5] = Height >> 8; b[6] = Height & 0xFF;
            Array.Copy(px, 0, b, 12, px.Length);
            return b;
        }
    }
}
