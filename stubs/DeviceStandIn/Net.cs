// Part of DeviceStandIn (a stand-in for reader devices): loopback TCP listening shared by the
// readers. A reader listens on its advertised 127.0.0.x address and listens anew when that
// address changes.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceStandIn
{
    /// <summary>One accepted connection; Send may be called from any thread.</summary>
    public class Peer
    {
        public readonly TcpClient Client;
        public readonly NetworkStream Stream;
        public Peer(TcpClient c) { Client = c; Client.NoDelay = true; Stream = c.GetStream(); }

        public bool Send(byte[] data)
        {
            try { lock (this) Stream.Write(data, 0, data.Length); return true; }
            catch (Exception) { return false; }
        }

        public void Close() { try { Client.Close(); } catch (Exception) { } }
    }

    public class Listener
    {
        readonly string _who;
        readonly Func<string> _ip;
        readonly int _port;
        readonly Action<Peer> _serve;
        TcpListener _listener;

        public Listener(string who, Func<string> ip, int port, Action<Peer> serve)
        {
            _who = who; _ip = ip; _port = port; _serve = serve;
        }

        public void Start()
        {
            new Thread(Run) { IsBackground = true, Name = _who + ":" + _port }.Start();
        }

        /// <summary>Stops listening on the old address; the loop listens again on the current one.</summary>
        public void Rebind() { try { _listener?.Stop(); } catch (Exception) { } }

        void Run()
        {
            while (true)
            {
                string ip = _ip();
                try
                {
                    _listener = new TcpListener(IPAddress.Parse(ip), _port);
                    _listener.Start();
                    Program.Log(_who, "listening on TCP " + ip + ":" + _port);
                    while (true)
                    {
                        var peer = new Peer(_listener.AcceptTcpClient());
                        Program.Log(_who, "TCP " + _port + " accepted " + peer.Client.Client.RemoteEndPoint);
                        new Thread(() => Serve(peer)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception e)
                {
                    if (ip == _ip())   // a real failure, not a rebind: wait before trying again
                    {
                        Program.Log(_who, "TCP " + ip + ":" + _port + ": " + e.Message);
                        Thread.Sleep(1000);
                    }
                }
            }
        }

        void Serve(Peer peer)
        {
            try { _serve(peer); }
            catch (Exception e) { Program.Log(_who, "TCP " + _port + " closed: " + e.Message); }
            peer.Close();
        }
    }

    public static class Udp
    {
        /// <summary>A UDP socket on 0.0.0.0:port, so that broadcasts sent from 127.0.0.1 reach it.</summary>
        public static UdpClient Open(int port)
        {
            var u = new UdpClient();
            u.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            u.Client.Bind(new IPEndPoint(IPAddress.Any, port));
            return u;
        }

        /// <summary>Replies only to loopback senders.</summary>
        public static void Reply(UdpClient u, IPEndPoint to, byte[] data)
        {
            if (IPAddress.IsLoopback(to.Address))
                u.Send(data, data.Length, to);
        }

        /// <summary>Replies only to loopback senders, from the address ip (a reader's own).</summary>
        public static void Reply(string ip, IPEndPoint to, byte[] data)
        {
            if (IPAddress.IsLoopback(to.Address))
                using (var u = new UdpClient(new IPEndPoint(IPAddress.Parse(ip), 0)))
                    u.Send(data, data.Length, to);
        }

        public static bool IsLoopback(string ip)
        {
            return IPAddress.TryParse(ip, out IPAddress a) && a.AddressFamily == AddressFamily.InterNetwork && IPAddress.IsLoopback(a);
        }
    }
}
