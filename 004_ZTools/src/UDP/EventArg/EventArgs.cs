using System;
using ZTools.UDP.Data;

namespace ZTools.UDP.EventArg
{
    /// <summary>A datagram received by a UdpClientServer.</summary>
    public class ReceivedEventArgs : EventArgs
    {
        public ReceivedEventArgs(Transmission message)
        {
            Message = message;
        }

        public Transmission Message { get; private set; }
    }

    /// <summary>Raised when a UdpClientServer starts listening or stops.</summary>
    public class UdpClientServerStatusEventArgs : EventArgs
    {
        public enum EServerStatus
        {
            Stopped,
            Listening,
        }

        public UdpClientServerStatusEventArgs(EServerStatus status, string serverInfo)
        {
            ServerStatus = status;
            ServerInfo = serverInfo;
        }

        public EServerStatus ServerStatus { get; private set; }

        /// <summary>The bound address and port, e.g. "127.0.0.1:10001".</summary>
        public string ServerInfo { get; private set; }
    }
}
