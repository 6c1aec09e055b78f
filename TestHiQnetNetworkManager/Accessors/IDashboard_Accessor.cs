/*
 * Lets test code read and write the dashboard's network settings and discovered-device count
 * through MSTest shadowing. The interface, each property and each accessor carry a
 * ShadowingAttribute naming the HiQnetNetworkManager.IDashboard member they stand for. Getters and
 * setters are tagged one by one, so each property maps to both its get_ and set_ accessor methods.
 * The number after @ matches each accessor's parameter count: 0 for getters and 1 for setters.
 */
namespace HiQnetNetworkManager
{
    using System.Net;
    
    /// <summary>
    /// Provides access to members of IDashboard.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.IDashboard")]
    public interface IDashboard_Accessor
    {
        #region Properties
        /// <summary>
        /// Provides access to property NumberDiscoveredDevices.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NumberDiscoveredDevices")]
        int NumberDiscoveredDevices
        {
            // Maps to get_NumberDiscoveredDevices, which takes no argument.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_NumberDiscoveredDevices@0")]
            get;
            // Maps to the setter, which takes the new count as its one argument.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_NumberDiscoveredDevices@1")]
            set;
        }
        
        /// <summary>
        /// Provides access to property DHCPServerIPAddress.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DHCPServerIPAddress")]
        IPAddress[] DHCPServerIPAddress
        {
            // Being an array, the property can hold several DHCP server addresses at once.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_DHCPServerIPAddress@0")]
            get;
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_DHCPServerIPAddress@1")]
            set;
        }
        
        /// <summary>
        /// Provides access to property LocalHiQnetID.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LocalHiQnetID")]
        ushort LocalHiQnetID
        {
            // As a ushort, the ID ranges from 0 to 65535.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LocalHiQnetID@0")]
            get;
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LocalHiQnetID@1")]
            set;
        }
        
        /// <summary>
        /// Provides access to property LocalIPAddress.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LocalIPAddress")]
        IPAddress LocalIPAddress
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LocalIPAddress@0")]
            get;
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LocalIPAddress@1")]
            set;
        }
        
        /// <summary>
        /// Provides access to property LocalSubnetMask.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LocalSubnetMask")]
        IPAddress LocalSubnetMask
        {
            // The mask is typed as an IPAddress, the same type as LocalIPAddress.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LocalSubnetMask@0")]
            get;
            // Writes the mask through the shadowed set_LocalSubnetMask.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LocalSubnetMask@1")]
            set;
        }
        #endregion
    }
}
