// Part of DeviceStandIn (a stand-in for reader devices): the pictures a reader "takes". Each frame
// is a grey gradient shifted by the frame counter, with the counter's bits drawn as squares along
// the top, so consecutive frames differ.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DeviceStandIn
{
    public static class Images
    {
        /// <summary>8-bit grey pixels, row by row from the top.</summary>
        public static byte[] Grey(int width, int height, int counter)
        {
            var px = new byte[width * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    px[y * width + x] = (byte)((x + y + counter * 8) * 255 / (width + height));
            int cell = Math.Max(2, width / 32);
            for (int bit = 0; bit < 16 && (bit + 1) * cell <= width; bit++)
            {
                byte v = (byte)(((counter >> (15 - bit)) & 1) != 0 ? 255 : 0);
                for (int y = 0; y < cell && y < height; y++)
                    for (int x = bit * cell; x < (bit + 1) * cell; x++)
                        px[y * width + x] = v;
            }
            return px;
        }

        /// <summary>A BMP file (8 bits, grey palette) of the given pixels.</summary>
        public static byte[] Bmp(byte[] px, int width, int height)
        {
            int stride = (width + 3) & ~3, offset = 14 + 40 + 1024, size = offset + stride * height;
            var b = new byte[size];
            b[0] = (byte)'B'; b[1] = (byte)'M';
            Put(b, 2, size); Put(b, 10, offset);
            Put(b, 14, 40); Put(b, 18, width); Put(b, 22, height);
            b[26] = 1; b[28] = 8; Put(b, 34, stride * height); Put(b, 46, 256);
            for (int i = 0; i < 256; i++)
                b[54 + i * 4] = b[55 + i * 4] = b[56 + i * 4] = (byte)i;
            for (int y = 0; y < height; y++)   // BMP rows go bottom-up
                Array.Copy(px, (height - 1 - y) * width, b, offset + y * stride, width);
            return b;
        }

        public static byte[] Jpeg(byte[] bmp)
        {
            using (var img = Image.FromStream(new MemoryStream(bmp)))
            using (var ms = new MemoryStream())
            {
                img.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        static void Put(byte[] b, int at, int v)
        {
            b[at] = (byte)v; b[at + 1] = (byte)(v >> 8); b[at + 2] = (byte)(v >> 16); b[at + 3] = (byte)(v >> 24);
        }
    }
}
