/*
 * Events raised by the UDP manager for raw datagrams, device-find results and group-find results.
 * Each Handle method wraps its arguments in a new EventArgs and invokes the event through the
 * null-conditional operator, so nothing happens when there are no subscribers.
 */
using System;
using System.Collections.Generic;

namespace IDManager.DAL.Communicate.Ethernet
{
    public class UDPEvents
    {
        public class UDPEventArgs : EventArgs
        {
            string _ip;
            byte[] _data;

            public string IPAddr
            {
                get
                {
                    return this._ip;
                }
            }
            public byte[] Data
            {
                get
                {
                    return this._data;
                }
            }

            public UDPEventArgs(string ip, byte[] data)
            {
                this._ip = ip;
                this._data = data;
            }
        }

        public event EventHandler<UDPEventArgs> DataReceived;
        public event EventHandler<FindDeviceEventArgs> FoundDevice;
        public event EventHandler<FindDeviceEventArgs> FoundDevice1;
        public event EventHandler<FindGroupEventArgs> FoundGroup;
        internal void HandleDataReceived(object sender, string ip, byte[] data)
        {
            this.DataReceived?.Invoke(sender, new UDPEventArgs(ip, data));
        }
        internal void HandleFoundDevice(object sender, List<Ixtelin.Reader.FindDeviceResp> resp)
        {
            this.FoundDevice?.Invoke(sender, new FindDeviceEventArgs(resp));
        }
        /// <summary>
        /// Both overloads raise the same FoundDevice event. The string form leaves DeviceResps
        /// null, and TextDeviceResps is static, so it stays set for both events. DeviceResps is
        /// therefore the field that tells the two events apart.
        /// </summary>
        internal void HandleFoundDevice(object sender, List<string> resp)
        {
            this.FoundDevice?.Invoke(sender, new FindDeviceEventArgs(resp));
        }
        internal void HandleFoundGroup(object sender, List<Ixtelin.Reader.Net.FindGroupingResp> resp)
        {
            this.FoundGroup?.Invoke(sender, new FindGroupEventArgs(resp));
        }
    }
}
