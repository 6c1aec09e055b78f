using System;
using Foundation;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Stands in for HiQnetNetworkManager.AppShutdownMessage. The binding is by name only, so a
    /// rename breaks it at run time.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"HiQnetNetworkManager.AppShutdownMessage")]
    public class AppShutdownMessage_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        #region Class to support execution of private/internal methods

        /// <summary>A static version of PrivateObject used to access shadowed type's static members</summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        /// Static constructor to initialize the PrivateType object
        /// </summary>
        static AppShutdownMessage_Accessor()
        {
            // The assembly and type names must match exactly. A mismatch makes the type
            // initializer throw, and every later use fails.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType(@"HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", @"HiQnetNetworkManager.AppShutdownMessage");
        }
        #endregion

        #region Accessor constructor

        /// <summary>
        /// Shadow accessor constructor
        /// </summary>
        public AppShutdownMessage_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a)
        {
        }
        #endregion

        #region ShadowedType

        /// <summary>
        /// Returns the type being shadowed by the class AppShutdownMessage_Accessor
        /// </summary>
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                // This always returns the same shared static PrivateType.
                return m_privateType;
            }
        }
        #endregion

        #region AttachShadow()

        /// <summary>
        /// Attaches the Shadow to an instance accessing non public members marked with appropriate shadow attributes. 
        /// </summary>
        public static AppShutdownMessage_Accessor AttachShadow(object a)
        {
            // The given instance becomes the target of all later reflective calls made through
            // this accessor.
            return new AppShutdownMessage_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        #endregion
    }
}
