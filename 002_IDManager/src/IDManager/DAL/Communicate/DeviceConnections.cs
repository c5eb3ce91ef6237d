/*
 * Holds the set of TCP channels to one device and presents them as a single connection. Connect
 * builds either one command channel or four channels (command, image, report and data), depending
 * on the version text, and wires each channel's events into the shared ConnectionEvents object. It
 * then connects the channels in turn, and the first failure marks the whole set disconnected.
 * Every send goes through the command channel and is dropped unless the status is Connected. The
 * status field is written by Connect, Disconnect and the command channel's disconnect handler. The
 * dictionary is filled in Connect and cleared in DisposeConnections, both under _lock.
 */
using IDManager.Common;
using IDManager.DAL.Communicate.Ethernet;
using IDManager.DAL.Protocol.Base;
using System;
using System.Collections.Generic;
using Ixtelin.Reader;
using ZTools;

namespace IDManager.DAL.Communicate
{
    /// <summary>
    /// Connection class with real device.
    /// </summary>
    public class DeviceConnections : IDisposable
    {
        /// <summary>
        /// Connection status.
        /// </summary>
        public enum ConnStatue_E
        {
            Connected,
            Disconnected
        }
        /// <summary>
        /// Connection type.
        /// </summary>
        public enum ConnType_E
        {
            Unknown,
            Ethernet,
            USB,
            RS232
        }
        /// <summary>
        /// Tcp channel.
        /// </summary>
        public enum ConnectonChannel_E
        {
            CommandChannel,
            CommandChannel1,
            ImageChannel,
            ReportChannel,
            ReportChannel1
        }
        /// <summary>
        /// USB type.
        /// </summary>
        public enum USBType_E
        {
            Unknown,
            Keyboard,
            Com
        }

        /// <summary>
        /// Gets events.
        /// </summary>
        public ConnectionEvents Events { get => this._Events; }

        /// <summary>
        /// Gets connection status.
        /// </summary>
        public ConnStatue_E ConnStatus { get => _connStatue_E; }
        /// <summary>
        /// Set by Connect before its type switch, so an unsupported type is still recorded here
        /// even though Connect returns an error.
        /// </summary>
        private ConnType_E _connType_E = ConnType_E.Unknown;

        /// <summary>
        /// Gets connection type.
        /// </summary>
        public ConnType_E ConnectType
        {
            get
            {
                return _connType_E;
            }
        }

        /// <summary>
        /// Gets IP Addr.
        /// </summary>
        public string DeviceIPAddr
        {
            get
            {
                // Connect adds CommandChannel in both of its layouts, so once it has filled the
                // dictionary that key is present and the indexer below finds it.
                if (this._connType_E == ConnType_E.Ethernet && this._connections.Count > 0)
                {
                    TCPConnection cmdConn = this._connections[ConnectonChannel_E.CommandChannel] as TCPConnection;
                    // The as-cast gives null if the stored channel is not a TCPConnection, and the
                    // null-conditional then returns null instead of throwing.
                    return cmdConn?.RemoteIPAddr;
                }
                return null;
            }
        }

        /// <summary>
        /// connections.
        /// </summary>
        public Dictionary<ConnectonChannel_E, Connection> _connections
            = new Dictionary<ConnectonChannel_E, Connection>();

        private ConnectionEvents _Events = new ConnectionEvents();
        /// <summary>
        /// Public, and written from the command channel's disconnect callback as well as from
        /// Connect and Disconnect; every push method checks it before sending.
        /// </summary>
        public ConnStatue_E _connStatue_E = ConnStatue_E.Disconnected;
        /// <summary>
        /// Guards the dictionary while it is filled and cleared; status changes are made outside
        /// it.
        /// </summary>
        private object _lock = new object();

        public DeviceConnections()
        {
        }

        /// <summary>
        /// If the device is connected, return true;
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            return _connStatue_E == ConnStatue_E.Connected;
        }

        /// <summary>
        /// Connection.
        /// </summary>
        /// <param name="type_E"></param>
        /// <param name="ip"></param>
        /// <param name="sn"></param>
        /// <returns></returns>
        public RetCode_E Connect(ConnType_E type_E, string ip, string sn, string ver)
        {
            // Stays OK for the early return when already connected. On the Ethernet path each
            // channel's Connect result overwrites it, so the value returned is the result of the
            // last channel attempted.
            RetCode_E ret = RetCode_E.OK;
            if (this.IsConnected())
                return ret;
            this._connType_E = type_E;
            switch (type_E)
            {
                case ConnType_E.Ethernet:
                    // Always true here: the early return above leaves only Disconnected of the two
                    // status values.
                    if (this.ConnStatus == ConnStatue_E.Disconnected)
                    {
                        // Drops channels left by any earlier attempt; Dictionary.Add below throws
                        // on a key that is already present, so without this a second Connect after
                        // a failure would throw.
                        this.DisposeConnections();
                        // Version text containing any of these markers gets a single channel on
                        // port 30001 that carries commands, images and files; any other version
                        // gets the four-port layout below.
                        if (ver != "" && (ver.Contains("V090100FBS") || ver.Contains("DPM") || ver.Contains("V300") || ver.Contains("V400")))
                        {
                            TCPConnection cmdConn = new TCPConnection(sn, ip, 30001);
                            cmdConn.ThreadName = "Command Channel";
                            // Only the command channel's disconnect is observed; the handler flips
                            // the status and forwards the event.
                            cmdConn.Events.DeviceDisconnected += this.Events_DeviceDisconnected;
                            // The status is set to Connected before any channel connects, and the
                            // loop below reverts it on the first failure. A push made in between
                            // therefore passes the status check.
                            this._connStatue_E = ConnStatue_E.Connected;
                            lock (this._lock)
                            {
                                this._connections.Add(ConnectonChannel_E.CommandChannel, cmdConn);
                                this._connections[ConnectonChannel_E.CommandChannel].Events.CommandReceived += this.Events_CommandReceived;
                                // The lambda captures the sn passed to Connect, so image events
                                // report that value.
                                this._connections[ConnectonChannel_E.CommandChannel].Events.ImageReceived += (object sender, ImageEventArgs args) =>
                                {
                                    this._Events.HandleImageReceived(this, sn, args.Image);
                                };
                                this._connections[ConnectonChannel_E.CommandChannel].Events.FileReceived += (object sender, FileEventArgs args) =>
                                {
                                    this._Events.HandleFileReceived(this, args);
                                };

                                foreach (Connection conn in this._connections.Values)
                                {
                                    // Stops at the first channel that fails. Channels after it are
                                    // left unconnected but stay in the dictionary until the next
                                    // Connect or Disconnect disposes them.
                                    ret = conn.Connect();
                                    if (ret != RetCode_E.OK)
                                    {
                                        this._connStatue_E = ConnStatue_E.Disconnected;
                                        this._Events.HandleDeviceDisconnected(this, sn);
                                        break;
                                    }
                                }
                                // DeviceConnected is raised only when every channel connected,
                                // because any failure above has already reset the status.
                                if (this._connStatue_E == ConnStatue_E.Connected)
                                    this._Events.HandleDeviceConnected(this, sn);
                            }
                        }
                        else
                        {
                            // All four channels share the serial number and IP and differ only in
                            // the port constant.
                            TCPConnection cmdConn = new TCPConnection(sn, ip, Constants.TCP_CMD_PORT);
                            cmdConn.ThreadName = "Command Channel";
                            TCPConnection rptConn = new TCPConnection(sn, ip, Constants.TCP_RPT_PORT);
                            rptConn.ThreadName = "Report Channel";
                            TCPConnection imgConn = new TCPConnection(sn, ip, Constants.TCP_IMG_PORT);
                            imgConn.ThreadName = "Image Channel";
                            cmdConn.Events.DeviceDisconnected += this.Events_DeviceDisconnected;
                            // Stored as ReportChannel1; delivers raw data rather than parsed commands.
                            TCPConnection dataConn = new TCPConnection(sn, ip, Constants.TCP_PORT);
                            dataConn.ThreadName = "Report Channel1";
                            this._connStatue_E = ConnStatue_E.Connected;
                            lock (this._lock)
                            {
                                this._connections.Add(ConnectonChannel_E.CommandChannel, cmdConn);
                                this._connections.Add(ConnectonChannel_E.ImageChannel, imgConn);
                                this._connections.Add(ConnectonChannel_E.ReportChannel, rptConn);
                                this._connections.Add(ConnectonChannel_E.ReportChannel1, dataConn);
                                // The command and report channels both feed
                                // Events_CommandReceived, which passes this object as sender, so
                                // subscribers cannot tell which channel a command came on.
                                this._connections[ConnectonChannel_E.CommandChannel].Events.CommandReceived += this.Events_CommandReceived;
                                this._connections[ConnectonChannel_E.ReportChannel].Events.CommandReceived += this.Events_CommandReceived;
                                // Only the data channel subscribes to DataReceived; its raw data
                                // reaches subscribers through Events_DataReceived.
                                this._connections[ConnectonChannel_E.ReportChannel1].Events.DataReceived += this.Events_DataReceived;
                                this._connections[ConnectonChannel_E.ImageChannel].Events.ImageReceived += (object sender, ImageEventArgs args) =>
                                {
                                    this._Events.HandleImageReceived(this, sn, args.Image);
                                };
                                // File events come from both the image channel and the command
                                // channel and go to the same handler.
                                this._connections[ConnectonChannel_E.ImageChannel].Events.FileReceived += (object sender, FileEventArgs args) =>
                                {
                                    this._Events.HandleFileReceived(this, args);
                                };
                                this._connections[ConnectonChannel_E.CommandChannel].Events.FileReceived += (object sender, FileEventArgs args) =>
                                {
                                    this._Events.HandleFileReceived(this, args);
                                };
                                foreach (Connection conn in this._connections.Values)
                                {
                                    ret = conn.Connect();
                                    if (ret != RetCode_E.OK)
                                    {
                                        this._connStatue_E = ConnStatue_E.Disconnected;
                                        this._Events.HandleDeviceDisconnected(this, sn);
                                        break;
                                    }
                                }
                                if (this._connStatue_E == ConnStatue_E.Connected)
                                    this._Events.HandleDeviceConnected(this, sn);
                            }
                        }
                    }
                    break;
                // Any type other than Ethernet, including USB and RS232, is rejected here, and the
                // connection type set above is left in place.
                default:
                    Logger.Error("Error: Not support this connect type!!!!!!.");
                    return RetCode_E.ConnectTypeNotSupport;
            }
            return ret;
        }
        /// <summary>
        /// Re-raises raw data from the data channel with this object as sender.
        /// </summary>
        private void Events_DataReceived(object sender, DataEventArgs e)
        {
            this._Events.HandleDataReceived(this, e);
        }

        /// <summary>
        /// Push command to the device, if handlecommand is not null,
        /// insert the command to the sending list.
        /// </summary>
        /// <param name="command"></param>
        internal void PushCom(List<string> command)
        {
            // When not connected the command is dropped with no indication to the caller.
            if (this._connStatue_E != ConnStatue_E.Connected)
                return;
            // Commands go over the command channel, whichever layout Connect built.
            this._connections[ConnectonChannel_E.CommandChannel].PushCom(command);
        }

        /// <summary>
        /// Raised by the command channel. The status changes but the channels are kept; the next
        /// Connect passes its IsConnected check and disposes them first.
        /// </summary>
        private void Events_DeviceDisconnected(object sender, DeviceInfoEventArgs e)
        {
            this._connStatue_E = ConnStatue_E.Disconnected;
            this._Events.HandleDeviceDisconnected(this, e);
        }

        /// <summary>
        /// Forwards commands from the command and report channels with this object as sender.
        /// </summary>
        private void Events_CommandReceived(object sender, CommandEventArgs e)
        {
            this._Events.HandleCommandReceived(this, e);
        }

        /// <summary>
        /// Disconnect.
        /// </summary>
        public void Disconnect()
        {
            // The status is cleared first, so a push that checks it after this line returns early
            // instead of reaching a channel being torn down.
            this._connStatue_E = ConnStatue_E.Disconnected;
            this.DisposeConnections();
        }

        /// <summary>
        /// Push command to the device, if handlecommand is not null,
        /// insert the command to the sending list.
        /// </summary>
        /// <param name="command"></param>
        public void PushCommand(Command command)
        {
            if (this._connStatue_E != ConnStatue_E.Connected)
                return;
            this._connections[ConnectonChannel_E.CommandChannel].PushCommand(command);
        }
        /// <summary>
        /// Push data to the device, if handlecommand is not null,
        /// insert the command to the sending list.
        /// </summary>
        /// <param name="command"></param>
        public void PushCommand(byte[] command)
        {
            if (this._connStatue_E != ConnStatue_E.Connected)
                return;
            this._connections[ConnectonChannel_E.CommandChannel].PushCommand(command);
        }

        private void DisposeConnections()
        {
            // Takes the same lock Connect holds while adding channels, so clearing cannot
            // interleave with filling.
            lock (this._lock)
            {
                foreach (Connection conn in this._connections.Values)
                {
                    // For TCP channels Dispose calls Stop, and the worker's exit callback
                    // disconnects and releases the client.
                    conn?.Dispose();
                }
                this._connections.Clear();
            }
        }

        /// <summary>
        /// Only releases the channels. Unlike Disconnect, it does not set the status to
        /// Disconnected, and neither method raises a disconnect event.
        /// </summary>
        public void Dispose()
        {
            this.DisposeConnections();
        }
    }
}
