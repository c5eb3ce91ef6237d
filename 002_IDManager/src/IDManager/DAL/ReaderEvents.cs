/*
 * Defines the event argument types and the public events that one reader exposes, plus the
 * internal Handle* methods that raise those events. Each Handle* method either builds the argument
 * object or forwards one it is given, then invokes the event through WrappedEventHandler. That
 * wrapper turns an exception thrown by a subscriber into a fatal log entry tagged with a label, so
 * a failing handler does not unwind into the code that raised the event. HandleSendFileProgress is
 * the one path that invokes its event directly. Events with no subscribers are skipped by the
 * null-conditional invoke.
 */
using IDManager.DAL.Communicate;
using IDManager.DAL.Storage.Configuration;
using Ixtelin.Reader;
using Ixtelin.Reader.File;
using Ixtelin.Reader.Tune;
using System.Collections.Generic;
using System.Linq;

namespace IDManager.DAL
{
    public class ReaderEvents
    {
        /// <summary>
        /// Progress is passed through exactly as given; this class enforces no range on it.
        /// </summary>
        public class SendFileProgressEventArgs : System.EventArgs
        {
            public int Progress;

            public SendFileProgressEventArgs(int progress)
            {
                Progress = progress;
            }
        }
        public class TuneResultEventArgs : System.EventArgs
        {
            public RptTuneResult Result;

            public TuneResultEventArgs(RptTuneResult result)
            {
                Result = result;
            }
            
        }

        /// <summary>
        /// The two constructors fill either Codes (a structured report) or Codes1 (a list of parsed
        /// results); the other field stays null, so subscribers must check which one is set.
        /// </summary>
        public class RptCodeEventArgs : System.EventArgs
        {
            public RptCode Codes;
            public List<CodeResults> Codes1;
            public RptCodeEventArgs(RptCode codes)
            {
                Codes = codes;
            }
            public RptCodeEventArgs(List<CodeResults> codes)
            {
                Codes1 = codes;
            }
        }

        /// <summary>
        /// Carries the code data as a single string rather than as a parsed report.
        /// </summary>
        public class RptCode95EventArgs : System.EventArgs
        {
            public string Codes;
            public RptCode95EventArgs(string codes)
            {
                Codes = codes;
            }
        }

        /// <summary>
        /// Uses the same either-or layout as RptCodeEventArgs; in this class only the
        /// ReceivePicCodes event uses it.
        /// </summary>
        public class RptPicCodeEventArgs : System.EventArgs
        {
            public RptCode Codes;
            public List<CodeResults> Codes1;
            public RptPicCodeEventArgs(RptCode codes)
            {
                Codes = codes;
            }
            public RptPicCodeEventArgs(List<CodeResults> codes)
            {
                Codes1 = codes;
            }
        }

        /// <summary>
        /// With the one-argument constructor CmdIndex keeps its default of 0, so a subscriber
        /// cannot tell command index 0 from no index given.
        /// </summary>
        public class TerminalRespEventArgs : System.EventArgs
        {
            public int CmdIndex;
            public byte[] Content;

            public TerminalRespEventArgs(int cmdIndex, byte[] str)
            {
                CmdIndex = cmdIndex;
                Content = str;
            }
            public TerminalRespEventArgs(byte[] str)
            {
                Content = str;
            }
        }

        public class DataRespEventArgs : System.EventArgs
        {
            public string content;

            public DataRespEventArgs(string str)
            {
                content = str;
            }
        }

        /// <summary>
        /// Copies resp.Files into a new list with ToList, so later changes to the response's
        /// collection do not reach _Files. If resp.Files is null, _Files stays null, and a null
        /// resp throws.
        /// </summary>
        public class FileListRespEventArgs : System.EventArgs
        {
            public List<FileInfo> _Files;
            public FileListRespEventArgs(GetFileListResp resp)
            {
                if (resp.Files != null)
                    _Files = resp.Files.ToList();
            }
        }
        public class StringEventArgs : System.EventArgs
        {
            public string Content;

            public StringEventArgs(string str)
            {
                Content = str;
            }
        }

        public class TactTestEventArgs : System.EventArgs
        {
            public Ixtelin.Reader.Test.RptTactTest RptTactTest;

            public TactTestEventArgs(Ixtelin.Reader.Test.RptTactTest rptTact)
            {
                RptTactTest = rptTact;
            }
        }

        /// <summary>
        /// Either RptReadRate or TextReadRate is filled, never both by one constructor.
        /// </summary>
        public class ReadRateEventArgs : System.EventArgs
        {
            public Ixtelin.Reader.Test.RptReadRate RptReadRate;
            public List<CodeResults> TextReadRate;

            public ReadRateEventArgs(Ixtelin.Reader.Test.RptReadRate rpt)
            {
                RptReadRate = rpt;
            }
            public ReadRateEventArgs(List<CodeResults> rpt)
            {
                TextReadRate = rpt;
            }
        }

        public class DoFTestEventArgs : System.EventArgs
        {
            public Ixtelin.Reader.Test.RptDoFTest RptDoFTest;

            public DoFTestEventArgs(Ixtelin.Reader.Test.RptDoFTest rpt)
            {
                RptDoFTest = rpt;
            }
        }
        /// <summary>
        /// Carries no data; raising the event is itself the signal. SetConfigEventArgs below works
        /// the same way.
        /// </summary>
        public class FocusResultEventArgs : System.EventArgs
        {
            public FocusResultEventArgs() { }
        }

        public class SetConfigEventArgs : System.EventArgs
        {
            public SetConfigEventArgs() { }
        }

        public class UpdateResultEventArgs : System.EventArgs
        {
            public RptUpdateResult Result;

            public UpdateResultEventArgs(RptUpdateResult result)
            {
                Result = result;
            }
        }
        /// <summary>
        /// The connect, disconnect, switch-config and load-success events all use
        /// DeviceInfoEventArgs built from the serial number alone.
        /// </summary>
        public event System.EventHandler<DeviceInfoEventArgs> DeviceDisconnected;
        public event System.EventHandler<DeviceInfoEventArgs> DeviceConnected;
        public event System.EventHandler<SendFileProgressEventArgs> SendFileProgress;
        public event System.EventHandler<ImageEventArgs> ReceiveImage;
        public event System.EventHandler<DeviceInfoEventArgs> SwitchConfigResponse;
        public event System.EventHandler<DeviceInfoEventArgs> LoadConfigSucc;
        public event System.EventHandler<RptCodeEventArgs> ReceiveCodes;
        /// <summary>
        /// ReceiveCode and ReceiveCodes share RptCodeEventArgs, but only ReceiveCodes is also
        /// raised with a CodeResults list, through the second HandleReceiveCodes overload.
        /// </summary>
        public event System.EventHandler<RptCodeEventArgs> ReceiveCode;
        public event System.EventHandler<RptCode95EventArgs> Receive95Codes;
        public event System.EventHandler<RptPicCodeEventArgs> ReceivePicCodes;
        public event System.EventHandler<TuneResultEventArgs> TuneProgress;
        public event System.EventHandler<TerminalRespEventArgs> TerminalResponse;
        public event System.EventHandler<DataRespEventArgs> DataRecvResponse;
        public event System.EventHandler<FileListRespEventArgs> GetFileListResponse;
        public event System.EventHandler<FileEventArgs> ReceiveFile;
        public event System.EventHandler<ReadRateEventArgs> ReportReadRateTest;
        public event System.EventHandler<TactTestEventArgs> ReportTactTest;
        public event System.EventHandler<DoFTestEventArgs> ReportDoFTest;
        public event System.EventHandler<FocusResultEventArgs> ReportFocusResult;
        public event System.EventHandler<SetConfigEventArgs> RecieveSetConfigResponse;
        public event System.EventHandler<UpdateResultEventArgs> UpdateResult;

        internal void HandleDeviceDisconnected(object sender, string serialNum)
        {
            WrappedEventHandler(() => { DeviceDisconnected?.Invoke(sender, new DeviceInfoEventArgs(serialNum)); }, "DeviceDisconnected", sender);
        }

        internal void HandleDeviceConnected(object sender, string serialNum)
        {
            WrappedEventHandler(() => { DeviceConnected?.Invoke(sender, new DeviceInfoEventArgs(serialNum)); }, "DeviceConnected", sender);
        }
        internal void HandleSendFileProgress(object sender, int progress)
        {
            // Invoked without WrappedEventHandler, so an exception from a subscriber propagates to
            // whoever reports the progress.
            SendFileProgress?.Invoke(sender, new SendFileProgressEventArgs(progress));
        }
        internal void HandleReceiveImage(object sender, ImageEventArgs args)
        {
            // The args object is forwarded unchanged, so every subscriber sees and can modify the
            // same instance; ReceiveFile and the test-report handlers below do the same.
            WrappedEventHandler(() => { ReceiveImage?.Invoke(sender, args); }, "ReceiveImage", sender);
        }

        internal void HandleSwitchConfigResponse(object sender, string serialNum)
        {
            WrappedEventHandler(() => { SwitchConfigResponse?.Invoke(sender, new DeviceInfoEventArgs(serialNum)); }, "SwitchConfigResponse", sender);
        }

        internal void HandleLoadConfigSucc(object sender, string serialNum)
        {
            WrappedEventHandler(() => { LoadConfigSucc?.Invoke(sender, new DeviceInfoEventArgs(serialNum)); }, "LoadConfigSucc", sender);
        }

        internal void HandleReceiveCodes(object sender, RptCode codes)
        {
            WrappedEventHandler(() => { ReceiveCodes?.Invoke(sender, new RptCodeEventArgs(codes)); }, "ReceiveCodes", sender);
        }

        internal void HandleReceiveCode(object sender, RptCode codes)
        {
            WrappedEventHandler(() => { ReceiveCode?.Invoke(sender, new RptCodeEventArgs(codes)); }, "ReceiveCode", sender);
        }

        internal void HandleReceiveCodes95(object sender, string codes)
        {
            // Raises Receive95Codes but logs failures under the label "ReceiveCodes", the same
            // label the two HandleReceiveCodes overloads use, so the log label alone does not tell
            // these apart.
            WrappedEventHandler(() => { Receive95Codes?.Invoke(sender, new RptCode95EventArgs(codes)); }, "ReceiveCodes", sender);
        }

        internal void HandleReceivePicCodes(object sender, RptCode codes)
        {
            WrappedEventHandler(() => { ReceivePicCodes?.Invoke(sender, new RptPicCodeEventArgs(codes)); }, "ReceivePicCodes", sender);
        }

        /// <summary>
        /// Overload for results that are already parsed; it fills Codes1 instead of Codes and
        /// raises the same ReceiveCodes event.
        /// </summary>
        internal void HandleReceiveCodes(object sender, List<CodeResults> codes)
        {
            WrappedEventHandler(() => { ReceiveCodes?.Invoke(sender, new RptCodeEventArgs(codes)); }, "ReceiveCodes", sender);
        }

        internal void HandleTuneProgress(object sender, RptTuneResult result)
        {
            WrappedEventHandler(() => { TuneProgress?.Invoke(sender, new TuneResultEventArgs(result)); }, "TuneProgress", sender);
        }

        internal void HandleTerminalResponse(object sender, byte cmdIndex, byte[] content)
        {
            // cmdIndex arrives as a byte and widens to int, so on this path CmdIndex is always
            // between 0 and 255.
            WrappedEventHandler(() => { TerminalResponse?.Invoke(sender, new TerminalRespEventArgs(cmdIndex,content)); }, "TerminalResp", sender);
        }

        internal void HandleTerminalResponse(object sender, byte[] content)
        {
            WrappedEventHandler(() => { TerminalResponse?.Invoke(sender, new TerminalRespEventArgs(content)); }, "TerminalResp", sender);
        }

        internal void HandleDataResponse(object sender, string content)
        {
            WrappedEventHandler(() => { DataRecvResponse?.Invoke(sender, new DataRespEventArgs(content)); }, "DataResp", sender);
        }
        internal void HandleGetFileListResponse(object sender, GetFileListResp resp)
        {
            WrappedEventHandler(() => { GetFileListResponse?.Invoke(sender, new FileListRespEventArgs(resp)); }, "GetFileListResponse", sender);
        }
        internal void HandleReceiveFile(object sender, FileEventArgs args)
        {
            WrappedEventHandler(() => { ReceiveFile?.Invoke(sender, args); }, "ReceiveFile", sender);
        }
        /// <summary>
        /// Takes a prebuilt ReadRateEventArgs, so the caller decides whether RptReadRate or
        /// TextReadRate is filled.
        /// </summary>
        internal void HandleReportReadRateTest(object sender, ReadRateEventArgs args)
        {
            WrappedEventHandler(() => { ReportReadRateTest?.Invoke(sender, args); }, "ReportReadRateTest", sender);
        }

        internal void HandleReportTactTest(object sender, TactTestEventArgs args)
        {
            WrappedEventHandler(() => { ReportTactTest?.Invoke(sender, args); }, "ReportTactTest", sender);
        }
        internal void HandleReportDoFTest(object sender, DoFTestEventArgs args)
        {
            WrappedEventHandler(() => { ReportDoFTest?.Invoke(sender, args); }, "ReportDoFTest", sender);
        }
        internal void HandleReportFocusResult(object sender)
        {
            WrappedEventHandler(() => { ReportFocusResult?.Invoke(sender, new FocusResultEventArgs()); }, "ReportFocusResult", sender);
        }
        internal void HandleSetConfigResponse(object sender)
        {
            WrappedEventHandler(() => { RecieveSetConfigResponse?.Invoke(sender, new SetConfigEventArgs()); }, "RecieveSetConfigResponse", sender);
        }
        internal void HandleUpdateResult(object sender, RptUpdateResult result)
        {
            WrappedEventHandler(() => { UpdateResult?.Invoke(sender, new UpdateResultEventArgs(result)); }, "UpdateResult", sender);
        }
        /// <summary>
        /// The whole multicast invoke runs as one action, so if one subscriber throws, subscribers
        /// after it in the invocation list are not called. The exception text and the handler label
        /// are logged as Fatal and the exception is not rethrown, so the caller of the Handle*
        /// method continues.
        /// </summary>
        internal void WrappedEventHandler(System.Action action, string handler, object sender)
        {
            if (action != null)
            {
                try
                {
                    action();
                }
                catch (System.Exception e)
                {
                    ZTools.Logger.Fatal("Event handler exception: " + e.ToString() + " in " + handler);
                }
            }
        }
    }
}
