/*********
 * This message is used to publish the routing table for a device has been removed.
 **********/

using System;
using Foundation.Interfaces;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Counterpart of RouteAddedMessage, with the same node ID and GUID pair.
    /// </summary>
    public class RouteRemovedMessage
    {
        public ushort NodeID { get; set; }
        public GUID_BLOCK_TYPE Guid { get; set; }

        public RouteRemovedMessage() { }
    }
}
