using IDManager.DAL.Protocol.Base;
using Ixtelin.Reader;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace IDManager.DAL.Communicate
{
    /// <summary>
    /// Receive a command event.
    /// </summary>
    public class CommandEventArgs : EventArgs
    {
        /// <summary>
        /// Command.
        /// </summary>
        public List<Command> Commands { get; private set; }
        /// <summary>
        /// Only one of Commands and Commands1 is set, depending on the constructor; the other stays
        /// null.
        /// </summary>
        public List<string> Commands1 { get; private set; }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="command"></param>
        public CommandEventArgs(List<Command> command)
        {
            Commands = command;
        }
        /// <summary>
        /// Used for plain-text replies, which are not parsed into Command objects.
        /// </summary>
        public CommandEventArgs(List<string> command)
        {
            Commands1 = command;
        }
    }
    /// <summary>
    /// Receive a data event.
    /// </summary>
    public class DataEventArgs : EventArgs
    {
        /// <summary>
        /// Data.
        /// </summary>
        public List<byte[]> Data { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="data"></param>
        public DataEventArgs(List<byte[]> data)
        {
            Data = data;
        }
    }


    /// <summary>
    /// Receive a image event.
    /// </summary>
    public class ImageEventArgs : EventArgs
    {
        public GrabImgEntity Image { get; private set; }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="image"></param>
        public ImageEventArgs(GrabImgEntity image)
        {
            Image = image;
        }
    }

    /// <summary>
    /// Receive a file event.
    /// </summary>
    public class FileEventArgs : EventArgs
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
        public FileEventArgs(string fileName, string srcFileName, string destName)
        {
            FileName = fileName;
            SrcFileName = srcFileName;
            DestName = destName;
        }
    }
}
