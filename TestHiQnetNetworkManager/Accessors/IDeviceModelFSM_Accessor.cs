namespace HiQnetNetworkManager
{
    
    /// <summary>
    /// Provides access to members of IDeviceModelFSM.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.IDeviceModelFSM")]
    public interface IDeviceModelFSM_Accessor
    {
        #region Methods
        /// <summary>
        /// Provides access to method Consume.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Consume@3")]
        DeviceStatus Consume(
                    DeviceStatus current, 
                    DeviceTransition transition, 
                    IDeviceModel device
                    );
        #endregion
    }
}
