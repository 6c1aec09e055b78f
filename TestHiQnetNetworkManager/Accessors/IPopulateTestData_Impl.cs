namespace HiQnetNetworkManager {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Shadows = Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute;
    
    
    /// <summary>This class is intended to be used in unit testing, as it provides indirect access to
    /// internal members of the type HiQnetNetworkManager.IPopulateTestData. If modifications are made to the class, please
    /// regenerate the shadowing code using the shadowing code generation tool.
    /// Please do not modify the contents of this class.</summary>
    public class IPopulateTestData_Impl : BaseShadow, IPopulateTestData_Accessor {
        
        #region Construction and Static Initialization
        
        /// <summary>Initializes a new instance of the IPopulateTestData_Impl class</summary>
        public IPopulateTestData_Impl(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        /// <summary>Prepares static members in preparation for use of shadowing.</summary>
        static IPopulateTestData_Impl() {
            // Resolves the interface by exact assembly identity when this type is first used.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.IPopulateTestData");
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
        public static IPopulateTestData_Impl AttachShadow(object target) {
            // The target must implement the interface; calls go straight to it by reflection.
            return new IPopulateTestData_Impl(new PrivateObject(target, m_privateType));
        }
        
        /// <summary>Shadows the method PopulateTestData</summary>
        [Shadows("PopulateTestData@0")]
        public virtual void PopulateTestData() {
            System.Type[] paramTypes = new System.Type[0];
            object[] paramValues = new object[0];
            // Takes no arguments and returns nothing, so the only effect is whatever the target
            // changes within itself.
            m_privateObject.Invoke("PopulateTestData", paramTypes, paramValues);
        }
    }
}
