/*
 * Lets test code read the members of HiQnetNetworkManager.IDeviceModel on a wrapped object through
 * reflection. The static constructor resolves a PrivateType for the interface once, and
 * AttachShadow or the public constructor wraps a target in a PrivateObject. Each property then
 * forwards to that wrapper by invoking the matching get_ or set_ accessor by name, with explicit
 * parameter type arrays. Results come back as object and are cast to the declared type, so every
 * read reflects the target's current state and nothing is cached. AttributesReceived is the only
 * property that can also be written.
 */
namespace HiQnetNetworkManager {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Shadows = Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute;
    using Foundation.Interfaces;
    
    
    /// <summary>This class is intended to be used in unit testing, as it provides indirect access to
    /// internal members of the type HiQnetNetworkManager.IDeviceModel. If modifications are made to the class, please
    /// regenerate the shadowing code using the shadowing code generation tool.
    /// Please do not modify the contents of this class.</summary>
    public class IDeviceModel_Impl : BaseShadow, IDeviceModel_Accessor {
        
        #region Construction and Static Initialization
        
        /// <summary>Initializes a new instance of the IDeviceModel_Impl class</summary>
        public IDeviceModel_Impl(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        /// <summary>Prepares static members in preparation for use of shadowing.</summary>
        static IDeviceModel_Impl() {
            // The type is found by assembly display name and full type name. If either stops
            // matching the built assembly, lookup fails here, and the first use of this class
            // surfaces it as a TypeInitializationException.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.IDeviceModel");
        }
        #endregion
        
        #region Access to Static members
        
        /// <summary>
        /// Lets callers build their own PrivateObject against the same resolved interface type that
        /// AttachShadow uses.
        /// </summary>
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        #endregion
        
        /// <summary>
        /// Static, so one resolved type is shared by every instance of this class and is set before
        /// any instance or static member can run.
        /// </summary>
        protected static PrivateType m_privateType;
        
        /// <summary>Obtains wrapped object as production type so it can be assigned to a production typed variable</summary>
        public static IDeviceModel_Impl AttachShadow(object target) {
            // Passing m_privateType makes member lookups resolve against the interface type named
            // in the static constructor rather than only the target's runtime class.
            return new IDeviceModel_Impl(new PrivateObject(target, m_privateType));
        }
        
        /// <summary>Shadows the property IsLocked</summary>
        [Shadows("IsLocked")]
        public virtual bool IsLocked {
            // The suffix after @ matches the accessor's parameter count: 0 for every getter here
            // and 1 for the single setter.
            [Shadows("get_IsLocked@0")]
            get {
                // The empty type array selects the parameterless overload of get_IsLocked. Invoke
                // needs the arrays even when there are no arguments.
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // The boxed result is unboxed to bool. A null or differently typed return value
                // would throw here rather than yield a default.
                return ((bool)(m_privateObject.Invoke("get_IsLocked", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property NodeID</summary>
        [Shadows("NodeID")]
        public virtual ushort NodeID {
            [Shadows("get_NodeID@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // Unboxing needs the exact type ushort. A boxed int of the same value would raise
                // InvalidCastException, not convert.
                return ((ushort)(m_privateObject.Invoke("get_NodeID", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property NetworkID</summary>
        [Shadows("NetworkID")]
        public virtual byte NetworkID {
            [Shadows("get_NetworkID@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                return ((byte)(m_privateObject.Invoke("get_NetworkID", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property NetInfo</summary>
        [Shadows("NetInfo")]
        public virtual INetInfo NetInfo {
            [Shadows("get_NetInfo@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // This is a reference cast, so a null NetInfo passes through as null. An object
                // not implementing INetInfo throws InvalidCastException.
                return ((INetInfo)(m_privateObject.Invoke("get_NetInfo", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property AttributesReceived</summary>
        [Shadows("AttributesReceived")]
        public virtual bool AttributesReceived {
            // Of the accessors shadowed here, only this property has a setter. The getter and
            // setter each make their own reflective call.
            [Shadows("get_AttributesReceived@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                return ((bool)(m_privateObject.Invoke("get_AttributesReceived", paramTypes, paramValues)));
            }
            // The @1 marks the one-parameter set_AttributesReceived.
            [Shadows("set_AttributesReceived@1")]
            set {
                // One slot each for the parameter's type and value. The type entry lets Invoke
                // pick set_AttributesReceived(bool) even if other overloads exist.
                System.Type[] paramTypes = new System.Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(bool);
                paramValues[0] = ((bool)(value));
                // The return value is discarded because the setter returns void. The change lands
                // directly on the wrapped target, so later reads of AttributesReceived through any
                // wrapper of the same object see it.
                m_privateObject.Invoke("set_AttributesReceived", paramTypes, paramValues);
            }
        }
        
        /// <summary>Shadows the property SortableDeviceIPAddress</summary>
        [Shadows("SortableDeviceIPAddress")]
        public virtual uint SortableDeviceIPAddress {
            [Shadows("get_SortableDeviceIPAddress@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // Unboxed as uint, so the target's accessor must return exactly that type.
                return ((uint)(m_privateObject.Invoke("get_SortableDeviceIPAddress", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property SerialNumber</summary>
        [Shadows("SerialNumber")]
        public virtual System.Guid SerialNumber {
            [Shadows("get_SerialNumber@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // Guid is a value type, so a null result from the call throws on unboxing instead
                // of giving Guid.Empty.
                return ((System.Guid)(m_privateObject.Invoke("get_SerialNumber", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property MACAddress</summary>
        [Shadows("MACAddress")]
        public virtual MACAddressItem MACAddress {
            [Shadows("get_MACAddress@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // A null MACAddress comes back as null, since this is a reference cast.
                return ((MACAddressItem)(m_privateObject.Invoke("get_MACAddress", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property IsDHCP</summary>
        [Shadows("IsDHCP")]
        public virtual System.Nullable<bool> IsDHCP {
            [Shadows("get_IsDHCP@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // The cast to Nullable<bool> accepts either a boxed bool or null. Null becomes a
                // value with HasValue false rather than an exception, unlike the plain bool
                // getters.
                return ((System.Nullable<bool>)(m_privateObject.Invoke("get_IsDHCP", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property DeviceIPAddress</summary>
        [Shadows("DeviceIPAddress")]
        public virtual string DeviceIPAddress {
            [Shadows("get_DeviceIPAddress@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // The string getters pass null through unchanged. Callers comparing text should
                // allow for it.
                return ((string)(m_privateObject.Invoke("get_DeviceIPAddress", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property SubnetMask</summary>
        [Shadows("SubnetMask")]
        public virtual string SubnetMask {
            [Shadows("get_SubnetMask@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_SubnetMask", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property DefaultGateway</summary>
        [Shadows("DefaultGateway")]
        public virtual string DefaultGateway {
            [Shadows("get_DefaultGateway@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_DefaultGateway", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property HiQnetID</summary>
        [Shadows("HiQnetID")]
        public virtual string HiQnetID {
            [Shadows("get_HiQnetID@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_HiQnetID", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property SortableHiQnetID</summary>
        [Shadows("SortableHiQnetID")]
        public virtual ushort SortableHiQnetID {
            [Shadows("get_SortableHiQnetID@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                return ((ushort)(m_privateObject.Invoke("get_SortableHiQnetID", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property IsRandomID</summary>
        [Shadows("IsRandomID")]
        public virtual System.Nullable<bool> IsRandomID {
            [Shadows("get_IsRandomID@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // Like IsDHCP, a null result maps to HasValue false.
                return ((System.Nullable<bool>)(m_privateObject.Invoke("get_IsRandomID", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property DeviceName</summary>
        [Shadows("DeviceName")]
        public virtual string DeviceName {
            [Shadows("get_DeviceName@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // Fresh zero-length arrays are allocated on every read. Repeated access in a tight
                // test loop pays the full reflection cost each time.
                return ((string)(m_privateObject.Invoke("get_DeviceName", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property ContainerName</summary>
        [Shadows("ContainerName")]
        public virtual string ContainerName {
            [Shadows("get_ContainerName@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_ContainerName", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property SortableContainerPosition</summary>
        [Shadows("SortableContainerPosition")]
        public virtual ushort SortableContainerPosition {
            [Shadows("get_SortableContainerPosition@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // A ushort unbox like NodeID and SortableHiQnetID. Each of these three requires
                // that exact return type from the target.
                return ((ushort)(m_privateObject.Invoke("get_SortableContainerPosition", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property IsDirtyIsDHCP</summary>
        [Shadows("IsDirtyIsDHCP")]
        public virtual bool IsDirtyIsDHCP {
            // The IsDirty properties have no setters here, so tests can only read these flags and
            // must change them through the target's own members.
            [Shadows("get_IsDirtyIsDHCP@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                return ((bool)(m_privateObject.Invoke("get_IsDirtyIsDHCP", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property IsDirtyDeviceIPAddress</summary>
        [Shadows("IsDirtyDeviceIPAddress")]
        public virtual bool IsDirtyDeviceIPAddress {
            [Shadows("get_IsDirtyDeviceIPAddress@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // Reads the flag live from the target each time. Calling it before and after an
                // edit on the same wrapper shows the change without re-wrapping.
                return ((bool)(m_privateObject.Invoke("get_IsDirtyDeviceIPAddress", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property IsDirtySubnetMask</summary>
        [Shadows("IsDirtySubnetMask")]
        public virtual bool IsDirtySubnetMask {
            [Shadows("get_IsDirtySubnetMask@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                return ((bool)(m_privateObject.Invoke("get_IsDirtySubnetMask", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property IsDirtyDefaultGateway</summary>
        [Shadows("IsDirtyDefaultGateway")]
        public virtual bool IsDirtyDefaultGateway {
            [Shadows("get_IsDirtyDefaultGateway@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // As with the other bool getters, a null return from the invoked accessor fails at
                // unboxing.
                return ((bool)(m_privateObject.Invoke("get_IsDirtyDefaultGateway", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property IsDirtyHiQnetID</summary>
        [Shadows("IsDirtyHiQnetID")]
        public virtual bool IsDirtyHiQnetID {
            [Shadows("get_IsDirtyHiQnetID@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                return ((bool)(m_privateObject.Invoke("get_IsDirtyHiQnetID", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property IsDirtyDeviceName</summary>
        [Shadows("IsDirtyDeviceName")]
        public virtual bool IsDirtyDeviceName {
            [Shadows("get_IsDirtyDeviceName@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // Same zero-argument pattern. The accessor name passed to Invoke must match the
                // target's get_IsDirtyDeviceName exactly, since lookup is by string.
                return ((bool)(m_privateObject.Invoke("get_IsDirtyDeviceName", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the property IsDirtyVenueData</summary>
        [Shadows("IsDirtyVenueData")]
        public virtual bool IsDirtyVenueData {
            [Shadows("get_IsDirtyVenueData@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // Any exception thrown inside the target's getter is raised from this Invoke call.
                // The exact exception type it arrives as is decided by PrivateObject, not by this
                // class.
                return ((bool)(m_privateObject.Invoke("get_IsDirtyVenueData", paramTypes, paramValues)));
            }
        }
    }
}
