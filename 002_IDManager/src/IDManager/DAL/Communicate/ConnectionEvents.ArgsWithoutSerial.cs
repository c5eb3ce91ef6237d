using IDManager.DAL.Protocol.Base;
using System.Collections.Generic;

namespace IDManager.DAL.Communicate
{
    /// <summary>
    /// Receive a command event.
    /// </summary>
    public partial class CommandEventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="command"></param>
        public CommandEventArgs(List<Command> command) : base(null)
        {
            _commands = command;
        }
        /// <summary>
        /// Used for plain-text replies, which are not parsed into Command objects.
        /// </summary>
        public CommandEventArgs(List<string> command) : base(null)
        {
            _textCommands = command;
        }
    }
    /// <summary>
    /// Receive a data event.
    /// </summary>
    public partial class DataEventArgs
    {
        /// <summary>
        /// Data.
        /// </summary>
        public List<byte[]> Data { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="data"></param>
        public DataEventArgs(List<byte[]> data) : base(null)
        {
            Data = data;
        }
    }

    /// <summary>
    /// Receive a file event.
    /// </summary>
    public partial class FileEventArgs
    {
        /// <summary>
        /// File name.
        /// </summary>
        public string FileName { get; private set; }
        public string SrcFileName { get; private set; }
        /// <summary>
        /// File destination.
        /// </summary>
        public string DestName { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="fileName"></param>
        public FileEventArgs(string fileName, string srcFileName, string destName) : base(null)
        {
            FileName = fileName;
            SrcFileName = srcFileName;
            DestName = destName;
        }
    }
}
