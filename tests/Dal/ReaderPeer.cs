using Google.Protobuf;
using IDManager.DAL.Protocol.Base;
using Ixtelin.Reader;
using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Bank.Code;
using Ixtelin.Reader.File;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using FileInfo = Ixtelin.Reader.File.FileInfo;

namespace IDManager.Tests.Dal
{
    // A reader on loopback for the DAL tests: a binary reader (127.0.x.y) and a text reader
    // (127.1.x.y) that answer discovery, and on TCP the
    // binary reader's config and file requests and the text reader's lines. Replies are packed
    // with the project's ProtocolBase.
    internal sealed class ReaderPeer : IDisposable
    {
        // Each peer has its own identity and addresses, so nothing left from an earlier peer (or
        // another process on this machine) answers in its place.
        private static readonly Random Rnd = new Random();
        public readonly string Sn, Mac, BinIp, TextIp;

        public GetConfigOptResp Config = new GetConfigOptResp
        {
            Response = new RespBase { RetCode = RespBase.Types.RespType_E.RespSuccess },
            NormalConfigOpt = new NormalConfigOpt
            {
                BankOpt = new SetBankOpt
                {
                    Banks = { new BankChannelOpt { Id = 1, CodeOpt = new CodeOpt { Codes = { new CodeItemOpt { CodeTypeE = CodeType_E.CodeQr, Enable = true } } } } },
                },
            },
            GlobalOpt = new GlobalOpt { DeviceName = ByteString.CopyFromUtf8("SIM-READER") },
        };
        public readonly List<SendFile> Packages = new List<SendFile>();
        public readonly List<string> Lines = new List<string>(), TextProbes = new List<string>();
        public Func<string, string[]> TextReply = line => new[] { line };
        /// <summary>How long the discovery answers wait before they go out.</summary>
        public int DiscoveryDelayMs;

        private readonly List<IDisposable> _open = new List<IDisposable>();
        private readonly List<TcpListener> _listeners = new List<TcpListener>();
        private readonly Dictionary<int, Stream> _channels = new Dictionary<int, Stream>();

        public ReaderPeer()
        {
            lock (Rnd)
            {
                Sn = "SIM" + Rnd.Next(1000000, 9999999);
                Mac = string.Concat(Enumerable.Range(0, 6).Select(i => Rnd.Next(256).ToString("X2")));
                BinIp = "127.0." + Rnd.Next(1, 250) + "." + Rnd.Next(2, 250);
                TextIp = "127.1." + Rnd.Next(1, 250) + "." + Rnd.Next(2, 250);
            }
            Udp(55266, (from, data) => data.Length > 6 && data[6] == (byte)Command.CommandType_E.FindDevice
                ? Frame(Command.CommandType_E.FindDevice, 0, new FindDeviceResp
                {
                    DevInfo = new Ixtelin.Reader.Dev.DeviceInfo { Sn = Sn, DevType = Ixtelin.Reader.Dev.DeviceType_E.DtypeVs600, MacAddress = "00-11-22-33-44-55", DevName = "VS600" },
                    NetworkOpt = new Ixtelin.Reader.Net.EthernetOpt { IpAddress = BinIp.Replace('.', '-'), Submask = "255-0-0-0", Gateway = "127-0-0-1" },
                }, Sn) : null);
            Udp(10000, (from, data) => Record(Encoding.UTF8.GetString(data)) == "4f3d-FND"
                ? Encoding.UTF8.GetBytes("4f3d-MAC+" + TextIp + "+" + string.Join("-", Enumerable.Range(0, 6).Select(i => Mac.Substring(2 * i, 2))) + "+255-0-0-0+127-0-0-1+VS95SIM+V090100FBS-1.0") : null);
            foreach (int port in new[] { 55266, 55276, 55286, 55256 })
                Tcp(BinIp, port, ServeBinary);
            Tcp(TextIp, 30001, ServeText);
            Tcp(TextIp, 30000, (c, st) => { lock (_channels) _channels[30000] = st; });
        }

        private string Record(string probe)
        {
            lock (TextProbes) TextProbes.Add(probe);
            return probe;
        }

        public static byte[] Frame(Command.CommandType_E type, byte index, IMessage msg, string sn)
        {
            return ProtocolBase.Pack(new Command(true) { CmdType = (byte)type, CmdIndex = index, SerialNumber = sn, DataPart = msg.ToByteArray() });
        }

        public bool HasChannel(int port)
        {
            lock (_channels) return _channels.ContainsKey(port);
        }

        /// <summary>Writes raw bytes on the channel the program opened to the given port.</summary>
        public void Push(int port, byte[] data)
        {
            SpinWait.SpinUntil(() => HasChannel(port), 5000);   // the accept may lag the connect
            lock (_channels) _channels[port].Write(data, 0, data.Length);
        }

        /// <summary>Sends the file as SendFile packages (not responses) on the image channel.</summary>
        public void SendFileToProgram(FileInfo info, byte[] content, int size)
        {
            int count = (content.Length + size - 1) / size;
            for (int i = 1; i <= count; i++)
            {
                var pkg = new SendFile { FilePkg = new FilePackage { Index = i, PkgCnt = count, Data = ByteString.CopyFrom(content, (i - 1) * size, Math.Min(size, content.Length - (i - 1) * size)) } };
                if (i == 1) pkg.FileInfo = info;
                byte[] frame = ProtocolBase.Pack(new Command(false) { CmdType = (byte)Command.CommandType_E.SendFile, SerialNumber = Sn, DataPart = pkg.ToByteArray() });
                Push(55276, frame);
            }
        }

        private void ServeBinary(TcpClient client, Stream s)
        {
            lock (_channels) _channels[((IPEndPoint)client.Client.LocalEndPoint).Port] = s;
            while (ReadRequest(s, out byte type, out byte index, out byte[] data))
            {
                IMessage reply = null;
                switch ((Command.CommandType_E)type)
                {
                    case Command.CommandType_E.GetConfigOpt:
                        reply = Config;
                        break;
                    case Command.CommandType_E.SetConfigOpt:
                        var set = SetConfigOpt.Parser.ParseFrom(data);
                        Config.NormalConfigOpt = set.NormalConfigOpt;
                        Config.GlobalOpt = set.GlobalOpt;
                        reply = new SetConfigOptResp { Response = Config.Response };
                        break;
                    case Command.CommandType_E.SendFile:
                        var pkg = SendFile.Parser.ParseFrom(data);
                        lock (Packages) Packages.Add(pkg);
                        reply = new SendFileResp { Response = Config.Response, PkgIndex = pkg.FilePkg.Index, PkgCnt = pkg.FilePkg.PkgCnt };
                        break;
                }
                if (reply != null)
                {
                    byte[] frame = Frame((Command.CommandType_E)type, index, reply, Sn);
                    s.Write(frame, 0, frame.Length);
                }
            }
        }

        // Requests from the program carry no SN; ProtocolBase.ParseFrom takes only frames with one.
        private static bool ReadRequest(Stream s, out byte type, out byte index, out byte[] data)
        {
            type = index = 0;
            data = null;
            byte[] head = new byte[8];
            if (!ReadAll(s, head)) return false;
            int len = 0;
            if ((head[2] & 0x40) != 0)
            {
                byte[] l = new byte[3];
                if (!ReadAll(s, l)) return false;
                len = head[4] << 24 | l[0] << 16 | l[1] << 8 | l[2];
            }
            type = head[6];
            index = head[7];
            byte[] rest = new byte[1 + (len > 0 ? len + 2 : 0) + 1];
            if (!ReadAll(s, rest)) return false;
            data = new byte[len];
            Array.Copy(rest, 1, data, 0, len);
            return true;
        }

        // Lines end in CR (LF may follow); after "N,PROGRAM" come XMODEM blocks (SOH, number, its
        // complement, 128 bytes, byte sum), each answered ACK, and EOT, answered ACK.
        private void ServeText(TcpClient client, Stream s)
        {
            var latin1 = Encoding.GetEncoding(28591);
            var line = new List<byte>();
            int c;
            while ((c = ReadByte(s)) >= 0)
            {
                if (Upload != null)
                {
                    if (c == 0x01)
                    {
                        byte[] block = new byte[131];
                        if (!ReadAll(s, block)) return;
                        Upload.AddRange(block.Skip(2).Take(128));
                    }
                    else if (c == 0x04)
                        Uploaded = true;
                    s.WriteByte(0x06);
                    continue;
                }
                if (c == '\n' && line.Count == 0) continue;
                line.Add((byte)c);
                if (c != '\r') continue;
                string text = latin1.GetString(line.ToArray()) + "\n";
                line.Clear();
                lock (Lines) Lines.Add(text);
                if (text.Contains("N,PROGRAM")) Upload = new List<byte>();
                foreach (string part in TextReply(text))
                {
                    byte[] b = Encoding.ASCII.GetBytes(part);
                    s.Write(b, 0, b.Length);
                    Thread.Sleep(20);
                }
            }
        }

        public List<byte> Upload;
        public volatile bool Uploaded;

        private static int ReadByte(Stream s)
        {
            try { return s.ReadByte(); }
            catch (IOException) { return -1; }
            catch (ObjectDisposedException) { return -1; }
        }

        private static bool ReadAll(Stream s, byte[] b)
        {
            try
            {
                for (int got = 0, n; got < b.Length; got += n)
                    if ((n = s.Read(b, got, b.Length - got)) <= 0) return false;
                return true;
            }
            catch (IOException) { return false; }
            catch (ObjectDisposedException) { return false; }
        }

        private void Udp(int port, Func<IPEndPoint, byte[], byte[]> answer)
        {
            // The ports are the program's; a stand-in on this machine may hold them too.
            var udp = new UdpClient();
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Client.Bind(new IPEndPoint(IPAddress.Any, port));
            _open.Add(udp);
            Background(() =>
            {
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] data;
                    try { data = udp.Receive(ref from); }
                    catch (Exception) { return; }
                    byte[] reply = answer(from, data);
                    if (reply == null) continue;
                    Thread.Sleep(DiscoveryDelayMs);
                    udp.Send(reply, reply.Length, from);
                }
            });
        }

        private void Tcp(string ip, int port, Action<TcpClient, Stream> serve)
        {
            var listener = new TcpListener(IPAddress.Parse(ip), port);
            listener.Start();
            _listeners.Add(listener);
            Background(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = listener.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    lock (_open) _open.Add(client);
                    Background(() => { try { serve(client, client.GetStream()); } catch (Exception) { } });
                }
            });
        }

        private static void Background(ThreadStart run)
        {
            new Thread(run) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            foreach (var l in _listeners) l.Stop();
            lock (_open) foreach (var o in _open) o.Dispose();
        }
    }
}
