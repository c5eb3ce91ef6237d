// Stand-in for the SuperSimpleTcp library, which no package registry serves here: a small TCP
// client over System.Net.Sockets with only the members TCPConnection calls (connect with a
// timeout, send, disconnect, and the connected, disconnected and data-received events).
using System;
using System.Net.Sockets;
using System.Threading;

namespace SuperSimpleTcp
{
    /// <summary>Raised when the client connects to or disconnects from the server.</summary>
    public class ConnectionEventArgs : EventArgs
    {
    }

    /// <summary>Carries the bytes of one read from the server.</summary>
    public class DataReceivedEventArgs : EventArgs
    {
        public DataReceivedEventArgs(string ipPort, byte[] data) { IpPort = ipPort; Data = data; }

        /// <summary>The server endpoint as "ip:port".</summary>
        public string IpPort { get; }

        public byte[] Data { get; }
    }

    public class SimpleTcpClientSettings
    {
        /// <summary>How long Connect waits for the server before it throws.</summary>
        public int ConnectTimeoutMs { get; set; } = 5000;
    }

    public class SimpleTcpKeepaliveSettings
    {
        /// <summary>Milliseconds between TCP keep-alive probes on an idle connection.</summary>
        public int TcpKeepAliveInterval { get; set; } = 5000;
    }

    public class SimpleTcpClientEvents
    {
        public event EventHandler<ConnectionEventArgs> Connected;
        public event EventHandler<ConnectionEventArgs> Disconnected;
        public event EventHandler<DataReceivedEventArgs> DataReceived;

        internal void HandleConnected(object sender) => Connected?.Invoke(sender, new ConnectionEventArgs());
        internal void HandleDisconnected(object sender) => Disconnected?.Invoke(sender, new ConnectionEventArgs());
        internal void HandleDataReceived(object sender, string ipPort, byte[] data) => DataReceived?.Invoke(sender, new DataReceivedEventArgs(ipPort, data));
    }

    /// <summary>
    /// TCP client for one server. Connect throws when the server does not answer in time; a
    /// background thread raises DataReceived for each read and Disconnected once the link ends,
    /// whether the server closed it or Disconnect was called.
    /// </summary>
    public class SimpleTcpClient : IDisposable
    {
        private readonly string _ip;
        private readonly int _port;
        private readonly object _lock = new object();
        private TcpClient _client;
        private NetworkStream _stream;

        public SimpleTcpClient(string ip, int port)
        {
            _ip = ip ?? throw new ArgumentNullException(nameof(ip));
            _port = port;
            IpPort = ip + ":" + port;
        }

        public string IpPort { get; }

        public SimpleTcpClientSettings Settings { get; } = new SimpleTcpClientSettings();

        public SimpleTcpKeepaliveSettings Keepalive { get; } = new SimpleTcpKeepaliveSettings();

        public SimpleTcpClientEvents Events { get; } = new SimpleTcpClientEvents();

        public bool IsConnected { get; private set; }

        public void Connect()
        {
            TcpClient client;
            lock (_lock)
            {
                if (IsConnected) return;
                client = new TcpClient();
                IAsyncResult ar = client.BeginConnect(_ip, _port, null, null);
                try
                {
                    if (!ar.AsyncWaitHandle.WaitOne(Settings.ConnectTimeoutMs))
                        throw new TimeoutException("Timeout connecting to " + IpPort);
                    client.EndConnect(ar);
                }
                catch
                {
                    client.Close();
                    throw;
                }
                client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                SetKeepaliveInterval(client.Client);
                _client = client;
                _stream = client.GetStream();
                IsConnected = true;
            }
            Events.HandleConnected(this);
            new Thread(() => ReadLoop(client)) { IsBackground = true, Name = "SimpleTcpClient " + IpPort }.Start();
        }

        public void Send(byte[] data)
        {
            NetworkStream stream = _stream;
            if (!IsConnected || stream == null) throw new InvalidOperationException("Not connected to " + IpPort);
            lock (stream)
            {
                stream.Write(data, 0, data.Length);
            }
        }

        public void Disconnect()
        {
            Close(_client);
        }

        public void Dispose()
        {
            Disconnect();
        }

        private void ReadLoop(TcpClient client)
        {
            byte[] buffer = new byte[65536];
            try
            {
                NetworkStream stream = client.GetStream();
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    byte[] data = new byte[n];
                    Array.Copy(buffer, data, n);
                    Events.HandleDataReceived(this, IpPort, data);
                }
            }
            catch (Exception)
            {
                // A closed or reset socket ends the loop like an orderly close.
            }
            Close(client);
        }

        /// <summary>Closes the given connection if it is still the current one.</summary>
        private void Close(TcpClient client)
        {
            lock (_lock)
            {
                if (client == null || client != _client) return;
                _client = null;
                _stream = null;
                IsConnected = false;
                client.Close();
            }
            Events.HandleDisconnected(this);
        }

        private void SetKeepaliveInterval(Socket socket)
        {
            // on/off, idle time before the first probe, interval between probes (all in ms).
            byte[] values = new byte[12];
            BitConverter.GetBytes(1).CopyTo(values, 0);
            BitConverter.GetBytes(Keepalive.TcpKeepAliveInterval).CopyTo(values, 4);
            BitConverter.GetBytes(Keepalive.TcpKeepAliveInterval).CopyTo(values, 8);
            try
            {
                socket.IOControl(IOControlCode.KeepAliveValues, values, null);
            }
            catch (Exception)
            {
                // Platforms without this control keep the system's keep-alive timing.
            }
        }
    }
}
