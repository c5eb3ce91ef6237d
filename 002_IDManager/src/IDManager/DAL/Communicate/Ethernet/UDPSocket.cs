/*
 * Wraps one UDP socket that either binds locally as a server or connects to one peer as a client.
 * It then receives datagrams in an asynchronous loop and raises OnReceived for each one. Server or
 * Client must run before Send, because both Send overloads use the socket those methods create.
 * Dispose closes the socket, which ends the loop.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net;
using ZTools;

namespace IDManager.DAL.Communicate.Ethernet {
    public delegate void UdpOnReceived(byte[] data, int bytesRead);
    public class UDPSocket : IDisposable {
        /// <summary>
        /// One buffer of bufSize bytes is reused for every datagram, so OnReceived handlers must
        /// copy any data they keep.
        /// </summary>
        public class State {
            public byte[] buffer = new byte[bufSize];
        }

        public event UdpOnReceived OnReceived;
        public Socket _socket = null;
        const int bufSize = 8 * 1024;
        State state = new State();
        /// <summary>
        /// Each completed receive overwrites this with the sender's address, so Send(byte[]) goes
        /// to whoever sent the latest datagram.
        /// </summary>
        EndPoint epFrom = new IPEndPoint(IPAddress.Any, 0);
        AsyncCallback recv = null;

        public void Server(string address, int port) {
            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // ReuseAddress has to be set before Bind to take effect.
            _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _socket.Bind(new IPEndPoint(IPAddress.Parse(address), port));
            Receive();
        }

        public void Client(string address, int port) {
            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Connecting a UDP socket sets the default destination and limits received datagrams
            // to that one peer.
            _socket.Connect(IPAddress.Parse(address), port);
            Receive();
        }

        public void Send(string text) {
            byte[] data = Encoding.ASCII.GetBytes(text);
            _socket.BeginSend(data, 0, data.Length, SocketFlags.None, (ar) => {
                State so = (State)ar.AsyncState;
                int bytes = _socket.EndSend(ar);
                Logger.Debug("SEND: {0}, {1}", bytes, text);
            }, state);
        }

        public void Send(byte[] data) {
            _socket.BeginSendTo(data, 0, data.Length, SocketFlags.None, epFrom, (ar) => {
                State so = (State)ar.AsyncState;
                int bytes = _socket.EndSend(ar);
                Logger.Debug("SEND: {0}", bytes, "Send");
            }, state);
        }

        private void Receive() {
            // recv keeps this callback so that each completion can rearm the same delegate.
            _socket.BeginReceiveFrom(state.buffer, 0, bufSize, SocketFlags.None, ref epFrom, recv = (ar) => {
                try {
                    State so = (State)ar.AsyncState;
                    int bytes = _socket.EndReceiveFrom(ar, ref epFrom);
                    // The next receive is armed after OnReceived and logging finish, so it does not
                    // fill the buffer while handlers are still reading it.
                    if (OnReceived != null) OnReceived(state.buffer, bytes);
                    Logger.Debug($"RECV: {epFrom.ToString()}: {bytes}, {Encoding.ASCII.GetString(so.buffer, 0, bytes)}");
                } catch (ObjectDisposedException) {
                    // Disposing the socket completes the pending receive with this exception,
                    // which ends the loop without rearming it.
                    return;
                } catch {
                }
                try {
                    _socket.BeginReceiveFrom(state.buffer, 0, bufSize, SocketFlags.None, ref epFrom, recv, state);
                } catch (ObjectDisposedException) {
                } catch (SocketException) {
                }
            }, state);
        }

        public void Dispose() {
            _socket.Dispose();
        }
    }
}
