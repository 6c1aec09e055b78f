/*
 * A plain settable holder of the values a dashboard shows: device count, DHCP servers found, local
 * HiQnet ID, IP address and subnet mask.
 */
using System.Net;

namespace HiQnetNetworkManager
{
    public class DashboardModel : IDashboard
    {
        public DashboardModel()
        {
        }


        public int NumberDiscoveredDevices
        {
            get;
            set;
        }

        /// <summary>
        /// An array, because more than one DHCP server may answer.
        /// </summary>
        public IPAddress[] DHCPServerIPAddress 
        {
            get; 
            set;
        }

        public ushort LocalHiQnetID
        {
            get;
            set;
        }

        public IPAddress LocalIPAddress 
        {
            get; 
            set;
        }

        public IPAddress LocalSubnetMask 
        {
            get; 
            set;
        }
    }
}
