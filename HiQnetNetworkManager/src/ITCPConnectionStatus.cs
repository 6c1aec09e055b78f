namespace HiQnetNetworkManager
{
    /// <summary>
    /// Exposes method that returns a value stating that a device has a TCP
    /// connection to a device.
    /// </summary>
    public interface ITCPConnectionStatus
    {
        /// <summary>
        /// Returns a value stating that a device has a TCP connection to us
        /// </summary>
        /// <param name="nodeID">The HiQnetID to other device</param>
        /// <returns>true if has a TCP connection</returns>
        bool TCPConnectionMade( ushort nodeID );
    }
}
