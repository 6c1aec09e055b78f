/*
 * Holds filter choices for a device list: selectable PC adapter addresses, fixed device status
 * options, the current pick of each, and a local HiQnet ID.
 */
using Caliburn.Micro;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// This is a view model for filter parameters.
    /// </summary>
    public class FilterParamsModel
    {
        public FilterParamsModel()
        {
            PCAdapterIPAddressList = new BindableCollection<string>();
            PCAdapterIPAddress = string.Empty;
            DeviceStatusFilterList = new BindableCollection<string> { "All Devices", "HiQnet conflict", "IP conflict", "All conflicts", "Locked", "Discovering...", "Discovered", "DHCP / Auto IP" };
            // Defaults to the first option, so a status filter is set before any choice is made.
            DeviceStatusFilter = DeviceStatusFilterList[0];
        }

        public BindableCollection<string> PCAdapterIPAddressList { get; private set; }

        public string PCAdapterIPAddress { get; set; }

        public BindableCollection<string> DeviceStatusFilterList { get; private set; }

        public string DeviceStatusFilter { get; set; }

        public ushort LocalHiQnetID { get; set; }
    }
}
