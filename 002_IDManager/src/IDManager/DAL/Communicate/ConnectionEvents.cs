/*
 * Relays connection notifications from the communication layer to subscribers. Internal Handle
 * methods raise the matching public events, either forwarding an args object as it is or building
 * one from a serial number and a payload. Each event carries a CommonEventArgs subclass: SerialNum
 * identifies the device, and a typed read-only payload (binary or text commands, a text reply, an
 * image, or a file and its bytes) is set once in the constructor. An event with no subscribers is
 * skipped by the null-conditional invoke, so a notification raised before anyone subscribes is
 * dropped.
 */
using Ixtelin.Reader.File;
using IDManager.DAL.Protocol.Base;
using System.Collections.Generic;

namespace IDManager.DAL.Communicate
{
    /// <summary>
    /// ConnectionMgrEvents derives from this class and adds discovery events. ConnectionManager
    /// owns one instance and raises all of its events through it.
    /// </summary>
    public class ConnectionEvents
    {
        #region 公共事件

        /// <summary>
        /// 已连接上设备
        /// </summary>
        public event System.EventHandler<DeviceInfoEventArgs> DeviceConnected;

        /// <summary>
        /// 已断开设备
        /// </summary>
        public event System.EventHandler<DeviceInfoEventArgs> DeviceDisconnected;

        /// <summary>
        /// 接收到设备发出的命令
        /// </summary>
        public event System.EventHandler<CommandEventArgs> CommandReceived;

        /// <summary>
        /// 接收到设备发出的命令
        /// </summary>
        public event System.EventHandler<DataEventArgs> DataReceived;

        /// <summary>
        /// 接收到设备发出的实时图片
        /// </summary>
        public event System.EventHandler<ImageEventArgs> ImageReceived;

        /// <summary>
        /// 接收到设备发出的文件（设备升级等）
        /// </summary>
        public event System.EventHandler<FileEventArgs> FileReceived;

        #endregion

        #region 事件转发

        /// <summary>
        /// The string overload builds a new DeviceInfoEventArgs from the serial number. The args
        /// overload below passes an existing object straight through to subscribers.
        /// </summary>
        internal void HandleDeviceConnected(object sender, string sn)
        {

            // ?. reads the handler list once, so a subscriber removed between the null check and
            // the call cannot cause a null reference.
            DeviceConnected?.Invoke(sender, new DeviceInfoEventArgs(sn));
        }

        internal void HandleDeviceConnected(object sender, DeviceInfoEventArgs args)
        {

            DeviceConnected?.Invoke(sender, args);
        }
        /// <summary>
        /// Mirrors the connected pair: one overload builds args from a serial number, the other
        /// forwards args it is given.
        /// </summary>
        internal void HandleDeviceDisconnected(object sender, string sn)
        {

            DeviceDisconnected?.Invoke(sender, new DeviceInfoEventArgs(sn));
        }

        internal void HandleDeviceDisconnected(object sender, DeviceInfoEventArgs args)
        {

            DeviceDisconnected?.Invoke(sender, args);
        }
        internal void HandleCommandReceived(object sender, CommandEventArgs commands)
        {

            CommandReceived?.Invoke(sender, commands);
        }
        /// <summary>
        /// The type of the list decides which CommandEventArgs constructor runs, and so whether
        /// Commands or TextCommands is filled.
        /// </summary>
        internal void HandleCommandReceived(object sender, string sn, List<Command> commands)
        {

            CommandReceived?.Invoke(sender, new CommandEventArgs(sn, commands));
        }
        /// <summary>
        /// A List&lt;string&gt; here fills TextCommands, which text-protocol handlers read.
        /// </summary>
        internal void HandleCommandReceived(object sender, string sn, List<string> commands)
        {

            CommandReceived?.Invoke(sender, new CommandEventArgs(sn, commands));
        }
        internal void HandleDataReceived(object sender, DataEventArgs  e)
        {

            DataReceived?.Invoke(sender, e);
        }
        /// <summary>
        /// Wraps a plain string reply as DataEventArgs and raises DataReceived.
        /// </summary>
        internal void HandleDataReceived(object sender, string sn, string commands)
        {
           
            DataReceived?.Invoke(sender, new DataEventArgs(sn, commands));

        }

        /// <summary>
        /// Wraps a serial number and an image so that the image channel can raise ImageReceived
        /// without building the args itself.
        /// </summary>
        internal void HandleImageReceived(object sender, string sn, ZImage img)
        {

            ImageReceived?.Invoke(sender, new ImageEventArgs(sn, img));
        }
        internal void HandleImageReceived(object sender, ImageEventArgs args)
        {

            ImageReceived?.Invoke(sender, args);
        }


        /// <summary>
        /// Files have only an args overload, so the caller builds FileEventArgs with the serial
        /// number, the file metadata and the content.
        /// </summary>
        internal void HandleFileReceived(object sender, FileEventArgs args)
        {

            FileReceived?.Invoke(sender, args);
        }
        #endregion
    }

    /// <summary>
    /// The serial number is set only through the constructor and is read-only afterwards, so every
    /// derived args object keeps the device it came from. A null sn is stored as given.
    /// </summary>
    public class CommonEventArgs : System.EventArgs
    {
        private string _serial;
        public string SerialNum
        {
            get { return _serial; }
        }

        public CommonEventArgs(string sn)
        {
            _serial = sn;
        }

    }

    /// <summary>
    /// Only one of Commands and TextCommands is set, depending on the constructor used; the other
    /// stays null, so handlers must check both.
    /// </summary>
    public partial class CommandEventArgs : CommonEventArgs
    {
        private List<Command> _commands;
        private List<string> _textCommands;
        public List<Command> Commands
        {
            get { return _commands; }
        }
        public List<string> TextCommands
        {
            get { return _textCommands; }
        }

        /// <summary>
        /// Stores the caller's list reference rather than a copy, so handlers see the same list
        /// object the raiser passed.
        /// </summary>
        public CommandEventArgs(string sn, List<Command> cmds) : base(sn)
        {
            _commands = cmds;
        }
        public CommandEventArgs(string sn, List<string> cmds) : base(sn)
        {
            _textCommands = cmds;
        }
    }
    public partial class DataEventArgs : CommonEventArgs
    {
        private string _commands;
        public string Commands
        {
            get { return _commands; }
        }

        /// <summary>
        /// Unlike CommandEventArgs, Commands here is one string rather than a list.
        /// </summary>
        public DataEventArgs(string sn, string cmds) : base(sn)
        {
            _commands = cmds;
        }
    }

    /// <summary>
    /// Carries nothing but the serial number; it is used for both connect and disconnect
    /// notifications.
    /// </summary>
    public class DeviceInfoEventArgs : CommonEventArgs
    {
        public DeviceInfoEventArgs(string sn) : base(sn)
        {

        }
    }

    public class ImageEventArgs : CommonEventArgs
    {
        private ZImage _zImage;

        public ZImage Image
        {
            get { return _zImage; }
        }

        public ImageEventArgs(string sn, ZImage img) : base(sn)
        {
            _zImage = img;
        }
    }

    public partial class FileEventArgs : CommonEventArgs
    {
        private FileInfo _FileInfo;
        private byte[] _FileContent;
        
        public FileInfo FileInfo
        {
            get { return _FileInfo; }
        }

        public byte[] FileContent
        {
            get { return _FileContent; }
        }

        /// <summary>
        /// Neither argument is checked, so FileContent and FileInfo are null whenever the caller
        /// passes null.
        /// </summary>
        public FileEventArgs(string sn, FileInfo fileInfo, byte[] data) : base(sn)
        {
            _FileContent = data;
            _FileInfo = fileInfo;
        }
    }

}
