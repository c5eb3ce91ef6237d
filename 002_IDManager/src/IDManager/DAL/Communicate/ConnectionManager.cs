/*
 * Manages the transports used to reach a reader. These are UDP discovery on two ports, Ethernet
 * links kept per device in a dictionary keyed by serial number, a separate TCP image channel, and
 * one USB link that is either a HID device or a serial port. Connect chooses the transport.
 * Ethernet link events are forwarded into the Events object, while HID reports and serial bytes
 * pass through an HidDataReceiver and leave through GlobalEvents. Raw writes use the open HID
 * device first and then the serial port, and file transfers send their packets through
 * PushCommand. Disconnect closes the USB links first and then the named Ethernet link.
 */
using ZTools;
using Ixtelin.Reader;
using IDManager.Common;
using Ixtelin.Reader.File;
using IDManager.DAL.FileTransfer;
using IDManager.DAL.Protocol.Base;
using IDManager.View;
using IDManager.DAL.Communicate.Ethernet;
using IDManager.DAL.Communicate.USB;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;
using System.Text;
using System.Windows.Forms;
using IDManager.View.Update;
using HidLibrary;
using System.Linq;

namespace IDManager.DAL.Communicate
{
    /// <summary>
    /// 连接通道的管理类
    /// </summary>
    public class ConnectionManager : IDisposable
    {
        /// <summary>
        /// The main discovery socket on Constants.UDP_PORT. Its responses feed FoundDevice and
        /// FoundGroup, and PushCommand sends through it when bUDP is true.
        /// </summary>
        UDPMananger _UdpManager;
        /// <summary>
        /// The second discovery socket on Constants.PORT. Its text responses are raised as
        /// FoundDevice with string lists, and it also serves the string ForceIp overload.
        /// </summary>
        UDPMananger _TextUdpManager;
        ConnectionMgrEvents _Events = new ConnectionMgrEvents();

        /// <summary>
        /// 连接管理事件
        /// </summary>
        public ConnectionMgrEvents Events
        {
            get { return _Events; }
        }

        /// <summary>
        /// Holds one DeviceConnections per serial number. Ethernet Connect adds entries and only
        /// Disconnect removes them. The Push methods index it directly, so an unknown serial throws
        /// inside their try blocks and is logged.
        /// </summary>
        Dictionary<string, DeviceConnections> _LinkOfDevices = new Dictionary<string, DeviceConnections>();
        // Our file transfer manager
        FileTransferBase _FileTransfer = new FileTransferBase();
        /// <summary>
        /// The serial port of a USB Com connection. It is null when no port is open, and it is
        /// reset to null after a failed open or in Sp_Disposed.
        /// </summary>
        private SerialPort sp = null;
        /// <summary>
        /// Set by a USB Keyboard connect; only Disconnect sets it back to null.
        /// </summary>
        private HidDevice _device;
        /// <summary>
        /// The serial, or the port name for Com, from the last USB Connect. DisconnectEvent reports
        /// this value.
        /// </summary>
        private string usbSN = "";
        public string ip;
        public string _sn;
        /// <summary>
        /// Reassembles HID reports and serial bytes into frames; both USB paths share it.
        /// </summary>
        protected HidDataReceiver _dataReceiver = new HidDataReceiver();
        /// <summary>
        /// Serializes the blocking HID reads in portInbyte.
        /// </summary>
        private object _syncLock = new object();
        /// <summary>
        /// Set from the finish argument of WriteComData. While it is false, sp_DataReceived does
        /// not raise assembled serial replies through HidRecDataEvent.
        /// </summary>
        private bool _isSendFinish = true;
        /// <summary>
        /// The TCP image channel opened by PushCom. PushCom disconnects and disposes the previous
        /// channel before it builds a new one.
        /// </summary>
        private TCPConnection imgConn;
        /// <summary>
        /// Selects the image channel port in ImageConn: 1 gives 30000 and 2 gives 30001. PushCom
        /// sets it to 1 or 0.
        /// </summary>
        public static int tcp;
        /// <summary>
        /// Becomes 1 after a first command containing modeFrame( and 0 after one containing
        /// StopFrame(. While it is 1, every PushCom call reopens the image channel.
        /// </summary>
        public static int mode;
        /// <summary>
        /// The latest image type from GlobalEvents.ComImgType. Serial receive uses it to tell image
        /// bytes from reply bytes.
        /// </summary>
        private GlobalEvents.ImgType type;
        /// <summary>
        /// Wires discovery responses and file-transfer packets into this manager. File-transfer
        /// packets go out through PushCommand, so a transfer needs the device's Ethernet link to be
        /// in the dictionary already.
        /// </summary>
        public ConnectionManager()
        {
            // 要在应用层监听
            _UdpManager = new UDPMananger(Constants.UDP_PORT);
            _TextUdpManager = new UDPMananger(Constants.PORT);
            _UdpManager.Events.FoundDevice += delegate (object sender, FindDeviceEventArgs args)
            {
                _Events.HandleFoundDevice(this, args.DeviceResps);
            };
            _UdpManager.Events.FoundGroup += delegate (object sender, FindGroupEventArgs args)
            {
                _Events.HandleFoundGroup(this, args.GroupResps);
            };

            // Register to the file transfer for send command action
            _FileTransfer.RegisterOnSendPackage(delegate (string sn, Command cmd)
            {
                this.PushCommand(sn, cmd);
            });

            _TextUdpManager.Events.FoundDevice += delegate (object sender, FindDeviceEventArgs args)
            {
                _Events.HandleFoundDevice(this, args.TextDeviceResps);
            };
            // Only the latest type is kept, and sp_DataReceived reads it when serial data arrives.
            GlobalEvents.Instance.ComImgType += (sender, e) =>
            {
                type = e.Type;//图片命令和日志
            }; 
        }

        /// <summary>
        /// The reply slot for a USB update. The first byte of a received frame is stored as decimal
        /// text before FrmUsbUpdate.autoEvent is set, so byte 0x06 becomes "6".
        /// </summary>
        public static string cmd_res;
        /// <summary>
        /// 判断是否已经连接
        /// </summary>
        /// <param name="deviceSN"></param>
        /// <returns></returns>
        public bool IsConnected(string deviceSN)
        {
            // An unknown serial returns false rather than throwing. Only Ethernet links are looked
            // up, so USB connections never report true here.
            if (_LinkOfDevices.ContainsKey(deviceSN))
            {
                return _LinkOfDevices[deviceSN].IsConnected();
            }

            return false;
        }

        /// <summary>
        /// For Ethernet, ver is passed on to the link. For USB Keyboard, ver is passed to
        /// HidDevices.GetDevice as the device path, and for Com, sn is the port name. The method
        /// returns true only when the chosen link opened.
        /// </summary>
        public bool Connect(DeviceConnections.ConnType_E connType, string sn, string ver, DeviceConnections.USBType_E usbType = DeviceConnections.USBType_E.Unknown)
        {
            switch (connType)
            {
                case DeviceConnections.ConnType_E.Ethernet:
                    // Events are wired only the first time a serial is seen; a later Connect
                    // reuses the stored DeviceConnections and its handlers.
                    if (!_LinkOfDevices.ContainsKey(sn))
                    {
                        DeviceConnections conn = new DeviceConnections();
                        conn.Events.DeviceConnected += delegate (object sender, DeviceInfoEventArgs args)
                        {
                            _Events.HandleDeviceConnected(this, args);
                            // With exactly one connection on the stored link, the text query for
                            // all parameters is sent through PushCom, which may also open the
                            // image channel. Otherwise the LoadConfig command goes through
                            // PushCommand.
                            if (_LinkOfDevices[sn]._connections.Count == 1)
                            {
                                PushCom(args.SerialNum, CommandBank.getAllParam());
                            }
                            else
                            {
                                this.PushCommand(args.SerialNum, CommandBank.LoadConfig());
                            }
                        };
                        conn.Events.DeviceDisconnected += delegate (object sender, DeviceInfoEventArgs args)
                        {
                            _Events.HandleDeviceDisconnected(this, args);
                        };
                        conn.Events.CommandReceived += delegate (object sender, CommandEventArgs args)
                        {
                            _Events.HandleCommandReceived(this, args);
                        };
                        conn.Events.DataReceived += Events_DataReceived;
                        conn.Events.ImageReceived += delegate (object sender, ImageEventArgs args)
                        {
                            _Events.HandleImageReceived(this, args);
                        };
                        conn.Events.FileReceived += delegate (object sender, FileEventArgs args)
                        {
                            _Events.HandleFileReceived(this, args);
                        };
                        _LinkOfDevices.Add(sn, conn);
                    }

                    // If the device list has no IP for sn, no link is opened and the method
                    // returns false, but the dictionary entry added above remains.
                    string devIp = CoreUIManager.Instance.DeviceManager.DeviceIP(sn);
                    if (devIp != null)
                    {
                        RetCode_E ret =  _LinkOfDevices[sn].Connect(connType, devIp, sn, ver);
                        return (ret == RetCode_E.OK ? true : false);
                        
                    }
                    break;

                case DeviceConnections.ConnType_E.USB:
                    usbSN = sn;
                    switch (usbType)
                    {
                        case DeviceConnections.USBType_E.Keyboard:

                            // An empty path means there is no HID device to open.
                            if (ver == "")
                            {

                                return false;
                            }
                            else
                            {
                                Logger.Debug("ver:" + ver);

                                _device = HidLibrary.HidDevices.GetDevice(ver);
                                Logger.Debug("_device:" + _device?.Description);
                                if (_device == null)
                                {
                                    return false;
                                }
                                // A device that is already open is refused: a disconnect is
                                // announced for usbSN and false is returned.
                                if (_device.IsOpen)
                                {
                                    GlobalEvents.Instance.DisconnectEvent(usbSN, false);
                                    Logger.Error("冲突");
                                    return false;

                                }
                                else
                                {
                                    _device.OpenDevice();
                                    if (_device.IsOpen == true)
                                    {
                                        System.Console.WriteLine("connected.");
                                        _device.Inserted += DeviceAttachedHandler;
                                        _device.Removed += DeviceRemovedHandler;
                                        // Monitoring drives the Inserted and Removed handlers.
                                        // ReadReport starts the asynchronous read loop that
                                        // OnReport keeps re-arming.
                                        _device.MonitorDeviceEvents = true;
                                        _device.ReadReport(OnReport);
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            }


                        case DeviceConnections.USBType_E.Com:


                            sp = new SerialPort();
                            Control.CheckForIllegalCrossThreadCalls = false;//解决跨线程访问控件不同步问题
                            sp.DtrEnable = true;
                            sp.PortName = sn;
                            // 115200 baud, 8 data bits, no parity and one stop bit; reads time out
                            // after one second.
                            sp.BaudRate = 115200;
                            sp.DataBits = 8;
                            sp.StopBits = StopBits.One;
                            sp.Parity = Parity.None;
                            sp.ReadTimeout = 1000;
                            try
                            {
                                sp.Open();
                                // The WMI watcher listens for device arrival (EventType 2) and
                                // removal (EventType 3), and it is started only after the port has
                                // opened.
                                watcher = new ManagementEventWatcher();
                                watcher.Query = new WqlEventQuery("SELECT * FROM Win32_DeviceChangeEvent WHERE EventType = 2 OR EventType = 3");
                                watcher.EventArrived += new EventArrivedEventHandler(DeviceChangeHandler);
                                watcher.Start();

                            }
                            catch (Exception e)
                            {
                                // Clearing sp here means WriteData, WriteComData and Disconnect
                                // all see no serial link.
                                sp = null;
                                Logger.Error(e.ToString());
                                return false;
                            }
                            if (sp.IsOpen == true)
                            {
                                sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
                                sp.Encoding = Encoding.GetEncoding("UTF-8"); //这一个是为了兼容失去中文字符不变为乱码
                                // Disposing the port, from Disconnect or on removal, runs
                                // Sp_Disposed, which announces the disconnect and clears sp.
                                sp.Disposed += Sp_Disposed;

                                return true;
                            }
                            else
                            {
                                return false;
                            }

                    }
                    break;
            }
            return false;
        }

        private void Events_DataReceived(object sender, DataEventArgs e)
        {
            _Events.HandleDataReceived(this, e);
        }

        private void DeviceChangeHandler(object sender, EventArrivedEventArgs e)
        {
            // WMI supplies EventType as a number; ToString makes it comparable with the text codes
            // below.
            string eventType = e.NewEvent.Properties["EventType"].Value.ToString();

            if (eventType == "2") // 设备插入事件
            {
                Console.WriteLine("设备插入");
            }
            else if (eventType == "3") // 设备拔出事件
            {
                var port = sp;
                // Every device change in the system fires this handler. The link is torn down only
                // when this port's name is no longer among the system's ports, so unplugging some
                // other device leaves it open.
                if (port == null || SerialPort.GetPortNames().Contains(port.PortName))
                {
                    return;
                }

                MessageBox.Show("设备已拔出，配置未保存", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                watcher.Stop();
                watcher?.Dispose();
                Console.WriteLine("设备拔出");
                // Disposing the port raises Sp_Disposed, which announces the disconnect and sets
                // sp to null.
                sp?.Close();
                sp?.Dispose();
            }
        }
        private void Sp_Disposed(object sender, EventArgs e)
        {


            // Once sp is null, a repeated Disposed notification does nothing.
            if (sp != null)
            {
                Logger.Debug("Sp_Disposed");
                GlobalEvents.Instance.DisconnectEvent(usbSN, false);
                watcher?.Stop();
                watcher?.Dispose();
                sp = null;
            }


        }
        //com接受回调
        public void sp_DataReceived(object sendr, SerialDataReceivedEventArgs e)
        {
            // SerialPort raises DataReceived on a worker thread. Only the bytes available at that
            // moment are read, so a frame can arrive over several calls, and _dataReceiver joins
            // them.
            if (sp.BytesToRead == 0) return;

            Logger.Debug("sp_DataReceived" + sp.BytesToRead);
            try
            {
                byte[] buff = new byte[sp.BytesToRead];
                sp.Read(buff, 0, buff.Length);

                // The raw bytes reach the terminal view before any framing.
                GlobalEvents.Instance.TerminalEvent(buff);
                //定点调试读取
                if (buff != null && buff.Length > 0)
                {
                    // During a USB file update, the first raw byte of each read is taken as the
                    // reply, and setting the event releases the waiting update code.
                    if (FrmUsbUpdate.file_state == 1)
                    {
                        cmd_res = buff[0].ToString();
                        FrmUsbUpdate.autoEvent.Set();
                    }
                }
                // If AppendImgData reports the bytes as image data, processing stops. Otherwise
                // AppendComData produces the reply assembled so far.
                bool isimg = _dataReceiver.AppendImgData(buff, type);
                if (isimg)
                {
                    return;
                }
                else
                {
                    byte[] com = _dataReceiver.AppendComData();
                    if (_isSendFinish)
                    {
                        GlobalEvents.Instance.HidRecDataEvent(com);
                    }
                }

            }
            catch (Exception ex)
            {


                Logger.Debug(ex.ToString());
            }

        }
        /// <summary>
        /// hid监听接受
        /// </summary>
        /// <param name="report"></param>
        private void OnReport(HidReport report)
        {
            // Each read is re-queued only at the end of this method, so returning early here ends
            // the read loop once the device is gone or closed.
            if (_device == null)
            {

                return;
            }

            if (!_device.IsOpen)
            {
                return;
            }

            // Only reports with ID 0x02 carry data; other IDs are skipped and the next read is
            // queued.
            if (report.ReportId != 0x02)
            {
                _device.ReadReport(OnReport);


                return;
            }
            Logger.Debug("OnReport");
            // The update reply is taken only from a non-null result, while HidRecDataEvent is
            // raised with whatever AppendData returned.
            var data = _dataReceiver.AppendData(report.Data);
            if (data != null && FrmUsbUpdate.file_state == 1)
            {

                cmd_res = data[0].ToString();
                FrmUsbUpdate.autoEvent.Set();
            }


            GlobalEvents.Instance.HidRecDataEvent(data);
            // Disconnect can clear _device while the handlers above run, so it is checked again
            // before the next read is queued.
            if (_device == null)
            {

                return;
            }

            _device.ReadReport(OnReport);

        }

        /// <summary>
        /// 写入数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool WriteHidData(byte[] data)
        {
            // Builds a fixed 100-byte report: a start byte, a length byte equal to the data length
            // plus 3, three fixed bytes at indexes 2 to 4, the data from index 5, and zero padding
            // after it. For example, 4 data bytes give output[1] = 7 and fill indexes 5 to 8.
            byte[] output = new byte[100];
            output[0] = 0xFD;
            output[1] = (byte)(data.Length + 3);
            output[2] = 0xFF;
            output[3] = 0x4D;
            output[4] = 0x0D;
            data.CopyTo(output, 5);
            if (_device == null)
            {
                return false;
            }
            if (_device.IsOpen)
            {

                _device.Write(output);
                return true;
            }
            return false;

        }

        public bool WriteHidFile(byte[] data)
        {

            // Builds a 64-byte report with a start byte, the raw data length at index 1 (no offset
            // added), and the data from index 2. This leaves room for 62 data bytes.
            byte[] output = new byte[64];
            output[0] = 0xFD;
            output[1] = (byte)(data.Length);
            data.CopyTo(output, 2);

            if (_device == null)
            {
                return false;
            }
            if (_device.IsOpen)
            {
                _device.Write(output);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends bytes unframed, using an open HID device first and an open serial port second.
        /// data must not be empty, because data[0] is logged first.
        /// </summary>
        public bool WriteData(byte[] data)
        {
            Logger.Debug("WriteData:" + data[0]);
            
            
            if (_device != null && _device.IsOpen)
            {
                Logger.Debug("WriteHid:" + data[0]);
                return _device.Write(data);
            }
            else if (sp != null && sp.IsOpen)
            {
                sp.Write(data, 0, data.Length);
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// A blocking read of one HID report under _syncLock. It requires _device to be set. The
        /// payload length comes from byte 1 and the payload starts at byte 5, the same layout
        /// WriteHidData builds, and only the first payload byte is returned. 0x00 is returned both
        /// for an empty report and for an empty payload.
        /// </summary>
        public byte portInbyte(int timeout)
        {
            lock (_syncLock)
            {
                var report = _device.Read(timeout);
                byte[] buffer = report.Data;
                if (buffer.Length == 0)
                {
                    return 0x00;
                }
                // Take stops at the end of the array, so a length byte larger than what remains
                // returns only the bytes present.
                byte[] cmdData = buffer.Skip(5).Take(buffer[1]).ToArray();
                Logger.Debug(BitConverter.ToString(cmdData) + "cmdData");
                if (cmdData.Length > 0)
                {
                    System.Console.WriteLine("读取到数据");
                    return cmdData[0];
                }
                else
                {
                    System.Console.WriteLine("没有读取到数据");
                    return 0x00;
                }
            }


        }
        /// <summary>
        /// Serial frames start with the same three fixed bytes that HID reports carry at indexes 2
        /// to 4, with no start byte or length byte. Passing finish=false stops sp_DataReceived from
        /// raising replies until a later call passes true.
        /// </summary>
        public bool WriteComData(byte[] data, bool finish = true)
        {
            if (sp != null && sp.IsOpen)
            {
                _isSendFinish = finish;
                byte[] output = new byte[(data.Length + 3)];
                output[0] = 0xFF;
                output[1] = 0x4D;
                output[2] = 0x0D;
                data.CopyTo(output, 3);
                sp.Write(output, 0, output.Length);

                return true;
            }
            return false;

        }

        /// <summary>
        /// Writes a copy of data to the port with no prefix added.
        /// </summary>
        public bool WriteComFile(byte[] data)
        {
            if (sp != null && sp.IsOpen)
            {
                byte[] output = new byte[(data.Length)];

                data.CopyTo(output, 0);
                sp.Write(output, 0, output.Length);

                return true;
            }
            return false;

        }
        private void DeviceAttachedHandler() { System.Console.WriteLine("Device attached."); }

        /// <summary>
        /// Closes and disposes the HID device when it is unplugged, but _device still refers to it;
        /// Disconnect later clears it.
        /// </summary>
        private void DeviceRemovedHandler()
        {

            if (_device != null)
            {

                MessageBox.Show("设备已拔出，配置未保存", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                GlobalEvents.Instance.DisconnectEvent(usbSN, false);
                _device.CloseDevice();
                _device.Dispose();
            }
            System.Console.WriteLine("Device removed.");
        }
       
      
        /// <summary>
        /// 断开连接
        /// </summary>
        /// <param name="sn"></param>
        public void Disconnect(string sn)
        {
            System.GC.Collect();//手动回收内存
            if (_device != null)
            {
                // A finish command is sent over each open USB link before it is closed, and
                // HidRecValueChangeEvent(false) is raised for each link.
                WriteHidData(CommandBank.HidFinish());
                GlobalEvents.Instance.HidRecValueChangeEvent(false);
                _device.CloseDevice();
                _device.Dispose();
                _device = null;
                GlobalEvents.Instance.DisconnectEvent(usbSN, false);
                
            }
            if (sp != null)
            {

                WriteComData(CommandBank.HidFinish());
                GlobalEvents.Instance.HidRecValueChangeEvent(false);
                sp?.Close();
                watcher?.Stop();
                watcher.Dispose();
                sp?.Dispose();
            }
            // Tearing down the Ethernet link also closes the image channel and resets
            // CoreUIManager.config_state to 0.
            if (_LinkOfDevices.ContainsKey(sn))
            {
                CoreUIManager.config_state = 0;
                if (imgConn != null)
                {
                    imgConn.Disconnect();
                    imgConn.Dispose();
                }

                DeviceConnections conn = _LinkOfDevices[sn];
                conn.Disconnect();
                _LinkOfDevices.Remove(sn);
            }
        }

        /// <summary>
        /// 设定适配器ip
        /// </summary>
        /// <param name="adaptorIp"></param>
        public void SetUdpAdaptor(string adaptorIp)
        {
            // Only the main discovery socket is started on the adaptor address.
            _UdpManager?.Start(adaptorIp, 0);
        }

        /// <summary>
        /// 推送指令
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="command"></param>
        /// <param name="bUDP"></param>
        public void PushCommand(string sn, Command command, bool bUDP = false)
        {
            // command must not be null, because it is logged before any check.
            Logger.Info("Send Command: Is Resp=" + command.IsResponse
                + ", CmdType=" + Enum.GetName(typeof(Command.CommandType_E), command.CmdType));
            if (bUDP)
            {
                // With bUDP set, sn is ignored and the command goes to the main discovery socket.
                _UdpManager.SendCommand(command);
            }
            else
            {
                if (sn != null && sn.Length > 0 && command != null)
                {
                    try
                    {
                        // For an unknown serial the dictionary throws KeyNotFoundException, which
                        // is logged and swallowed, so the command is not sent.
                        _LinkOfDevices[sn].PushCommand(command);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex.ToString());
                    }
                }

            }
        }
        public void PushCommand(string sn, byte[] command, bool bUDP = false)
        {

            // The UDP branch is empty, so raw bytes with bUDP set are not sent anywhere.
            if (bUDP)
            {
            }
            else
            {
                if (sn != null && sn.Length > 0 && command != null)
                {
                    try
                    {
                        _LinkOfDevices[sn].PushCommand(command);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex.ToString());
                    }
                }

            }
        }

        public void PushCom(string sn, List<string> command, bool bUDP = false)
        {
            _sn = sn;
            if (bUDP)
            {
            }
            else
            {
                if (sn != null && sn.Length > 0 && command != null)
                {
                    try
                    {
                        _LinkOfDevices[sn].PushCom(command);
                        // Only the first command string is inspected to drive the image channel.
                        if(command!=null && command.Count > 0)
                        {
                            //图片0x99开启，图像通道监听
                            if (command[0].Contains("modeFrame("))
                            {
                                mode = 1;
                            }
                            else if (command[0].Contains("StopFrame("))
                            {
                                mode = 0;
                            }

                            // Any of these triggers, or mode 1, sets tcp to 1 and replaces the
                            // image channel with a new one on port 30000, which connects at once.
                            // For example, after ["modeFrame(...)"] mode stays 1, so each later
                            // PushCom reopens the channel until a command containing StopFrame( is
                            // sent.
                            if (command[0].Contains("Online") || command[0].Contains("setTest(1") || command[0].Contains("setTest(2") || mode == 1)
                            {
                                tcp = 1;
                                if (imgConn != null)
                                {
                                    imgConn.Disconnect();
                                    imgConn.Dispose();
                                }
                                ImageConn(sn);
                                imgConn.Connect();

                            }
                            // Setting tcp to 0 leaves the current channel object in place.
                            // Connection.stop is a static flag that lives on Connection.
                            if (command[0].Contains("StopE") || command[0].Contains("setTest(0") || Connection.stop == 1)
                            {
                                tcp = 0;

                            }
                        }
                        
                        
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex.ToString());
                    }
                }

            }
        }

        /// <summary>
        /// The IP is looked up again from the device list. PushCom sets tcp to 1 before calling
        /// this, so port 30000 is used on that path.
        /// </summary>
        public void ImageConn(string sn)
        {
            ip = CoreUIManager.Instance.DeviceManager.DeviceIP(sn);
            if (tcp == 1)
            {
                imgConn = new TCPConnection(sn, ip, 30000);
            }
            else if (tcp == 2)
            {
                imgConn = new TCPConnection(sn, ip, 30001);
            }
            imgConn.ThreadName = "Image Channel";
            imgConn.Events.ImageReceived += delegate (object sender, ImageEventArgs args)
            {
                // Images from this channel are raised with the serial number captured when the
                // channel was created.
                _Events.HandleImageReceived(this, sn, args.Image);
            };
        }
        /// <summary>
        /// 查找设备
        /// </summary>
        /// <param name="connType"></param>
        /// <param name="devIP"></param>
        public void FindDevices(DeviceConnections.ConnType_E connType, string devIP = null)
        {
            // Only Ethernet discovery is handled; any other type is logged and ignored.
            switch (connType)
            {
                case DeviceConnections.ConnType_E.Ethernet:

                    _UdpManager.FindDevice(1, devIP);

                    break;

                default:
                    Logger.Error("Not support.");
                    break;
            }
        }


        /// <summary>
        /// 强制修改IP
        /// <param name="record"></param>
        /// </summary>
        public void ForceIp(View.DeviceRecord record)
        {
            // The flag is cleared before sending, so ForceIpIsFinished returns false until the UDP
            // manager sets it again.
            _UdpManager.IsForceIpFinished = false;
            _UdpManager.ForceIp(record);
        }
        public void ForceIp(string record)
        {
            _TextUdpManager.IsForceIpFinished = false;
            _TextUdpManager.ForceIp(record);
        }


        /// <summary>
        /// 查找组
        /// </summary>
        /// <param name="grpNmae"></param>
        public void FindGroup( string grpNmae = null)
        {
            // Both discovery sockets are queried and both flags are cleared, but ForceIpIsFinished
            // reads only the main socket's flag.
            _UdpManager.IsForceIpFinished = false;
            _UdpManager.FindGroup(grpNmae);
            _TextUdpManager.IsForceIpFinished = false;
            _TextUdpManager.FindGroup(grpNmae);
        }
        
        /// <summary>
        /// 强制修改IP是否完成
        /// </summary>
        /// <returns></returns>
        public bool ForceIpIsFinished()
        {
            return _UdpManager.IsForceIpFinished;
        }




        /// <summary>
        /// 软件升级
        /// </summary>
        /// <param name="deviceSN"></param>
        /// <param name="ftype"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool UpgradeFW(string deviceSN, FwUpdateType_E ftype, string filePath, int i)
        {
            // The transfer object is shared by every device. Each call sets DeviceSN first, and
            // packets go out through PushCommand to that serial.
            _FileTransfer.DeviceSN = deviceSN;
            return _FileTransfer.Update(ftype, null, filePath, i);
        }
        ManagementEventWatcher watcher;
        /// <summary>
        /// 配置升级
        /// </summary>
        /// <param name="devSN"></param>
        /// <param name="filePath"></param>
        public bool SendConfigFile(string devSN, string filePath)
        {
            _FileTransfer.DeviceSN = devSN;
            // Sets the target serial first, then sends the configuration file through PushCommand
            // like a firmware update.
            return _FileTransfer.SendConfig(filePath);
        }

        public bool SendImage(string devSN, string filePath)
        {
            _FileTransfer.DeviceSN = devSN;
            return _FileTransfer.SendImage(filePath);
        }
        public bool SendImageTO(string devSN, string filePath, List<Ixtelin.Reader.Rect> rois)
        {
            _FileTransfer.DeviceSN = devSN;
            // rois are handed to the transfer together with the image file.
            return _FileTransfer.SendImageTO(filePath, rois);
        }

        /// <summary>
        /// Releases both discovery sockets and every Ethernet link. The USB links, the image
        /// channel and the watcher are not touched here; Disconnect closes them.
        /// </summary>
        public void Dispose()
        {
            _UdpManager?.Dispose();
            _TextUdpManager?.Dispose();
            foreach (var conn in _LinkOfDevices.Values)
            {
                conn?.Dispose();
            }
        }
    }
}
