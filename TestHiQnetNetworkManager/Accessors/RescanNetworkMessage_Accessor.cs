/*
 * Lets tests get and set two non-public properties of RescanNetworkMessage, a ushort HiQnet ID and
 * a System.Net.IPAddress, by reflection through MSTest's PrivateObject. The type is resolved once
 * by name in the static constructor, and AttachShadow wraps an existing message. Each property
 * call builds a parameter-type array and a value array and hands both to Invoke with the
 * compiler-generated accessor name. The System.Net import supplies the IPAddress type.
 */
using System;
using System.Net;
using Foundation;

namespace HiQnetNetworkManager
{
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"HiQnetNetworkManager.RescanNetworkMessage")]
    public class RescanNetworkMessage_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        #region Class to support execution of private/internal methods

        /// <summary>A static version of PrivateObject used to access shadowed type's static members</summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        /// Static constructor to initialize the PrivateType object
        /// </summary>
        static RescanNetworkMessage_Accessor()
        {
            // Because only strings identify the target, a renamed type breaks this accessor at run
            // time rather than at build time.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType(@"HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", @"HiQnetNetworkManager.RescanNetworkMessage");
        }
        #endregion

        #region Accessor constructor

        /// <summary>
        /// Shadow accessor constructor
        /// </summary>
        public RescanNetworkMessage_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a)
        {
        }
        #endregion

        #region ShadowedType

        /// <summary>
        /// Returns the type being shadowed by the class RescanNetworkMessage_Accessor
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
        public static RescanNetworkMessage_Accessor AttachShadow(object a)
        {
            // The wrapped message is the caller's own object, so values set through these
            // properties change it directly.
            return new RescanNetworkMessage_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        #endregion

        #region Properties

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"LocalHiQnetID")]
        public ushort LocalHiQnetID
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"get_LocalHiQnetID@0")]
            get
            {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // The cast unboxes to ushort and requires the returned object to be exactly a
                // ushort, so values range from 0 to 65535.
                return ((ushort)(this.m_privateObject.Invoke("get_LocalHiQnetID", paramTypes, paramValues)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"set_LocalHiQnetID@1")]
            set
            {
                System.Type[] paramTypes = new System.Type[1];
                object[] paramValues = new object[1];
                // typeof(ushort) selects the ushort setter. An int constant such as 300 written by
                // a caller is converted to ushort at the C# call site before boxing, and a
                // constant above 65535 does not compile.
                paramTypes[0] = typeof(ushort);
                paramValues[0] = value;
                this.m_privateObject.Invoke("set_LocalHiQnetID", paramTypes, paramValues);
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"LocalIPAddress")]
        public System.Net.IPAddress LocalIPAddress
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"get_LocalIPAddress@0")]
            get
            {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // IPAddress is a reference type, so a null result passes through this cast
                // unchanged.
                return ((System.Net.IPAddress)(this.m_privateObject.Invoke("get_LocalIPAddress", paramTypes, paramValues)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"set_LocalIPAddress@1")]
            set
            {
                System.Type[] paramTypes = new System.Type[1];
                object[] paramValues = new object[1];
                // Stating the parameter type lets a null address still resolve to
                // set_LocalIPAddress, since null carries no runtime type.
                paramTypes[0] = typeof(System.Net.IPAddress);
                paramValues[0] = value;
                this.m_privateObject.Invoke("set_LocalIPAddress", paramTypes, paramValues);
            }
        }
        #endregion
    }
}
