/*
 * Wraps one SimpleTcpClient to a device IP and port as a Connection. The constructor wires the
 * client's connect, disconnect and receive events into the base class's events and parsing,
 * registers the worker-thread callbacks and then starts the worker. Sends arrive through the base
 * send hook, and Connect retries a few times. Disconnect only sets a flag that the worker loop
 * acts on, and disposing stops the worker, whose exit callback disconnects and releases the
 * client.
 */
using IDManager.Common;
using IDManager.DAL.Protocol.Base;
using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using SuperSimpleTcp;
using ZTools;

namespace IDManager.DAL.Communicate.Ethernet
{
    /// <summary>
    /// TCP/IP connection class for remote devices.
    /// </summary>
    internal class TCPConnection : Connection, IDisposable
    {
        private SimpleTcpClient _client;
        private string _ipAddress;
        private UInt16 _port;

        /// <summary>
        /// Gets IP Addr.
        /// </summary>
        public string RemoteIPAddr { get => this._ipAddress; }

        private bool _doDisconnect = false;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        public TCPConnection(string sn, string ip, UInt16 port)
            : base(sn)
        {
            this._ipAddress = ip;
            this._port = port;
            this._onSendData += OnSendData;
            this._client = new SimpleTcpClient(ip, port);
            // Each attempt waits at most one second, so with Connect's four attempts an
            // unreachable device takes roughly four seconds to fail.
            this._client.Settings.ConnectTimeoutMs = 1000;
            this._client.Keepalive.TcpKeepAliveInterval = 10000;
            this._client.Events.Connected += (object sender, ConnectionEventArgs args) =>
            {
                Logger.Debug(this._ipAddress + " " + this._port.ToString() + " Connected.");
                this._Events.HandleDeviceConnected(this, this.SerialNumber);
            };
            this._client.Events.Disconnected += (object sender, ConnectionEventArgs args) => {
                Logger.Debug(this._ipAddress + " " + this._port.ToString() + " Disconnected.");
                this._Events.HandleDeviceDisconnected(this, this.SerialNumber);
            };
            this._client.Events.DataReceived += (object sender, DataReceivedEventArgs args) =>
            {
                // A substring test on the remote "ip:port" text chooses among three RecevieData
                // overloads; ports not listed in either branch go to the single-argument one.
                if (args.IpPort.Contains("10000") 
                    || args.IpPort.Contains("10001")
                    || args.IpPort.Contains("30000")
                    || args.IpPort.Contains("30001"))
                {
                    this.RecevieData(args.Data, args.IpPort);
                }
                else if (args.IpPort.Contains("55256"))
                {
                    this.RecevieData(args.Data, false);
                }
                else
                {
                    this.RecevieData(args.Data);
                }
            };
            this._onThreadRunning += RunOneLoop;
            this._onThreadExit += OnThreadExitImpl;
            // Start comes last, after every event handler and worker callback has been attached.
            this.Start();
        }
        private void OnThreadExitImpl()
        {
            if (this._client != null)
            {
                if(this._client.IsConnected)
                {
                    Logger.Debug("OnThreadExitImpl");
                    this._client?.Disconnect();
                }
                // Disconnect is called only while connected, but the client is disposed either way
                // and the field is nulled, so IsConnected reports false afterwards.
                this._client?.Dispose();
                this._client = null;
            }
        }
        public override RetCode_E Connect()
        {
            int i = 0;
            // i takes the values 0, 1, 2 and 3 before the test fails, giving at most four
            // attempts; an attempt that does not throw ends the loop.
            while(i++ < 4)
            {
                try
                {
                    this._client.Connect();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message);
                    // Resets the client after a failed attempt before the next try.
                    this._client.Disconnect();
                    continue;
                }
                break;
            }
            // The result comes from the client's state rather than from whether Connect threw, so
            // a call that returned normally but left the client unconnected still reports
            // TCPConnectFailed.
            return this._client.IsConnected ? RetCode_E.OK : RetCode_E.TCPConnectFailed;
        }

        public override void Disconnect()
        {
            Logger.Debug("_doDisconnect");
            // Deferred: RunOneLoop performs the disconnect on the worker thread, so this call
            // returns at once.
            this._doDisconnect = true;
        }

        public override ConnectionType_E ConnectionType()
        {
            return ConnectionType_E.TCP;
        }

        public override void Dispose()
        {
            this.Stop();
        }


        /// <summary>
        /// Called through the base send hook. Data is sent only while connected, and send
        /// exceptions are logged rather than rethrown, so the caller cannot detect a dropped send.
        /// </summary>
        private void OnSendData(byte[] data)
        {
            try
            {
                if(this._client.IsConnected)
                {
                    this._client.Send(data);
                    // The length checks keep the logged indexes in range: more than 17 bytes
                    // allows indexes 6, 7, 16 and 17, and more than 7 allows 6 and 7. Shorter
                    // packets are sent but not logged.
                    if (data.Length > 17)
                        Logger.Debug("OnSendData" + data[6].ToString() + "," + data[7].ToString() + "," + data[16].ToString() + "," + data[17].ToString());
                    else if (data.Length > 7)
                        Logger.Debug("OnSendData" + data[6].ToString() + "," + data[7].ToString() + ",");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Thread function.
        /// </summary>
        private void RunOneLoop()
        {
            // Checked on each worker iteration. The flag is cleared after one attempt even when
            // Disconnect threw, so a failed disconnect is not retried.
            if (this._doDisconnect)
            {
                Logger.Debug("RunOneLoop");
                try
                {
                    this._client?.Disconnect();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message);
                }
                this._doDisconnect = false;
            }
        }

        public override bool IsConnected()
        {
            // Becomes false once the worker's exit callback has nulled the client.
            return this._client != null && this._client.IsConnected;
        }

        public delegate void DelegateDisconnect();
    }
}
