/*
 * Adds discovery results to the connection events. ConnectionManager passes UDP device and group
 * responses to the internal Handle methods, which wrap each list in FindDeviceEventArgs or
 * FindGroupEventArgs and raise FoundDevice or FoundGroup. The string-list overload carries the
 * text responses from the second discovery socket.
 */
using Ixtelin.Reader;
using Ixtelin.Reader.Net;
using System;
using System.Collections.Generic;

namespace IDManager.DAL.Communicate
{
    public class ConnectionMgrEvents : ConnectionEvents
    {
        /// <summary>
        /// 找到正确的设备
        /// </summary>
        public event System.EventHandler<FindDeviceEventArgs> FoundDevice;

        /// <summary>
        /// 找到正确的设备组
        /// </summary>
        public event System.EventHandler<FindGroupEventArgs> FoundGroup;

        #region 消息传递

        internal void HandleFoundDevice(object sender, List<FindDeviceResp> devices)
        {

            FoundDevice?.Invoke(sender, new FindDeviceEventArgs(devices));
        }
        internal void HandleFoundDevice(object sender, List<string> devices)
        {

            FoundDevice?.Invoke(sender, new FindDeviceEventArgs(devices));
        }

        internal void HandleFoundGroup(object sender, List<FindGroupingResp> groups)
        {

            FoundGroup?.Invoke(sender, new FindGroupEventArgs(groups));
        }

        #endregion

    }
}
