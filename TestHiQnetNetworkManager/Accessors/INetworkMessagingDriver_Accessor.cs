namespace HiQnetNetworkManager
{
    using System.Net;
    
    /// <summary>
    /// Provides access to members of INetworkMessagingDriver.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.INetworkMessagingDriver")]
    public interface INetworkMessagingDriver_Accessor : ITCPConnectionStatus_Accessor, IApplyDeviceEdits_Accessor
    {
        #region Properties
        /// <summary>
        /// Provides access to property NetworkingStarted.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NetworkingStarted")]
        bool NetworkingStarted
        {
            // Getter only. The value changes through Startup and Shutdown below.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_NetworkingStarted@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property LocalHiQnetID.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LocalHiQnetID")]
        ushort LocalHiQnetID
        {
            // Read-only here, while IDashboard_Accessor exposes a setter for a property of the
            // same name.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LocalHiQnetID@0")]
            get;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Provides access to method Startup.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Startup@1")]
        void Startup(
                    IPAddress[] ipAddresses
                    );
        
        /// <summary>
        /// Provides access to method Shutdown.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Shutdown@0")]
        void Shutdown();
        #endregion
    }
}
