using System.Net;
using System.Net.Sockets;
using System.Threading;
using SuperSimpleTcp;
using Xunit;

namespace IDManager.Tests.Stubs
{
    public class TcpClientTests
    {
        // Until TCPConnection compiles (its Connection base is still missing), the client it uses is
        // driven directly against a loopback listener: connect, send, receive, and the server's close.
        [Fact]
        public void ClientExchangesBytesAndSeesTheServerClose()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var received = new ManualResetEventSlim();
            var disconnected = new ManualResetEventSlim();
            byte[] data = null;
            string ipPort = null;
            var client = new SimpleTcpClient("127.0.0.1", port);
            client.Events.DataReceived += (s, e) => { data = e.Data; ipPort = e.IpPort; received.Set(); };
            client.Events.Disconnected += (s, e) => disconnected.Set();

            client.Connect();
            using (TcpClient server = listener.AcceptTcpClient())
            {
                client.Send(new byte[] { 1, 2, 3 });
                var buf = new byte[3];
                int n = 0;
                while (n < 3) n += server.GetStream().Read(buf, n, 3 - n);
                Assert.Equal(new byte[] { 1, 2, 3 }, buf);
                server.GetStream().Write(new byte[] { 9, 8 }, 0, 2);
                Assert.True(received.Wait(5000));
            }
            Assert.Equal(new byte[] { 9, 8 }, data);
            Assert.Equal("127.0.0.1:" + port, ipPort);
            Assert.True(disconnected.Wait(5000));
            Assert.False(client.IsConnected);
            listener.Stop();
        }
    }
}
