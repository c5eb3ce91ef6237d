using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace ZTools
{
    public static class ImageTool
    {
        /// <summary>
        /// Decodes an encoded image (JPEG, BMP, PNG ...). Returns null when the bytes are not an
        /// image. The result does not depend on the buffer or a stream staying alive.
        /// </summary>
        public static Image BytesToImage(byte[] data)
        {
            if (data == null || data.Length == 0)
                return null;
            try
            {
                using (MemoryStream ms = new MemoryStream(data))
                using (Image img = Image.FromStream(ms))
                {
                    return new Bitmap(img);
                }
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// Turns width x height bytes of 8-bit grey (row by row, no padding) into an 8 bpp
        /// bitmap with a grey palette. Returns null when the buffer is shorter than that.
        /// </summary>
        public static Bitmap ByteToGrayBitmap(byte[] data, int width, int height)
        {
            if (data == null || width <= 0 || height <= 0 || data.Length < width * height)
                return null;
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            ColorPalette palette = bmp.Palette;
            for (int i = 0; i < 256; i++)
            {
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            bmp.Palette = palette;
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            try
            {
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(data, y * width, bd.Scan0 + y * bd.Stride, width);
                }
            }
            finally
            {
                bmp.UnlockBits(bd);
            }
            return bmp;
        }

        /// <summary>A copy of the image with its transparent parts filled with the given colour.</summary>
        public static Bitmap ReplaceTransparency(Image img, Color background)
        {
            Bitmap bmp = new Bitmap(img.Width, img.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(background);
                g.DrawImage(img, 0, 0, img.Width, img.Height);
            }
            return bmp;
        }
    }
}
