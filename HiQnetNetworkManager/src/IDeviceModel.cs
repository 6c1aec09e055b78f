using System;
using System.Linq;
using System.Net;
using Foundation.Interfaces;
using HiQnetNetworkManager.Converters;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// exposes the physical communication part of a device
    /// </summary>
    public interface IDeviceModel
    {
        #region Dashboard data that is represented in the column in the dashboard

        /// <summary>
        /// Returns the locked state - from LockStatus object
        /// </summary>
        bool IsLocked{ get; }

        /// <summary>
        /// If true, that indicates we received attribute information from this device.
        /// </summary>
        bool AttributesReceived { get; set; }

        /// <summary>
        /// Gets the sortable IPAddress Property
        /// </summary>
        uint SortableDeviceIPAddress { get; }

        /// <summary>
        /// Gets the sortable HiQnetID Property
        /// </summary>
        ushort SortableHiQnetID { get; }

        /// <summary>
        /// Gets the sortable Container Position Property
        /// </summary>
        ushort SortableContainerPosition { get; }


        /// <summary>
        /// Gets the serial number of our device
        /// </summary>
        Guid SerialNumber { get; }

        /// <summary>
        /// Gets an object that contains the type of network interface and errors counts
        /// </summary>
        INetInfo NetInfo { get; }

        /// <summary>
        /// Gets the mac address of the network interface
        /// </summary>
        MACAddressItem MACAddress { get; }

        /// <summary>
        /// Gets a flag stating if this device is using a DHCP server for its IP Addressing
        /// </summary>
        bool? IsDHCP { get; }

        /// <summary>
        /// Gets our device's IPAddress
        /// </summary>
        string DeviceIPAddress { get; }

        /// <summary>
        /// Gets our device's subnet mask
        /// </summary>
        string SubnetMask { get; }

        /// <summary>
        /// Gets our device's default gateway
        /// </summary>
        string DefaultGateway { get; }

        /// <summary>
        /// Gets our device's HIQNETID
        /// </summary>
        string HiQnetID { get; }

        /// <summary>
        /// Gets the node ID of the device
        /// </summary>
        ushort NodeID { get; }

        /// <summary>
        /// Gets the network ID of the device
        /// </summary>
        byte NetworkID { get; }


        /// <summary>
        /// Gets whether or not our HIQNETID is a random number
        /// </summary>
        bool? IsRandomID { get; }

        /// <summary>
        /// Gets our device's network Name
        /// </summary>
        string DeviceName { get; }

        /// <summary>
        /// Gets our container name that the network has determined that this device NEEDS to have
        /// </summary>
        string ContainerName { get; }

        #endregion

        /// <summary>
        /// Returns a flag stating the DHCP had been edited
        /// </summary>
        bool IsDirtyIsDHCP { get; }

        /// <summary>
        /// Returns a flag stating that the IPAddress has been edited
        /// </summary>
        bool IsDirtyDeviceIPAddress { get; }

        /// <summary>
        /// Returns a flag stating the SubnetMask has been edited
        /// </summary>
        bool IsDirtySubnetMask { get; }

        /// <summary>
        /// Returns a flag stating the DefaultGateway has been edited
        /// </summary>
        bool IsDirtyDefaultGateway { get; }

        /// <summary>
        /// Returns a flag stating the HiQnetID has been edited
        /// </summary>
        bool IsDirtyHiQnetID { get; }

        /// <summary>
        /// Returns a flag stating the DeviceName has been edited
        /// </summary>
        bool IsDirtyDeviceName { get; }

        /// <summary>
        /// Returns a flag stating that the venue data has been edited
        /// </summary>
        bool IsDirtyVenueData { get; }
    }
}
