/*
 * Bridges the UI to the connected readers: one lazily created instance forwards connection,
 * transfer and command calls to a ConnectionManager, and most of these calls target the serial
 * number currently held in _deviceSN. The constructor subscribes to the connection manager's
 * events and routes each one to the app-wide CoreUIEvents, to the per-device Reader that _Readers
 * holds for that serial number, or to both. Each device-discovery reply rebuilds _Readers. Binary
 * replies are parsed as protobuf messages chosen by command type, while text replies are scanned
 * for keywords that set static test and transfer flags and fill DeviceManager.ParamMap with the
 * comma lists found inside parentheses. Saving and loading a config works on the selected reader,
 * so a device must be selected through DeviceSN or Connect and must appear in a discovery reply
 * before those calls can succeed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol;
using IDManager.DAL.Protocol.Base;
using IDManager.DAL.Storage.Configuration;
using SuperSimpleTcp;
using ZTools;
using static Ixtelin.Reader.RptSelfCheck.Types;

namespace IDManager.DAL
{
   
    /// <summary>
    /// App与本地设备及后台Service的桥梁
    /// </summary>
    internal class CoreUIManager : IDisposable
    {
        /// <summary>
        /// Lookup table read by ReaderOfSerialNum and SelectedReader. Each FoundDevice event
        /// replaces it as a whole, merging the readers from binary replies, keyed by SN, with the
        /// readers from text replies, keyed by the MAC with its dashes removed.
        /// </summary>
        private Dictionary<string, Reader> _Readers = new Dictionary<string, Reader>();
        /// <summary>
        /// Scratch map for the binary part of one FoundDevice event. It is filled from DeviceResps,
        /// merged into _Readers and emptied again inside the same handler.
        /// </summary>
        private Dictionary<string, Reader> _Readers1 = new Dictionary<string, Reader>();
        /// <summary>
        /// Scratch map for the text part of one FoundDevice event, keyed by cleaned MAC. It is
        /// emptied once its entries have been merged into _Readers.
        /// </summary>
        private Dictionary<string, Reader> _Readers2 = new Dictionary<string, Reader>();

        /// <summary>
        /// 负责设备的连接、断开、接收分发数据、发送数据
        /// </summary>
        private ConnectionManager _ConnectionManager = new ConnectionManager();
        /// <summary>
        /// Created in the constructor. It holds the discovered device info, receives the current SN
        /// through the DeviceSN setter, and owns ParamMap, which the text reply parser and
        /// LoadConfig1 both write.
        /// </summary>
        public DeviceInfoManager DeviceManager;

        private CoreUIEvents _coreUIEvents = new CoreUIEvents();
        /// <summary>
        /// Last percentage sent through HandleSendFileProgress on the text transfer path. Because
        /// it is kept, the progress event fires only when the integer percent changes.
        /// </summary>
        private int progress_save = 0;
        /// <summary>
        /// Set to 1 by a text reply that contains "Gain" and back to 0 by one that contains
        /// "FtpAdminerPwd". While it is 1, the load-config event at the end of text parsing is held
        /// back, so a parameter dump spread over several replies signals only once, at its end.
        /// </summary>
        public int start= 0;
        /// <summary>
        /// Static flag. When it is 1, text replies are treated as file-transfer acknowledgements
        /// instead of parameter data. The text path sets it back to 0 once progress reaches 100.
        /// </summary>
        public static int file_state = 0;
        /// <summary>
        /// Static percent computed as FileTransferBase.frameIndex*100/frameCount with integer
        /// division. For example, frame 3 of 8 gives 300/8 = 37.
        /// </summary>
        public static int progress = 0;
        /// <summary>
        /// Static flag. Replies containing "Online" or "setTest(2" set it to 1, and replies
        /// containing "Stop" or "setTest(0" set it to 0. While it is 1, each decoded text code is
        /// also reported as a successful read-rate result, and the load-config event is suppressed.
        /// </summary>
        public static int config_state = 0;
        /// <summary>
        /// Holds the most recent text reply received while file_state is 1. It is written just
        /// before the transfer wait handle is released, so the released sender can read it.
        /// </summary>
        public static string cmd_res;
        /// <summary>
        /// App-wide event hub. The constructor's handlers raise its connect, disconnect,
        /// found-device and found-group events, either alongside the per-reader events or on their
        /// own.
        /// </summary>
        public CoreUIEvents Events
        {
            get => _coreUIEvents;
        }

        private string _deviceSN;
        /// <summary>
        /// Selecting a device goes through this setter. Besides storing the SN used by the
        /// forwarding calls below, it copies the SN to DeviceManager.CurDeviceSN so the two stay in
        /// step; assigning _deviceSN directly would skip that copy.
        /// </summary>
        public string DeviceSN
        {
            get => _deviceSN;
            set
            {
                _deviceSN = value;
                DeviceManager.CurDeviceSN = value;
            }
        }

        /// <summary>
        /// Reading Instance forces the nested class's static constructor, which builds the single
        /// instance on first access. The private constructor prevents any other instance from being
        /// created.
        /// </summary>
        public static CoreUIManager Instance{
            get
            {
                // 直接返回内部静态类中的唯一实例
                return Nested._instance;
            }
        }


        /// <summary>
        /// app临时事件，当收到图片时触发
        /// </summary>
        private event EventHandler<ImageEventArgs> OnReceiveImage
        {
            // This private event has no backing field. Subscriptions go straight onto the
            // connection manager's ImageReceived, next to the constructor's own handler that
            // forwards images to the matching Reader.
            add
            {
                _ConnectionManager.Events.ImageReceived += value;
            }
            remove
            {
                _ConnectionManager.Events.ImageReceived -= value;
            }
        }

        #region 设备连接相关
        /// <param name="filePath">文件路径</param>
        public bool UpgradeFw(Ixtelin.Reader.File.FwUpdateType_E ftype,string filePath, int i)
        {
            // Firmware upgrade, image sending and config upload all target the currently selected
            // _deviceSN. Each returns whatever the connection manager reports, so they act on
            // nothing useful until a device has been selected.
            return _ConnectionManager.UpgradeFW(_deviceSN, ftype, filePath, i);
        }

        public bool SendImage(string filePath)
        {
            return _ConnectionManager.SendImage(_deviceSN, filePath);
        }
        public bool SendImageTO(string filePath, List<Ixtelin.Reader.Rect> rois = null)
        {
            return _ConnectionManager.SendImageTO(_deviceSN, filePath, rois);
        }

        /// <param name="filePath">config文件路径</param>
        public bool SendConfigFile(string filePath)
        {
            return _ConnectionManager.SendConfigFile(_deviceSN, filePath);
        }
        /// <summary>
        /// Starts discovery. Results arrive later through the FoundDevice handler in the
        /// constructor, which rebuilds _Readers; devIP is passed on unchanged and is null by
        /// default.
        /// </summary>
        public void FindDevice(Communicate.DeviceConnections.ConnType_E connType,string devIP=null)
        {
            _ConnectionManager.FindDevices(connType, devIP);
        }
        public void ForceIp(View.DeviceRecord record)
        {
            _ConnectionManager.ForceIp(record);
        }
        public void ForceIp(string record)
        {
            _ConnectionManager.ForceIp(record);
        }
        public bool ForceIpIsFinished()
        {
            return _ConnectionManager.ForceIpIsFinished();
        }
        /// <summary>
        /// Results come back through the FoundGroup handler in the constructor, which only forwards
        /// them to Events; no reader table is updated for groups.
        /// </summary>
        public void FindGroup(string grpNmae = null)
        {
            _ConnectionManager.FindGroup(grpNmae);
        }

        /// <summary>
        /// Returns false without asking the connection manager when no device is selected, meaning
        /// the SN is null or empty.
        /// </summary>
        public bool IsConnected()
        {
            return (_deviceSN != null && _deviceSN.Length > 0) && _ConnectionManager.IsConnected(_deviceSN);
        }

        /// <param name="sn">设备的SerialNum</param>
        public bool Connect(Communicate.DeviceConnections.ConnType_E connType, string sn, string ver, Communicate.DeviceConnections.USBType_E usbType = Communicate.DeviceConnections.USBType_E.Unknown)
        {
            // The selection changes before the attempt, so DeviceSN and DeviceManager.CurDeviceSN
            // hold sn even when the connection fails.
            DeviceSN = sn;

            // Keyboard and Com are passed through unchanged. Any other USB type, including the
            // default, is sent as Unknown.
            switch (usbType)
            {
                case Communicate.DeviceConnections.USBType_E.Keyboard:
                case Communicate.DeviceConnections.USBType_E.Com:
                    return _ConnectionManager.Connect(connType, sn, ver, usbType);
                default:
                    return _ConnectionManager.Connect(connType, sn, ver, Communicate.DeviceConnections.USBType_E.Unknown);
            }
        }

        /// <summary>
        /// These raw write calls pass no serial number, unlike the device calls above. Each result
        /// is simply whatever the connection manager returns.
        /// </summary>
        public bool WriteData(byte[] data)
        {
            return _ConnectionManager.WriteData(data);
        }
        public bool WriteHidData(byte[] data)
        {
            return _ConnectionManager.WriteHidData(data);
        }
        public bool WriteHidFile(byte[] data)
        {
            return _ConnectionManager.WriteHidFile(data);
        }
        public byte portInbyte(int timeout)
        {
            return _ConnectionManager.portInbyte(timeout);
        }
        public bool WriteComData(byte[] data, bool finish = true)
        {
            return _ConnectionManager.WriteComData(data, finish);
        }
        public bool WriteComFile(byte[] data)
        {
            return _ConnectionManager.WriteComFile(data);
        }
        /// <param name="sn">设备的SerialNum</param>
        public void Disconnect(string sn)
        {
            // Takes an explicit sn instead of the selection and leaves DeviceSN unchanged, so
            // IsConnected and SelectedReader still refer to the old SN afterwards.
            _ConnectionManager.Disconnect(sn);
        }
      
        public void SetUdpAdaptor(string adaptorIp)
        {
            _ConnectionManager.SetUdpAdaptor(adaptorIp);
        }

        #endregion

        #region Command

        /// <summary>
        /// 发送指令给App选中的设备
        /// </summary>
        public RetCode_E ExecCommand(Command command)
        {
            // Pushes the command for the selected device and returns OK without looking at any
            // result, so OK does not mean the device answered. Replies arrive later through
            // Events_CommandReceived.
            _ConnectionManager.PushCommand(_deviceSN, command, false);
            return RetCode_E.OK;
        }

        public RetCode_E ExecCommand(byte[] command)
        {
            _ConnectionManager.PushCommand(_deviceSN, command, false);
            return RetCode_E.OK;
        }

        public RetCode_E ExecCommand(List<string> command)
        {
            // The string-list form goes through PushCom instead of PushCommand. Its replies come
            // back as TextCommands in Events_CommandReceived.
            _ConnectionManager.PushCom(_deviceSN, command, false);
            return RetCode_E.OK;
        }

        #endregion

        /// <summary>
        /// Runs once, from Nested's static constructor. DeviceManager is created first because the
        /// FoundDevice handler and the DeviceSN setter both use it.
        /// </summary>
        private CoreUIManager()
        {
            DeviceManager = new DeviceInfoManager();

            // Each connection event goes to the app-wide events first and then to the Reader for
            // that SN, if discovery has created one. A device missing from _Readers reaches only
            // the app-wide handler.
            _ConnectionManager.Events.DeviceConnected += (object sender, DeviceInfoEventArgs args) => {
                _coreUIEvents.HandleDeviceConnected(this, args.SerialNum);
                ReaderOfSerialNum(args.SerialNum)?.Events.HandleDeviceConnected(this, args.SerialNum);
            };

            _ConnectionManager.Events.DeviceDisconnected += (object sender, DeviceInfoEventArgs args) => {
                _coreUIEvents.HandleDeviceDisconnected(this, args.SerialNum);
                ReaderOfSerialNum(args.SerialNum)?.Events.HandleDeviceDisconnected(this, args.SerialNum);
            };

            _ConnectionManager.Events.FoundDevice += (object sender, FindDeviceEventArgs args) =>
            {
                // The app-wide event sees the raw reply before _Readers is rebuilt, so its
                // handlers still find the readers from the previous discovery.
                _coreUIEvents.HandleFoundDevice(this, args);
                if (args.DeviceResps != null || args.TextDeviceResps != null)
                {
                    if (args.DeviceResps != null)
                    {
                        // Cleared before refilling so only devices from this reply are kept; a
                        // repeated SN within one reply keeps the first entry only.
                        _Readers1.Clear();
                        foreach (var r in args.DeviceResps)
                        {
                           
                            // Entries without an SN are logged and skipped, so they reach neither
                            // DeviceManager nor _Readers.
                            if (r != null && r.DevInfo != null && r.DevInfo.Sn != null && r.DevInfo.Sn.Length > 0)
                            {
                                DeviceManager.AddDevice(r);
                                if (!_Readers1.ContainsKey(r.DevInfo.Sn))
                                    _Readers1.Add(r.DevInfo.Sn, new Reader(r.DevInfo.Sn));
                            }
                            else
                            {
                                Logger.Error("Device SN is empty!!");
                            }
                        }
                    }
                    if (args.TextDeviceResps != null)
                    {
                        _Readers2.Clear();
                        foreach (string ap in args.TextDeviceResps)
                        {
                            if (ap != null)
                            {
                                // A text reply is a set of '+'-separated fields: index 2 is the
                                // MAC, 5 the IP and 6 the name. The MAC loses its dashes (AB-CD-EF
                                // becomes ABCDEF), so readers found this way are keyed by MAC, not
                                // by SN.
                                string[] words = ap.Split('+');
                                string mac = words[2].Replace("-", "");
                                string ip = words[5];
                                string name = words[6];
                                //下位带的Mac地址包含横线需要替换掉
                                DeviceManager.Add(words,mac);
                                if (!_Readers2.ContainsKey(mac))
                                {
                                    _Readers2.Add(mac,new Reader(mac, ip, name));
                                }
                            }
                            else
                            {
                                Logger.Error("Device SN is empty!!");
                            }
                    
                        }
                    }
                }
               

               
                // Rebuilt on every FoundDevice event, even when both lists are null, in which case
                // _Readers becomes empty. Readers are new objects each time, so handlers attached
                // to a Reader from an earlier discovery stop receiving events once it is replaced.
                // ToDictionary has already copied the entries, which is why the scratch maps can
                // be cleared next.
                _Readers = _Readers1.Union(_Readers2).ToDictionary(pair => pair.Key, pair => pair.Value);
                _Readers1.Clear();
                _Readers2.Clear();
            };
            _ConnectionManager.Events.FoundGroup += (object sender, FindGroupEventArgs args) =>
            {
                // Group results only go to the app-wide events; no Reader takes part.
                _coreUIEvents.HandleFoundGroup(this, args);
            };
            // Images and files go only to the per-reader events. When the SN is not in _Readers,
            // the ?. drops them without any log.
            _ConnectionManager.Events.ImageReceived += (object sender, ImageEventArgs args) => {
                ReaderOfSerialNum(args.SerialNum)?.Events.HandleReceiveImage(this,args);
            };

            _ConnectionManager.Events.FileReceived += (object sender, FileEventArgs args) => {
                // FileInfo is read for logging before the reader lookup, so it must be set on
                // every FileReceived event.
                Logger.Debug("args.FileInfo.FileType:" + args.FileInfo.FileType);
                ReaderOfSerialNum(args.SerialNum)?.Events.HandleReceiveFile(this, args);
            };

            // Binary and text command replies both go through Events_CommandReceived. DataReceived
            // carries its command list straight to the reader.
            _ConnectionManager.Events.CommandReceived += Events_CommandReceived;
            _ConnectionManager.Events.DataReceived += Events_DataReceived;
        }

        private void Events_DataReceived(object sender, DataEventArgs args)
        {
            // Unlike CommandReceived, nothing is parsed here: the reader's data-response event
            // receives args.Commands unchanged.
            ReaderOfSerialNum(args.SerialNum)?.Events.HandleDataResponse(this, args.Commands);
        }

        /// <summary>
        /// 根据SN获取设备对象
        /// </summary>
        public Reader ReaderOfSerialNum(string sn)
        {
            // A null or empty SN gives null without a lookup, and an unknown SN also gives null.
            // This is why every caller uses ?. before raising reader events.
            if (sn == null || sn.Length == 0)
                return null;
            
            return _Readers.TryGetValue(sn,out var rd) ? rd : null;
        }

        public Reader SelectedReader()
        {
            // Same lookup, keyed by the current selection. It stays null until the selected SN, or
            // the MAC for text-found devices, appears in a discovery reply.
            if (_deviceSN == null || _deviceSN.Length == 0)
                return null;

            return _Readers.TryGetValue(_deviceSN, out var rd) ? rd : null;
        }

        /// <summary>
        /// Returns false only when no reader is selected. Once a reader is selected it returns
        /// true, and the result of the write shows only in msg, so callers need msg to tell success
        /// from failure.
        /// </summary>
        public bool SaveConfig(int items, string filePath, out string msg)
        {
            msg = "保存成功";
            Reader rd = SelectedReader();
            if (rd != null)
            {
                bool ret = ConfigFileHelper.SaveConfigFile(rd, items, filePath);
                if(!ret)
                    msg = "保存文件失败";
                return true;
            }
            else
            {
                msg = "未指定设备";
                return false;
            }
        }

        /// <summary>
        /// Same contract as SaveConfig but without the items selector: false only when no reader is
        /// selected, with a failed write reported through msg alone.
        /// </summary>
        public bool SaveConfig1(string filePath, out string msg)
        {
            msg = "保存成功";
            Reader rd = SelectedReader();
            if (rd != null)
            {
                bool ret = ConfigFileHelper.SaveConfigFile1(rd, filePath);
                if (!ret)
                    msg = "保存文件失败";
                return true;
            }
            else
            {
                msg = "未指定设备";
                return false;
            }
        }

        /// <summary>
        /// Fails when the helper cannot parse the file (it returns null) or when the file's DevType
        /// differs from the reader's DeviceModel. Each part present in the file replaces the
        /// matching part of the reader's changing config, and a missing part is left as it was.
        /// </summary>
        public bool LoadConfig(string filePath, out string msg)
        {
            msg = "加载成功";
            Reader rd = SelectedReader();
            if (rd != null)
            {
                Ixtelin.Reader.ConfigFileOpt ret = ConfigFileHelper.LoadConfigFile(filePath);
                if (ret == null)
                {
                    msg = "加载文件失败，文件格式不正确";
                    return false;
                }

                if (!(ret.DevType == rd.DeviceModel))
                {
                    msg = "加载文件失败，文件中的设备类型与当前设备不匹配";
                    return false;
                }

                if (ret.ConfigOpt != null)
                {
                    rd.ChangingConfig().NormalCfg = ret.ConfigOpt;
                }
                if (ret.GlobalOpt != null)
                {
                    rd.ChangingConfig().GlobalCfg = ret.GlobalOpt;
                }

                // The load event fires only when at least one part was applied. A file with
                // neither part still returns true with the success message.
                if(ret.ConfigOpt != null || ret.GlobalOpt != null)
                    rd.Events.HandleLoadConfigSucc(this, rd.DeviceSN);

                return true;
            }
            else
            {
                msg = "未指定设备";
                return false;
            }
        }

        /// <summary>
        /// Reads the file as JSON that maps each parameter name to a string list, for example
        /// {"Gain":["1","2"]}. It replaces DeviceManager.ParamMap as a whole, so any key missing
        /// from the file is gone afterwards.
        /// </summary>
        public bool LoadConfig1(string filePath,out string msg)
        {
            msg = "加载成功";
            Reader rd = SelectedReader();
            if (rd != null)
            {
                Ixtelin.Reader.ConfigFileOpt ret = ConfigFileHelper.LoadConfigFile(filePath);
                if (ret != null)
                {
                    msg = "加载文件失败，文件格式不正确";
                    return false;
                }
                string jsonString = System.IO.File.ReadAllText(filePath);
                // 解析JSON字符串到字典
                Dictionary<string, string[]> map = null;
                // A malformed file raises JsonException, which leaves map null and ends in the
                // format error below. A file whose content is JSON null also produces null.
                try
                {
                    map = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string[]>>(jsonString);
                }
                catch (Newtonsoft.Json.JsonException)
                {
                }
                if (map == null)
                {
                    msg = "加载文件失败，文件格式不正确";
                    return false;
                }
                Instance.DeviceManager.ParamMap = map;
                rd.Events.HandleLoadConfigSucc(this, rd.DeviceSN);

                return true;
            }
            else
            {
                msg = "未指定设备";
                return false;
            }
        }

        /// <summary>
        /// Returns the comma-separated items between the first '(' and the first ')', without
        /// trimming. For example, "Gain(10,20)" gives ["10","20"] and "A(1, 2)B(3)" gives ["1","
        /// 2"]. Empty input, a missing bracket, or a ')' before the first '(' gives null, and "X()"
        /// gives one empty item.
        /// </summary>
        private string[] GetDatalist(string Msg)
        {
            if (Msg == "")
                return null;

            if (Msg.Contains("(") && Msg.Contains(")"))
            {
                int start = Msg.IndexOf("(");
                int end = Msg.IndexOf(")");
                if (end > start)
                {
                    Msg = Msg.Substring(start + 1, end - start - 1);
                    string[] arr = Msg.Split(',');
                    return arr;
                }
                else
                {
                    return null;
                }

            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Replies come either as parsed binary commands (Commands) or as text lines (TextCommands);
        /// Commands takes priority when both are set.
        /// </summary>
        private void Events_CommandReceived(object sender, CommandEventArgs e)
        {
            // The commands in one reply are handled in order by CmdType. Types not listed fall
            // through the switch and are ignored.
            if (e.Commands != null )
            {
                foreach (Command command in e.Commands)
                {
                    switch (command.CmdType)
                    {

                        #region 参数配置
                        // 加载参数
                        case (int)CmdType_E.GetConfig:
                            // DeviceManager stores the config under the SN that sent it. The
                            // reader's load event is raised outside the null check, so it fires
                            // for every GetConfig reply that parses.
                            Ixtelin.Reader.GetConfigOptResp cfgOpt = Ixtelin.Reader.GetConfigOptResp.Parser.ParseFrom(command.DataPart);
                            if (cfgOpt != null)
                            {
                                DeviceManager.UpateCurrentConfig(cfgOpt,e.SerialNum);
                                Logger.Debug("====================>Load Config:" + cfgOpt.ToString());
                                // Logs the code count of the first bank only when a bank exists.
                                if (cfgOpt.NormalConfigOpt?.BankOpt?.Banks.Count > 0 && cfgOpt.NormalConfigOpt.BankOpt.Banks[0].CodeOpt != null)
                                    Logger.Debug("====================>Code Count:" + cfgOpt.NormalConfigOpt.BankOpt.Banks[0].CodeOpt.Codes.Count);
                             }
                            ReaderOfSerialNum(e.SerialNum)?.Events.HandleLoadConfigSucc(this, e.SerialNum);
                            break;

                        #endregion
                        case (int)CmdType_E.ReportCode:
                            // Only reports with at least one code reach the reader; empty reports
                            // are dropped.
                            Ixtelin.Reader.RptCode codes = Ixtelin.Reader.RptCode.Parser.ParseFrom(command.DataPart);
                            if (codes != null && codes.Codes.Count > 0)
                            {
                                ReaderOfSerialNum(e.SerialNum)?.Events.HandleReceiveCodes(this,codes);
                            }
                            break;

                        case (int)CmdType_E.ReportFwUpdate:
                            // The result is forwarded to the reader first and then logged as Succ
                            // or Failed from its Status.
                            Ixtelin.Reader.File.RptUpdateResult updateResult = Ixtelin.Reader.File.RptUpdateResult.Parser.ParseFrom(command.DataPart);
                            if (updateResult != null)
                            {
                                ReaderOfSerialNum(e.SerialNum)?.Events.HandleUpdateResult(this, updateResult);
                                Logger.Debug("Update Result:" + (updateResult.Status == Ixtelin.Reader.File.RptUpdateResult.Types.Result_E.Success ? "Succ" : "Failed"));
                            }
                            break;
                        case (int)CmdType_E.SendFile:
                            Ixtelin.Reader.File.SendFileResp sendFileResp = Ixtelin.Reader.File.SendFileResp.Parser.ParseFrom(command.DataPart);
                            // Lets the file transfer send its next package.
                            IDManager.DAL.FileTransfer.FileTransferBase.autoEvent.Set();
                            // Progress is reported only when both package fields are present and
                            // the count is positive, which avoids dividing by zero. For example,
                            // PkgIndex 5 of PkgCnt 20 gives 500/20 = 25 percent, rounded down by
                            // integer division.
                            if (sendFileResp != null && sendFileResp.PkgCnt != null && sendFileResp.PkgIndex != null && sendFileResp.PkgCnt>0)
                            {
                                Logger.Debug("SendFile Result:" + (sendFileResp.PkgIndex * 100 / sendFileResp.PkgCnt));
                                Reader rd = ReaderOfSerialNum(e.SerialNum);
                                rd?.Events.HandleSendFileProgress(this, (sendFileResp.PkgIndex*100 / sendFileResp.PkgCnt).Value);
                            }
                            break;

                        case (int)CmdType_E.TuneResult:
                            try
                            {
                                Logger.Debug("----------- Start Parse Proto");
                                Ixtelin.Reader.Tune.RptTuneResult tuneResult = Ixtelin.Reader.Tune.RptTuneResult.Parser.ParseFrom(command.DataPart);
                                if (tuneResult != null)
                                {
                                    // The first result's bank is applied only once tuning reports
                                    // 100 with success and a non-empty result list. Progress is
                                    // forwarded on every report, after that update, so listeners
                                    // at 100 see the new config. Any exception while parsing or
                                    // handling is logged, and the remaining commands still run.
                                    if (tuneResult.Progress == 100 && tuneResult.Success.Value && tuneResult.Results != null && tuneResult.Results.Count >0)
                                    {
                                        Instance.DeviceManager.UpdateChangingConfig(tuneResult.Results[0].Bank,e.SerialNum);
                                        ReaderOfSerialNum(e.SerialNum)?.Events.HandleLoadConfigSucc(this, e.SerialNum);
                                    }
                                    ReaderOfSerialNum(e.SerialNum)?.Events.HandleTuneProgress(this,tuneResult);
                                    Logger.Debug("Tune Progress:" + tuneResult.Progress);
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Error(ex.ToString());
                            }
                            break;
                        case (int)CmdType_E.Term:
                            try
                            {
                                Ixtelin.Reader.Term.SendTermCmdResp termResp = Ixtelin.Reader.Term.SendTermCmdResp.Parser.ParseFrom(command.DataPart);
                                if (termResp != null)
                                {
                                    // Passes the command's CmdIndex with the raw response bytes to
                                    // the reader. Any failure in this case is swallowed without a
                                    // log.
                                    ReaderOfSerialNum(e.SerialNum)?.Events.HandleTerminalResponse(this, command.CmdIndex,termResp.TermResponse.ToByteArray());
                                    Logger.Debug("Term Resp:" + termResp.TermResponse.ToStringUtf8());
                                }
                            }
                            catch (Exception)
                            {
                            }
                            break;
                        case (int)CmdType_E.GetFileList:
                            try
                            {
                                Ixtelin.Reader.File.GetFileListResp list = Ixtelin.Reader.File.GetFileListResp.Parser.ParseFrom(command.DataPart);
                                if (list != null)
                                {
                                    // The parsed file list goes to the reader unchanged, and only
                                    // its count is logged.
                                    ReaderOfSerialNum(e.SerialNum)?.Events.HandleGetFileListResponse(this, list);
                                    Logger.Debug("GetFileList File Count:" + list.Files.Count);
                                }
                            }
                            catch (Exception)
                            {
                            }
                            break;
                        case (int)CmdType_E.ReadRateTest:
                            try
                            {
                                // The three test reports here (read rate, tact, DoF) follow one
                                // pattern: parse, wrap in the matching ReaderEvents args, raise on
                                // the reader. Failures are dropped without a log.
                                Ixtelin.Reader.Test.RptReadRate readRate = Ixtelin.Reader.Test.RptReadRate.Parser.ParseFrom(command.DataPart);
                                if (readRate != null)
                                {
                                    ReaderOfSerialNum(e.SerialNum)?.Events.HandleReportReadRateTest(this, new ReaderEvents.ReadRateEventArgs(readRate));
                                    Logger.Debug("RptReadRateTest"+ readRate.ReadRate);
                                }
                            }
                            catch (Exception)
                            {
                                
                            }
                            break;
                        case (int)CmdType_E.CodeTactTest:
                            try
                            {
                                Ixtelin.Reader.Test.RptTactTest tactResult = Ixtelin.Reader.Test.RptTactTest.Parser.ParseFrom(command.DataPart);
                                if (tactResult != null)
                                {
                                    ReaderOfSerialNum(e.SerialNum)?.Events.HandleReportTactTest(this, new ReaderEvents.TactTestEventArgs(tactResult));
                                    Logger.Debug("RptTactTest");
                                }
                            }
                            catch (Exception)
                            {
                                
                            }
                            break;
                        case (int)CmdType_E.DofTest:
                            try
                            {
                                Ixtelin.Reader.Test.RptDoFTest DoFResult = Ixtelin.Reader.Test.RptDoFTest.Parser.ParseFrom(command.DataPart);
                                if (DoFResult != null)
                                {
                                    ReaderOfSerialNum(e.SerialNum)?.Events.HandleReportDoFTest(this, new ReaderEvents.DoFTestEventArgs(DoFResult));
                                    Logger.Debug("RptDoFTest");
                                }
                            }
                            catch (Exception)
                            {
                                
                            }
                            break;
                        case (int)CmdType_E.FocusResult:
                            try
                            {
                                // The report has no fields: it comes with no data part.
                                Ixtelin.Reader.RptFocusResult result= Ixtelin.Reader.RptFocusResult.Parser.ParseFrom(command.DataPart ?? new byte[0]);
                                if (result != null)
                                {
                                    ReaderOfSerialNum(e.SerialNum)?.Events.HandleReportFocusResult(this);
                                    Logger.Debug("RptFocusResult");
                                }
                            }
                            catch
                            {

                            }
                            break;
                        case (int)CmdType_E.SetConfig:
                            try
                            {
                                Ixtelin.Reader.SetConfigOptResp setRusult = Ixtelin.Reader.SetConfigOptResp.Parser.ParseFrom(command.DataPart);
                                if (setRusult != null)
                                {

                                    // Only a successful return code reaches the reader as a
                                    // set-config response. Other codes are only logged.
                                    if(setRusult.Response.RetCode == Ixtelin.Reader.RespBase.Types.RespType_E.RespSuccess) 
                                        ReaderOfSerialNum(e.SerialNum)?.Events.HandleSetConfigResponse(this);

                                    Logger.Debug("SetConfigOpt Resp:" + setRusult.Response.RetCode.ToString());
                                }
                            }
                            catch (Exception)
                            {

                            }
                            break;
                    }
                }

            }
            else if (e.TextCommands != null)
            {

                // Each text message goes through code extraction, flag updates, and then either
                // transfer handling or parameter parsing, in that order. A flag changed by a
                // message therefore affects that message's later steps but not its code
                // extraction.
                foreach ( var Msg in e.TextCommands)
                {
                    // Expected form is CodeDataToManager(length,data); the first field gives how
                    // many characters of the second to keep. A missing comma or a length larger
                    // than the data is ignored.
                    if (Msg.Contains("CodeDataToManager("))
                    {
                        string[] strArr1 = GetDatalist(Msg);
                        if (strArr1 != null && strArr1.Length >= 2 && int.TryParse(strArr1[0], out int num) && num >= 0 && num <= strArr1[1].Length)
                        {
                            // For example, "CodeDataToManager(5,ABCDEFG)" keeps ABCDE.
                            string Code = strArr1[1].Substring(0,num);
                            ReaderOfSerialNum(e.SerialNum)?.Events.HandleReceiveCodes95(this,Code);
                            // while the reader runs a test (config_state, below) each code is a good read of it
                            if (config_state == 1)
                                ReaderOfSerialNum(e.SerialNum)?.Events.HandleReportReadRateTest(this, new ReaderEvents.ReadRateEventArgs(new List<CodeResults> { new CodeResults { data = Code.ToCharArray(), success = 1 } }));
                        }
                    }
                    
                    // A message containing both "Gain" and "FtpAdminerPwd" leaves start at 0,
                    // because the clear below runs after the set.
                    if (Msg.Contains("Gain"))
                    {
                        start = 1;
                    }
                    if(start == 1 && Msg.Contains("FtpAdminerPwd"))
                    {
                        start = 0;
                    }
                    // Checked after code extraction, so the message that turns a test on or off
                    // affects only later codes. A message containing both an on marker and an off
                    // marker ends with 0.
                    if (Msg.Contains("Online") || Msg.Contains("setTest(2"))
                    {
                        config_state = 1;
                    }

                    if (Msg.Contains("Stop") || Msg.Contains("setTest(0"))
                    {
                        config_state = 0;
                    }

                    // While a text-mode file transfer runs, every message counts as an
                    // acknowledgement. It is saved in cmd_res and releases the sender's wait
                    // handle, and none of it is parsed as parameters or raises the load event.
                    if (file_state == 1)
                    {
                        cmd_res = Msg;
                        IDManager.DAL.FileTransfer.FileTransferBase.autoEvent.Set();
                        

                        if (IDManager.DAL.FileTransfer.FileTransferBase.frameCount != 0 && IDManager.DAL.FileTransfer.FileTransferBase.frameIndex != 0)
                        {
                            // Skipped while frameIndex is 0, so an acknowledgement before the
                            // first frame is counted reports nothing. Reaching 100 ends transfer
                            // mode, and the next message is parsed as parameters again.
                            progress = IDManager.DAL.FileTransfer.FileTransferBase.frameIndex * 100 / IDManager.DAL.FileTransfer.FileTransferBase.frameCount;

                            if (progress_save != progress)
                            {
                                Logger.Debug("====================>Load Config:" + progress);
                                ReaderOfSerialNum(e.SerialNum)?.Events.HandleSendFileProgress(this, progress);
                                progress_save = progress;
                            }
                            if (progress == 100)
                            {
                                file_state = 0;
                                progress = 0;
                            }
                        }


                    }
                    else
                    {
                        // Only messages with at least one CRLF are split and scanned line by line.
                        // A single line without one stores nothing, although the ExpMode and
                        // load-event steps below still run. A trailing CRLF produces an empty last
                        // piece, which matches no key.
                        int count = System.Text.RegularExpressions.Regex.Matches(Msg, "\r\n").Count;
                        if (count != 0)
                        {
                            string[] strArr = System.Text.RegularExpressions.Regex.Split(Msg, "\r\n");
                            foreach (string str in strArr)
                            {
                                // datalist is computed before matching, so a keyword line without
                                // a bracketed list stores null under its key.
                                string[] datalist = GetDatalist(str);

                                // Keys are tested in this order with Contains, and the first match
                                // wins. A line holding both "Gain" and "Exposure" is stored only
                                // as Gain, and "Exposure" is tested before "ExpMode(".
                                if (str.Contains("Gain"))
                                {
                                    // Every branch has the same effect: the key ends up holding
                                    // this line's list, and the newest reply replaces any earlier
                                    // value.
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("Gain"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("Gain", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["Gain"] = datalist;
                                    }
                                }
                                else if (str.Contains("Exposure"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("Exposure"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("Exposure", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["Exposure"] = datalist;
                                    }
                                }
                                else if (str.Contains("ExpMode("))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("ExpMode"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("ExpMode", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["ExpMode"] = datalist;
                                    }
                                }
                                else if (str.Contains("AutoExpRange"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("AutoExpRange"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("AutoExpRange", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["AutoExpRange"] = datalist;
                                    }
                                    Logger.Debug("Range" + datalist[0] + "," + datalist[1] + "," + datalist[2] + "," + datalist[3] + "," + datalist[4] + ",");
                                }
                                else if (str.Contains("Gamma"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("Gamma"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("Gamma", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["Gamma"] = datalist;
                                    }
                                }
                                else if (str.Contains("TriggerMode"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("TriggerMode"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("TriggerMode", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["TriggerMode"] = datalist;
                                    }
                                }
                                else if (str.Contains("NoReadTime"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("NoReadTime"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("NoReadTime", datalist);
                                    }
                                    else
                                        Instance.DeviceManager.ParamMap["NoReadTime"] = datalist;
                                }
                                else if (str.Contains("TriggerCmd"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("TriggerCmd"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("TriggerCmd", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["TriggerCmd"] = datalist;
                                    }
                                }
                                else if (str.Contains("ErrReadCmd"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("ErrReadCmd"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("ErrReadCmd", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["ErrReadCmd"] = datalist;
                                    }
                                }
                                else if (str.Contains("CodeSelected"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("CodeSelected"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("CodeSelected", datalist);
                                    }
                                    else
                                        Instance.DeviceManager.ParamMap["CodeSelected"] = datalist;
                                }
                                else if (str.Contains("SerialportSet"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("SerialportSet"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("SerialportSet", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["SerialportSet"] = datalist;
                                    }
                                }
                                else if (str.Contains("DecodeTime"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("DecodeTime"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("DecodeTime", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["DecodeTime"] = datalist;
                                    }
                                }
                                else if (str.Contains("ImageSucc"))
                                {
                                    // The matched text and the stored key differ here: ImageSucc
                                    // is stored as ReadImageSucc. Likewise ImageErr, SaveMode,
                                    // ImageCount, getTCPClinet and getTCPServer below are stored
                                    // under other names, and readers of ParamMap must use the
                                    // stored names.
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("ReadImageSucc"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("ReadImageSucc", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["ReadImageSucc"] = datalist;
                                    }
                                }
                                else if (str.Contains("ImageErr"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("ReadImageErr"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("ReadImageErr", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["ReadImageErr"] = datalist;
                                    }
                                }
                                else if (str.Contains("ImageFormat"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("ImageFormat"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("ImageFormat", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["ImageFormat"] = datalist;
                                    }
                                }
                                else if (str.Contains("ImageQuality"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("ImageQuality"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("ImageQuality", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["ImageQuality"] = datalist;
                                    }
                                }
                                else if (str.Contains("SaveMode"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("ImageSaveMode"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("ImageSaveMode", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["ImageSaveMode"] = datalist;
                                    }
                                }
                                else if (str.Contains("ImageCount"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("SaveImageCount"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("SaveImageCount", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["SaveImageCount"] = datalist;
                                    }
                                }
                                else if (str.Contains("FtpAddress"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("FtpAddress"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("FtpAddress", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["FtpAddress"] = datalist;
                                    }
                                }
                                else if (str.Contains("FtpAdminerName"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("FtpAdminerName"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("FtpAdminerName", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["FtpAdminerName"] = datalist;
                                    }
                                }
                                else if (str.Contains("FtpAdminerPwd"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("FtpAdminerPwd"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("FtpAdminerPwd", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["FtpAdminerPwd"] = datalist;
                                    }
                                }
                                else if (str.Contains("getTCPClinet"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("TCPClinet"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("TCPClinet", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["TCPClinet"] = datalist;
                                    }
                                }
                                else if (str.Contains("getTCPServer"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("TCPServer"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("TCPServer", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["TCPServer"] = datalist;
                                    }
                                    Logger.Debug(str);
                                }
                                else if (str.Contains("IP"))
                                {
                                    // "IP" is tested after every key above it, so a line that also
                                    // matches an earlier keyword is stored under that keyword
                                    // instead.
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("IP"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("IP", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["IP"] = datalist;
                                    }
                                }
                                else if (str.Contains("Subnet"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("Subnet"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("Subnet", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["Subnet"] = datalist;
                                    }
                                }
                                else if (str.Contains("Gateway"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("Gateway"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("Gateway", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["Gateway"] = datalist;
                                    }
                                }
                                else if (str.Contains("SearchROI"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("SearchROI"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("SearchROI", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["SearchROI"] = datalist;
                                    }
                                }
                                else if (str.Contains("SwitchLed"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("SwitchLed"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("SwitchLed", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["SwitchLed"] = datalist;
                                    }
                                }
                                else if (str.Contains("SwitchAimer"))
                                {
                                    if (!Instance.DeviceManager.ParamMap.ContainsKey("SwitchAimer"))
                                    {
                                        Instance.DeviceManager.ParamMap.Add("SwitchAimer", datalist);
                                    }
                                    else
                                    {
                                        Instance.DeviceManager.ParamMap["SwitchAimer"] = datalist;
                                    }
                                }

                            }
                        }

                        // Runs after the line loop and, when a list follows the last "Mode(",
                        // overwrites any ExpMode value stored there with it.
                        if (Msg.Contains("ExpMode"))
                        {

                            // 查找子字符串出现的最后一次位置
                            int lastIndex = Msg.LastIndexOf("Mode(");
                            // Takes the list from the last "Mode(" up to its ')'; nothing is
                            // stored when no such list is found.
                            string[] strArr2 = lastIndex >= 0 ? GetDatalist(Msg.Substring(lastIndex)) : null;
                            if (strArr2 != null)
                            {
                                if (!Instance.DeviceManager.ParamMap.ContainsKey("ExpMode"))
                                {
                                    Instance.DeviceManager.ParamMap.Add("ExpMode", strArr2);
                                }
                                else
                                {
                                    Instance.DeviceManager.ParamMap["ExpMode"] = strArr2;
                                }
                            }


                        }

                        // Raised at most once per parameter message, and only outside a test run
                        // and outside a Gain…FtpAdminerPwd dump. The flags checked here already
                        // include any change made by this message.
                        if (config_state != 1 && start == 0)
                        {
                            ReaderOfSerialNum(e.SerialNum)?.Events.HandleLoadConfigSucc(this, e.SerialNum);
                        }

                    }

                }
            }
            else
            {
                return;
            }
            
        }


        public void Dispose()
        {
            // Disposes only the connection manager. The singleton itself stays reachable through
            // Instance.
            _ConnectionManager?.Dispose();
        }

        #region 单例

        // 定义一个静态内部类
        private class Nested
        {

            internal static CoreUIManager _instance;

            /// <summary>
            /// The runtime runs this static constructor once, on the first Instance read, so every
            /// caller shares one CoreUIManager.
            /// </summary>
            static Nested() => 
                _instance = new CoreUIManager();
        }
        #endregion 单例
    }
}
