namespace HiQnetNetworkManager
{
    using System;
    using Foundation.Interfaces;
    
    /// <summary>
    /// Provides access to members of IDeviceModel.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.IDeviceModel")]
    public interface IDeviceModel_Accessor
    {
        #region Properties
        /// <summary>
        /// Provides access to property IsLocked.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsLocked")]
        bool IsLocked
        {
            // Read-only here: the shadowed interface shows only a getter, so there is no
            // "set_IsLocked@1" entry.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_IsLocked@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property NodeID.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NodeID")]
        ushort NodeID
        {
            // NodeID is a ushort, while HiQnetID below is a string. Tests comparing them must
            // convert one of them.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_NodeID@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property NetworkID.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NetworkID")]
        byte NetworkID
        {
            // A byte, so network IDs range from 0 to 255.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_NetworkID@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property NetInfo.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NetInfo")]
        INetInfo NetInfo
        {
            // INetInfo comes from Foundation.Interfaces, which is why that using directive
            // appears.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_NetInfo@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property AttributesReceived.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AttributesReceived")]
        bool AttributesReceived
        {
            // Unlike most members of this interface, this one has a setter. Tests can flag the
            // attributes as received without a real device reply.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_AttributesReceived@0")]
            get;
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_AttributesReceived@1")]
            set;
        }
        
        /// <summary>
        /// Provides access to property SortableDeviceIPAddress.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SortableDeviceIPAddress")]
        uint SortableDeviceIPAddress
        {
            // A uint sort key paired with the string DeviceIPAddress. Sorting on the string would
            // order "10.x" before "9.x".
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_SortableDeviceIPAddress@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property SerialNumber.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SerialNumber")]
        Guid SerialNumber
        {
            // The serial number is typed as a Guid, not a string or integer.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_SerialNumber@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property MACAddress.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MACAddress")]
        MACAddressItem MACAddress
        {
            // MACAddressItem is a project type. Tests get it as returned, with no conversion here.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_MACAddress@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property IsDHCP.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsDHCP")]
        Nullable<bool> IsDHCP
        {
            // Nullable, so three states are possible: true, false, or null when the value is not
            // known.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_IsDHCP@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property DeviceIPAddress.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeviceIPAddress")]
        string DeviceIPAddress
        {
            // Exposed as a string. Tests can compare it as text, while the sortable uint form is
            // used for ordering.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_DeviceIPAddress@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property SubnetMask.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SubnetMask")]
        string SubnetMask
        {
            // Also a string, unlike IDashboard's LocalSubnetMask, which is an IPAddress.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_SubnetMask@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property DefaultGateway.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DefaultGateway")]
        string DefaultGateway
        {
            // String form, matching DeviceIPAddress and SubnetMask.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_DefaultGateway@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property HiQnetID.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetID")]
        string HiQnetID
        {
            // Display form of the ID. SortableHiQnetID below carries the numeric ushort for
            // ordering.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_HiQnetID@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property SortableHiQnetID.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SortableHiQnetID")]
        ushort SortableHiQnetID
        {
            // Numeric counterpart of HiQnetID, with the same ushort range as NodeID.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_SortableHiQnetID@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property IsRandomID.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsRandomID")]
        Nullable<bool> IsRandomID
        {
            // Nullable like IsDHCP, so null is distinct from false.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_IsRandomID@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property DeviceName.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeviceName")]
        string DeviceName
        {
            // Read-only through this accessor. Only IsDirtyDeviceName reports whether it was
            // edited.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_DeviceName@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property ContainerName.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ContainerName")]
        string ContainerName
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_ContainerName@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property SortableContainerPosition.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SortableContainerPosition")]
        ushort SortableContainerPosition
        {
            // Sorting key for ContainerName's position, held as a ushort.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_SortableContainerPosition@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property IsDirtyIsDHCP.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsDirtyIsDHCP")]
        bool IsDirtyIsDHCP
        {
            // Each IsDirty flag tracks one editable field. There are no setters, so tests observe
            // dirty state but cannot force it.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_IsDirtyIsDHCP@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property IsDirtyDeviceIPAddress.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsDirtyDeviceIPAddress")]
        bool IsDirtyDeviceIPAddress
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_IsDirtyDeviceIPAddress@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property IsDirtySubnetMask.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsDirtySubnetMask")]
        bool IsDirtySubnetMask
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_IsDirtySubnetMask@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property IsDirtyDefaultGateway.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsDirtyDefaultGateway")]
        bool IsDirtyDefaultGateway
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_IsDirtyDefaultGateway@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property IsDirtyHiQnetID.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsDirtyHiQnetID")]
        bool IsDirtyHiQnetID
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_IsDirtyHiQnetID@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property IsDirtyDeviceName.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsDirtyDeviceName")]
        bool IsDirtyDeviceName
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_IsDirtyDeviceName@0")]
            get;
        }
        
        /// <summary>
        /// Provides access to property IsDirtyVenueData.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsDirtyVenueData")]
        bool IsDirtyVenueData
        {
            // Covers venue data as a whole, not a single field.
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_IsDirtyVenueData@0")]
            get;
        }
        #endregion
    }
}
