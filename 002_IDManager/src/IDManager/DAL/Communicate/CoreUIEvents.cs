/*
 * Relays device and group discovery and connect/disconnect notices from internal callers to public
 * events. Every raise goes through WrappedEventHandler, so an exception from a subscriber is
 * logged rather than passed back to the caller. Subscribers run synchronously on whatever thread
 * calls the Handle methods.
 */
using System;

namespace IDManager.DAL.Communicate
{
	public class CoreUIEvents
	{
		public event EventHandler<FindDeviceEventArgs> FoundDevice;
		public event EventHandler<FindGroupEventArgs> FoundGroup;
		public event EventHandler<DeviceInfoEventArgs> DeviceDisconnected;
		public event EventHandler<DeviceInfoEventArgs> DeviceConnected;
		internal void HandleFoundDevice(object sender, FindDeviceEventArgs resp)
		{
			WrappedEventHandler(() =>
			{
				FoundDevice?.Invoke(sender, resp);
			}, "FoundDevice", sender);
		}

		internal void HandleFoundGroup(object sender, FindGroupEventArgs resp)
		{
			WrappedEventHandler(() =>
			{
				FoundGroup?.Invoke(sender, resp);
			}, "FoundGroup", sender);
		}

		/// <summary>
		/// Only the serial number arrives here, and a new DeviceInfoEventArgs is built around it
		/// for each raise.
		/// </summary>
		internal void HandleDeviceDisconnected(object sender, string serialNum)
		{
			WrappedEventHandler(() =>
			{
				DeviceDisconnected?.Invoke(sender, new DeviceInfoEventArgs(serialNum));
			}, "DeviceDisconnected", sender);
		}
		internal void HandleDeviceConnected(object sender, string serialNum)
		{
			WrappedEventHandler(() =>
			{
				DeviceConnected?.Invoke(sender, new DeviceInfoEventArgs(serialNum));
			}, "DeviceConnected", sender);
		}
		/// <summary>
		/// If one subscriber throws, the later subscribers in that event's invocation list are not
		/// called. The log line puts the exception message and the handler name together with no
		/// separator.
		/// </summary>
		internal void WrappedEventHandler(Action action, string handler, object sender)
		{
			if (action != null)
			{
				try
				{
					action();
				}
				catch (Exception ex)
				{
					ZTools.Logger.Fatal($"Error:{ex.Message}{handler}");
				}
			}
		}
		public class StringEventArgs : EventArgs
		{
			public string Content;
			public StringEventArgs(string str) { Content = str; }
		}
	}
}
