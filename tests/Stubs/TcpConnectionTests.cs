using System.Net;
using System.Net.Sockets;
using System.Threading;
using IDManager.Common;
using IDManager.DAL.Communicate;
using IDManager.DAL.Communicate.Ethernet;
using IDManager.DAL.Protocol.Base;
using Xunit;

namespace IDManager.Tests.Stubs
{
    // With the tests that connect readers: frames of another SN than CoreUIManager's DeviceSN are dropped.
    [Collection("Dal")]
    public class TcpConnectionTests
    {
        // TCPConnection over the SimpleTcpClient replacement against a loopback listener: connect,
        // bytes out, a reader frame back as a command, the peer's close as a disconnect, and four
        // failed attempts as TCPConnectFailed once nothing listens.
        [Fact]
        public void TcpConnectionExchangesFramesAndReportsTheLinkState()
        {
            IDManager.DAL.CoreUIManager.Instance.DeviceSN = null;
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            ushort port = (ushort)((IPEndPoint)listener.LocalEndpoint).Port;
            var connected = new ManualResetEventSlim();
            var disconnected = new ManualResetEventSlim();
            var received = new ManualResetEventSlim();
            Command command = null;
            var conn = new TCPConnection("SN00000001", "127.0.0.1", port);
            conn.Events.DeviceConnected += (s, e) => connected.Set();
            conn.Events.DeviceDisconnected += (s, e) => disconnected.Set();
            conn.Events.CommandReceived += (s, e) => { command = e.Commands?[0]; received.Set(); };
            try
            {
                Assert.Equal(RetCode_E.OK, conn.Connect());
                Assert.True(connected.Wait(5000));
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    NetworkStream s = peer.GetStream();
                    conn.PushCommand(new byte[] { 1, 2, 3 });
                    var buf = new byte[3];
                    for (int n = 0; n < 3;) n += s.Read(buf, n, 3 - n);
                    Assert.Equal(new byte[] { 1, 2, 3 }, buf);

                    byte[] frame = ProtocolBase.Pack(new Command(true) { CmdType = (byte)Command.CommandType_E.FindDevice, CmdIndex = 7, SerialNumber = "SN00000001", DataPart = new byte[] { 9 } });
                    s.Write(frame, 0, frame.Length);
                    Assert.True(received.Wait(5000));
                    Assert.Equal(7, command.CmdIndex);
                }
                Assert.True(disconnected.Wait(5000));
                Assert.False(conn.IsConnected());
            }
            finally
            {
                conn.Dispose();
                listener.Stop();
            }

            var again = new TCPConnection("SN00000001", "127.0.0.1", port);
            Assert.Equal(RetCode_E.TCPConnectFailed, again.Connect());
            again.Dispose();
        }
    }
}
