using System.Net;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Is the interface to our tool bar control
    /// </summary>
    public interface IDashboard
    {
        /// <summary>
        /// Gets or sets the number of discovered devices that are found on the network
        /// </summary>
        int NumberDiscoveredDevices { get; set; }

        /// <summary>
        /// Gets or sets an array of DHCP server IP Addresses found on the network
        /// </summary>
        IPAddress[] DHCPServerIPAddress { get; set; }

        /// <summary>
        /// Gets or sets the HiQnetID of the device running this tool
        /// </summary>
        ushort LocalHiQnetID{ get; set; }

        /// <summary>
        /// Gets or sets the IP Address of the device running this tool
        /// </summary>
        IPAddress LocalIPAddress { get; set; }

        /// <summary>
        /// Gets or sets the subnet mask of the device that is running this tool
        /// </summary>
        IPAddress LocalSubnetMask { get; set; }
    }
}
