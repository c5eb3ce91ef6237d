/*
 * A Connection to one remote IP that opens no socket: Connect returns OK, Disconnect and the
 * worker loop do nothing, and IsConnected returns true. It serves only to pass received bytes into
 * the base class's parsing and events.
 */
using IDManager.DAL.Protocol.Base;
using IDManager.Common;

namespace IDManager.DAL.Communicate.Ethernet
{
    public class UDPConnection : Connection
    {
        string _ip;
        ushort _port;

        public UDPConnection(string sn, string ip, int port)
            : base(sn)
        {
            this._ip = ip;
            // The int port is narrowed to ushort, so values above 65535 wrap; for example, 65536
            // becomes 0.
            this._port = (ushort)port;
            this.SerialNumber = sn;
            this._onThreadRunning += OnThreadRunning;
            this.Start();
        }
        public override RetCode_E Connect()
        {
            return RetCode_E.OK;
        }

        public override void Disconnect()
        {

        }

        public override ConnectionType_E ConnectionType()
        {
            return ConnectionType_E.UDP;
        }

        private void OnThreadRunning()
        {

        }

        public override void Dispose()
        {
            this.Stop();
        }

        public override bool IsConnected()
        {
            return true;
        }
    }
}
