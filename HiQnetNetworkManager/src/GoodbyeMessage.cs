/*********
 * This message is used to publish the goodbye message
 **********/

using Foundation.Interfaces;
using TELTANEX.VALRIBEX.Networking;
using Utilities;

namespace HiQnetNetworkManager
{
    public class GoodbyeMessage
    {
        /// <summary>
        /// Carries only the sender's address, with no GUID or node ID.
        /// </summary>
        public IQNetAddress Src { get; set; }

        public GoodbyeMessage() { }
    }
}
