/*
 * Exposes to tests the non-public string property DeviceStatusFilter of DeviceStatusFilterMessage,
 * plus a set of static string fields on the same type, all reached by reflection. Instance access
 * goes through the PrivateObject built by AttachShadow. The static fields are read through the
 * shared PrivateType created in the static constructor, so they work without any instance. Each
 * read is a fresh reflection call and nothing is cached here, so a test sees the field's current
 * value.
 */
using System;
using Foundation;

namespace HiQnetNetworkManager
{
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"HiQnetNetworkManager.DeviceStatusFilterMessage")]
    public class DeviceStatusFilterMessage_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        #region Class to support execution of private/internal methods

        /// <summary>A static version of PrivateObject used to access shadowed type's static members</summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        /// Static constructor to initialize the PrivateType object
        /// </summary>
        static DeviceStatusFilterMessage_Accessor()
        {
            // The type is named by its full string name, so this accessor still compiles if the
            // real type is renamed; the failure appears at run time when this line executes.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType(@"HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", @"HiQnetNetworkManager.DeviceStatusFilterMessage");
        }
        #endregion

        #region Accessor constructor

        /// <summary>
        /// Shadow accessor constructor
        /// </summary>
        public DeviceStatusFilterMessage_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a)
        {
        }
        #endregion

        #region ShadowedType

        /// <summary>
        /// Returns the type being shadowed by the class DeviceStatusFilterMessage_Accessor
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
        public static DeviceStatusFilterMessage_Accessor AttachShadow(object a)
        {
            // The parameter is typed object, so the compiler does not catch a mismatch with the
            // shadowed type.
            return new DeviceStatusFilterMessage_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        #endregion

        #region Properties

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"DeviceStatusFilter")]
        public string DeviceStatusFilter
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"get_DeviceStatusFilter@0")]
            get
            {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // Invoke returns object, and the cast to string passes null through unchanged, so
                // a null filter comes back as null rather than failing.
                return ((string)(this.m_privateObject.Invoke("get_DeviceStatusFilter", paramTypes, paramValues)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"set_DeviceStatusFilter@1")]
            set
            {
                System.Type[] paramTypes = new System.Type[1];
                object[] paramValues = new object[1];
                // The explicit string parameter type is what lets a null filter still be matched
                // to set_DeviceStatusFilter.
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                this.m_privateObject.Invoke("set_DeviceStatusFilter", paramTypes, paramValues);
            }
        }
        #endregion

        #region Helpers

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"ALL_DEVICES")]
        public static string ALL_DEVICES
        {
            get
            {
                // GetStaticField reads the field by name on the type itself, so these helpers need
                // no instance and can be used before AttachShadow is ever called.
                return ((string)(m_privateType.GetStaticField("ALL_DEVICES")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"HIQNET_CONFLICT")]
        public static string HIQNET_CONFLICT
        {
            get
            {
                return ((string)(m_privateType.GetStaticField("HIQNET_CONFLICT")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"IP_CONFLICT")]
        public static string IP_CONFLICT
        {
            get
            {
                return ((string)(m_privateType.GetStaticField("IP_CONFLICT")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"ALL_CONFLICTS")]
        public static string ALL_CONFLICTS
        {
            get
            {
                // As with the other helpers in this region, a misspelled or removed field name
                // surfaces only when the getter is called, not at compile time.
                return ((string)(m_privateType.GetStaticField("ALL_CONFLICTS")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"LOCKED")]
        public static string LOCKED
        {
            get
            {
                return ((string)(m_privateType.GetStaticField("LOCKED")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"DISCOVERING")]
        public static string DISCOVERING
        {
            get
            {
                return ((string)(m_privateType.GetStaticField("DISCOVERING")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"DISCOVERED")]
        public static string DISCOVERED
        {
            get
            {
                return ((string)(m_privateType.GetStaticField("DISCOVERED")));
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"DHCP_AUTOIP")]
        public static string DHCP_AUTOIP
        {
            get
            {
                // The returned value is cast from object to string, so a field holding a
                // non-string value would fail here with an invalid cast.
                return ((string)(m_privateType.GetStaticField("DHCP_AUTOIP")));
            }
        }
        #endregion
    }
}
