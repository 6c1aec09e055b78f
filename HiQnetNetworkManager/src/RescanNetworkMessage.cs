/*********
 * This message is used to connect the network.
 * It holds the local hiqnet id of the network manager and the local ip address we are connected to.
 **********/

using System.Net;

namespace HiQnetNetworkManager
{
    public class RescanNetworkMessage
    {
        public ushort LocalHiQnetID { get; set; }
        /// <summary>
        /// The dashboard handler calls ToString on this without a null check, so it must be set.
        /// </summary>
        public IPAddress LocalIPAddress { get; set; }

        public RescanNetworkMessage() { }
    } 
}
