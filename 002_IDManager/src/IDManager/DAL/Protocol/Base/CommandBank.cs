/*
 * Builds outgoing reader commands in three forms, and sends none of them itself. Methods returning
 * Command set a CmdType and usually a DataPart holding a serialized protobuf request. Methods
 * returning List<string> build text commands, mostly a single "name(args)" entry ending in CR LF.
 * Methods returning byte[] encode HID strings through the shared mEncoding field: six-character
 * codes followed by "?" to query or by a value to set, joined with ";" and closed by "!" or ".".
 * Apart from that encoder no state is kept, so the methods can be called in any order.
 */
using Google.Protobuf;
using IDManager.DAL.Protocol.Base;
using IDManager.View;
using Ixtelin.Reader;
using Ixtelin.Reader.Ctrl;
using Ixtelin.Reader.File;
using Ixtelin.Reader.Net;
using Ixtelin.Reader.Term;
using Ixtelin.Reader.Test;
using Ixtelin.Reader.Timing;
using Ixtelin.Reader.Tune;
using ZTools;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace IDManager.DAL.Protocol.Base
{
    /// <summary>
    /// This class generate more command for reader as needed. Use static mothods wich named by its's purpose.
    /// </summary>
    public class CommandBank
    {
        /// <summary>
        /// Unlike every other Command builder, this one leaves DataPart unset, so the command
        /// carries only its type.
        /// </summary>
        public static Command QuickFind()
        {
            return new Command(false)
            {
                CmdType = CommandType.QuickFind,
            };
        }

        /// <summary>
        /// The optional address is copied straight into the FindDevice message, which is serialized
        /// into DataPart.
        /// </summary>
        public static Command FindDevice(string devIP = null)
        {
            return new Command(false)
            {
                CmdType = CommandType.FindDevice,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new FindDevice
                    {
                        DevIPAddress = devIP,
                    })
            };
        }

        /// <summary>
        /// The caller's ReadingOpt is wrapped in a SetReadingOpt message and serialized as it
        /// stands; nothing is checked here.
        /// </summary>
        public static Command SetReadingOpt(ReadingOpt readingOpt)
        {
            return new Command(false)
            {
                CmdType = CommandType.SetReadingOpt,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new SetReadingOpt
                    {
                        ReadingOpt = readingOpt
                    })
            };
        }

        /// <summary>
        /// The image format is always fixed to BMP. Only the bank index varies from call to call.
        /// </summary>
        public static Command TakePicture(int bankId)
        {
            return new Command(false)
            {
                CmdType = CommandType.TakePicture,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new TakePicture
                    {
                        ImgFormat = ImgFormat_E.ImgFmtBmp,
                        BankId = bankId
                    })
            };
        }

        /// <summary>
        /// Uses a TurnOnOffVideo message with BMP format. The flag decides whether the request asks
        /// to start or stop.
        /// </summary>
        public static Command TurnOnOffLiveview(bool bTurnOn)
        {
            return new Command(false)
            {
                CmdType = CommandType.TurnOnOffLiveview,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new TurnOnOffVideo
                    {
                        ImgFormat = ImgFormat_E.ImgFmtBmp,
                        BTurnOn = bTurnOn
                    })
            };
        }

        /// <summary>
        /// Only the on/off flag is sent; unlike TurnOnOffLiveview there is no image format field.
        /// </summary>
        public static Command TurnOnOffTriggerImage(bool bTurnOn)
        {
            return new Command(false)
            {
                CmdType = CommandType.TurnOnOffTriggerImage,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new TurnOnTriggerImage
                    {
                        BTurnOn = bTurnOn
                    })
            };
        }

        /// <summary>
        /// The string is converted with Encoding.ASCII, so any non-ASCII character becomes '?'. No
        /// line ending is appended, unlike the list-returning TerminalCommand overload.
        /// </summary>
        public static Command TerminalCommand(string cmdString)
        {
            return new Command(false)
            {
                CmdType = CommandType.TerminalCommand,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new SendTermCmd
                    {
                        TermCommand = ByteString.CopyFrom(Encoding.ASCII.GetBytes(cmdString))
                    })
            };
        }

        /// <summary>
        /// Index 0 appends CR LF and any other index sends the text unchanged. For example,
        /// ("getIP()", 0) gives ["getIP()\r\n"] and ("getIP()", 3) gives ["getIP()"].
        /// </summary>
        public static List<string> TerminalCommand1(string cmdString,int index)
        {
            List<string> cmdList = new List<string>();
            if (index == 0)
            {
                cmdList.Add(cmdString + "\r\n");
            }
            else
            {
                cmdList.Add(cmdString);
            }
            return cmdList;
        }

        /// <summary>
        /// An empty DevReboot message is still serialized, so DataPart is set even though the
        /// message has no fields.
        /// </summary>
        public static Command Reboot()
        {
            return new Command(false)
            {
                CmdType = CommandType.Reboot,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new DevReboot()
                    )
            };
        }

        /// <summary>
        /// The caller builds the DevReset message; it is serialized here as given, with no defaults
        /// filled in.
        /// </summary>
        public static Command Reset2Default(DevReset devReset)
        {
            return new Command(false)
            {
                CmdType = CommandType.Reset2Default,
                DataPart = ProtobufHelper.ProtoToByteArray(devReset)
            };
        }

        /// <summary>
        /// Each call wraps exactly one caller-built SendFile package. Splitting a file into
        /// packages happens outside this method.
        /// </summary>
        public static Command SendFilePkg(SendFile pkg)
        {
            return new Command(false)
            {
                CmdType = CommandType.SendFile,
                DataPart = ProtobufHelper.ProtoToByteArray(pkg)
            };
        }

        /// <summary>
        /// The flag is stored in the message's BStart field; false sends the same command with
        /// BStart cleared.
        /// </summary>
        public static Command AutoFocus(bool bTurnOn)
        {
            return new Command(false)
            {
                CmdType = CommandType.AutoFocus,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new AutoFocus
                    {
                        BStart = bTurnOn,
                    })
            };
        }

        /// <summary>
        /// Bank index, tune options and symbology options go into one StartTune message. Null
        /// handling of the option messages is left to the generated protobuf setters.
        /// </summary>
        public static Command StartAutoTune(int bankId, TuneOpt tOpt, SymbologyOpt sOpt)
        {
            return new Command(false)
            {
                CmdType = CommandType.StartAutoTune,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new StartTune
                    {
                        BankId = bankId,
                        TuneOpt = tOpt,
                        SymbologyOpt = sOpt
                    })
            };
        }

        /// <summary>
        /// Like Reboot, this serializes an empty message so that DataPart is still present.
        /// </summary>
        public static Command CancelTune()
        {
            return new Command(false)
            {
                CmdType = CommandType.CancelTune,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new CancelTune
                    {

                    })
            };
        }

        /// <summary>
        /// This and the two test builders that follow share one shape: BStart carries the on/off
        /// flag, BankId selects the bank, and only the CommandType and message type differ.
        /// </summary>
        public static Command CtrlReadRateTest(int bankId, bool bOn)
        {
            return new Command(false)
            {
                CmdType = CommandType.CtrlReadRateTest,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new CtrlRRTest
                    {
                        BStart = bOn,
                        BankId = bankId
                    })
            };
        }

        public static Command CtrlTactTest(int bankId, bool bOn)
        {
            return new Command(false)
            {
                CmdType = CommandType.CtrlTactTest,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new CtrlTactTest
                    {
                        BStart = bOn,
                        BankId = bankId
                    })
            };
        }

        public static Command CtrlDoFTest(int bankId, bool bOn)
        {
            return new Command(false)
            {
                CmdType = CommandType.CtrlDoFTest,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new CtrlDoFTest
                    {
                        BStart = bOn,
                        BankId = bankId
                    })
            };
        }

        /// <summary>
        /// Same shape as the test builders, but the flag goes into BOn rather than BStart.
        /// </summary>
        public static Command TriggerOnOff(int bankId, bool bOn)
        {
            return new Command(false)
            {
                CmdType = CommandType.TriggerOnOff,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new TriggerReq
                    {
                        BOn = bOn,
                        BankId = bankId
                    })
            };
        }

        /// <summary>
        /// Focus and illumination are always sent together in one message, with no range check
        /// here. To change only one of them, the caller must supply the current value of the other.
        /// </summary>
        public static Command CtrlFocusIllum(int focus, int illum)
        {
            return new Command(false)
            {
                CmdType = CommandType.CtrlFocusIllum,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new DevSetFocusIllum
                    {
                        FocusValue = focus,
                        IllumValue = illum
                    })
            };
        }

        /// <summary>
        /// Sends a GetConfig request with IncGlobalOpt set to true, so global options are requested
        /// along with the normal configuration.
        /// </summary>
        public static Command LoadConfig()
        {
            return new Command(false)
            {
                CmdType = CommandType.GetConfig,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new GetConfigOpt
                    {
                        IncGlobalOpt = true
                    })
            };
        }

        /// <summary>
        /// The debug line logs the code count of the first bank only when a bank exists.
        /// </summary>
        public static Command SaveConfig(NormalConfigOpt normalOpt, GlobalOpt global)
        {
            // If BankOpt is null, the ?. comparison gives null > 0, which is false, so the
            // Banks[0] access is skipped. A null normalOpt throws here before any command is
            // built.
            if (normalOpt.BankOpt?.Banks.Count > 0 && normalOpt.BankOpt.Banks[0].CodeOpt != null)
                Logger.Debug("Save =========>Code Count:" + normalOpt.BankOpt.Banks[0].CodeOpt.Codes.Count.ToString());
            // The SetConfigOpt is filled with Clone() copies of both option messages and
            // serialized immediately. A null global throws NullReferenceException at
            // global.Clone().
            return new Command(false)
            {
                CmdType = CommandType.SetConfig,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new SetConfigOpt
                    {
                        NormalConfigOpt = normalOpt.Clone(),
                        GlobalOpt = global.Clone()
                    })
            };
        }
        /// <summary>
        /// Another request built from an empty message; the file list comes back in the device's
        /// reply.
        /// </summary>
        public static Command GetFileList()
        {
            return new Command(false)
            {
                CmdType = CommandType.GetFileList,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new GetFileList()
                    {

                    })
            };
        }

        /// <summary>
        /// The file name is ASCII-encoded into a ByteString (non-ASCII characters become '?'), and
        /// FileType selects which file category the name refers to.
        /// </summary>
        public static Command DelFile(FileType_E fType, string fileName)
        {
            return new Command(false)
            {
                CmdType = CommandType.DeleteFile,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new DeleteFile
                    {
                        FileName = Google.Protobuf.ByteString.CopyFrom(System.Text.Encoding.ASCII.GetBytes(fileName)),
                        FileType = fType,
                    })
            };
        }

        /// <summary>
        /// Same encoding as DelFile, but wrapped in a ReadFile message under the GetFile command
        /// type.
        /// </summary>
        public static Command GetFile(FileType_E fType, string fileName)
        {
            return new Command(false)
            {
                CmdType = CommandType.GetFile,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new ReadFile
                    {
                        FileName = Google.Protobuf.ByteString.CopyFrom(System.Text.Encoding.ASCII.GetBytes(fileName)),
                        FileType = fType,
                    })
            };
        }

        /// <summary>
        /// Copies five network and identity fields from the DeviceRecord into ForceIp. Note that
        /// the record's GetWay property supplies Gateway and NetMask supplies Submask.
        /// </summary>
        public static Command ForceIp(DeviceRecord record)
        {
            return new Command(false)
            {
                CmdType = CommandType.ForceIp,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new ForceIp()
                    {
                        IpAddress = record.IPAddress,
                        Submask = record.NetMask,
                        Gateway = record.GetWay,
                        MacAddress = record.MacAddr,
                        Sn = record.SerialNum
                    })
            };
        }

        /// <summary>
        /// The group name goes into GrpName as given; no trimming or validation is done.
        /// </summary>
        public static Command FindGroupDev(string groupName)
        {
            return new Command(false)
            {
                CmdType = CommandType.FindGroupDev,
                DataPart = ProtobufHelper.ProtoToByteArray(
                    new FindGrouping()
                    {
                        GrpName = groupName
                    })
            };
        }

        /// <summary>
        /// Returns a single-entry list with CR LF always appended. The bool parameter is what
        /// separates this overload from the Command-returning TerminalCommand(string).
        /// </summary>
        public static List<string> TerminalCommand(string cmdString, bool fal)
        {
            List<string> cmdlist = new List<string>();
            cmdlist.Add(cmdString + "\r\n");
            return cmdlist;
        }

        /// <summary>
        /// Builds one query per entry, each ending in CR LF, in the order of the Add calls below. A
        /// caller walking the list sends the queries in exactly this sequence.
        /// </summary>
        public static List<string> getAllParam()
        {
            List<string> cmdlist = new List<string>();
            cmdlist.Add("getGain()" + "\r\n");
            cmdlist.Add("getExposure()" + "\r\n");
            cmdlist.Add("getExpMode()" + "\r\n");
            cmdlist.Add("getTriggerMode()" + "\r\n");
            cmdlist.Add("getAutoTriggerTime()" + "\r\n");
            cmdlist.Add("getTriggerActive()" + "\r\n");
            cmdlist.Add("getTriggerSource()" + "\r\n");
            cmdlist.Add("getCodeSelected()" + "\r\n");
            cmdlist.Add("getCodeLength()" + "\r\n");
            cmdlist.Add("getFPS()" + "\r\n");
            cmdlist.Add("getLightLayout()" + "\r\n");
            cmdlist.Add("getLigthTimeFeatures()" + "\r\n");
            cmdlist.Add("getImageROI()" + "\r\n");
            cmdlist.Add("getFocusMode()" + "\r\n");
            cmdlist.Add("getFocusStepInterval()" + "\r\n");
            cmdlist.Add("getFocusPostion()" + "\r\n");
            cmdlist.Add("getFocusLenght()" + "\r\n");
            cmdlist.Add("getFocusRect()" + "\r\n");
            cmdlist.Add("get1D_DecodeParameter()" + "\r\n");
            cmdlist.Add("get2D_DecodeParameter()" + "\r\n");
            cmdlist.Add("getMatting()" + "\r\n");
            cmdlist.Add("getTriggerDelay()" + "\r\n");
            cmdlist.Add("getCounter()" + "\r\n");
            cmdlist.Add("getLineIn0AntiShake()" + "\r\n");
            cmdlist.Add("getTCPTriggerPort()" + "\r\n");
            cmdlist.Add("getUDPTriggerPort()" + "\r\n");
            cmdlist.Add("getLineOut()" + "\r\n");
            cmdlist.Add("getNoReadTime()" + "\r\n");
            cmdlist.Add("getNoReadCount()" + "\r\n");
            cmdlist.Add("getCodeCount()" + "\r\n");
            cmdlist.Add("getTriggerCounter()" + "\r\n");
            cmdlist.Add("getTriggerCmd()" + "\r\n");
            cmdlist.Add("getisTriggerTimeOut()" + "\r\n");
            cmdlist.Add("getSearchROI()" + "\r\n");
            cmdlist.Add("getTCPClinet()" + "\r\n");
            cmdlist.Add("getTCPServer()" + "\r\n");
            cmdlist.Add("getIP()" + "\r\n");
            cmdlist.Add("getSubnet()" + "\r\n");
            cmdlist.Add("getGateway()" + "\r\n");
            cmdlist.Add("getAutoExpRange()" + "\r\n");
            cmdlist.Add("getErrReadCmd()" + "\r\n");
            cmdlist.Add("getCodeSelected()" + "\r\n");
            cmdlist.Add("getSerialportSet()" + "\r\n");
            cmdlist.Add("getDecodeTime()" + "\r\n");
            cmdlist.Add("getReadImageSucc()" + "\r\n");
            cmdlist.Add("getReadImageErr()" + "\r\n");
            cmdlist.Add("getImageFormat()" + "\r\n");
            cmdlist.Add("getImageQuality()" + "\r\n");
            cmdlist.Add("getImageSaveMode()" + "\r\n");
            cmdlist.Add("getSaveImageCount()" + "\r\n");
            cmdlist.Add("getFtpAddress()" + "\r\n");
            cmdlist.Add("getFtpAdminerName()" + "\r\n");
            cmdlist.Add("getFtpAdminerPwd()" + "\r\n");
            cmdlist.Add("getSwitchLed()"+ "\r\n");
            cmdlist.Add("getSwitchAimer()" + "\r\n");
            return cmdlist;
        }

        /// <summary>
        /// Traced cases: on with index 1 gives OnlineExecution(), and on with any other index gives
        /// modeFrame(). Off with index 1 gives StopExecution(), off with index 2 gives StopFrame(),
        /// and off with any other index returns an empty list.
        /// </summary>
        public static List<string> TurnOnOffLive(bool bTurnOn,int index)
        {
            List<string> cmdList = new List<string>();
            if (bTurnOn)
            {
                if (index == 1)
                    cmdList.Add("OnlineExecution()" + "\r\n");
                else
                {
                    cmdList.Add("modeFrame()" + "\r\n");
                    Logger.Debug("modeFrame");
                }

                
            }
            else
            {
                if (index == 1)
                    cmdList.Add("StopExecution()" + "\r\n");
                else if (index == 2)
                    cmdList.Add("StopFrame()" + "\r\n");
                // This debug line runs on every off call, whichever index was passed, including
                // the case that returns an empty list.
                Logger.Debug("StopFrame");
            }
            return cmdList;
        }

        /// <summary>
        /// Returns a single getFrame() request ending in CR LF.
        /// </summary>
        public static List<string> Tri()
        {
            List<string> cmdList = new List<string>();
                cmdList.Add("getFrame()" + "\r\n");
            return cmdList;
        }

        /// <summary>
        /// The ROI text is inserted between the parentheses exactly as given, so the caller must
        /// supply the comma-separated values. For example, "0,0,640,480" becomes
        /// "setSearchROI(0,0,640,480)\r\n".
        /// </summary>
        public static List<string> SetROI(string st)
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setSearchROI(" + st + ")" + "\r\n");
            return cmdList;
        }
        
        /// <summary>
        /// Traced cases: on with 1 gives [OnlineExecution(), setTest(1)], on with 2 gives
        /// [setTest(2), softTrigger()], and on with 3 gives [setTest(3)]. Off with 1 gives
        /// [StopExecution(), setTest(0)], and off with any other value gives [setTest(0)].
        /// </summary>
        public static List<string> CtrlReadRateTest(bool bOn,int param)
        {
            List<string> cmdList = new List<string>();
            if (bOn)
            {
                if (param == 1)
                {
                    cmdList.Add("OnlineExecution()" + "\r\n");
                }
                // setTest always sits between the optional start entry and the optional trigger
                // entry, so the list order is start, then mode, then trigger.
                cmdList.Add("setTest("+ param.ToString() + ")" + "\r\n");
                if (param == 2)
                {
                    cmdList.Add("softTrigger()" + "\r\n");
                }
            }
            else
            {
                if (param == 1)
                {
                    cmdList.Add("StopExecution()" + "\r\n");
                }
                // Turning off always resets with setTest(0), whatever param was passed.
                cmdList.Add("setTest(0)" + "\r\n");
            }
            return cmdList;
        }

        /// <summary>
        /// Returns a single barcodewaittosend() request ending in CR LF.
        /// </summary>
        public static List<string> sendBar()
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("barcodewaittosend()" + "\r\n");
            return cmdList;
        }

        /// <summary>
        /// The address text is placed inside setIP(...) with no format check. setGateway and
        /// setSubnet below follow the same rule.
        /// </summary>
        public static List<string> setIP(string ip)
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setIP(" + ip + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> setGateway(string way)
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setGateway(" + way + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> setSubnet(string net)
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setSubnet(" + net + ")" + "\r\n");
            return cmdList;
        }
        //发送图片完成
        public static List<string> sendFinish()
        {
            // The single entry is the one character with code 0x04, with no CR LF after it, unlike
            // the text commands above.
            string onStr = ((char)0x04).ToString();
            List<string> cmdList = new List<string>();
            int length = onStr.Length;
            cmdList.Add(onStr);
            return cmdList;
        }

        //进入球程序升级
        public static List<string> updateFW()
        {
            // The entry ends with a lone carriage return rather than CR LF.
            string onStr = "ÿN,PROGRAM" + "\r";
            List<string> cmdList = new List<string>();

            
            cmdList.Add(onStr);
            return cmdList;
        }

        /// <summary>
        /// Differs from sendAutoExposure only in the argument, setExpMode(0) here versus
        /// setExpMode(1) there.
        /// </summary>
        public static List<string> sendExposure()
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setExpMode(0)" + "\r\n");
            return cmdList;
        }

        public static List<string> sendAutoExposure()
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setExpMode(1)" + "\r\n");
            return cmdList;
        }

        /// <summary>
        /// Produces the same softTrigger() entry that CtrlReadRateTest adds when started with param
        /// 2.
        /// </summary>
        public static List<string> setTrigger()
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("softTrigger()" + "\r\n");
            return cmdList;
        }

        /// <summary>
        /// Returns a single picturewaittosend() request ending in CR LF.
        /// </summary>
        public static List<string> sendPic()
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("picturewaittosend()" + "\r\n");
            return cmdList;
        }
        //设置增益
        public static List<string> SetGain(int param)
        {
            // The integer is formatted with ToString; for example, SetGain(12) gives
            // "setGain(12)\r\n".
            List<string> cmdList = new List<string>();
            cmdList.Add("setGain("+ param.ToString() + ")" + "\r\n");
            return cmdList;
        }
        //设置曝光
        public static List<string> SetExposure(int param)
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setExposure(" + param.ToString() + ")" + "\r\n");
            return cmdList;
        }
        //设置客户端数据推送
        public static List<string> SetClient(int enable,int buffer,string ip,string port)
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setTCPClinet(" + enable.ToString() + "," + buffer.ToString() + "," + ip +","+ port + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetServer(int enable, int buffer,string port,int retur)
        {
            List<string> cmdList = new List<string>();
            // Fields go in the order enable, buffer, port, retur; only port is passed as a string
            // and inserted unchanged.
            cmdList.Add("setTCPServer(" + enable.ToString() + "," + buffer.ToString() + "," + port + "," + retur.ToString() + ")" + "\r\n");
            return cmdList;
        }

        /// <summary>
        /// Returns a single setTriggerDelay(n) entry; no range check is done here.
        /// </summary>
        public static List<string> SetTriggerDelay(int param)
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setTriggerDelay(" + param.ToString() + ")" + "\r\n");
            return cmdList;
        }

        /// <summary>
        /// Returns a single setNoReadTime(n) entry, with the value passed through unchanged.
        /// </summary>
        public static List<string> SetNoReadTime(int param)
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setNoReadTime(" + param.ToString() + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetAutoExpRange(int expMin, int expMax, int GainMin, int GainMax, int TargetValue)
        {
            List<string> cmdList = new List<string>();
            // The argument order is exposure min, exposure max, gain min, gain max, target. For
            // example, (10, 500, 1, 16, 128) gives "setAutoExpRange(10,500,1,16,128)\r\n".
            cmdList.Add("setAutoExpRange(" + expMin.ToString() + "," + expMax.ToString()
                    + "," + GainMin.ToString() + "," + GainMax.ToString() + ","
                    + TargetValue.ToString() + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetTriggerCmd(string strartcmd, string endcmd)
        {
            List<string> cmdList = new List<string>();
            // Both strings are inserted without escaping, so a comma inside either one adds a
            // field to the command text.
            cmdList.Add("setTriggerCmd(" + strartcmd + "," + endcmd + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetErrReadCmd(int enable, string cmd)
        {
            List<string> cmdList = new List<string>();
            // The enable flag is formatted as an integer and the command text follows it
            // unchanged.
            cmdList.Add("setErrReadCmd(" + enable.ToString() + "," + cmd + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetDefaultConfig()
        {
            List<string> cmdList = new List<string>();
            // The entry takes no arguments; the spelling of the command name is what gets sent.
            cmdList.Add("setDefaltCfg()" + "\r\n");
            return cmdList;
        }

        public static List<string> SetCodeSelected(int[] check)
        {
            List<string> cmdList = new List<string>();
            // string.Join writes the flags comma-separated: [1,0,1] gives
            // "setCodeSelected(1,0,1)\r\n", and an empty array gives "setCodeSelected()\r\n".
            cmdList.Add("setCodeSelected(" + string.Join(",", check) + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetSerialportSet(int enbale, int baud, int dataBit, string parityBit, int stopBit)
        {
            List<string> cmdList = new List<string>();
            // Parity is passed as a string and inserted unchanged between the data-bit and
            // stop-bit numbers.
            cmdList.Add("setSerialportSet(" + enbale.ToString() + "," + baud.ToString() + "," + dataBit.ToString() + "," + parityBit + "," + stopBit.ToString() + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetDecodeTime(int commTimeout,int reDecodeTime, int DecodeMinTime,int DecodeMaxTime)
        {
            List<string> cmdList = new List<string>();
            // The four integers are written in parameter order, separated by commas.
            cmdList.Add("setDecodeTime(" + commTimeout.ToString() + "," + reDecodeTime.ToString() + "," + DecodeMinTime.ToString() + "," + DecodeMaxTime.ToString() + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetCodeOutputFormat(string commTimeout, int reDecodeTime, int DecodeMinTime, int DecodeMaxTime)
        {
            List<string> cmdList = new List<string>();
            string format1 = "format1[" + commTimeout + "," + reDecodeTime.ToString() + "]";
            // The cut segment is always cut[0,0,0]. Tracing ("X", 1, 2, 3) gives
            // "setCodeOutputFormat(cut[0,0,0],format1[X,1,2,,3)\r\n", with an empty field between
            // the third and fourth values.
            cmdList.Add("setCodeOutputFormat(cut[0,0,0],format1[" + commTimeout + "," + reDecodeTime.ToString() + "," + DecodeMinTime.ToString() + ",," + DecodeMaxTime.ToString() + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetReadImgSucc(int param)
        {
            List<string> cmdList = new List<string>();
            // The image settings from here to SetImgSaveCount share one pattern: a single setter
            // entry whose integer argument is formatted with ToString.
            cmdList.Add("setReadImageSucc(" + param.ToString() + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetReadImgErr(int param)
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setReadImageErr(" + param.ToString() + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetImgFormat(int param)
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setImageFormat(" + param.ToString() + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetImgQuality(int param)
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setImageQuality(" + param.ToString() + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetImgSaveMode(int param)
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setImageSaveMode(" + param.ToString() + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetImgSaveCount(int param)
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setSaveImageCount(" + param.ToString() + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetFtpIp(string param)
        {
            List<string> cmdList = new List<string>();
            // The FTP address, user name and password setters insert their string unchanged inside
            // the parentheses.
            cmdList.Add("setFtpAddress(" + param + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetFtpName(string param)
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setFtpAdminerName(" + param + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetFtpPwd(string param)
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setFtpAdminerPwd(" + param + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetLed(int param)
        {
            List<string> cmdList = new List<string>();
            // The int is concatenated directly, which gives the same text as calling ToString.
            cmdList.Add("setLedSwitch(" + param + ")" + "\r\n");
            return cmdList;
        }

        public static List<string> SetAimer(int param)
        {
            List<string> cmdList = new List<string>();
            cmdList.Add("setAimerSwitch(" + param + ")" + "\r\n");
            return cmdList;
        }


        public static byte[] HidLiveview()
        { 
            // This fixed HID string ends with "." rather than the "!" used by most of the query
            // and setter strings.
            return  mEncoding.GetBytes("883001."); 
        }

        public static byte[] HidAllParam()
        {
            // Queries the same seven codes that HidexpMax, HidexpMin, HidGainMax, HidGainMin,
            // HidTargetLight, HidLed and HidAimer write, so the replies report the values those
            // setters change.
            return mEncoding.GetBytes("807014?;807025?;807012?;807038?;807011?;898005?;898002?!");
        }

        public static byte[] HidAllParam1()
        {
            // Queries the codes written by HidImgType, HidEnableReadErr, HidReadErrText,
            // Hidcode39, Hidcode128, Hidcode2of5 and Hidcode93.
            return mEncoding.GetBytes("883004?;892001?;892004?;901001?;909001?;902002?;904002?!");
        }

        public static byte[] HidAllParam2()
        {
            // Includes the codes written by HidcodeDM, HidcodeQR, HidcodePDF, HidUSBType and
            // HidTriDelay, plus two codes that no setter here writes.
            return mEncoding.GetBytes("930001?;928001?;924001?;881001?;831003?;831006?;861001?!");
        }

        public static byte[] HidAllParam3()
        {
            // Includes the BEPLVL code used by HidBuzzer and the codes written by HidcodeUPCA,
            // HidExpMod and HidcodeEAN.
            return mEncoding.GetBytes("BEPLVL?;841041?;841032?;896004?;912003?;807001?;915001?!");
        }

        public static byte[] HidAllParam4()
        {
            // Queries the codes written by HidFixExp, HidFixGain, HidcodeWeb and HidTriMode, plus
            // the first code that HidChineseOput sets.
            return mEncoding.GetBytes("807017?;807018?;995006?;821013?;TRGMOD?!");
        }

        public static byte[] HidCodeParam()
        {
            // The HidCodeParam batches query the codes written by the per-symbology setters below.
            // This one covers HidcodeCodabar, Hidcode39Ascll, Hidcode32, HidcodeNec25,
            // HidcodeItf14, HidcodeIata and HidcodeMax25.
            return mEncoding.GetBytes("900003?;901003?;901005?;903001?;905001?;906001?;907001?!");
        }

        public static byte[] HidCodeParam1()
        {
            // Covers Hidcode11, HidcodeIsbt128, HidcodeUpcE0, HidcodeUpcE1, HidcodeEJN8,
            // HidcodeMSI and HidcodeGS1dierec.
            return mEncoding.GetBytes("908002?;902005?;914010?;914009?;916001?;917001?;918001?!");
        }

        public static byte[] HidCodeParam2()
        {
            // Covers HidcodeGs1Limit, HidcodeUpcE2, HidcodeUpcE5, HidcodeGs1Stack, HidcodeTrio,
            // HidcodeIssn and HidcodeChinaPost.
            return mEncoding.GetBytes("919001?;915003?;915004?;920001?;921001?;915008?;936001?!");
        }

        public static byte[] HidCodeParam3()
        {
            // This batch has five entries rather than seven, covering HidcodeMicPdf,
            // HidcodeGs1Composite, HidcodeCodaA, HidcodeCodaF and HidcodeAztec.
            return mEncoding.GetBytes("925001?;926001?;922001?;923001?;931001?!");
        }

        public static byte[] HidCodeParam4()
        {
            // Covers HidcodeMaxi, HidcodeHan, HidcodeGridMax, HidcodeDot, HidcodeGs1128 and
            // HidcodeISBN.
            return mEncoding.GetBytes("929001?;932001?;948001?;948005?;896014?;915007?!");
        }

        /// <summary>
        /// A fixed text marker, ending in "." rather than "!", with no code or value in it.
        /// </summary>
        public static byte[] HidAllFinish()
        {
            return mEncoding.GetBytes("Finish.");
        }

        public static byte[] HidDPMParam1()
        {
            // Queries the codes read back for the DPM settings, including the 80705x and 80704x
            // codes that DpmexpMin and DpmexpMax build from their five-character prefixes.
            return mEncoding.GetBytes("807051?;807052?;807053?;807043?;807042?;807041?;898020?!");
        }

        public static byte[] HidDPMParam2()
        {
            // Queries the codes written by DpmEnWhite, DpmEnRed and DpmEnBlue, plus one further
            // code.
            return mEncoding.GetBytes("898021?;898022?;841030?;898023?!");
        }

        public static byte[] HidGainMin(string val, string flag = ".")
        {
            // Each string setter appends the caller's text directly after the six-character code
            // and closes with "!". For example, HidGainMin("5") gives "8070385!".
            return mEncoding.GetBytes("807038" + val + "!");
        }
        public static byte[] HidGainMax(string val,string flag = ".")
        {
            // Pairs with HidGainMin; the value is taken as text, so any padding or number
            // formatting is up to the caller.
            return mEncoding.GetBytes("807012" + val + "!");
        }

        public static byte[] HidexpMin(string val, string flag = ".")
        {            
            return mEncoding.GetBytes("807025" + val + "!");
        }

        public static byte[] HidexpMax(string val,string flag = ".")
        {
            return mEncoding.GetBytes("807014" + val + "!");
        }

        public static byte[] HidTargetLight(string val,string flag = ".")
        {
            return mEncoding.GetBytes("807011" + val + "!");
        }

        public static byte[] HidLed(string val, string flag = ".")
        {
            return mEncoding.GetBytes("898005" + val + "!");
        }

        public static byte[] HidAimer(string val, string flag = ".")
        {
            return mEncoding.GetBytes("898002" + val + "!");
        }

        public static byte[] HidChineseOput(int val, string flag = ".")
        {
            // Values 0, 1 and 2 each select a fixed four-part setting string; any other value
            // returns an empty byte array. Cases 0 and 1 differ only in the digit written after
            // 821013.
            switch(val)
            {
                case 0:
                    return mEncoding.GetBytes("8210131;9040060;9040070;82100190!");
                case 1:
                    return mEncoding.GetBytes("8210132;9040060;9040070;82100190!");
                case 2:
                    return mEncoding.GetBytes("8210130;9040060;9040071;8210010!");
                default:
                    return mEncoding.GetBytes("");
            }
        }

        public static byte[] HidTriMode(int val, string flag = ".")
        {
            // The integer setters format val with ToString; for example, HidTriMode(2) gives
            // "TRGMOD2!".
            return mEncoding.GetBytes("TRGMOD" + val.ToString() + "!");
        }

        public static byte[] HidImgType(string val, string flag = ".")
        {
            return mEncoding.GetBytes("883004" + val + "!");
        }

        public static byte[] HidUSBType(string val, string flag = ".")
        {
            // Unlike the other setters, this one closes with "." instead of "!".
            return mEncoding.GetBytes("881001" + val + ".");
        }

        public static byte[] Hidcode39(string val, string flag = ".")
        {
            return mEncoding.GetBytes("901001" + val + "!");
        }

        public static byte[] Hidcode128(string val)
        {
            // Follows the same setter pattern as the other symbology methods, but takes no flag
            // argument.
            return mEncoding.GetBytes("909001" + val + "!");
        }

        public static byte[] HidcodeUPCA(string val, string flag = ".")
        {
            return mEncoding.GetBytes("912003" + val + "!");
        }

        public static byte[] HidcodeEAN(string val, string flag = ".")
        {
            return mEncoding.GetBytes("915001" + val + "!");
        }

        public static byte[] Hidcode2of5(string val, string flag = ".")
        {
            return mEncoding.GetBytes("902002" + val + "!");
        }

        public static byte[] Hidcode93(string val, string flag = ".")
        {
            return mEncoding.GetBytes("904002" + val + "!");
        }

        public static byte[] HidcodeDM(string val, string flag = ".")
        {
            return mEncoding.GetBytes("930001" + val + "!");
        }

        public static byte[] HidcodeQR(string val, string flag = ".")
        {
            return mEncoding.GetBytes("928001" + val + "!");
        }

        public static byte[] HidcodePDF(string val, string flag = ".")
        {
            return mEncoding.GetBytes("924001" + val + "!");
        }

        public static byte[] HidcodeWeb(string val, string flag = ".")
        {
            return mEncoding.GetBytes("995006" + val + "!");
        }

        public static byte[] Hidcode1D(string val, string flag = ".")
        {
            return mEncoding.GetBytes("995004" + val + "!");
        }

        public static byte[] Hidcode2D(string val, string flag = ".")
        {
            return mEncoding.GetBytes("995007" + val + "!");
        }

        public static byte[] HidcodeCodabar(string val, string flag = ".")
        {
            return mEncoding.GetBytes("900003" + val + "!");
        }

        public static byte[] Hidcode39Ascll(string val, string flag = ".")
        {
            return mEncoding.GetBytes("901003" + val + "!");
        }

        public static byte[] Hidcode32(string val, string flag = ".")
        {
            return mEncoding.GetBytes("901005" + val + "!");
        }

        public static byte[] HidcodeNec25(string val, string flag = ".")
        {
            return mEncoding.GetBytes("903001" + val + "!");
        }

        public static byte[] HidcodeIata(string val, string flag = ".")
        {
            return mEncoding.GetBytes("906001" + val + "!");
        }

        public static byte[] HidcodeMax25(string val, string flag = ".")
        {
            return mEncoding.GetBytes("907001" + val + "!");
        }

        public static byte[] HidcodeItf14(string val, string flag = ".")
        {
            return mEncoding.GetBytes("905001" + val + "!");
        }

        public static byte[] Hidcode11(string val, string flag = ".")
        {
            return mEncoding.GetBytes("908002" + val + "!");
        }

        public static byte[] HidcodeIsbt128(string val, string flag = ".")
        {
            return mEncoding.GetBytes("902005" + val + "!");
        }

        public static byte[] HidcodeGs1128(string val, string flag = ".")
        {
            return mEncoding.GetBytes("896014" + val + "!");
        }


        public static byte[] HidcodeTrio(string val, string flag = ".")
        {
            return mEncoding.GetBytes("921001" + val + "!");
        }
        /// <summary>
        /// HidcodeUpcE0 and HidcodeUpcE1 share the 9140 prefix and differ only in the final two
        /// digits of the code.
        /// </summary>
        public static byte[] HidcodeUpcE0(string val, string flag = ".")
        {
            return mEncoding.GetBytes("914010" + val + "!");
        }

        public static byte[] HidcodeUpcE1(string val, string flag = ".")
        {
            return mEncoding.GetBytes("914009" + val + "!");
        }

        public static byte[] HidcodeISBN(string val, string flag = ".")
        {
            return mEncoding.GetBytes("915007" + val + "!");
        }

        public static byte[] HidcodeEJN8(string val, string flag = ".")
        {
            return mEncoding.GetBytes("916001" + val + "!");
        }

        public static byte[] HidcodeMSI(string val, string flag = ".")
        {
            return mEncoding.GetBytes("917001" + val + "!");
        }

        public static byte[] HidcodeUpcE5(string val, string flag = ".")
        {
            return mEncoding.GetBytes("915004" + val + "!");
        }

        public static byte[] HidcodeUpcE2(string val, string flag = ".")
        {
            return mEncoding.GetBytes("915003" + val + "!");
        }

        public static byte[] HidcodeGs1Limit(string val, string flag = ".")
        {
            return mEncoding.GetBytes("919001" + val + "!");
        }

        public static byte[] HidcodeGs1Stack(string val, string flag = ".")
        {
            return mEncoding.GetBytes("920001" + val + "!");
        }

        public static byte[] HidcodeChinaPost(string val, string flag = ".")
        {
            return mEncoding.GetBytes("936001" + val + "!");
        }

        public static byte[] HidcodeGS1dierec(string val, string flag = ".")
        {
            return mEncoding.GetBytes("918001" + val + "!");
        }

        public static byte[] HidcodeIssn(string val, string flag = ".")
        {
            return mEncoding.GetBytes("915008" + val + "!");
        }

        public static byte[] HidcodeMicPdf(string val, string flag = ".")
        {
            return mEncoding.GetBytes("925001" + val + "!");
        }

        public static byte[] HidcodeGs1Composite(string val, string flag = ".")
        {
            return mEncoding.GetBytes("926001" + val + "!");
        }

        public static byte[] HidcodeGridMax(string val, string flag = ".")
        {
            return mEncoding.GetBytes("948001" + val + "!");
        }

        public static byte[] HidcodeCode49(string val, string flag = ".")
        {
            // The code used here, 939001, is not queried by any of the HidCodeParam batches above,
            // so its value is not read back by them. HidcodeOne and Hidcode16k are in the same
            // position.
            return mEncoding.GetBytes("939001" + val + "!");
        }

        public static byte[] HidcodeCodaA(string val, string flag = ".")
        {
            return mEncoding.GetBytes("922001" + val + "!");
        }

        public static byte[] HidcodeCodaF(string val, string flag = ".")
        {
            return mEncoding.GetBytes("923001" + val + "!");
        }

        public static byte[] HidcodeMaxi(string val, string flag = ".")
        {
            return mEncoding.GetBytes("929001" + val + "!");
        }

        public static byte[] HidcodeHan(string val, string flag = ".")
        {
            return mEncoding.GetBytes("932001" + val + "!");
        }

        public static byte[] Hidcode16k(string val, string flag = ".")
        {
            return mEncoding.GetBytes("938001" + val + "!");
        }

        public static byte[] HidcodeDot(string val, string flag = ".")
        {
            return mEncoding.GetBytes("948005" + val + "!");
        }

        public static byte[] HidcodeOne(string val, string flag = ".")
        {
            return mEncoding.GetBytes("949001" + val + "!");
        }

        public static byte[] HidcodeAztec(string val, string flag = ".")
        {
            return mEncoding.GetBytes("931001" + val + "!");
        }

        public static byte[] HidEnableReadErr(string val, string flag = ".")
        {
            return mEncoding.GetBytes("892001" + val + "!");
        }

        public static byte[] HidReadErrText(string val, string flag = ".")
        {
            return mEncoding.GetBytes("892004" + val + "!");
        }

        public static byte[] HidDecodeTime(int val,string flag = ".")
        {
            // Uses the six-letter code DECTMX rather than a numeric one; the integer is appended
            // after it.
            return mEncoding.GetBytes("DECTMX" + val.ToString() + "!");
        }

        public static byte[] HidTriDelay(int val, string flag = ".")
        {
            return mEncoding.GetBytes("861001" + val.ToString() + "!");
        }

        public static byte[] HidBuzzer(int val, string flag = ".")
        {
            // The BEPLVL code written here is the one HidAllParam3 queries.
            return mEncoding.GetBytes("BEPLVL" + val.ToString() + "!");
        }

        public static byte[] HidBLed(int val, string flag = ".")
        {
            return mEncoding.GetBytes("BPLEDP" + val.ToString() + "!");
        }

        public static byte[] HidDPMLed(int val, string flag = ".")
        {
            return mEncoding.GetBytes("BPLEDR" + val.ToString() + "!");
        }

        public static byte[] HidMoto(int val, string flag = ".")
        {
            return mEncoding.GetBytes("DMOTOR" + val.ToString() + "!");
        }

        public static byte[] HidExpMod(int val, string flag = ".")
        {
            return mEncoding.GetBytes("807001" + val.ToString() + "!");
        }

        public static byte[] HidShowPic(int val, string flag = ".")
        {
            return mEncoding.GetBytes("888010" + val.ToString() + "!");
        }

        public static byte[] HidLan(int val, string flag = ".")
        {
            return mEncoding.GetBytes("NTJENA" + val.ToString() + "!");
        }

        public static byte[] HidDefault()
        {
            // A fixed two-part string ending in "."; it takes no caller value.
            return mEncoding.GetBytes("800006;831016115200.");
        }

        public static byte[] HidBarcode(int val, string flag = ".")
        {
            return mEncoding.GetBytes("888009" + val.ToString() + "!");
        }

        public static byte[] HidFixGain(int val, string flag = ".")
        {
            return mEncoding.GetBytes("807018" + val.ToString() + "!");
        }

        public static byte[] HidFixExp(int val, string flag = ".")
        {
            return mEncoding.GetBytes("807017" + val.ToString() + "!");
        }

        public static byte[] HidFinish()
        {
            // Writes value 0 to the same three codes that HidBarcode, HidLan and HidShowPic set,
            // all in one string.
            return mEncoding.GetBytes("8880090;NTJENA0;8880100!");
        }

        public static byte[] HidVersion()
        {
            // A single query ending in "." rather than "!".
            return mEncoding.GetBytes("809004?.");
        }

        public static byte[] DpmEnWhite(int val, string flag = ".")
        {
            // The DPM color flags are integers appended after their codes; for example,
            // DpmEnWhite(1) gives "8980211!".
            return mEncoding.GetBytes("898021" + val.ToString() + "!");
        }

        public static byte[] DpmEnRed(int val, string flag = ".")
        {
            return mEncoding.GetBytes("898022" + val.ToString() + "!");
        }

        public static byte[] DpmEnBlue(int val, string flag = ".")
        {
            return mEncoding.GetBytes("898023" + val.ToString() + "!");
        }

        public static byte[] DpmexpMin(string val, string flag = ".")
        {
            // The prefix has only five characters, so val follows it directly. For example,
            // DpmexpMin("1300") gives "807051300!".
            return mEncoding.GetBytes("80705" + val + "!");
        }

        public static byte[] DpmexpMax(string val, string flag = ".")
        {
            return mEncoding.GetBytes("80704" + val + "!");
        }
        /// <summary>
        /// Shared by every byte-array builder. Static field initializers run before any static
        /// method of the class can use the field, so declaring it last is harmless. GetBytes never
        /// writes a byte-order mark, and ASCII text maps to the same single bytes.
        /// </summary>
        private static UTF8Encoding mEncoding = new UTF8Encoding();
    }
}
