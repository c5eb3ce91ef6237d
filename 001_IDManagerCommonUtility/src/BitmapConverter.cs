namespace IDManager.CommonUtility
{
  using System;
  using System.Drawing;
  using System.Drawing.Imaging;
  using System.IO;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Bitmap converter.
  /// </summary>
  public static class BitmapConverter
  {
    #region Define

    /// <summary>
    /// Red component weighted value.
    /// </summary>
    private const float WEIGHT_RED = 0.298912f;
    /// <summary>
    /// Green component weighted value.
    /// </summary>
    private const float WEIGHT_GREEN = 0.586611f;
    /// <summary>
    /// Blue component weighted value.
    /// </summary>
    private const float WEIGHT_BLUE = 0.114478f;
    /// <summary>
    /// 8bit color number.
    /// </summary>
    private const int NUM_COLOR_8BIT = 256;

    /// <summary>
    /// BMP header type.
    /// </summary>
    private const ushort TYPE_BITMAP = 0x4D42;
    /// <summary>
    /// The number of bytes per color.
    /// </summary>
    private const uint SIZE_COLOR = 4;
    /// <summary>
    /// This uses COLOR_NUM_8BIT, declared below. Constants are resolved at compile time, so the
    /// order of declarations does not matter here.
    /// </summary>
    private const uint SIZE_PALETTE_8BIT = SIZE_COLOR * COLOR_NUM_8BIT;
    private const uint COLOR_NUM_8BIT = 256;
    /// <summary>
    /// The file header is 14 bytes, the info header 40, and the palette 1024 (256 entries x 4
    /// bytes), giving 1078 = 0x436.
    /// </summary>
    private const uint OFFBITS_8BIT = 0x436; //1024 + 54
    private const uint BITMAP_INFO_SIZE = 40;
    private const ushort BITMAP_BITCOUNT_8BIT = 8;

    #endregion

    #region Struct

    /// <summary>
    /// The structure describes type and layout of data in a DIB (device-independent bitmap).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private struct BitmapFileHeader
    {
      /// <summary>
      /// BMP header type, must be BM.
      /// </summary>
      public ushort type;
      /// <summary>
      /// Size of the file, in bytes..
      /// </summary>
      public uint size;
      /// <summary>
      /// Reserved; must be 0.
      /// </summary>
      public ushort reserved1;
      /// <summary>
      /// Reserved; must be 0.
      /// </summary>
      public ushort reserved2;
      /// <summary>
      /// Offset of image bits, in bytes.
      /// </summary>
      public uint offBits;
    }

    /// <summary>
    /// Define bitmap dimensions and color information.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private struct BitmapInfoHeader
    {
      /// <summary>
      /// header size, in bytes. Must be 40.
      /// </summary>
      public uint size;
      /// <summary>
      /// Number of columns.
      /// </summary>
      public int width;
      /// <summary>
      /// Number of rows.
      /// </summary>
      public int height;
      /// <summary>
      /// Number of planes, must be 1.
      /// </summary>
      public ushort planes;
      /// <summary>
      /// Color bit, must be 1, 4, 8, 16, 24 or 32.
      /// </summary>
      public ushort bitCount;
      /// <summary>
      /// Compression method, must be BI_RGB when image is uncompressed.
      /// </summary>
      public uint compression;
      /// <summary>
      /// Create image size in bytes. Can be setted 0 when image is uncompressed. 
      /// </summary>
      public uint sizeImage;
      /// <summary>
      /// Left at 0, meaning no resolution is recorded.
      /// </summary>
      public int xPelsPerMeter;
      public int yPelsPerMeter;
      /// <summary>
      /// The number of colors in color table.
      /// </summary>
      public uint colorUsed;
      /// <summary>
      /// The number of primary colors.
      /// </summary>
      public uint colorImportant;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Convert bitmap data.
    /// </summary>
    /// <param name="bitmap">bitmap</param>
    /// <param name="option">convert option</param>
    /// <returns>converted bitmap</returns>
    public static Bitmap Convert(Bitmap bitmap, BitmapConvertOption option)
    {
      // Returns null for an unknown option or a null source. Callers own and dispose the returned
      // bitmap.
      switch (option)
      {
        // GrayScale (8bit)
        case BitmapConvertOption.GrayScale8Bit:
          // The 24-bit grey bitmap is only an intermediate step. The indexed copy does not keep a
          // reference to it, so disposing it here is fine.
          using (Bitmap bmp = CreateGrayscaleBitmap(bitmap))
          {
            return CreateIndexedBitmap(bmp);
          }
        // GrayScale (24bit)
        case BitmapConvertOption.GrayScale24Bit:
          return CreateGrayscaleBitmap(bitmap);
        // TrueColor (24bit)
        case BitmapConvertOption.TrueColor24Bit:
          return CreateTrueColorBitmap(bitmap);
        // No conversion: a copy in the source's size.
        case BitmapConvertOption.None:
          return bitmap == null ? null : new Bitmap(bitmap);
        default:
          return null;
      }
    }

    #endregion

    #region Convert Private Methods

    /// <summary>
    /// Create Bitmap with TrueColor (24bit).
    /// </summary>
    /// <param name="bitmap">source bitmap</param>
    /// <returns>Bitmap</returns>
    private static Bitmap CreateTrueColorBitmap(Bitmap bitmap)
    {
      if (bitmap == null)
        return null;

      if (bitmap.Width <= 0 || bitmap.Height <= 0)
      {
        throw new ArgumentException("Invalid bitmap size.", "bitmap");
      }

      Rectangle rectangle = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
      Image tempImage;
      // Create new 24-bit bitmap.
      try
      {
        // Always drawn to 24-bit RGB, so alpha is lost and transparent areas come out black.
        tempImage = new Bitmap(rectangle.Width, rectangle.Height, PixelFormat.Format24bppRgb);
      }
      catch (ArgumentException)
      {
        return null;
      }

      if (tempImage == null)
        return null;

      // Create graphics from new image.
      try
      {
        using (Graphics g = Graphics.FromImage(tempImage))
        {
          // Draw to new image.
          g.DrawImage(bitmap, rectangle, 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel);
        }
      }
      catch (ArgumentNullException)
      {
        tempImage.Dispose();
        return null;
      }
      catch (Exception)
      {
        tempImage.Dispose();
        return null;
      }

      // Returns a copy made with Clone so that tempImage can be disposed. The copy
      // keeps the 24bpp format.
      Bitmap result = ((Bitmap)tempImage).Clone(rectangle, PixelFormat.Format24bppRgb);
      tempImage.Dispose();
      return result;
    }

    /// <summary>
    /// Create Bitmap with grayscale (24bit).
    /// </summary>
    /// <param name="bitmap">source bitmap</param>
    /// <returns>Bitmap</returns>
    private static Bitmap CreateGrayscaleBitmap(Bitmap bitmap)
    {
      if (bitmap == null)
        return null;

      if (bitmap.Width <= 0 || bitmap.Height <= 0)
      {
        throw new ArgumentException("Invalid bitmap size.", "bitmap");
      }

      // Every output channel gets the same luma-weighted sum of R, G and B, so the pixel becomes
      // grey. The weights add up to about 1, so white stays within 255.
      float[][] matrix = new float[][]
      {
        new float[] { WEIGHT_RED,    WEIGHT_RED,    WEIGHT_RED,    0, 0 },
        new float[] { WEIGHT_GREEN,  WEIGHT_GREEN,  WEIGHT_GREEN,  0, 0 },
        new float[] { WEIGHT_BLUE,   WEIGHT_BLUE,   WEIGHT_BLUE,   0, 0 },
        new float[] { 0,             0,             0,             1, 0 },
        new float[] { 0,             0,             0,             0, 1 }
      };

      ColorMatrix colorMatrix = new ColorMatrix(matrix);
      using (ImageAttributes ia = new ImageAttributes())
      {
        ia.SetColorMatrix(colorMatrix);
        Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
        // Create new grayscale image.
        Image tempImage;

        try
        {
          tempImage = new Bitmap(rect.Width, rect.Height, PixelFormat.Format24bppRgb);
        }
        catch (ArgumentException)
        {
          return null;
        }

        if (tempImage == null)
        {
          return null;
        }

        // Create graphics from new image.
        try
        {
          using (Graphics g = Graphics.FromImage(tempImage))
          {
            // Draw to new image.
            g.DrawImage(bitmap, rect, 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, ia);
          }
        }
        catch (ArgumentNullException)
        {
          tempImage.Dispose();
          return null;
        }
        catch (Exception)
        {
          tempImage.Dispose();
          return null;
        }

        // The copy keeps the 24bpp format. CreateIndexedBitmap derives the
        // pixel size from the stride.
        Bitmap result = ((Bitmap)tempImage).Clone(rect, PixelFormat.Format24bppRgb);
        tempImage.Dispose();
        return result;
      }
    }

    /// <summary>
    /// create indexed bitmap (grayscale 8bit).
    /// </summary>
    /// <param name="bitmap">grayscale bitmap</param>
    /// <returns>created bitmap</returns>
    private static Bitmap CreateIndexedBitmap(Bitmap bitmap)
    {
      if (bitmap == null)
        return null;

      if (bitmap.Width <= 0 || bitmap.Height <= 0)
      {
        throw new ArgumentException("Invalid bitmap size.", "bitmap");
      }

      // 24bitRGB(3byte)à8bitifalpha byte)ÌO[XP[à·é×½ßAC[Wì¬
      using (Bitmap bmp = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format8bppIndexed))
      {
        // pbgðO[XP[ÉÝè
        ColorPalette p = bmp.Palette;
        // Palette index i maps to grey level i, so each stored byte is used directly as its
        // brightness.
        for (int i = 0; i < NUM_COLOR_8BIT; i++)
          p.Entries[i] = Color.FromArgb(i, i, i);
        bmp.Palette = p;

        Rectangle r = new Rectangle(0, 0, bitmap.Width, bitmap.Height);

        // ¶bitmapbg
        BitmapData origData = bitmap.LockBits(r, ImageLockMode.ReadOnly, bitmap.PixelFormat);

        // 8bitbitmapbg
        BitmapData newData = bmp.LockBits(r, ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);

        // stride
        int origStride = origData.Stride;
        int newStride = newData.Stride;

        // Bytes per source pixel, estimated from the stride. Row padding can make this round wrong
        // for narrow images. For example, width 1 at 32bpp has a stride of 4, giving 4.
        int newPixelSize = origStride / bitmap.Width;
        int newSize = newStride * bitmap.Height;
        int origSize = origStride * bitmap.Height;

        byte[] origBytes = new byte[origSize];
        byte[] newBytes = new byte[newSize];

        // fBbNXñ æ¾µÄr ÉR
        Marshal.Copy(origData.Scan0, origBytes, 0, origSize);

        for (int y = 0; y < bitmap.Height; y++)
        {
          int newY = newStride * y;
          int origY = origStride * y;
          for (int x = 0; x < bitmap.Width; x++)
          {
            // Takes the first byte of each source pixel, which is blue in GDI+ order. This is
            // enough because all channels are equal in a grey image.
            newBytes[newY + x] = origBytes[origY + x * newPixelSize];
          }
        }

        Marshal.Copy(newBytes, 0, newData.Scan0, newSize);

        bitmap.UnlockBits(origData);
        bmp.UnlockBits(newData);

        // A BMP file is rebuilt by hand so GDI+ loads a true 8bpp greyscale image. The palette set
        // through bmp.Palette is not used here.
        byte[] bitmapFileHeader = ToBytes(CreateBitmapFileHeader(bitmap.Width, bitmap.Height));
        byte[] bitmapInfoHeader = ToBytes(CreateBitmapInfoHeader(bitmap.Width, bitmap.Height));
        byte[] palette = Create8bitGrayScalePalette();
        byte[] bitmapData = CreateBitmapData(bmp);

        if (bitmapData != null)
        {
          try
          {
            // The stream is not disposed. GDI+ requires the stream to stay open for as long as the
            // Bitmap built from it is in use.
            MemoryStream memoryStream = new MemoryStream();
            memoryStream.Write(bitmapFileHeader, 0, bitmapFileHeader.Length);
            memoryStream.Write(bitmapInfoHeader, 0, bitmapInfoHeader.Length);
            memoryStream.Write(palette, 0, palette.Length);
            memoryStream.Write(bitmapData, 0, bitmapData.Length);
            memoryStream.Position = 0;

            return new Bitmap(memoryStream);
          }
          catch (ArgumentNullException)
          {
          }
          catch (NotSupportedException)
          {
          }
          catch (ArgumentOutOfRangeException)
          {
          }
          catch (ArgumentException)
          {
          }
          catch (IOException)
          {
          }
          catch (ObjectDisposedException)
          {
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Create BitmapFileHeader.
    /// </summary>
    /// <param name="width">width</param>
    /// <param name="height">height</param>
    /// <returns>header</returns>
    private static BitmapFileHeader CreateBitmapFileHeader(int width, int height)
    {
      BitmapFileHeader header = new BitmapFileHeader();
      header.type = TYPE_BITMAP;
      header.offBits = OFFBITS_8BIT;
      // Width times height ignores the 4-byte row padding the bitmap data actually contains, so
      // this size is too small when the width is not a multiple of 4.
      header.size = header.offBits + (uint)(width * height);
      header.reserved1 = 0;
      header.reserved2 = 0;
      return header;
    }

    /// <summary>
    /// Create BitmapInfoHeader.
    /// </summary>
    /// <param name="width">width</param>
    /// <param name="height">height</param>
    /// <returns>header</returns>
    private static BitmapInfoHeader CreateBitmapInfoHeader(int width, int height)
    {
      BitmapInfoHeader header = new BitmapInfoHeader();
      header.size = BITMAP_INFO_SIZE;
      header.width = width;
      // A positive height means rows are stored bottom-up. CreateBitmapData flips the rows to
      // match.
      header.height = height;
      header.planes = 1;
      header.bitCount = BITMAP_BITCOUNT_8BIT;
      // 0 is BI_RGB, uncompressed, which allows sizeImage to be 0.
      header.compression = 0;  //LI¶³kf[^
      header.sizeImage = 0;
      header.xPelsPerMeter = 0;
      header.yPelsPerMeter = 0;
      header.colorUsed = 0;
      header.colorImportant = 0;
      return header;
    }

    /// <summary>
    /// Create 8 bit despction gray scale palette.
    /// </summary>
    /// <returns>byte array</returns>
    private static byte[] Create8bitGrayScalePalette()
    {
      // The entries are in blue, green, red, reserved order, with the reserved byte left at 0.
      byte[] palette = new byte[SIZE_PALETTE_8BIT];
      for (long i = 0; i < COLOR_NUM_8BIT; i++)
      {
        palette[i * SIZE_COLOR] = (byte)i;
        palette[i * SIZE_COLOR + 1] = (byte)i;
        palette[i * SIZE_COLOR + 2] = (byte)i;
        palette[i * SIZE_COLOR + 3] = 0x00;
      }

      return palette;
    }

    /// <summary>
    /// Create bitmap data.
    /// </summary>
    /// <param name="bitmap">bitmap</param>
    private static byte[] CreateBitmapData(Bitmap bitmap)
    {
      Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
      // The caller must pass an unlocked bitmap. CreateIndexedBitmap unlocks bmp before calling
      // here.
      BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadOnly, bitmap.PixelFormat);

      int stride = data.Stride;
      int size = stride * bitmap.Height;

      byte[] sourceBytes = new byte[size];
      byte[] bytes = new byte[size];

      Marshal.Copy(data.Scan0, sourceBytes, 0, size);

      for (int y = 0; y < bitmap.Height; y++)
      {
        // Writes source row y into destination row height-1-y, turning GDI+'s top-down rows into
        // BMP's bottom-up order. Padding bytes are copied as well.
        int toY = size - (stride * (y + 1));
        int fromY = stride * y;
        for (int x = 0; x < stride; x++)
        {
          bytes[toY + x] = sourceBytes[fromY + x];
        }
      }

      bitmap.UnlockBits(data);

      return bytes;
    }

    /// <summary>
    /// Convert struct to byte array.
    /// </summary>
    /// <param name="structure">A structure</param>
    /// <returns>modified from the unmanaged block</returns>
    private static byte[] ToBytes(object structure)
    {
      byte[] bytes = null;
      IntPtr buffer = IntPtr.Zero;
      try
      {
        // The struct is boxed. Pack = 1 gives 14 and 40 bytes, which match the on-disk header
        // sizes.
        buffer = Marshal.AllocHGlobal(Marshal.SizeOf(structure));

        Marshal.StructureToPtr(structure, buffer, false);

        bytes = new byte[Marshal.SizeOf(structure)];

        Marshal.Copy(buffer, bytes, 0, Marshal.SizeOf(structure));

        return bytes;
      }
      catch (ArgumentNullException)
      {
      }
      catch (ArgumentException)
      {
      }
      catch (OutOfMemoryException)
      {
      }
      finally
      {
        // Runs on every path, including the early return. FreeHGlobal on IntPtr.Zero does nothing,
        // so a failed allocation is handled.
        Marshal.FreeHGlobal(buffer);
      }

      return null;
    }

    #endregion

  }
}
