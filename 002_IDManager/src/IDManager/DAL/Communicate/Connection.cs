using IDManager.Common;
using IDManager.DAL.FileTransfer;
using IDManager.DAL.Protocol.Base;
using Ixtelin.Reader.File;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using ZTools;

namespace IDManager.DAL.Communicate
{
    /// <summary>
    /// One link to a device (a TCP channel or the UDP replies of one sender). A worker thread sends
    /// the queued commands and turns received bytes into events: binary frames (ProtocolBase) into
    /// CommandReceived, file packages into FileReceived, image frames into ImageReceived, and the
    /// text of text readers, cut at CRLF, into CommandReceived with TextCommands.
    /// </summary>
    public abstract class Connection : IDisposable
    {
        /// <summary>1 once a text reader has answered a stop (StopExecution/StopFrame).</summary>
        public static int stop;
        /// <summary>1 while the trigger-frame live mode of a text reader is on (modeFrame sent).</summary>
        public static int frame;
        /// <summary>Set to 1 by a terminal after a command; the next text reply also goes to it.</summary>
        public static int terminal;

        /// <summary>Commands go out as Latin-1, so 'ÿ' (updateFW) and file frames stay single bytes.</summary>
        private static readonly Encoding TextOut = Encoding.GetEncoding(28591);
        private const int ImageHeadLen = 12, TextImageLen = 1280 * 1024;

        private string _serialNumber;
        public string SerialNumber
        {
            get => _serialNumber;
            set
            {
                _serialNumber = value;
                _fileReceiver.DeviceSN = value;
            }
        }

        private string _threadName;
        public string ThreadName
        {
            get => _threadName;
            set
            {
                _threadName = value;
                if (_thread != null && _thread.Name == null)
                    _thread.Name = value;
            }
        }

        public ConnectionEvents Events => _Events;
        protected ConnectionEvents _Events = new ConnectionEvents();

        protected OnSendData _onSendData;
        protected OnThreadLoopOnce _onThreadRunning;
        protected OnThreadExit _onThreadExit;

        private readonly CommandQueue _sendQueue = new CommandQueue(256, "send");
        private readonly ConcurrentQueue<byte[]> _rawQueue = new ConcurrentQueue<byte[]>();
        private readonly ConcurrentQueue<Action> _received = new ConcurrentQueue<Action>();
        private readonly AutoResetEvent _wake = new AutoResetEvent(false);
        private readonly DataReceiver _dataReceiver = new DataReceiver();
        private readonly FileReceiver _fileReceiver;
        private readonly Decoder _textDecoder = Encoding.UTF8.GetDecoder();
        private readonly StringBuilder _text = new StringBuilder();
        private readonly List<byte> _image = new List<byte>();
        private Thread _thread;
        private volatile bool _running;

        protected Connection(string sn)
        {
            _fileReceiver = new FileReceiver(sn);
            _fileReceiver.RegisterOnReceiveFile(args => _Events.HandleFileReceived(this, args));
            SerialNumber = sn;
        }

        public abstract RetCode_E Connect();
        public abstract void Disconnect();
        public abstract ConnectionType_E ConnectionType();
        public abstract void Dispose();
        public abstract bool IsConnected();

        /// <summary>
        /// Starts the worker thread.
        /// </summary>
        public void Start()
        {
            if (_thread != null)
                return;
            _running = true;
            _thread = new Thread(ThreadLoop) { IsBackground = true };
            if (_threadName != null)
                _thread.Name = _threadName;
            _thread.Start();
        }

        /// <summary>
        /// Ends the worker thread; its exit handler runs on that thread before it ends.
        /// </summary>
        public void Stop()
        {
            _running = false;
            _wake.Set();
            if (_thread != null && _thread != Thread.CurrentThread)
                _thread.Join(3000);
        }

        #region Send
        public void PushCommand(Command command)
        {
            if (command == null)
                return;
            _sendQueue.EnQueue(command);
            _wake.Set();
        }

        public void PushCommand(byte[] command)
        {
            if (command == null)
                return;
            _rawQueue.Enqueue(command);
            _wake.Set();
        }

        /// <summary>
        /// Text commands, one string per command, sent as they are.
        /// </summary>
        public void PushCom(List<string> command)
        {
            if (command == null)
                return;
            foreach (string cmd in command)
            {
                if (cmd.Contains("modeFrame("))
                    frame = 1;
                else if (cmd.Contains("StopFrame("))
                    frame = 0;
                _sendQueue.EnQue(cmd);
            }
            _wake.Set();
        }

        private void Send(byte[] data)
        {
            if (data != null && data.Length > 0)
                _onSendData?.Invoke(data);
        }
        #endregion

        #region Receive
        /// <summary>
        /// Binary frames of the protobuf readers.
        /// </summary>
        public void RecevieData(byte[] data)
        {
            Post(() => ProcessFrames(data));
        }

        /// <summary>
        /// Text readers: ipPort null is one UDP reply (one string); a port 30000 endpoint carries
        /// images; any other carries CRLF-ended text lines.
        /// </summary>
        public void RecevieData(byte[] data, string ipPort)
        {
            if (ipPort != null && ipPort.Contains("30000"))
                Post(() => ProcessTextImage(data));
            else if (ipPort == null)
                Post(() => RaiseText(new List<string> { Encoding.UTF8.GetString(data) }));
            else
                Post(() => ProcessText(data));
        }

        /// <summary>
        /// Raw output of the reader (data channel); parse set to true reads it as binary frames.
        /// </summary>
        public void RecevieData(byte[] data, bool parse)
        {
            if (parse)
                RecevieData(data);
            else
                Post(() => _Events.HandleDataReceived(this, SerialNumber, Encoding.UTF8.GetString(data)));
        }

        private void Post(Action action)
        {
            _received.Enqueue(action);
            _wake.Set();
        }

        private void ProcessFrames(byte[] data)
        {
            List<Command> cmds = _dataReceiver.AppendData(data);
            if (cmds == null || cmds.Count == 0)
                return;
            List<Command> others = new List<Command>();
            foreach (Command cmd in cmds)
            {
                if (cmd.CmdType == (byte)Command.CommandType_E.SendFile && !cmd.IsResponse && cmd.DataPart != null)
                {
                    _fileReceiver.ReceiveFilePackage(SendFile.Parser.ParseFrom(cmd.DataPart));
                }
                else if (cmd.CmdType == (byte)Command.CommandType_E.SendImagePtcol)
                {
                    ZImage img = ProtocolBase.ParseImage(cmd.DataPart, 0);
                    if (img != null)
                        _Events.HandleImageReceived(this, SerialNumber, img);
                }
                else
                {
                    others.Add(cmd);
                }
            }
            if (others.Count > 0)
                _Events.HandleCommandReceived(this, SerialNumber, others);
        }

        private void ProcessText(byte[] data)
        {
            if (terminal == 1)
            {
                terminal = 0;
                GlobalEvents.Instance.TerminalEvent(data);
            }
            char[] chars = new char[_textDecoder.GetCharCount(data, 0, data.Length)];
            _textDecoder.GetChars(data, 0, data.Length, chars, 0);
            _text.Append(chars);

            string text = _text.ToString();
            List<string> lines = new List<string>();
            if (CoreUIManager.file_state == 1)
            {
                // A file transfer answers with bare bytes, so everything is handed on at once.
                lines.Add(text);
                text = string.Empty;
            }
            else
            {
                int start = 0, end;
                while ((end = text.IndexOf("\r\n", start, StringComparison.Ordinal)) >= 0)
                {
                    lines.Add(text.Substring(start, end + 2 - start));
                    start = end + 2;
                }
                text = text.Substring(start);
            }
            _text.Clear().Append(text);
            if (lines.Count > 0)
                RaiseText(lines);
        }

        /// <summary>
        /// One event a line, so a line its handler fails on costs no other.
        /// </summary>
        private void RaiseText(List<string> lines)
        {
            foreach (string line in lines)
            {
                if (line.Contains("StopExecution") || line.Contains("StopFrame"))
                    stop = 1;
                else if (line.Contains("OnlineExecution") || line.Contains("modeFrame"))
                    stop = 0;
                try
                {
                    _Events.HandleCommandReceived(this, SerialNumber, new List<string> { line });
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Frames of a text reader's image port: a 12-byte head and 1280x1024 grey bytes.
        /// </summary>
        private void ProcessTextImage(byte[] data)
        {
            _image.AddRange(data);
            while (_image.Count >= ImageHeadLen + TextImageLen)
            {
                byte[] buf = _image.GetRange(0, ImageHeadLen + TextImageLen).ToArray();
                _image.RemoveRange(0, buf.Length);
                ZImage img = ProtocolBase.ParseImage(buf, 1);
                if (img != null)
                {
                    img.ImageFormat = ImgFormat_E.ImgFmtRaw;   // ParseImage leaves it unset
                    _Events.HandleImageReceived(this, SerialNumber, img);
                }
            }
        }
        #endregion

        private void ThreadLoop()
        {
            while (_running)
            {
                _wake.WaitOne(20);
                try
                {
                    while (_received.TryDequeue(out Action action))
                        action();

                    Command cmd;
                    while ((cmd = _sendQueue.DeQueue()) != null)
                        Send(ProtocolBase.Pack(cmd));
                    string str;
                    while ((str = _sendQueue.DeQueu()) != null)
                        Send(TextOut.GetBytes(str));
                    while (_rawQueue.TryDequeue(out byte[] raw))
                        Send(raw);

                    _onThreadRunning?.Invoke();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.ToString());
                }
            }
            _onThreadExit?.Invoke();
        }
    }
}
