using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;
using ZTools;
using ZTools.UDP;
using ZTools.UDP.Data;
using ZTools.UDP.EventArg;

namespace IDManager.Tests.ZTools
{
    // Discovery sends and receives through UdpClientServer bound to the chosen adaptor; the IP
    // dialogs compare addresses as numbers from IpToInt.
    public class NetworkToolsTests
    {
        [Fact]
        public void IpToIntKeepsTheFirstPartHighest()
        {
            Assert.Equal(0x7F00010Au, NetworkAdaptorHelper.IpToInt("127.0.1.10"));
            uint mask = NetworkAdaptorHelper.IpToInt("255.255.255.0");
            Assert.Equal(NetworkAdaptorHelper.IpToInt("127.0.1.10") & mask, NetworkAdaptorHelper.IpToInt("127.0.1.1") & mask);
            Assert.NotEqual(NetworkAdaptorHelper.IpToInt("127.0.1.10") & mask, NetworkAdaptorHelper.IpToInt("127.0.2.1") & mask);
        }

        [Fact]
        public void LoopbackIsAnAdaptor()
        {
            NetworkAdaptorHelper.AdaptorInfo lo = NetworkAdaptorHelper.GetAdaptorInfo("127.0.0.1");
            Assert.NotNull(lo);
            Assert.Equal("255.0.0.0", lo.SubnetMask);
            Assert.Null(NetworkAdaptorHelper.GetAdaptorInfo("127.0.0.254"));
        }

        [Fact]
        public async Task DatagramRoundTripOnLoopback()
        {
            using (UdpClientServer a = new UdpClientServer())
            using (UdpClientServer b = new UdpClientServer())
            {
                string listening = null;
                b.StatusChanged += (s, e) => { if (e.ServerStatus == UdpClientServerStatusEventArgs.EServerStatus.Listening) listening = e.ServerInfo; };
                var got = new TaskCompletionSource<Transmission>();
                b.Received += (object s, ReceivedEventArgs e) => got.TrySetResult(e.Message);
                a.Start(IPAddress.Loopback, 0);
                b.Start(IPAddress.Loopback, 0);
                int port = int.Parse(listening.Split(':')[1]);

                TransmissionResult sent = await a.SendAsync("127.0.0.1", port, new Transmission(new byte[] { 0x5a, 0x5a, 0xa5 }));
                Assert.Same(got.Task, await Task.WhenAny(got.Task, Task.Delay(5000)));
                Transmission msg = await got.Task;
                Assert.Equal(new byte[] { 0x5a, 0x5a, 0xa5 }, msg.Data);
                Assert.Equal(sent.From, msg.Origin);
                Assert.Equal(port, msg.Destination.Port);
            }
        }

        [Fact]
        public async Task StartAgainFreesTheFirstPort()
        {
            // Each discovery manager starts on the fixed port and then again on port 0, so a
            // second manager can take the fixed port after it.
            int fixedPort;
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                fixedPort = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            using (UdpClientServer first = new UdpClientServer())
            using (UdpClientServer second = new UdpClientServer())
            {
                first.Start(IPAddress.Loopback, fixedPort);
                first.Start(IPAddress.Loopback, 0);
                second.Start(IPAddress.Loopback, fixedPort);
                Assert.True(first.IsStarted() && second.IsStarted());
                first.Stop();
                Assert.False(first.IsStarted());
                await Assert.ThrowsAsync<InvalidOperationException>(() => first.SendAsync("127.0.0.1", fixedPort, new Transmission(new byte[1])));
            }
        }
    }
}
