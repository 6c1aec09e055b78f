namespace HiQnetNetworkManager {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Shadows = Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute;
    
    
    /// <summary>This class is intended to be used in unit testing, as it provides indirect access to
    /// internal members of the type HiQnetNetworkManager.ITCPConnectionStatus. If modifications are made to the class, please
    /// regenerate the shadowing code using the shadowing code generation tool.
    /// Please do not modify the contents of this class.</summary>
    public class ITCPConnectionStatus_Impl : BaseShadow, ITCPConnectionStatus_Accessor {
        
        #region Construction and Static Initialization
        
        /// <summary>Initializes a new instance of the ITCPConnectionStatus_Impl class</summary>
        public ITCPConnectionStatus_Impl(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        /// <summary>Prepares static members in preparation for use of shadowing.</summary>
        static ITCPConnectionStatus_Impl() {
            // The interface is found by its name in an assembly with this exact identity; it
            // resolves when this type is first touched.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.ITCPConnectionStatus");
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
        public static ITCPConnectionStatus_Impl AttachShadow(object target) {
            // Wraps any object implementing the interface; calls dispatch through reflection on
            // the target.
            return new ITCPConnectionStatus_Impl(new PrivateObject(target, m_privateType));
        }
        
        /// <summary>Shadows the method TCPConnectionMade</summary>
        [Shadows("TCPConnectionMade@1")]
        public virtual bool TCPConnectionMade(ushort nodeID) {
            // One type slot and one value slot, to match the single ushort parameter.
            System.Type[] paramTypes = new System.Type[1];
            object[] paramValues = new object[1];
            // Declaring ushort picks the overload; with a wider integer type the method would not
            // be found.
            paramTypes[0] = typeof(ushort);
            paramValues[0] = ((ushort)(nodeID));
            // The bool result is unboxed, so a null return would throw.
            return ((bool)(m_privateObject.Invoke("TCPConnectionMade", paramTypes, paramValues)));
        }
    }
}
