namespace HiQnetNetworkManager
{
    /// <summary>
    /// Turns the current status and an incoming transition into the next status; the device model
    /// is passed in so the result can also depend on device state.
    /// </summary>
    public interface IDeviceModelFSM
    {
        /// <summary>
        /// Is the only method in this class that will change a device's status.. All methods 
        /// in Device that need to change a device's status must call this method.
        /// </summary>
        /// <param name="current">current device status in the database</param>
        /// <param name="transition">the transition state</param>
        /// <returns>the state we are transitioning to</returns>
        DeviceStatus Consume( DeviceStatus current, DeviceTransition transition, IDeviceModel device );
    }
}
