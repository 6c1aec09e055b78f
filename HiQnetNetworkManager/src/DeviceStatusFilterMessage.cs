/*********
This file contains the messsage used for signaling to the hiqnet device network to filter its displayed list.

The following filter messages are valid:
* All Devices
* All conflicts
* HiQnet conflict
* IP conflict
* Locked
* Discovering...
* Discovered
* DHCP / Auto IP

Yes using a stering for enum like this is gross, but the DeviceStatus is a bit field and it doesn't easily lend itself to directly polularing a combobox

**********/


namespace HiQnetNetworkManager
{
    /// <summary>
    /// The filter is plain text because the device status is a bit field and does not fit a
    /// combobox directly.
    /// </summary>
    public class DeviceStatusFilterMessage
    {
        public const string ALL_DEVICES = "All Devices";
        public const string HIQNET_CONFLICT = "HiQnet conflict";
        public const string IP_CONFLICT = "IP conflict";
        public const string ALL_CONFLICTS = "All conflicts";
        public const string LOCKED = "Locked";
        public const string DISCOVERING = "Discovering...";
        public const string DISCOVERED = "Discovered";
        public const string DHCP_AUTOIP = "DHCP / Auto IP";

        /// <summary>
        /// Meant to hold one of the constants above. They are the filter values themselves, so any
        /// comparison must use exactly the same wording.
        /// </summary>
        public string DeviceStatusFilter { get; set; }

        public DeviceStatusFilterMessage()
        {
        }
    }
}
