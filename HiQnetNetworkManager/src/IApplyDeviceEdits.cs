namespace HiQnetNetworkManager
{
    /// <summary>
    /// Exposes a method that applies the edits a user makes in DeviceDetails window.
    /// </summary>
    public interface IApplyDeviceEdits
    {
        /// <summary>
        /// Applies device edits to the specified device
        /// </summary>
        /// <param name="device">Device that needs to have its edits applied to the physical device.</param>
        void ApplyDeviceEdits( IDeviceModel device );
    }
}
