namespace HiQnetNetworkManager
{
    
    /// <summary>
    /// Provides access to members of IPopulateTestData.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.IPopulateTestData")]
    public interface IPopulateTestData_Accessor
    {
        #region Methods
        /// <summary>
        /// Provides access to method PopulateTestData.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PopulateTestData@0")]
        void PopulateTestData();
        #endregion
    }
}
