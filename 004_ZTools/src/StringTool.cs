using System.Text;

namespace ZTools
{
    public static class StringTool
    {
        /// <summary>
        /// Readable text of received bytes: printable ASCII as it is, every other byte as its hex
        /// code in angle brackets, e.g. "OK&lt;0D&gt;&lt;0A&gt;".
        /// </summary>
        public static string GetDisplayTextOfBuffer(byte[] data)
        {
            if (data == null)
                return "";
            StringBuilder sb = new StringBuilder(data.Length);
            foreach (byte b in data)
            {
                if (b >= 0x20 && b < 0x7F)
                    sb.Append((char)b);
                else
                    sb.Append('<').Append(b.ToString("X2")).Append('>');
            }
            return sb.ToString();
        }
    }

    public static class StringEx
    {
        public static bool IsNullOrEmpty(string s)
        {
            return string.IsNullOrEmpty(s);
        }
    }
}
