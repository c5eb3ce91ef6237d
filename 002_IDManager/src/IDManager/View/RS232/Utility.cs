namespace IDManager.View.RS232
{
    internal static class Utility
    {
        /// <summary>
        /// True when both hex strings spell the same bytes: case and blanks are ignored.
        /// </summary>
        public static bool EqualsHexString(string a, string b)
        {
            return Normalize(a) == Normalize(b);
        }

        static string Normalize(string hex)
        {
            return (hex ?? string.Empty).Replace(" ", string.Empty).ToUpperInvariant();
        }
    }
}
