using System;

namespace Utilities
{
    public static class MacAddress
    {
        /// <summary>
        /// The bytes as two-digit hex joined by the separator, e.g. "A0-B1-C2"; empty for null.
        /// </summary>
        public static string FormatMacAddress(byte[] mac, char separator)
        {
            if (mac == null)
                return string.Empty;
            return BitConverter.ToString(mac).Replace('-', separator);
        }
    }
}
