/*********
 * This message is used to publish a node address conflict
 **********/


namespace HiQnetNetworkManager
{
    public class NodeAddressConflictMessage
    {
        /// <summary>
        /// Only the conflicting node address is carried, not the devices involved.
        /// </summary>
        public ushort NodeID { get; set; }

        public NodeAddressConflictMessage() { }
    }
}
