/*********
 * This message is used to publish the DHCP server info
 **********/


namespace HiQnetNetworkManager
{
    public class DHCPServerMessage
    {
        /// <summary>
        /// Must not be null. The dashboard handler runs Select over it without a check.
        /// </summary>
        public DHCPInfo[] DhcpInfos { get; set; }

        public DHCPServerMessage() { }
    }
}
