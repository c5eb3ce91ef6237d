using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using ZTools.UDP.Data;
using ZTools.UDP.EventArg;

namespace ZTools.UDP
{
    /// <summary>
    /// A UDP socket bound to one local address and port that sends (broadcasts allowed) and
    /// receives on the same port. Start on a running server closes the old socket and binds the
    /// new address; port 0 lets the system choose the port.
    /// </summary>
    public class UdpClientServer : IDisposable
    {
        private readonly object _lock = new object();
        private UdpClient _client;

        /// <summary>A datagram arrived; raised on a worker thread.</summary>
        public event EventHandler<ReceivedEventArgs> Received;

        public event EventHandler<UdpClientServerStatusEventArgs> StatusChanged;

        public void Start(IPAddress address, int port)
        {
            UdpClient client;
            lock (_lock)
            {
                Stop();
                client = new UdpClient(new IPEndPoint(address, port));
                client.EnableBroadcast = true;
                _client = client;
            }
            StatusChanged?.Invoke(this, new UdpClientServerStatusEventArgs(
                UdpClientServerStatusEventArgs.EServerStatus.Listening, client.Client.LocalEndPoint.ToString()));
            ReceiveLoop(client);
        }

        public void Stop()
        {
            UdpClient client;
            lock (_lock)
            {
                client = _client;
                _client = null;
            }
            if (client == null)
                return;
            string info = "";
            try { info = client.Client.LocalEndPoint.ToString(); } catch (Exception) { }
            client.Close();
            StatusChanged?.Invoke(this, new UdpClientServerStatusEventArgs(
                UdpClientServerStatusEventArgs.EServerStatus.Stopped, info));
        }

        public bool IsStarted()
        {
            return _client != null;
        }

        /// <summary>
        /// Sends the message's data to host:port from the bound socket ("255.255.255.255"
        /// broadcasts) and tells which end points it went from and to.
        /// </summary>
        public async Task<TransmissionResult> SendAsync(string host, int port, Transmission msg)
        {
            UdpClient client = _client;
            if (client == null)
                throw new InvalidOperationException("The UDP server is not started.");
            IPAddress address;
            if (!IPAddress.TryParse(host, out address))
                address = Array.Find(await Dns.GetHostAddressesAsync(host), a => a.AddressFamily == AddressFamily.InterNetwork);
            IPEndPoint to = new IPEndPoint(address, port);
            await client.SendAsync(msg.Data, msg.Data.Length, to);
            return new TransmissionResult { From = (IPEndPoint)client.Client.LocalEndPoint, To = to };
        }

        private async void ReceiveLoop(UdpClient client)
        {
            IPEndPoint local = (IPEndPoint)client.Client.LocalEndPoint;
            while (_client == client)
            {
                UdpReceiveResult result;
                try
                {
                    result = await client.ReceiveAsync().ConfigureAwait(false);
                }
                catch (ObjectDisposedException)
                {
                    break;
                }
                catch (SocketException)
                {
                    // Closed by Stop, or an ICMP "port unreachable" for an earlier send; keep
                    // listening as long as this socket is the current one.
                    continue;
                }
                try
                {
                    Received?.Invoke(this, new ReceivedEventArgs(new Transmission(result.Buffer)
                    {
                        Origin = result.RemoteEndPoint,
                        Destination = local,
                    }));
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
