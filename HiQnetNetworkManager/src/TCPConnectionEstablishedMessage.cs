/*********
 * This message is used to publish the initiallization of a tcp connection with a device
 **********/

using System;
using Foundation.Interfaces;

namespace HiQnetNetworkManager
{
    public class TCPConnectionEstablishedMessage
    {
        /// <summary>
        /// A ushort node address. UDPTransport treats 65535 as not routable.
        /// </summary>
        public ushort NodeID { get; set; }
        public GUID_BLOCK_TYPE Guid { get; set; }
        public byte Cost { get; set; }

        public TCPConnectionEstablishedMessage() { }
    }
}
