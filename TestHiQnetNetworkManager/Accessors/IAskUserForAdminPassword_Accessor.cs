namespace HiQnetNetworkManager
{
    using HiQnetNetworkManager;
    
    /// <summary>
    /// Provides access to members of IAskUserForAdminPassword.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.IAskUserForAdminPassword")]
    public interface IAskUserForAdminPassword_Accessor
    {
        #region Methods
        /// <summary>
        /// Provides access to method AskUserForAdminPassword.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AskUserForAdminPassword@1")]
        bool AskUserForAdminPassword(
                    out string adminPassword
                    );
        #endregion
    }
}
