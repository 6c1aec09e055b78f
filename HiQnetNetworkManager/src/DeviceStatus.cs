using System.Linq;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Note that the first status in this enum, InitializingStatus, 
    /// is the device's status at construction time.
    /// 
    /// If you have to add a new device status to this list, 
    /// be sure to bump down the status to the bottom of the list.
    /// </summary>
    public enum DeviceStatus
    {
        /// <summary>
        /// Can only be this state when device inits
        /// </summary>
        InitializingStatus = 0,

        /// <summary>
        /// Represents IPConflictGUID in DB.txt
        /// </summary>
        IPConflictStatus,

        /// <summary>
        /// Represents HiQnetConflictGUID in DB.txt
        /// </summary>
        HiQnetConflictStatus,

        /// <summary>
        /// Represents LockedGUID in DB.txt
        /// </summary>
        LockedStatus,

        /// <summary>
        /// Represents StandardGUID in DB.txt
        /// </summary>
        DiscoveredStatus,

        /// <summary>
        /// Represents a device that is found on the network but who's DiscoveredStatus is not set.
        /// </summary>
        DiscoveringStatus,

        /// <summary>
        /// Used to state that we don't know where we get status from
        /// </summary>
        UnknownStatus
    }
}
