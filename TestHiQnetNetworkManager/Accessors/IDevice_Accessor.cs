/*
 * Gives tests access to the four bool-returning operations of HiQnetNetworkManager.IDevice through
 * MSTest shadowing.
 */
namespace HiQnetNetworkManager
{
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.IDevice")]
    public interface IDevice_Accessor
    {
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ApplyEdits@1")]
        bool ApplyEdits(
                    IApplyDeviceEdits network
                    );
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RevertEdits@0")]
        bool RevertEdits();
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ClearContainerInfo@0")]
        bool ClearContainerInfo();
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Locate@1")]
        bool Locate(
                    bool on
                    );

    }
}
