/*********
 * This message is used to publish that a route to a device has been added
 **********/

using System;
using Foundation.Interfaces;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Pairs with RouteRemovedMessage. Both name the device by node ID and GUID.
    /// </summary>
    public class RouteAddedMessage
    {
        public ushort NodeID { get; set; }
        public GUID_BLOCK_TYPE Guid { get; set; }

        public RouteAddedMessage() { }
    }
}
