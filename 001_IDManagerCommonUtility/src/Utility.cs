using System;

namespace IDManager.CommonUtility
{
    /// <summary>
    /// Helpers for the settings panels.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Whether two hex strings name the same bytes: "0d0a" equals "0D0A", null equals "".
        /// </summary>
        public static bool EqualsHexString(string hex1, string hex2)
        {
            return string.Equals(hex1 ?? string.Empty, hex2 ?? string.Empty, StringComparison.OrdinalIgnoreCase);
        }
    }
}
