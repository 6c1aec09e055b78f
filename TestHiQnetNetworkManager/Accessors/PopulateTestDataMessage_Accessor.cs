using System;
using Foundation;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Stands in for HiQnetNetworkManager.PopulateTestDataMessage in tests. The binding is by name
    /// only, so renaming or moving the target type breaks it at run time, not at compile time.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"HiQnetNetworkManager.PopulateTestDataMessage")]
    public class PopulateTestDataMessage_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        #region Class to support execution of private/internal methods

        /// <summary>A static version of PrivateObject used to access shadowed type's static members</summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        /// Static constructor to initialize the PrivateType object
        /// </summary>
        static PopulateTestDataMessage_Accessor()
        {
            // Looks the type up by assembly display name and full type name. If the loaded
            // assembly's identity differs, the static constructor throws, and every later use of
            // this class fails with TypeInitializationException.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType(@"HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", @"HiQnetNetworkManager.PopulateTestDataMessage");
        }
        #endregion

        #region Accessor constructor

        /// <summary>
        /// Shadow accessor constructor
        /// </summary>
        public PopulateTestDataMessage_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a)
        {
        }
        #endregion

        #region ShadowedType

        /// <summary>
        /// Returns the type being shadowed by the class PopulateTestDataMessage_Accessor
        /// </summary>
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                // One static PrivateType is shared by all instances, so this always returns the
                // same object.
                return m_privateType;
            }
        }
        #endregion

        #region AttachShadow()

        /// <summary>
        /// Attaches the Shadow to an instance accessing non public members marked with appropriate shadow attributes. 
        /// </summary>
        public static PopulateTestDataMessage_Accessor AttachShadow(object a)
        {
            // The given instance becomes the target of every later reflective call made through
            // the returned accessor.
            return new PopulateTestDataMessage_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        #endregion
    }
}
