// Stand-in for the HidLibrary package, which no package registry serves here, with only the
// members ConnectionManager calls. No USB device exists on this machine: the "HID device" is the
// simulated handheld of the device stand-in (stubs/DeviceStandIn), reached over a local channel.
//
// The channel:
// - The stand-in's handheld listens on TCP 127.0.0.1, port from the environment variable
//   IDM_HID_PORT (default 55390).
// - A device path has the form "standin-hid:127.0.0.1:55390". HidDevices lists / gets the device
//   at that path when the port answers; HidDevice.OpenDevice connects.
// - Each HID report travels in both directions as [2-byte little-endian length L][L bytes: 1 byte
//   report id, then the report data]. Write sends the caller's buffer as one report (its first
//   byte is the report id); each report the handheld sends is handed to ReadReport / Read.
// - After connecting, the stand-in sends nothing until it gets a report.
// - ReadProduct asks for the product string with a report of id 0 (one zero data byte) on a
//   connection of its own; the handheld answers with one report of id 0 holding the string in UTF-16LE.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace HidLibrary
{
    public delegate void InsertedEventHandler();

    public delegate void RemovedEventHandler();

    public delegate void ReadReportCallback(HidReport report);

    /// <summary>One input report: its id and the bytes after it.</summary>
    public class HidReport
    {
        public HidReport(byte reportId, byte[] data)
        {
            ReportId = reportId;
            Data = data;
        }

        public byte ReportId { get; }

        public byte[] Data { get; }
    }

    /// <summary>The raw bytes of one input report, report id first; empty when none came in time.</summary>
    public class HidDeviceData
    {
        public HidDeviceData(byte[] data) { Data = data; }

        public byte[] Data { get; }
    }

    public static class HidDevices
    {
        public const string PathPrefix = "standin-hid:";

        /// <summary>The stand-in handheld, when its port (IDM_HID_PORT, default 55390) answers.</summary>
        public static IEnumerable<HidDevice> Enumerate()
        {
            string port = Environment.GetEnvironmentVariable("IDM_HID_PORT");
            HidDevice device = GetDevice(PathPrefix + "127.0.0.1:" + (string.IsNullOrEmpty(port) ? "55390" : port));
            return device == null ? new HidDevice[0] : new[] { device };
        }

        /// <summary>The device at a "standin-hid:host:port" path, or null when nothing answers there.</summary>
        public static HidDevice GetDevice(string devicePath)
        {
            if (!HidDevice.TryParsePath(devicePath, out string host, out int port)) return null;
            try
            {
                using (var probe = new TcpClient())
                {
                    IAsyncResult ar = probe.BeginConnect(host, port, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(1000)) return null;
                    probe.EndConnect(ar);
                }
            }
            catch (SocketException)
            {
                return null;
            }
            return new HidDevice(devicePath, host, port);
        }
    }

    public class HidDevice : IDisposable
    {
        private readonly string _host;
        private readonly int _port;
        private readonly object _lock = new object();
        private TcpClient _client;
        private NetworkStream _stream;
        private BlockingCollection<HidReport> _reports;
        private bool _monitor;

        internal HidDevice(string devicePath, string host, int port)
        {
            DevicePath = devicePath;
            _host = host;
            _port = port;
        }

        public string DevicePath { get; }

        public string Description => "HID device (stand-in handheld at " + _host + ":" + _port + ")";

        /// <summary>True from a successful OpenDevice until CloseDevice.</summary>
        public bool IsOpen { get; private set; }

        public event InsertedEventHandler Inserted;

        /// <summary>Raised, while MonitorDeviceEvents is on, when the handheld ends the channel.</summary>
        public event RemovedEventHandler Removed;

        /// <summary>Turning it on while the channel is up reports the device as present (Inserted).</summary>
        public bool MonitorDeviceEvents
        {
            get => _monitor;
            set
            {
                bool start = value && !_monitor;
                _monitor = value;
                if (start && _stream != null) Inserted?.Invoke();
            }
        }

        internal static bool TryParsePath(string path, out string host, out int port)
        {
            host = null;
            port = 0;
            if (path == null || !path.StartsWith(HidDevices.PathPrefix)) return false;
            string rest = path.Substring(HidDevices.PathPrefix.Length);
            int colon = rest.LastIndexOf(':');
            if (colon <= 0 || !int.TryParse(rest.Substring(colon + 1), out port)) return false;
            host = rest.Substring(0, colon);
            return true;
        }

        public void OpenDevice()
        {
            lock (_lock)
            {
                if (IsOpen) return;
                var client = new TcpClient();
                try
                {
                    client.Connect(_host, _port);
                }
                catch (SocketException)
                {
                    client.Close();
                    return;
                }
                client.NoDelay = true;
                _client = client;
                _stream = client.GetStream();
                _reports = new BlockingCollection<HidReport>();
                IsOpen = true;
                var reports = _reports;
                new Thread(() => ReadLoop(client, reports)) { IsBackground = true, Name = "HidDevice " + DevicePath }.Start();
            }
        }

        public void CloseDevice()
        {
            lock (_lock)
            {
                if (!IsOpen) return;
                IsOpen = false;
                _stream = null;
                _client.Close();
                _client = null;
                _reports.CompleteAdding();
            }
        }

        public void Dispose()
        {
            CloseDevice();
        }

        /// <summary>Sends data as one output report (data[0] is the report id).</summary>
        public bool Write(byte[] data)
        {
            NetworkStream stream = _stream;
            if (!IsOpen || stream == null || data == null || data.Length == 0 || data.Length > ushort.MaxValue) return false;
            var frame = new byte[data.Length + 2];
            frame[0] = (byte)data.Length;
            frame[1] = (byte)(data.Length >> 8);
            data.CopyTo(frame, 2);
            try
            {
                lock (stream)
                {
                    stream.Write(frame, 0, frame.Length);
                }
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
                return false;
            }
        }

        /// <summary>Waits for the next input report and hands it to callback on a worker thread.</summary>
        public void ReadReport(ReadReportCallback callback)
        {
            BlockingCollection<HidReport> reports = _reports;
            if (!IsOpen || reports == null) return;
            Task.Run(() =>
            {
                HidReport report;
                try
                {
                    report = reports.Take();
                }
                catch (InvalidOperationException)
                {
                    return; // the device was closed or the handheld left
                }
                callback(report);
            });
        }

        /// <summary>The next input report, report id first, or empty data after timeout milliseconds.</summary>
        public HidDeviceData Read(int timeout)
        {
            BlockingCollection<HidReport> reports = _reports;
            HidReport report = null;
            try
            {
                if (IsOpen && reports != null) reports.TryTake(out report, timeout);
            }
            catch (ObjectDisposedException)
            {
            }
            if (report == null) return new HidDeviceData(new byte[0]);
            var data = new byte[report.Data.Length + 1];
            data[0] = report.ReportId;
            report.Data.CopyTo(data, 1);
            return new HidDeviceData(data);
        }

        /// <summary>
        /// The product string (UTF-16LE) the handheld reports, asked on a short separate connection
        /// as a report with id 0 and answered by one report with id 0; false when nothing answers.
        /// </summary>
        public bool ReadProduct(out byte[] data)
        {
            data = new byte[0];
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(_host, _port);
                    client.ReceiveTimeout = 1000;
                    NetworkStream stream = client.GetStream();
                    stream.Write(new byte[] { 2, 0, 0, 0 }, 0, 4);
                    var header = new byte[2];
                    if (!ReadExactly(stream, header)) return false;
                    var body = new byte[header[0] | header[1] << 8];
                    if (body.Length == 0 || !ReadExactly(stream, body) || body[0] != 0) return false;
                    data = new byte[body.Length - 1];
                    Array.Copy(body, 1, data, 0, data.Length);
                    return true;
                }
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException)
            {
                return false;
            }
        }

        private void ReadLoop(TcpClient client, BlockingCollection<HidReport> reports)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                var header = new byte[2];
                while (ReadExactly(stream, header))
                {
                    int length = header[0] | header[1] << 8;
                    var body = new byte[length];
                    if (length == 0 || !ReadExactly(stream, body)) break;
                    var data = new byte[length - 1];
                    Array.Copy(body, 1, data, 0, data.Length);
                    reports.Add(new HidReport(body[0], data));
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
                // A closed channel ends the loop.
            }
            bool removed;
            lock (_lock)
            {
                removed = client == _client;
                if (removed)
                {
                    _stream = null;
                    reports.CompleteAdding();
                }
            }
            if (removed && _monitor) Removed?.Invoke();
        }

        private static bool ReadExactly(Stream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }
    }
}
