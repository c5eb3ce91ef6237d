namespace ZTools
{
    /// <summary>
    /// The checksum of the device frames: the sum of the bytes. The header checksum keeps the low
    /// 8 bits of it, the data checksum the low 16 bits.
    /// </summary>
    public static class CheckSum
    {
        public static uint GetCheckSum(byte[] buf, int offset, int count)
        {
            uint sum = 0;
            for (int i = offset; i < offset + count; i++)
            {
                sum += buf[i];
            }
            return sum;
        }
    }
}
