/*********
 * This message is used to publish the DiscoInfo or DiscoInfoV2 attributes
 **********/

using System;
using Foundation.Interfaces;
using TELTANEX.VALRIBEX.Networking;
using Utilities;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// One shape serves both DiscoInfo and DiscoInfoV2 attributes.
    /// </summary>
    public class DiscoInfoMessage
    {
        public ushort Node { get; set; }

        /// <summary>
        /// Indicates how many node addresses beyond the local address are to be allocated from the network address space if the router's automatic address assignment is enabled.
        /// </summary>
        public byte Cost { get; set; }

        /// <summary>
        /// A GUID or UID, that uniquely identifies the device announced
        /// with this device discovery message.
        /// </summary>
        public GUID_BLOCK_TYPE Guid { get; set; }

        public uint MaxMessageSize { get; set; }

        /// <summary>
        /// ID of the network for which this discovery message is to be sent; 0 means "broadcast to all networks"
        /// </summary>
        public byte NetworkID { get; set; }

        /// <summary>
        /// The address the announcement came from, kept apart from the announced Node.
        /// </summary>
        public IQNetAddress Src { get; set; }

        /// <summary>
        /// The same interface type that UDPTransport.GetNetInfo returns for a node address.
        /// </summary>
        public INetInfo NetInfo { get; set; }

        public DiscoInfoMessage() { }
    }
}
