namespace HiQnetNetworkManager {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Shadows = Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute;
    
    
    /// <summary>This class is intended to be used in unit testing, as it provides indirect access to
    /// internal members of the type HiQnetNetworkManager.DeviceStatus. If modifications are made to the class, please
    /// regenerate the shadowing code using the shadowing code generation tool.
    /// Please do not modify the contents of this class.</summary>
    [Shadows("HiQnetNetworkManager.DeviceStatus")]
    public class DeviceStatus_Accessor : BaseShadow {
        
        #region Fields
        
        /// <summary>Shadows the field value__</summary>
        [Shadows("value__")]
        public int value__ {
            get {
                // The enum's backing value is read by the field name the runtime gives every enum,
                // and the result is unboxed as int, so an enum with a different underlying type
                // would throw here.
                return ((int)(m_privateObject.GetField("value__")));
            }
            set {
                // Writes the raw number, so a value outside the defined members can be stored
                // without any check.
                m_privateObject.SetField("value__", ((int)(value)));
            }
        }
        #endregion
        
        #region Construction and Static Initialization
        
        /// <summary>Initializes a new instance of the DeviceStatus_Accessor class</summary>
        public DeviceStatus_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        /// <summary>Initializes a new instance of the DeviceStatus_Accessor class</summary>
        public DeviceStatus_Accessor() : 
                base(new PrivateObject(m_privateType.ReferencedType)) {
        }
        
        /// <summary>Prepares static members in preparation for use of shadowing.</summary>
        static DeviceStatus_Accessor() {
            // Binds to the enum by its full assembly name; the version and culture must match the
            // loaded production assembly exactly.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DeviceStatus");
        }
        #endregion
        
        #region Access to Static members
        
        /// <summary>Shadows the static field InitializingStatus</summary>
        [Shadows("InitializingStatus")]
        public static HiQnetNetworkManager.DeviceStatus InitializingStatus {
            get {
                // Each named member is read as a static field of the enum and cast back to the
                // production enum type, so tests get real enum values to compare with.
                return ((HiQnetNetworkManager.DeviceStatus)(m_privateType.GetStaticField("InitializingStatus")));
            }
        }
        
        /// <summary>Shadows the static field IPConflictStatus</summary>
        [Shadows("IPConflictStatus")]
        public static HiQnetNetworkManager.DeviceStatus IPConflictStatus {
            get {
                return ((HiQnetNetworkManager.DeviceStatus)(m_privateType.GetStaticField("IPConflictStatus")));
            }
        }
        
        /// <summary>Shadows the static field HiQnetConflictStatus</summary>
        [Shadows("HiQnetConflictStatus")]
        public static HiQnetNetworkManager.DeviceStatus HiQnetConflictStatus {
            get {
                return ((HiQnetNetworkManager.DeviceStatus)(m_privateType.GetStaticField("HiQnetConflictStatus")));
            }
        }
        
        /// <summary>Shadows the static field LockedStatus</summary>
        [Shadows("LockedStatus")]
        public static HiQnetNetworkManager.DeviceStatus LockedStatus {
            get {
                return ((HiQnetNetworkManager.DeviceStatus)(m_privateType.GetStaticField("LockedStatus")));
            }
        }
        
        /// <summary>Shadows the static field DiscoveredStatus</summary>
        [Shadows("DiscoveredStatus")]
        public static HiQnetNetworkManager.DeviceStatus DiscoveredStatus {
            get {
                return ((HiQnetNetworkManager.DeviceStatus)(m_privateType.GetStaticField("DiscoveredStatus")));
            }
        }
        
        /// <summary>Shadows the static field DiscoveringStatus</summary>
        [Shadows("DiscoveringStatus")]
        public static HiQnetNetworkManager.DeviceStatus DiscoveringStatus {
            get {
                return ((HiQnetNetworkManager.DeviceStatus)(m_privateType.GetStaticField("DiscoveringStatus")));
            }
        }
        
        /// <summary>Shadows the static field UnknownStatus</summary>
        [Shadows("UnknownStatus")]
        public static HiQnetNetworkManager.DeviceStatus UnknownStatus {
            get {
                return ((HiQnetNetworkManager.DeviceStatus)(m_privateType.GetStaticField("UnknownStatus")));
            }
        }
        #endregion
        
        /// <summary>
        /// Exposes the resolved enum type for tests that need reflection beyond the listed members.
        /// </summary>
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Shared by all instances and set once in the static constructor.
        /// </summary>
        protected static PrivateType m_privateType;
        
        /// <summary>Obtains wrapped object as production type so it can be assigned to a production typed variable</summary>
        public static DeviceStatus_Accessor AttachShadow(object target) {
            // The target should be a boxed value of this enum; a value of another type fails when
            // a member is read.
            return new DeviceStatus_Accessor(new PrivateObject(target, m_privateType));
        }
    }
}
