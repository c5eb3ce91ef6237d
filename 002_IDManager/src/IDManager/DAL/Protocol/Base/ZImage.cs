/*
 * Holds one image with its bank, type, format, timestamp and size. IsValidImage checks that the
 * pixel data fits the dimensions.
 */
namespace IDManager.DAL.Protocol.Base
{
    public class ZImage
    {
        public uint BankId;

        public Ixtelin.Reader.File.ImgType_E ImageType;

        public Ixtelin.Reader.File.ImgFormat_E ImageFormat;

        public ulong TimeStamp;
        public ushort Width;
        public ushort Height;

        public byte[] ImageData;

        public bool IsValidImage()
        {
            // Raw images must hold exactly one byte per pixel; for example, 640×480 needs 307200
            // bytes. Other formats pass whenever Width × Height is positive.
            if (ImageFormat == Ixtelin.Reader.File.ImgFormat_E.ImgFmtRaw)
                return ImageData.Length == 0 || (ImageData.Length != Width * Height) ? false : true;
            return (Width * Height > 0) ? true : false;
        }
    }
}
