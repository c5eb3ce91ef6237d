using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol.Base;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace IDManager.Tests.Dal
{
    // The HID path of a USB handheld: commands out through the HidLibrary replacement, and what
    // comes back sorted by HidDataReceiver into replies, decoded codes and pictures. The handheld
    // is a loopback listener on the replacement's channel ([2-byte LE length][report]).
    [Collection("Dal")]
    public class HandheldTests : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

        public HandheldTests() => _listener.Start();

        public void Dispose()
        {
            try
            {
                CoreUIManager.Instance.Disconnect("HID1");
            }
            catch (InvalidOperationException)
            {
                // The device closes first; then the disconnect event reaches a device list that
                // has no window here (no BeginInvoke).
            }
            _listener.Stop();
        }

        // One message as 100-byte input reports: [02][n][symbology][payload][..][1 if more follows].
        private static void Send(Stream s, byte[] msg, string sym = null)
        {
            for (int at = 0; at < msg.Length; at += 93)
            {
                int n = Math.Min(93, msg.Length - at);
                byte[] frame = new byte[102];
                frame[0] = 100;
                frame[2] = 0x02;
                frame[3] = (byte)n;
                if (sym != null) Encoding.ASCII.GetBytes(sym, 0, 3, frame, 4);
                Array.Copy(msg, at, frame, 7, n);
                frame[101] = (byte)(at + n < msg.Length ? 1 : 0);
                s.Write(frame, 0, frame.Length);
            }
        }

        [Fact]
        public void HandheldRepliesCodesAndPicturesAreSorted()
        {
            int port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            var accepted = Task.Run(() =>
            {
                _listener.AcceptTcpClient().Close();   // the path probe of HidDevices.GetDevice
                return _listener.AcceptTcpClient();
            });
            Assert.True(Task.Run(() => CoreUIManager.Instance.Connect(DeviceConnections.ConnType_E.USB, "HID1",
                "standin-hid:127.0.0.1:" + port, DeviceConnections.USBType_E.Keyboard)).Result);
            Stream s = accepted.Result.GetStream();

            byte[] got = null, picture = null;
            string code = null;
            EventHandler<GlobalEvents.HidDataRecEventArgs> onData = (o, e) => { if (e.Data != null) got = e.Data; };
            EventHandler<GlobalEvents.HidDataRecEventArgs> onImage = (o, e) => picture = e.Data;
            EventHandler<GlobalEvents.HidResultEventArgs> onCode = (o, e) => code = e.Result;
            GlobalEvents.Instance.HidRecData += onData;
            GlobalEvents.Instance.HidRecImg += onImage;
            GlobalEvents.Instance.HidRptCode += onCode;
            try
            {
                Assert.True(CoreUIManager.Instance.WriteHidData(CommandBank.HidVersion()));
                byte[] report = new byte[102];
                for (int got2 = 0; got2 < report.Length;) got2 += s.Read(report, got2, report.Length - got2);
                Assert.Equal(new byte[] { 100, 0, 0xFD, 8 + 3, 0xFF, 0x4D, 0x0D }, report.Take(7));
                Assert.Equal("809004?.", Encoding.ASCII.GetString(report, 7, 8));

                byte[] reply = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("8070141000\x06", 12)));
                Send(s, reply);
                Send(s, Encoding.ASCII.GetBytes("HELLO-42"), "]Q1");
                byte[] bmp = new byte[300];
                bmp[0] = (byte)'B'; bmp[1] = (byte)'M'; BitConverter.GetBytes(bmp.Length).CopyTo(bmp, 2);
                Send(s, bmp);

                Assert.True(SpinWait.SpinUntil(() => picture != null && code != null && got != null, 5000));
                Assert.Equal(reply, got);
                Assert.Equal("HELLO-42", code);
                Assert.Equal(bmp, picture);
            }
            finally
            {
                GlobalEvents.Instance.HidRecData -= onData;
                GlobalEvents.Instance.HidRecImg -= onImage;
                GlobalEvents.Instance.HidRptCode -= onCode;
            }
        }
    }
}
