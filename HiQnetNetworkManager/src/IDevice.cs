namespace HiQnetNetworkManager
{
    /// <summary>
    /// Actions a user can take on a single device. Every method but Locate returns true on success,
    /// so callers should check the result before they refresh views or clear edit state.
    /// </summary>
    public interface IDevice
    {
        /// <summary>
        /// Applies the edits that have been made to this device.
        /// </summary>
        /// <param name="network">network driver</param>
        /// <returns>true if success</returns>
        bool ApplyEdits( IApplyDeviceEdits network );

        /// <summary>
        /// Reverts any edits that have been made to this device
        /// </summary>
        /// <returns>true if success</returns>
        bool RevertEdits();

        /// <summary>
        /// Clears the container name and position. Should only be called by derived
        /// device controllers
        /// </summary>
        /// <returns>true if success</returns>
        bool ClearContainerInfo();

        /// <summary>
        /// Locates a device on the network
        /// </summary>
        /// <param name="on">flag to turn locate on or off</param>
        bool Locate( bool on );
    }
}
