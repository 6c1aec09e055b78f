/*
 * Lets tests read and replace the Info property of DashboardInfoMessage, whose value is a
 * RescanNetworkMessage, without that property being public. The shadowed type is resolved once by
 * name in the static constructor, and AttachShadow wraps a live instance. Info forwards each get
 * and set to the compiler-named get_Info and set_Info methods through the wrapped PrivateObject.
 */
using System;
using Foundation;

namespace HiQnetNetworkManager
{
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"HiQnetNetworkManager.DashboardInfoMessage")]
    public class DashboardInfoMessage_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        #region Class to support execution of private/internal methods

        /// <summary>A static version of PrivateObject used to access shadowed type's static members</summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        /// Static constructor to initialize the PrivateType object
        /// </summary>
        static DashboardInfoMessage_Accessor()
        {
            // Runs once, before any static member or instance of this accessor is used, so
            // ShadowedType and AttachShadow never see an unset m_privateType.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType(@"HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", @"HiQnetNetworkManager.DashboardInfoMessage");
        }
        #endregion

        #region Accessor constructor

        /// <summary>
        /// Shadow accessor constructor
        /// </summary>
        public DashboardInfoMessage_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a)
        {
        }
        #endregion

        #region ShadowedType

        /// <summary>
        /// Returns the type being shadowed by the class DashboardInfoMessage_Accessor
        /// </summary>
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        #endregion

        #region AttachShadow()

        /// <summary>
        /// Attaches the Shadow to an instance accessing non public members marked with appropriate shadow attributes. 
        /// </summary>
        public static DashboardInfoMessage_Accessor AttachShadow(object a)
        {
            // Wraps the given instance rather than creating a new one, so values set through Info
            // apply to the same object the code under test holds.
            return new DashboardInfoMessage_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        #endregion

        #region Properties

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"Info")]
        public RescanNetworkMessage Info
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"get_Info@0")]
            get
            {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // The result is cast to the real RescanNetworkMessage type, not to
                // RescanNetworkMessage_Accessor. To reach its non-public members, a test would
                // pass it to RescanNetworkMessage_Accessor.AttachShadow.
                return ((RescanNetworkMessage)(this.m_privateObject.Invoke("get_Info", paramTypes, paramValues)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"set_Info@1")]
            set
            {
                System.Type[] paramTypes = new System.Type[1];
                object[] paramValues = new object[1];
                // Declaring the parameter type lets a null value still select set_Info, since a
                // null in paramValues carries no type of its own.
                paramTypes[0] = typeof(RescanNetworkMessage);
                paramValues[0] = value;
                this.m_privateObject.Invoke("set_Info", paramTypes, paramValues);
            }
        }
        #endregion
    }
}
