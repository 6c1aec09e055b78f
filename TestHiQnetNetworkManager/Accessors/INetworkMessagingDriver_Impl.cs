namespace HiQnetNetworkManager {
    using System;
    using System.Net;
    using Foundation;
    using Foundation.Interfaces;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Shadows = Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute;
    
    
    /// <summary>This class is intended to be used in unit testing, as it provides indirect access to
    /// internal members of the type HiQnetNetworkManager.INetworkMessagingDriver. If modifications are made to the class, please
    /// regenerate the shadowing code using the shadowing code generation tool.
    /// Please do not modify the contents of this class.</summary>
    public class INetworkMessagingDriver_Impl : BaseShadow, INetworkMessagingDriver_Accessor, ITCPConnectionStatus_Accessor, IApplyDeviceEdits_Accessor {
        
        #region Construction and Static Initialization
        
        /// <summary>Initializes a new instance of the INetworkMessagingDriver_Impl class</summary>
        public INetworkMessagingDriver_Impl(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        /// <summary>Prepares static members in preparation for use of shadowing.</summary>
        static INetworkMessagingDriver_Impl() {
            // Binds to the driver interface by full assembly name; version and culture must match
            // exactly.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.INetworkMessagingDriver");
        }
        #endregion
        
        #region Access to Static members
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        #endregion
        
        protected static PrivateType m_privateType;
        
        /// <summary>Obtains wrapped object as production type so it can be assigned to a production typed variable</summary>
        public static INetworkMessagingDriver_Impl AttachShadow(object target) {
            // The target should implement the driver interface; the wrapper itself keeps no
            // connection state.
            return new INetworkMessagingDriver_Impl(new PrivateObject(target, m_privateType));
        }
        
        /// <summary>Shadows the property NetworkingStarted</summary>
        [Shadows("NetworkingStarted")]
        public virtual bool NetworkingStarted {
            [Shadows("get_NetworkingStarted@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                return ((bool)(m_privateObject.Invoke("get_NetworkingStarted", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the method Startup</summary>
        [Shadows("Startup@1")]
        public virtual void Startup(System.Net.IPAddress[] ipAddresses) {
            System.Type[] paramTypes = new System.Type[1];
            object[] paramValues = new object[1];
            // The array type, not the element type, is declared so the method taking an address
            // array is matched.
            paramTypes[0] = typeof(System.Net.IPAddress[]);
            // The array reference is passed as given; null or empty arrays reach the driver
            // unchanged.
            paramValues[0] = ((System.Net.IPAddress[])(ipAddresses));
            m_privateObject.Invoke("Startup", paramTypes, paramValues);
        }
        
        /// <summary>Shadows the method Shutdown</summary>
        [Shadows("Shutdown@0")]
        public virtual void Shutdown() {
            System.Type[] paramTypes = new System.Type[0];
            object[] paramValues = new object[0];
            // Runs on the same target as Startup, so tests can check NetworkingStarted before and
            // after.
            m_privateObject.Invoke("Shutdown", paramTypes, paramValues);
        }
        
        /// <summary>Shadows the property LocalHiQnetID</summary>
        [Shadows("LocalHiQnetID")]
        public virtual ushort LocalHiQnetID {
            [Shadows("get_LocalHiQnetID@0")]
            get {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                return ((ushort)(m_privateObject.Invoke("get_LocalHiQnetID", paramTypes, paramValues)));
            }
        }
        
        /// <summary>Shadows the method TCPConnectionMade</summary>
        [Shadows("TCPConnectionMade@1")]
        public virtual bool TCPConnectionMade(ushort nodeID) {
            System.Type[] paramTypes = new System.Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(ushort);
            paramValues[0] = ((ushort)(nodeID));
            // Same lookup as in the other connection-status wrapper; both reach the target's
            // single method of this name.
            return ((bool)(m_privateObject.Invoke("TCPConnectionMade", paramTypes, paramValues)));
        }
        
        /// <summary>Shadows the method ApplyDeviceEdits</summary>
        [Shadows("ApplyDeviceEdits@1")]
        public virtual void ApplyDeviceEdits(IDeviceModel device) {
            System.Type[] paramTypes = new System.Type[1];
            object[] paramValues = new object[1];
            // The declared type is the interface, so the method is matched by that signature
            // whatever concrete model is passed.
            paramTypes[0] = typeof(IDeviceModel);
            paramValues[0] = ((IDeviceModel)(device));
            m_privateObject.Invoke("ApplyDeviceEdits", paramTypes, paramValues);
        }
    }
}
