namespace ZTools
{
    /// <summary>
    /// Reads unsigned numbers out of a byte buffer in network byte order (most significant byte
    /// first), the order the device frames use for their length fields.
    /// </summary>
    public static class Buffer
    {
        public static ushort GetU16(byte[] buf, int offset)
        {
            return (ushort)((buf[offset] << 8) | buf[offset + 1]);
        }

        public static uint GetU32(byte[] buf, int offset)
        {
            return ((uint)buf[offset] << 24) | ((uint)buf[offset + 1] << 16)
                | ((uint)buf[offset + 2] << 8) | buf[offset + 3];
        }
    }
}
