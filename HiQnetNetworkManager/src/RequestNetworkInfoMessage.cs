/*********
 * This message is used to publish the network info request message
 **********/

using System;
using Foundation.Interfaces;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Request side of NetworkInfoMessage. The target is named by node ID and GUID.
    /// </summary>
    public class RequestNetworkInfoMessage
    {
        public ushort NodeID { get; set; }
        public GUID_BLOCK_TYPE Guid { get; set; }

        public RequestNetworkInfoMessage() { }
    }
}
