namespace HiQnetNetworkManager
{
    /// <summary>
    /// Events that can move a device from one DeviceStatus to another; they are handed to
    /// IDeviceModelFSM.Consume, not applied to a status directly. Each member maps to an entry in
    /// DB.txt.
    /// </summary>
    public enum DeviceTransition
    {
        /// <summary>
        /// Represents the DiscoveredGUID in DB.txt
        /// </summary>
        DiscoReceived = 0,

        /// <summary>
        /// Represents the RouteAddedGUID in DB.txt
        /// </summary>
        RouteAdded,

        /// <summary>
        /// Represents the RouteRemovedGUID in DB.txt
        /// </summary>
        RouteRemoved,

        /// <summary>
        /// Represents the HiQnetAddressConflictedGUID in DB.txt
        /// </summary>
        HiQnetAddressConflicted,

        /// <summary>
        /// Represents the TCPConnectionMadeGUID in DB.txt
        /// </summary>
        TCPConnectionMade,

        /// <summary>
        /// Represents the AttributesRecievedGUID in DB.txt
        /// </summary>
        AttributesReceived
    }
}
