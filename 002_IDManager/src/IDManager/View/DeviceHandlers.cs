/*
 * Declares five event-handler signatures. Four of them carry DeviceInfoEventArgs, and
 * DeviceListClear carries plain EventArgs.
 */
using System;
using IDManager.DAL.Communicate;

namespace IDManager.View {
    public delegate void DeviceConnectHandler(object sender, DeviceInfoEventArgs e);
    public delegate void DeviceDisconnectHandler(object sender, DeviceInfoEventArgs e);
    public delegate void DeviceListClear(object sender, EventArgs e);
    public delegate void DeviceRemoveHandler(object sender, DeviceInfoEventArgs e);
    public delegate void SelectDeviceHandler(object sender, DeviceInfoEventArgs e);
}
