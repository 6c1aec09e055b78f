/*
 * Holds user-facing error texts and the label for the all-adapters choice as public static string
 * fields. They are neither const nor readonly, so they can be reassigned at run time. Several end
 * in a colon and a space so that a name can follow.
 */
using System;
#pragma warning disable 1591
namespace TELTANEX.VALRIBEX.Networking
{
    public class NetMessage
    {

        #region Error Strings
        // These would be better off in a resource file, but this is simpler for now
        public static String ERROR_STRING_LOADPREFERENCES = "Unable to load the preferences file";
        public static string ERROR_STRING_NETWORKCONFIG = "An error occurred while attempting to configure the networking preferences";
        public static string ERROR_STRING_OPENCOMPORT = "Error opening the following serial port: ";
        public static string ERROR_STRING_OPENUSB20 = "Error opening USB";
        public static string ERROR_STRING_OPENTCP = "Error opening the following Ethernet Interface: ";
		public static string ERROR_STRING_OPENPROXYTCP = "Error opening the following Proxy Connection: ";
		public static string G_ALL_ADAPTERS = "All Adapters";

		#endregion
    }
}
