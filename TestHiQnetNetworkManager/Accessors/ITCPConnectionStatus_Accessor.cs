namespace HiQnetNetworkManager
{
    
    /// <summary>
    /// Provides access to members of ITCPConnectionStatus.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.ITCPConnectionStatus")]
    public interface ITCPConnectionStatus_Accessor
    {
        #region Methods
        /// <summary>
        /// Provides access to method TCPConnectionMade.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TCPConnectionMade@1")]
        bool TCPConnectionMade(
                    ushort nodeID
                    );
        #endregion
    }
}
