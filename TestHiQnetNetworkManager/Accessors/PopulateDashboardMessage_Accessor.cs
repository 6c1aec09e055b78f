using System;
using Foundation;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Stands in for HiQnetNetworkManager.PopulateDashboardMessage. The link to the type is by name
    /// only, so a rename breaks it at run time rather than at compile time.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"HiQnetNetworkManager.PopulateDashboardMessage")]
    public class PopulateDashboardMessage_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        #region Class to support execution of private/internal methods

        /// <summary>A static version of PrivateObject used to access shadowed type's static members</summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        /// Static constructor to initialize the PrivateType object
        /// </summary>
        static PopulateDashboardMessage_Accessor()
        {
            // The assembly display name must match the loaded assembly. Otherwise every use of
            // this accessor throws TypeInitializationException.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType(@"HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", @"HiQnetNetworkManager.PopulateDashboardMessage");
        }
        #endregion

        #region Accessor constructor

        /// <summary>
        /// Shadow accessor constructor
        /// </summary>
        public PopulateDashboardMessage_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a)
        {
        }
        #endregion

        #region ShadowedType

        /// <summary>
        /// Returns the type being shadowed by the class PopulateDashboardMessage_Accessor
        /// </summary>
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                // The same static PrivateType is returned for all instances.
                return m_privateType;
            }
        }
        #endregion

        #region AttachShadow()

        /// <summary>
        /// Attaches the Shadow to an instance accessing non public members marked with appropriate shadow attributes. 
        /// </summary>
        public static PopulateDashboardMessage_Accessor AttachShadow(object a)
        {
            // Wraps the given instance. It should be a PopulateDashboardMessage, because all
            // reflective calls go through it.
            return new PopulateDashboardMessage_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        #endregion
    }
}
