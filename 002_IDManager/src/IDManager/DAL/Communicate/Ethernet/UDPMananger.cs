/*
 * Discovers devices and groups on the local network by UDP broadcast and sends force-IP requests.
 * Start binds the shared UdpClientServer to a chosen adaptor. Each find clears its result lists,
 * broadcasts, records the start tick and starts a one-shot timer. OnReceive takes incoming
 * datagrams and, under _lock, hands them to a per-IP UDPConnection used only as a parser. That
 * parser's handler sorts responses into the lists, keeping replies within the time window and
 * dropping duplicates. When a timer fires, the gathered lists are raised through UDPEvents.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using IDManager.DAL.Protocol.Base;
using IDManager.Common;
using System.Net;
using ZTools;
using ZTools.UDP;
using ZTools.UDP.Data;
using ZTools.UDP.EventArg;
using IDManager.View;
using System.Timers;

namespace IDManager.DAL.Communicate.Ethernet
{
    public class UDPMananger : IDisposable
    {
        /// <summary>
        /// Static, so every manager shares the adaptor IP that Start last used, and Start's
        /// already-running check compares against it.
        /// </summary>
        static string _adaptorIP;
        ushort _port;
        static ushort _port1;
        UdpClientServer _udpClientServer;
        UdpClientServer _udpClientServer1;
        public UDPEvents Events { get => this._events; }
        UDPEvents _events = new UDPEvents();
        Dictionary<string, UDPConnection> _connections = new Dictionary<string, UDPConnection>();
        object _lock = new object();
        List<Ixtelin.Reader.FindDeviceResp> _foundDevices
            = new List<Ixtelin.Reader.FindDeviceResp>();
        List<string> _foundTextDevices
            = new List<string>();
        List<Ixtelin.Reader.Net.FindGroupingResp> _foundGroup
           = new List<Ixtelin.Reader.Net.FindGroupingResp>();
        /// <summary>
        /// Set only by the StatusChanged handler, so it reflects the last status the server
        /// reported.
        /// </summary>
        bool IsServerStarted;
        /// <summary>
        /// Set to true by a successful force-IP reply; nothing in this class sets it back to false.
        /// </summary>
        public bool IsForceIpFinished;
        /// <summary>
        /// One start time shared by device finds, group finds and force IP, and each of them resets
        /// it. Example: FindDevice at tick 0 and then FindGroup at tick 1000 move the FindDev
        /// window's end to 4000, while the device timer still fires at 3000.
        /// </summary>
        long _startFindTicks = 0;

        System.Timers.Timer _timer = new System.Timers.Timer(2000);
        System.Timers.Timer _grouptimer = new System.Timers.Timer(2000);

        public UDPMananger(ushort port)
        {
            this._port = port;
            _port1 = port;
            // The device timer waits 3000 ms after a find before reporting, matching the window
            // in which the reply filter accepts FindDev replies.
            this._timer.Interval = 3000;
            // With AutoReset false, each Start produces a single Elapsed, so each find is reported
            // once.
            this._timer.AutoReset = false;
            this._timer.Elapsed += (object sender, ElapsedEventArgs e) =>
            {
                this._timer.Stop();
                // Text results are raised before binary ones, and both events hand out the live
                // lists, which the next FindDevice clears. With no SynchronizingObject, Elapsed
                // runs on a thread-pool thread, so UI subscribers must marshal to the UI thread.
                this._events.HandleFoundDevice(this, this._foundTextDevices);
                this._events.HandleFoundDevice(this, this._foundDevices);
            };
            this._grouptimer.Interval = 2000;
            this._grouptimer.AutoReset = false;
            this._grouptimer.Elapsed += (object sender, ElapsedEventArgs e) =>
            {
                this._grouptimer.Stop();
                // Hands out the live group list, which the next FindGroup clears, on a thread-pool
                // thread.
                this._events.HandleFoundGroup(this, this._foundGroup);
            };
            this._udpClientServer = new UdpClientServer();
            this._udpClientServer.StatusChanged += (object sender, UdpClientServerStatusEventArgs arg) =>
            {
                // Any status other than Listening counts as not started, so the send methods call
                // Start again.
                IsServerStarted = arg.ServerStatus == UdpClientServerStatusEventArgs.EServerStatus.Listening;
                if (IsServerStarted)
                {
                    Logger.Debug($"Listening on: < {arg.ServerInfo} >");
                }
                else
                {
                    Logger.Debug($"Conversation");
                }
            };
            this._udpClientServer.Received += OnReceive;
        }

        public void Start(string adaptorIp, int i)
        {
            // A null or empty adaptor IP throws; SendCommand and StartOnAdaptor catch and discard
            // this exception.
            if (adaptorIp == null || adaptorIp.Length == 0) throw new ArgumentNullException();
            // If the adaptor is the same and the server is running, nothing is done; otherwise the
            // server is stopped and started on the new adaptor.
            if (adaptorIp.Equals(_adaptorIP) && this._udpClientServer.IsStarted()) return;
            if (this._udpClientServer.IsStarted())
                this._udpClientServer.Stop();
            _adaptorIP = adaptorIp;
            this._udpClientServer.Start(IPAddress.Parse(_adaptorIP), Constants.PESPORT);
            this._udpClientServer.Start(IPAddress.Parse(_adaptorIP), 0);
            Logger.Debug("UDPMananger Start");
        }

        private void OnReceive(object sender, ReceivedEventArgs args)
        {
            Logger.Debug("ip" + args.Message.Destination.Address.ToString());
            // Both sockets receive, and each sender's parser raises its replies on its own thread:
            // the parsers and the found lists are shared.
            lock (this._lock)
                this.ReceiveProcess(args.Message.Origin.Address.ToString(), args.Message.Data, args.Message.Origin.Port);
        }
        private void ReceiveProcess(string remoteIP, byte[] data,int ports)
        {
            // Null or empty datagrams are dropped before a parser is created for the sender.
            if (data == null || data.Length == 0)
                return;

            // One parser per remote IP, created on that IP's first datagram and kept until
            // Dispose, so its handler is attached once.
            if (!this._connections.ContainsKey(remoteIP))
            {
                // The serial number is empty, and the port is the manager's command port.
                UDPConnection newConn = new UDPConnection("", remoteIP, this._port);
                newConn.Events.CommandReceived += (object s, CommandEventArgs e) =>
                {
                    // Monitor locks are re-entrant, so if the parser raises this event on the
                    // thread that already holds _lock in ReceiveProcess, it does not deadlock.
                    lock (this._lock)
                    if (e.Commands != null)
                    {
                        foreach (Command cmd in e.Commands)
                        {
                            // Commands that are not responses are skipped.
                            if (cmd.IsResponse)
                            {
                                switch (cmd.CmdType)
                                {
                                    case (byte)Command.CmdType_E.FindDev:
                                        // Replies are accepted for 3000 ms after the last recorded
                                        // start tick; later ones are discarded.
                                        if (SysTime.CurrentTickMs() < this._startFindTicks + 3000)
                                        {
                                            Ixtelin.Reader.FindDeviceResp resp = Ixtelin.Reader.FindDeviceResp.Parser.ParseFrom(cmd.DataPart);
                                            // Deduplicated by serial number, so a second reply
                                            // from the same device is not added.
                                            if (resp != null
                                                && this._foundDevices.Find(p => (p.DevInfo != null && p.DevInfo.Sn == resp.DevInfo.Sn)) == null)
                                            {
                                                resp.NetworkOpt.IpAddress = resp.NetworkOpt.IpAddress.Replace('-', '.');
                                                resp.NetworkOpt.Submask = resp.NetworkOpt.Submask.Replace('-', '.');
                                                resp.NetworkOpt.Gateway = resp.NetworkOpt.Gateway.Replace('-', '.');
                                                this._foundDevices.Add(resp);

                                            }
                                        }
                                        break;
                                    case (byte)Command.CmdType_E.CMD_DEVIP:
                                        // Force-IP replies have no time window; a success sets the
                                        // public IsForceIpFinished flag.
                                        Ixtelin.Reader.ForceIpResp fiResp = Ixtelin.Reader.ForceIpResp.Parser.ParseFrom(cmd.DataPart);
                                        if (fiResp != null)
                                        {
                                            Logger.Debug("ForceIp RetCode:" + fiResp.Response.RetCode.ToString());
                                            if (fiResp.Response.RetCode == Ixtelin.Reader.RespBase.Types.RespType_E.RespSuccess)
                                            {
                                                this.IsForceIpFinished = true;
                                            }
                                        }
                                        break;
                                    case (byte)Command.CmdType_E.CMD_FIND_GROUP:
                                        // Group replies use a 2000 ms window, the same as the
                                        // group timer's interval, and are deduplicated by IP
                                        // address.
                                        if (SysTime.CurrentTickMs() < this._startFindTicks + 2000)
                                        {
                                            Ixtelin.Reader.Net.FindGroupingResp resp = Ixtelin.Reader.Net.FindGroupingResp.Parser.ParseFrom(cmd.DataPart);
                                            if (resp != null
                                                && this._foundGroup.Find(p => p.IpAddress == resp.IpAddress) == null)
                                            {
                                                this._foundGroup.Add(resp);
                                                Logger.Error("_foundGroup add:"+ resp.IpAddress);
                                            }
                                        }
                                        break;
                                    default:
                                        // Any other response type is logged and ignored.
                                        Logger.Error("Not support.");
                                        break;
                                }
                            }
                        }
                    }
                    else if(e.TextCommands != null)
                    {
                        // Text replies are appended as they are, with no time window or duplicate
                        // check.
                        foreach (string str in e.TextCommands)
                        {
                            this._foundTextDevices.Add(str);
                        }
                    }
                };
                // The handler is attached before the parser is stored, so it is in place when the
                // first datagram is parsed below.
                this._connections.Add(remoteIP, newConn);
            }
            // Replies from port 10000 take the text path, which fills TextCommands rather than
            // Commands.
            if(ports == Constants.PORT)
            {
                this._connections[remoteIP].RecevieData(data, null);
            }
            else
            {
                this._connections[remoteIP].RecevieData(data);
            }

        }

        public void FindDevice(int i, string devIP = null)
        {
            // Stopping the timer cancels a report still pending from an earlier find, so only this
            // find's results are reported.
            this._timer.Stop();
            this._foundDevices.Clear();
            this._foundTextDevices.Clear();


            // Two broadcasts per find: the text probe to Constants.PORT and the packed FindDevice
            // command to the manager's port. Their replies are gathered in separate lists.
            this.SendCommand(devIP);
            this.SendCommand(CommandBank.FindDevice(devIP), devIP);
            // The tick is taken after both sends have started; OnSend is async void and returns to
            // this method at its first await.
            _startFindTicks = SysTime.CurrentTickMs();
            this._timer.Start();
        }

        public void ForceIp(DeviceRecord record)
        {
            byte[] data = ProtocolBase.Pack(CommandBank.ForceIp(record));

            this.OnSendForceIp(data);
            _startFindTicks = SysTime.CurrentTickMs();
        }

        public void ForceIp(string record)
        {
            // The text form joins the change-IP constant, the given record and the static
            // DeviceRecord.dev_name and DeviceRecord.IP with the split constant. It is encoded
            // with Encoding.Default rather than the UTF-8 used for the find probe.
            byte[] data = System.Text.Encoding.Default.GetBytes(Constants.NORBETO_CHG_IP + Constants.NORBETO_SPLIT + record + Constants.NORBETO_SPLIT + DeviceRecord.dev_name + Constants.NORBETO_SPLIT + DeviceRecord.IP);

            this.OnSendForceIp(data);
            _startFindTicks = SysTime.CurrentTickMs();
        }
        public void FindGroup(string grpNmae = null)
        {
            byte[] data = ProtocolBase.Pack(CommandBank.FindGroupDev(grpNmae));
            // Follows the same order as FindDevice: cancel any pending report, clear the list,
            // send, record the tick, then start the 2000 ms group timer.
            this._grouptimer.Stop();
            this._foundGroup.Clear();
            this.SendFindGroup(data);
            _startFindTicks = SysTime.CurrentTickMs();
            this._grouptimer.Start();
        }
        /// <summary>
        /// Because this is async void, callers cannot await it or see its errors, so every
        /// exception is caught here and shown in an error dialog. p chooses the destination port:
        /// Constants.PORT if it equals that value, and the manager's port otherwise.
        /// </summary>
        private async void OnSend(byte[] data,int p, string devIP = null)
        {
            try
            {
                Transmission msg = new Transmission(data);
                NetworkAdaptorHelper.AdaptorInfo adaptorInfo = NetworkAdaptorHelper.GetAdaptorInfo(_adaptorIP);
                // If no adaptor matches the stored IP, nothing is sent and only an error is
                // logged.
                if (adaptorInfo == null)
                {
                    Logger.Error("Adaptor info is null. Select the network adaptor.");
                    return;
                }
                TransmissionResult result = null;
                if (p == Constants.PORT) {
                    result = await this._udpClientServer.SendAsync("255.255.255.255", Constants.PORT, msg);
                } else result = await this._udpClientServer.SendAsync("255.255.255.255", this._port, msg);
                
                Console.Write(result);
                if (result != null)
                {
                    msg.Origin = result.From;
                    msg.Destination = result.To;
                }

            }
            catch (Exception ex)
            {
                Console.Write(ex.StackTrace);
                ZTools.UDP.Util.DialogUtils.ShowErrorDialog(ex.Message);
            }

        }

        private async void OnSendForceIp(byte[] data)
        {
            try
            {
                // Makes sure the server is started before sending, since force IP may come before
                // any find.
                this.StartOnAdaptor();
                Transmission msg = new Transmission(data);
                TransmissionResult result = await this._udpClientServer.SendAsync("255.255.255.255", this._port, msg);
                if (result != null)
                {
                    msg.Origin = result.From;
                    msg.Destination = result.To;
                }

            }
            catch (Exception ex)
            {
                Console.Write(ex.StackTrace);
                ZTools.UDP.Util.DialogUtils.ShowErrorDialog(ex.Message);
            }
        }
        /// <summary>
        /// Force IP and find group can be a manager's first sends (the text one never finds
        /// devices), so they start its socket on the adaptor as SendCommand does.
        /// </summary>
        private void StartOnAdaptor()
        {
            if (!this.IsServerStarted)
            {
                try
                {
                    // Uses the configured adaptor. A failure, such as an empty IP making Start
                    // throw, is discarded, and the send still goes ahead.
                    this.Start(AppConfig.Instance.NwkAdaptorIP, 0);
                }
                catch { }
            }
        }

        /// <summary>
        /// Sends a command by broadcast.
        /// </summary>
        /// <param name="cmd"></param>
        public void SendCommand(Command cmd, string devIP=null)
        {
            if (!this.IsServerStarted)
            {
                try
                {
                    this.Start(AppConfig.Instance.NwkAdaptorIP, 0);
                }
                catch { }
            }

            byte[] data = ProtocolBase.Pack(cmd);

            // p set to 0 sends to the manager's port.
            this.OnSend(data,p:0, devIP);
        }

        public void SendCommand(string devIP=null)
        {
            if (!this.IsServerStarted)
            {
                try
                {
                    this.Start(AppConfig.Instance.NwkAdaptorIP, 1);
                }
                catch { }
            }

            // The UTF-8 text probe goes to Constants.PORT rather than the manager's port.
            byte[] data = Encoding.UTF8.GetBytes(Constants.NORBETO_FOUND);

            this.OnSend(data,p:Constants.PORT, devIP);
        }

        private async void SendFindGroup(byte[] data)
        {
            try
            {
                this.StartOnAdaptor();
                Transmission msg = new Transmission(data);
                TransmissionResult result = await this._udpClientServer.SendAsync("255.255.255.255", this._port, msg);
                if (result != null)
                {
                    msg.Origin = result.From;
                    msg.Destination = result.To;
                }

            }
            catch (Exception ex)
            {
                Console.Write(ex.StackTrace);
                ZTools.UDP.Util.DialogUtils.ShowErrorDialog(ex.Message);
            }
        }

        public void Dispose()
        {
            // The server is disposed first and then every per-IP parser; the timers are left as
            // they are.
            this._udpClientServer?.Dispose();
            foreach(KeyValuePair<string,UDPConnection> kv in this._connections)
            {
                kv.Value?.Dispose();
            }
        }
    }
}
