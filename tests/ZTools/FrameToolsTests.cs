using System.IO;
using System.Linq;
using Xunit;
using ZTools;

namespace IDManager.Tests.ZTools
{
    // ProtocolBase packs and checks every device frame with CheckSum (header: low byte of the sum
    // of the bytes after 5A 5A; data: low 16 bits, high byte first) and reads image headers with
    // Buffer in network byte order.
    public class FrameToolsTests
    {
        [Fact]
        public void HeaderAndDataChecksumsOfAFrame()
        {
            // TriggerImage(on): 5A 5A | 48 00 00 01 1F 00 00 00 02 | 6A | 08 01 | 00 09 | A5
            byte[] frame = { 0x5a, 0x5a, 0x48, 0x00, 0x00, 0x01, 0x1f, 0x00, 0x00, 0x00, 0x02, 0x6a, 0x08, 0x01, 0x00, 0x09, 0xa5 };
            Assert.Equal(frame[11], (byte)CheckSum.GetCheckSum(frame, 2, 9));
            uint data = CheckSum.GetCheckSum(frame, 12, 2);
            Assert.Equal(new byte[] { 0x00, 0x09 }, new[] { (byte)(data >> 8), (byte)data });
            // The data sum carries past one byte.
            Assert.Equal(0x2AD4u, CheckSum.GetCheckSum(Enumerable.Repeat((byte)0xff, 300).ToArray(), 0, 300) & 0xFFFF);
        }

        [Fact]
        public void ImageHeaderNumbersAreBigEndian()
        {
            // [2..5] timestamp, [7..8] width, [9..10] height, [11..14] length
            byte[] blob = { 1, 0, 0x00, 0x01, 0x02, 0x03, 0, 0x05, 0x00, 0x04, 0x00, 0x00, 0x14, 0x00, 0x00 };
            Assert.Equal(0x00010203u, Buffer.GetU32(blob, 2));
            Assert.Equal((ushort)1280, Buffer.GetU16(blob, 7));
            Assert.Equal((ushort)1024, Buffer.GetU16(blob, 9));
            Assert.Equal(1280u * 1024u, Buffer.GetU32(blob, 11));
        }

        [Fact]
        public void LoggerWritesBesideTheProgram()
        {
            string marker = "ztools-log-test " + System.Guid.NewGuid();
            Logger.Debug("{0} {1}", marker, 7);
            string text = string.Join("", Directory.GetFiles(Logger.LogFolder, "*.log")
                .Select(f => { using (var r = new StreamReader(new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) return r.ReadToEnd(); }));
            Assert.Contains(marker + " 7", text);
        }
    }
}
