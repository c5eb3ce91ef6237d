// Stand-in for the iVision.UI library, which no package registry serves here: the two helpers the
// views call, a string list and the hex text of a byte array.
using System.Collections.Generic;
using System.Text;

namespace iVision.UI
{
    public class StringList : List<string>
    {
    }

    public static class ArrayEx
    {
        /// <summary>Upper-case hex digits of each byte, joined by separator.</summary>
        public static string ToHexString(this byte[] data, string separator = "")
        {
            if (data == null) return string.Empty;
            var sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                if (i > 0) sb.Append(separator);
                sb.Append(data[i].ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
