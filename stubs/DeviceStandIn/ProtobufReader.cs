// Part of DeviceStandIn (a stand-in for reader devices): a binary reader, VS110 to VS640. Frames
// are packed by the program's own ProtocolBase.Pack, payloads are the program's Ixtelin.Reader
// messages. Discovery, force IP and find group on UDP 55266 (one socket
// on 0.0.0.0 for all binary readers, each answering from its own address); TCP 55266 commands and
// their replies, 55276 files and images (SendFile packages, live view blobs), 55286 reports (codes,
// update result, tune, tests, focus), 55256 raw code data.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using IDManager.DAL.Protocol.Base;
using Ixtelin.Reader;
using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Bank.Code;
using Ixtelin.Reader.Ctrl;
using Ixtelin.Reader.Dev;
using Ixtelin.Reader.File;
using Ixtelin.Reader.Net;
using Ixtelin.Reader.Term;
using Ixtelin.Reader.Test;
using Ixtelin.Reader.Timing;
using Ixtelin.Reader.Tune;
using CT = IDManager.DAL.Protocol.Base.Command.CommandType_E;

namespace DeviceStandIn
{
    public class ProtobufReader
    {
        public static readonly Dictionary<string, DeviceType_E> Models = new Dictionary<string, DeviceType_E>
        {
            ["VS110"] = DeviceType_E.DtypeVs110, ["VS111"] = DeviceType_E.DtypeVs111, ["VS120"] = DeviceType_E.DtypeVs120,
            ["VS200"] = DeviceType_E.DtypeVs200, ["VS210"] = DeviceType_E.DtypeVs210, ["VS600"] = DeviceType_E.DtypeVs600,
            ["VS601"] = DeviceType_E.DtypeVs601, ["VS602"] = DeviceType_E.DtypeVs602, ["VS610"] = DeviceType_E.DtypeVs610,
            ["VS620"] = DeviceType_E.DtypeVs620, ["VS630"] = DeviceType_E.DtypeVs630, ["VS633"] = DeviceType_E.DtypeVs633,
            ["VS640"] = DeviceType_E.DtypeVs640,
        };
        const int Width = 640, Height = 480, PackageSize = 16 * 1024;
        static readonly List<ProtobufReader> All = new List<ProtobufReader>();
        static UdpClient _udp;
        // The program sends commands only to the reader it has selected (CoreUIManager.DeviceSN), and
        // ProtocolBase.ParseFrom reads a frame only when its header carries that SN or its type is
        // find group; the found reader is read from the reply's body. So the UDP replies carry the
        // SN of the reader last sent a command (their own until then).
        static string _selectedSn;

        readonly string _model, _sn, _mac, _startIp;
        string _ip, _mask = "255.0.0.0", _gw = "127.0.0.1";
        NormalConfigOpt _normal;
        GlobalOpt _global;
        readonly Dictionary<string, (FileInfo info, byte[] data)> _files = new Dictionary<string, (FileInfo, byte[])>();
        FileInfo _upload;                    // file being received by SendFile packages
        List<byte> _uploadData;
        Listener[] _listeners;
        Peer _cmd, _img, _rpt, _data;        // the newest connection of each channel
        volatile bool _triggerImages, _video, _rrTest, _tactTest, _tuning;
        int _frames, _reads, _noReads, _minTact = int.MaxValue, _maxTact;
        int _testBank = 1;                   // the bank the read-rate and tact tests read

        public ProtobufReader(string model, string ip, int number)
        {
            _model = model;
            _ip = _startIp = ip;
            string digits = model.Substring(2);
            _sn = "SIM" + digits + number.ToString("D4");                  // 10 characters
            _mac = "02-00-" + digits.Substring(0, 2) + "-" + digits.Substring(2) + "0-00-" + number.ToString("X2");
            _normal = ReaderConfig.Normal();
            _global = ReaderConfig.Global(model + "-SIM", ip, _mask, _gw);
        }

        public void Start()
        {
            lock (All)
            {
                All.Add(this);
                if (_udp == null)
                {
                    _udp = Udp.Open(55266);
                    new Thread(UdpLoop) { IsBackground = true, Name = "binary udp" }.Start();
                }
            }
            _listeners = new[]
            {
                new Listener(_model, () => _ip, 55266, p => { _cmd = p; Serve(p); }),
                new Listener(_model, () => _ip, 55276, p => { _img = p; Serve(p); }),
                new Listener(_model, () => _ip, 55286, p => { _rpt = p; Serve(p); }),
                new Listener(_model, () => _ip, 55256, p => { _data = p; Serve(p); }),
            };
            foreach (var l in _listeners) l.Start();
            new Thread(Stream) { IsBackground = true, Name = _model + " stream" }.Start();
            Program.Log(_model, "binary reader SN " + _sn + ", MAC " + _mac + " at " + _ip);
        }

        // ---------------------------------------------------------------- frames

        byte[] Frame(byte type, byte index, IMessage payload, bool response, string sn = null)
        {
            var cmd = new Command(response) { CmdType = type, CmdIndex = index, SerialNumber = sn ?? _sn };
            byte[] data = payload?.ToByteArray();
            if (data != null && data.Length > 0) cmd.DataPart = data;
            return ProtocolBase.Pack(cmd);
        }

        static RespBase Ok(bool ok = true)
        {
            return new RespBase { RetCode = ok ? RespBase.Types.RespType_E.RespSuccess : RespBase.Types.RespType_E.RespFailed };
        }

        // A reply of response only: the same bytes as every XxxResp { response } message.
        static IMessage Ack(bool ok = true)
        {
            return new SetConfigOptResp { Response = Ok(ok) };
        }

        /// <summary>Takes the complete frames off the front of buf (the layout ProtocolBase.Pack writes).</summary>
        static List<Command> Unpack(List<byte> buf)
        {
            var list = new List<Command>();
            while (buf.Count >= 10)
            {
                if (buf[0] != 0x5A || buf[1] != 0x5A) { buf.RemoveAt(0); continue; }
                bool hasSn = (buf[2] & 0x80) != 0, hasData = (buf[2] & 0x40) != 0;
                int at = 6 + (hasSn ? 10 : 0) + 2, len = 0;
                if (buf.Count < at + (hasData ? 3 : 0) + 2) break;
                if (hasData) { len = buf[4] << 24 | buf[at] << 16 | buf[at + 1] << 8 | buf[at + 2]; at += 3; }
                var head = buf.GetRange(0, at).ToArray();
                if ((byte)ZTools.CheckSum.GetCheckSum(head, 2, at - 2) != buf[at]) { buf.RemoveAt(0); continue; }
                int total = at + 1 + (len > 0 ? len + 2 : 0) + 1;
                if (buf.Count < total) break;
                if (buf[total - 1] != 0xA5) { buf.RemoveAt(0); continue; }
                int typeAt = 6 + (hasSn ? 10 : 0);
                var cmd = new Command(false)
                {
                    Flag = buf[2] << 24 | buf[3] << 16 | buf[5],
                    SerialNumber = hasSn ? Encoding.UTF8.GetString(head, 6, 10) : "",
                    CmdType = buf[typeAt], CmdIndex = buf[typeAt + 1],
                };
                if (len > 0) cmd.DataPart = buf.GetRange(at + 1, len).ToArray();
                list.Add(cmd);
                buf.RemoveRange(0, total);
            }
            return list;
        }

        // ---------------------------------------------------------------- UDP: find, force IP, group

        static void UdpLoop()
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            var buf = new List<byte>();
            while (true)
            {
                try
                {
                    buf.Clear();
                    buf.AddRange(_udp.Receive(ref from));
                    foreach (Command req in Unpack(buf))
                        foreach (ProtobufReader r in All.ToArray())
                        {
                            IMessage resp = r.Discovery(req);
                            if (resp != null)
                                Udp.Reply(r._ip, from, r.Frame(req.CmdType, req.CmdIndex, resp, true, _selectedSn));
                        }
                }
                catch (Exception e) { Program.Log("binary udp", e.Message); }
            }
        }

        IMessage Discovery(Command req)
        {
            lock (this)
                switch ((CT)req.CmdType)
                {
                    case CT.FindDevice:
                        string want = req.DataPart == null ? null : FindDevice.Parser.ParseFrom(req.DataPart).DevIPAddress;
                        if (!string.IsNullOrEmpty(want) && want != _ip) return null;
                        Program.Log(_model, "found by FindDevice");
                        return new FindDeviceResp
                        {
                            DevInfo = new DeviceInfo { Sn = _sn, DevType = Models[_model], MacAddress = _mac, DevName = _global.DeviceName.ToStringUtf8() },
                            NetworkOpt = new EthernetOpt { EnableDHCP = false, IpAddress = _ip, Submask = _mask, Gateway = _gw },
                        };
                    case CT.ForceIp:
                        var f = ForceIp.Parser.ParseFrom(req.DataPart ?? new byte[0]);
                        if (f.Sn != _sn && Mac(f.MacAddress) != Mac(_mac)) return null;
                        return new ForceIpResp { Response = Ok(SetAddress(f.IpAddress, f.Submask, f.Gateway)) };
                    case CT.FindGroup:
                        var g = FindGrouping.Parser.ParseFrom(req.DataPart ?? new byte[0]);
                        var grp = _global.EthernetOpt.GroupingOpt;
                        if (grp.GrpMode <= GroupingOpt.Types.GroupingMode_E.GrpModeDisable || grp.GrpName != g.GrpName) return null;
                        return new FindGroupingResp { IpAddress = _ip, DevName = _global.DeviceName.ToStringUtf8(), GroupOpt = grp.Clone() };
                    default:
                        return null;
                }
        }

        static string Mac(string m)
        {
            return (m ?? "").Replace("-", "").Replace(":", "").ToUpperInvariant();
        }

        /// <summary>Moves the reader to another loopback address; any other address is refused.</summary>
        bool SetAddress(string ip, string mask, string gw)
        {
            if (!Udp.IsLoopback(ip)) { Program.Log(_model, "address " + ip + " refused: the stand-in stays on loopback"); return false; }
            _mask = (mask ?? _mask).Replace('-', '.');
            _gw = (gw ?? _gw).Replace('-', '.');
            var local = _global.EthernetOpt.LocalNwkOpt;
            local.Submask = _mask; local.Gateway = _gw; local.IpAddress = ip;
            if (ip != _ip)
            {
                _ip = ip;
                Program.Log(_model, "address now " + ip);
                foreach (var l in _listeners) l.Rebind();
            }
            return true;
        }

        // ---------------------------------------------------------------- TCP

        void Serve(Peer peer)
        {
            var buf = new List<byte>();
            var chunk = new byte[65536];
            int n;
            while ((n = peer.Stream.Read(chunk, 0, chunk.Length)) > 0)
            {
                buf.AddRange(chunk.Take(n));
                foreach (Command req in Unpack(buf))
                {
                    IMessage resp;
                    lock (this) resp = Handle(req);
                    if (resp != null)
                        peer.Send(Frame(req.CmdType, req.CmdIndex, resp, true));
                }
            }
        }

        IMessage Handle(Command req)
        {
            byte[] d = req.DataPart ?? new byte[0];
            Program.Log(_model, "<- " + (CT)req.CmdType + " (" + d.Length + " bytes)");
            _selectedSn = _sn;
            switch ((CT)req.CmdType)
            {
                case CT.GetConfigOpt:
                    var get = GetConfigOpt.Parser.ParseFrom(d);
                    return new GetConfigOptResp
                    {
                        Response = Ok(), NormalConfigOpt = _normal.Clone(), StartupCfgId = _normal.Id,
                        GlobalOpt = get.IncGlobalOpt == true ? _global.Clone() : null,
                    };
                case CT.SetConfigOpt:
                    var set = SetConfigOpt.Parser.ParseFrom(d);
                    return new SetConfigOptResp { Response = Ok(Apply(set.NormalConfigOpt, set.GlobalOpt)) };
                case CT.SetReadingOpt:
                    var reading = Ixtelin.Reader.SetReadingOpt.Parser.ParseFrom(d);
                    if (reading.ReadingOpt != null) _normal.ReadingOpt = reading.ReadingOpt;
                    return new SetReadingOptResp { Response = Ok() };
                case CT.CtrlReset:
                    Reset(DevReset.Parser.ParseFrom(d));
                    return Ack();
                case CT.CtrlReboot:
                    ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(200); foreach (var p in new[] { _cmd, _img, _rpt, _data }) p?.Close(); });
                    return null;
                case CT.TakePicture:
                    var take = TakePicture.Parser.ParseFrom(d);
                    int bank = take.BankId ?? 1;
                    var pic = Picture(bank, true);
                    ThreadPool.QueueUserWorkItem(_ => SendFilePackages(pic.info, pic.data));
                    return new TakePictureResp { Response = Ok(), BankId = bank };
                case CT.TurnOnOffTrggerImage:
                    _triggerImages = TurnOnTriggerImage.Parser.ParseFrom(d).BTurnOn;
                    return new TurnOnTriggerImageResp { Response = Ok() };
                case CT.TurnOnOffVideo:
                    _video = TurnOnOffVideo.Parser.ParseFrom(d).BTurnOn;
                    return new TurnOnOffVideoResp { Response = Ok() };
                case CT.Trigger:
                    var trig = TriggerReq.Parser.ParseFrom(d);
                    if (trig.BOn != false) ThreadPool.QueueUserWorkItem(_ => Read(trig.BankId ?? 1, true));
                    return new TriggerResp { Response = Ok() };
                case CT.GetFileList:
                    var list = new GetFileListResp { Response = Ok() };
                    list.Files.AddRange(_files.Values.Select(f => f.info.Clone()));
                    return list;
                case CT.ReadFile:
                    var read = ReadFile.Parser.ParseFrom(d);
                    if (_files.TryGetValue(Key(read.FileType, read.FileName), out var file))
                        ThreadPool.QueueUserWorkItem(_ => SendFilePackages(file.info, file.data));
                    return null;
                case CT.DeleteFile:
                    var del = DeleteFile.Parser.ParseFrom(d);
                    return Ack(_files.Remove(Key(del.FileType, del.FileName)));
                case CT.SendFile:
                    return Receive(SendFile.Parser.ParseFrom(d));
                case CT.SendTermCmd:
                    var term = SendTermCmd.Parser.ParseFrom(d);
                    string answer = Terminal((term.TermCommand ?? ByteString.Empty).ToStringUtf8().Trim());
                    return new SendTermCmdResp { Response = Ok(), TermResponse = ByteString.CopyFromUtf8(answer) };
                case CT.StartTune:
                    var tune = StartTune.Parser.ParseFrom(d);
                    _tuning = true;
                    new Thread(() => Tune(tune.BankId ?? 1)) { IsBackground = true }.Start();
                    return new StartTuneResp { Response = Ok() };
                case CT.CancelTune:
                    _tuning = false;
                    return new CancelTuneResp { Response = Ok() };
                case CT.CtrlRRTest:
                    var rr = CtrlRRTest.Parser.ParseFrom(d);
                    _rrTest = rr.BStart == true;
                    _testBank = rr.BankId ?? 1;
                    if (_rrTest) _reads = _noReads = 0;   // the rate counts the test's own reads
                    return new CtrlRRTestResp { Response = Ok() };
                case CT.CtrlTactTest:
                    var tact = CtrlTactTest.Parser.ParseFrom(d);
                    _tactTest = tact.BStart == true;
                    _testBank = tact.BankId ?? 1;
                    _minTact = int.MaxValue; _maxTact = 0;
                    return new CtrlTactTestResp { Response = Ok() };
                case CT.CtrlDoFTest:
                    var dof = CtrlDoFTest.Parser.ParseFrom(d);
                    if (dof.BStart == true) new Thread(() => DoF(dof.BankId ?? 1)) { IsBackground = true }.Start();
                    return new CtrlDoFTestResp { Response = Ok() };
                case CT.AutoFocus:
                    if (AutoFocus.Parser.ParseFrom(d).BStart == true)
                        ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(300); Report(CT.RptFocusResult, new RptFocusResult()); });
                    return Ack();
                case CT.FocusIllum:
                    var fi = DevSetFocusIllum.Parser.ParseFrom(d);
                    if (_normal.ReadingOpt == null) _normal.ReadingOpt = new ReadingOpt();
                    if (fi.FocusValue != null) _normal.ReadingOpt.FocusValue = fi.FocusValue;
                    if (fi.IllumValue != null) _normal.ReadingOpt.IllumValue = fi.IllumValue;
                    return Ack();
                default:   // HandShake and the single-option setters: acknowledged
                    return Ack();
            }
        }

        bool Apply(NormalConfigOpt normal, GlobalOpt global)
        {
            var local = global?.EthernetOpt?.LocalNwkOpt;
            if (local != null && local.IpAddress != null && !SetAddress(local.IpAddress, local.Submask, local.Gateway))
                return false;
            if (normal != null) _normal = normal;
            if (global != null) _global = global;
            return true;
        }

        void Reset(DevReset r)
        {
            var normal = ReaderConfig.Normal();
            var global = ReaderConfig.Global(_model + "-SIM", _ip, _mask, _gw);
            bool all = r.ResetIP == null && r.ResetBank == null && r.ResetOther == null;
            if (all || r.ResetBank == true) _normal.BankOpt = normal.BankOpt;
            if (all || r.ResetOther == true)
            {
                normal.BankOpt = _normal.BankOpt;
                _normal = normal;
                global.EthernetOpt.LocalNwkOpt = _global.EthernetOpt.LocalNwkOpt;
                _global = global;
            }
            if (r.ResetIP == true) SetAddress(_startIp, "255.0.0.0", "127.0.0.1");
        }

        // ---------------------------------------------------------------- files

        static string Key(FileType_E type, ByteString name)
        {
            return (int)type + ":" + (name ?? ByteString.Empty).ToStringUtf8();
        }

        // Named as the picture viewer reads a reader's pictures: number_kind_bank, kind C for a capture, S for a read.
        (FileInfo info, byte[] data) Picture(int bank, bool store, char kind = 'C')
        {
            int n = Interlocked.Increment(ref _frames);
            byte[] bmp = Images.Bmp(Images.Grey(Width, Height, n), Width, Height);
            var info = new FileInfo
            {
                FileType = FileType_E.FtypImage, FileSize = bmp.Length,
                FileName = ByteString.CopyFromUtf8((n % 1000).ToString("D3") + "_" + kind + "_" + (bank % 100).ToString("D2") + ".bmp"),
                ExtInfo = Any.Pack(new ImageExtInfo
                {
                    Timestamp = (ulong)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), BankId = bank,
                    ImgFormat = ImgFormat_E.ImgFmtBmp, Width = Width, Height = Height,
                }),
            };
            if (store)
                lock (this) _files[Key(info.FileType, info.FileName)] = (info, bmp);
            return (info, bmp);
        }

        void SendFilePackages(FileInfo info, byte[] data)
        {
            int count = Math.Max(1, (data.Length + PackageSize - 1) / PackageSize);
            for (int i = 1; i <= count; i++)
            {
                int at = (i - 1) * PackageSize;
                var pkg = new SendFile
                {
                    FileInfo = i == 1 ? info : null,
                    FilePkg = new FilePackage { Index = i, PkgCnt = count, Data = ByteString.CopyFrom(data, at, Math.Min(PackageSize, data.Length - at)) },
                };
                if (_img == null || !_img.Send(Frame((byte)CT.SendFile, 0, pkg, false))) return;
            }
        }

        // Uploads from the program: firmware (update result follows), configuration (applied) and
        // pictures (stored and decoded).
        IMessage Receive(SendFile pkg)
        {
            var p = pkg.FilePkg ?? new FilePackage();
            if (p.Index == 1) { _upload = pkg.FileInfo; _uploadData = new List<byte>(); }
            bool ok = _upload != null && p.Index >= 1 && p.Index <= p.PkgCnt;
            if (ok) _uploadData.AddRange(p.Data.ToByteArray());
            if (ok && p.Index == p.PkgCnt)
            {
                FileInfo info = _upload;
                byte[] data = _uploadData.ToArray();
                _upload = null;
                Program.Log(_model, "file " + info.FileType + " " + info.FileName?.ToStringUtf8() + ", " + data.Length + " bytes");
                switch (info.FileType)
                {
                    case FileType_E.FtypUpdate:
                        var result = data.Length == info.FileSize ? RptUpdateResult.Types.Result_E.Success : RptUpdateResult.Types.Result_E.Failed;
                        ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(300); Report(CT.RptUpdateResult, new RptUpdateResult { Status = result }); });
                        break;
                    case FileType_E.FtypConfig:
                        try
                        {
                            var cfg = ConfigFileOpt.Parser.ParseFrom(data);
                            ok = Apply(cfg.ConfigOpt, cfg.GlobalOpt);
                        }
                        catch (InvalidProtocolBufferException) { ok = false; }
                        break;
                    case FileType_E.FtypImage:
                        info.FileSize = data.Length;
                        _files[Key(info.FileType, info.FileName)] = (info, data);
                        bool picture = data.Length > 2 && (data[0] == 'B' && data[1] == 'M' || data[0] == 0xFF && data[1] == 0xD8);
                        ThreadPool.QueueUserWorkItem(_ => Report(CT.RptCode, picture ? Decode(1, data.Length) : NoRead("ERROR")));
                        break;
                }
            }
            return new SendFileResp { Response = Ok(ok), PkgIndex = p.Index, PkgCnt = p.PkgCnt };
        }

        // ---------------------------------------------------------------- reads, reports, streams

        void Report(CT type, IMessage m)
        {
            _rpt?.Send(Frame((byte)type, 0, m, false));
        }

        /// <summary>A decode with the bank's first enabled code type; no enabled type is a no-read.</summary>
        RptCode Decode(int bank, int seed)
        {
            CodeItemOpt code;
            lock (this)
                code = _normal.BankOpt?.Banks.FirstOrDefault(b => b.Id == bank)?.CodeOpt?.Codes.FirstOrDefault(c => c.Enable == true);
            if (code == null)
            {
                Interlocked.Increment(ref _noReads);
                return NoRead(null);
            }
            Interlocked.Increment(ref _reads);
            int x = 100 + seed % 300, y = 80 + seed % 200, t = 8 + seed % 13;
            var result = new CodeResult
            {
                CodeType = code.CodeTypeE, BankId = bank, DecodeTime = t,
                Code = ByteString.CopyFromUtf8(_model + "-" + seed.ToString("D6")),
                CodePosition = new Polygon(),
            };
            result.CodePosition.Points.Add(new[] { new Point { X = x, Y = y }, new Point { X = x + 120, Y = y }, new Point { X = x + 120, Y = y + 120 }, new Point { X = x, Y = y + 120 } });
            var rpt = new RptCode { DecodeTime = t };
            rpt.Codes.Add(result);
            return rpt;
        }

        static RptCode NoRead(string text)
        {
            var rpt = new RptCode { DecodeTime = 0 };
            if (text != null) rpt.Codes.Add(new CodeResult { Code = ByteString.CopyFromUtf8(text) });
            return rpt;
        }

        /// <summary>One trigger: the picture (when asked), the decode report and the code as raw data.</summary>
        RptCode Read(int bank, bool picture)
        {
            var pic = Picture(bank, false, 'S');
            if (picture) SendFilePackages(pic.info, pic.data);
            RptCode rpt = Decode(bank, _frames);
            Report(CT.RptCode, rpt);
            if (rpt.Codes.Count > 0)
                _data?.Send(Encoding.UTF8.GetBytes(rpt.Codes[0].Code.ToStringUtf8() + "\r\n"));
            return rpt;
        }

        void Stream()
        {
            int bank = 0;
            while (true)
            {
                Thread.Sleep(500);
                try
                {
                    if (_triggerImages || _rrTest || _tactTest)
                    {
                        bank = bank % ReaderConfig.Banks + 1;
                        RptCode rpt = Read(_triggerImages ? bank : _testBank, _triggerImages);
                        if (_rrTest)
                            Report(CT.RptReadRateTest, new RptReadRate { ReadRate = _reads * 100 / Math.Max(1, _reads + _noReads) });
                        if (_tactTest && rpt.Codes.Count > 0)
                        {
                            int t = rpt.DecodeTime ?? 0;
                            _minTact = Math.Min(_minTact, t); _maxTact = Math.Max(_maxTact, t);
                            Report(CT.RptTactTest, new RptTactTest { ReadTime = t, MinReadTime = _minTact, MaxReadTime = _maxTact, Code = rpt.Codes[0].Code });
                        }
                    }
                    if (_video)
                        _img?.Send(VideoFrame());
                }
                catch (Exception e) { Program.Log(_model, "stream: " + e.Message); }
            }
        }

        // A live view image (CmdType SendImagePtcol) whose data is the blob ProtocolBase.ParseImage reads:
        // [bank][image type][timestamp u32][format][width u16][height u16][length u32][bytes], big-endian.
        byte[] VideoFrame()
        {
            byte[] px = Images.Grey(Width, Height, Interlocked.Increment(ref _frames));
            var b = new byte[15 + px.Length];
            b[0] = 1; b[1] = (byte)ImgType_E.ImgTypGoodRead;
            Put(b, 2, (uint)Environment.TickCount, 4);
            b[6] = (byte)ImgFormat_E.ImgFmtRaw;
            Put(b, 7, Width, 2); Put(b, 9, Height, 2); Put(b, 11, (uint)px.Length, 4);
            Array.Copy(px, 0, b, 15, px.Length);
            var cmd = new Command(false) { CmdType = (byte)CT.SendImagePtcol, SerialNumber = _sn, DataPart = b };
            return ProtocolBase.Pack(cmd);
        }

        static void Put(byte[] b, int at, uint v, int size)
        {
            for (int i = 0; i < size; i++) b[at + i] = (byte)(v >> (8 * (size - 1 - i)));
        }

        void Tune(int bankId)
        {
            for (int progress = 20; progress <= 100 && _tuning; progress += 20)
            {
                Thread.Sleep(400);
                var rpt = new RptTuneResult { Progress = progress, Success = progress == 100, CodeCnt = 0 };
                if (progress == 100)
                {
                    BankChannelOpt bank;
                    lock (this) bank = _normal.BankOpt.Banks.FirstOrDefault(b => b.Id == bankId)?.Clone() ?? ReaderConfig.Normal().BankOpt.Banks[0];
                    RptCode read = Decode(bankId, _frames);
                    if (bank.SensorOpt == null) bank.SensorOpt = new SensorOpt();
                    bank.SensorOpt.Exposure = 300 + _frames % 200;   // the exposure and gain the tune settled on
                    bank.SensorOpt.Gain = 2 + _frames % 6;
                    var r = new TuneResult { Bank = bank, MatchLevel = read.Codes.Count > 0 ? 90 : 0, Brightness = 128 };
                    r.Codes.AddRange(read.Codes);
                    rpt.Results.Add(r);
                    rpt.CodeCnt = read.Codes.Count;
                    rpt.Success = read.Codes.Count > 0;
                }
                Report(CT.RptTuneResult, rpt);
            }
            _tuning = false;
        }

        void DoF(int bankId)
        {
            for (int progress = 10; progress <= 100; progress += 10)
            {
                Thread.Sleep(200);
                RptCode read = Decode(bankId, _frames + progress);
                Report(CT.RptDoFTest, new RptDoFTest
                {
                    BankId = bankId, Progress = progress, BFinished = progress == 100, Focus = progress,
                    Nearpos = 40 + progress / 10, Remotepos = 200 - progress / 10,
                    Readrate = read.Codes.Count > 0 ? 100 : 0, Stability = read.Codes.Count > 0 ? 95 : 0,
                });
            }
        }

        // A small command set for the terminal; anything else is reported as unknown.
        string Terminal(string line)
        {
            string cmd = line.Split(' ')[0].ToUpperInvariant();
            switch (cmd)
            {
                case "HELP": case "?": return "HELP SN NAME IP VER READ STATS";
                case "SN": return _sn;
                case "NAME": return _global.DeviceName.ToStringUtf8();
                case "IP": return _ip + " " + _mask + " " + _gw;
                case "VER": return _model + " stand-in 1.0";
                case "READ":
                    RptCode rpt = Decode(1, Interlocked.Increment(ref _frames));
                    Report(CT.RptCode, rpt);
                    return rpt.Codes.Count > 0 ? rpt.Codes[0].Code.ToStringUtf8() : "NOREAD";
                case "STATS": return "reads " + _reads + " noreads " + _noReads + " frames " + _frames;
                default: return "ERROR unknown command " + line;
            }
        }
    }
}
