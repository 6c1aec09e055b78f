namespace HiQnetNetworkManager {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Shadows = Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute;
    
    
    /// <summary>This class is intended to be used in unit testing, as it provides indirect access to
    /// internal members of the type HiQnetNetworkManager.DeviceTransition. If modifications are made to the class, please
    /// regenerate the shadowing code using the shadowing code generation tool.
    /// Please do not modify the contents of this class.</summary>
    [Shadows("HiQnetNetworkManager.DeviceTransition")]
    public class DeviceTransition_Accessor : BaseShadow {
        
        #region Fields
        
        /// <summary>Shadows the field value__</summary>
        [Shadows("value__")]
        public int value__ {
            get {
                // Reads the integer behind the transition value; the unboxing cast requires the
                // enum's underlying type to be int.
                return ((int)(m_privateObject.GetField("value__")));
            }
            set {
                // No range check is made, so any integer, named or not, can be stored.
                m_privateObject.SetField("value__", ((int)(value)));
            }
        }
        #endregion
        
        #region Construction and Static Initialization
        
        /// <summary>Initializes a new instance of the DeviceTransition_Accessor class</summary>
        public DeviceTransition_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        /// <summary>Initializes a new instance of the DeviceTransition_Accessor class</summary>
        public DeviceTransition_Accessor() : 
                base(new PrivateObject(m_privateType.ReferencedType)) {
        }
        
        /// <summary>Prepares static members in preparation for use of shadowing.</summary>
        static DeviceTransition_Accessor() {
            // Resolution depends on the exact assembly name and version given here.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DeviceTransition");
        }
        #endregion
        
        #region Access to Static members
        
        /// <summary>Shadows the static field DiscoReceived</summary>
        [Shadows("DiscoReceived")]
        public static HiQnetNetworkManager.DeviceTransition DiscoReceived {
            get {
                // Members are looked up by name at run time, so renaming one in the production
                // enum breaks only this lookup, and only when it is run.
                return ((HiQnetNetworkManager.DeviceTransition)(m_privateType.GetStaticField("DiscoReceived")));
            }
        }
        
        /// <summary>Shadows the static field RouteAdded</summary>
        [Shadows("RouteAdded")]
        public static HiQnetNetworkManager.DeviceTransition RouteAdded {
            get {
                return ((HiQnetNetworkManager.DeviceTransition)(m_privateType.GetStaticField("RouteAdded")));
            }
        }
        
        /// <summary>Shadows the static field RouteRemoved</summary>
        [Shadows("RouteRemoved")]
        public static HiQnetNetworkManager.DeviceTransition RouteRemoved {
            get {
                return ((HiQnetNetworkManager.DeviceTransition)(m_privateType.GetStaticField("RouteRemoved")));
            }
        }
        
        /// <summary>Shadows the static field HiQnetAddressConflicted</summary>
        [Shadows("HiQnetAddressConflicted")]
        public static HiQnetNetworkManager.DeviceTransition HiQnetAddressConflicted {
            get {
                return ((HiQnetNetworkManager.DeviceTransition)(m_privateType.GetStaticField("HiQnetAddressConflicted")));
            }
        }
        
        /// <summary>Shadows the static field TCPConnectionMade</summary>
        [Shadows("TCPConnectionMade")]
        public static HiQnetNetworkManager.DeviceTransition TCPConnectionMade {
            get {
                return ((HiQnetNetworkManager.DeviceTransition)(m_privateType.GetStaticField("TCPConnectionMade")));
            }
        }
        
        /// <summary>Shadows the static field AttributesReceived</summary>
        [Shadows("AttributesReceived")]
        public static HiQnetNetworkManager.DeviceTransition AttributesReceived {
            get {
                return ((HiQnetNetworkManager.DeviceTransition)(m_privateType.GetStaticField("AttributesReceived")));
            }
        }
        #endregion
        
        /// <summary>
        /// Gives tests the resolved type for further reflection.
        /// </summary>
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        protected static PrivateType m_privateType;
        
        /// <summary>Obtains wrapped object as production type so it can be assigned to a production typed variable</summary>
        public static DeviceTransition_Accessor AttachShadow(object target) {
            return new DeviceTransition_Accessor(new PrivateObject(target, m_privateType));
        }
    }
}
