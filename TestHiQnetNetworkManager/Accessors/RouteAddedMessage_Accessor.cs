/*
 * Gives tests reflective read and write access to the NodeID and Guid properties of
 * RouteAddedMessage, which are not public. A single PrivateType, built by name in the static
 * constructor, is shared by every accessor instance. AttachShadow pairs it with a live message in
 * a PrivateObject, and both properties forward to that message's get_ and set_ accessor methods by
 * name.
 */
using System;
using Foundation;

namespace HiQnetNetworkManager
{
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"HiQnetNetworkManager.RouteAddedMessage")]
    public class RouteAddedMessage_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        #region Class to support execution of private/internal methods

        /// <summary>A static version of PrivateObject used to access shadowed type's static members</summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        /// Static constructor to initialize the PrivateType object
        /// </summary>
        static RouteAddedMessage_Accessor()
        {
            // Executes once before any member of this accessor is first used, so AttachShadow and
            // ShadowedType can rely on m_privateType being assigned.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType(@"HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", @"HiQnetNetworkManager.RouteAddedMessage");
        }
        #endregion

        #region Accessor constructor

        /// <summary>
        /// Shadow accessor constructor
        /// </summary>
        public RouteAddedMessage_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a)
        {
        }
        #endregion

        #region ShadowedType

        /// <summary>
        /// Returns the type being shadowed by the class RouteAddedMessage_Accessor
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
        public static RouteAddedMessage_Accessor AttachShadow(object a)
        {
            // Wraps the caller's object rather than creating a new one, so a NodeID or Guid
            // written here is seen by anything else holding that message.
            return new RouteAddedMessage_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        #endregion

        #region Properties

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"NodeID")]
        public ushort NodeID
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"get_NodeID@0")]
            get
            {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // Unboxing to ushort requires the returned object to be exactly a ushort, so
                // NodeID values run from 0 to 65535.
                return ((ushort)(this.m_privateObject.Invoke("get_NodeID", paramTypes, paramValues)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"set_NodeID@1")]
            set
            {
                System.Type[] paramTypes = new System.Type[1];
                object[] paramValues = new object[1];
                // The declared ushort parameter type picks set_NodeID(ushort) during the
                // reflective lookup.
                paramTypes[0] = typeof(ushort);
                paramValues[0] = value;
                this.m_privateObject.Invoke("set_NodeID", paramTypes, paramValues);
            }
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"Guid")]
        public Foundation.Interfaces.GUID_BLOCK_TYPE Guid
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"get_Guid@0")]
            get
            {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // The result is cast back from object to Foundation.Interfaces.GUID_BLOCK_TYPE, so
                // the property returns the same type the message itself uses.
                return ((Foundation.Interfaces.GUID_BLOCK_TYPE)(this.m_privateObject.Invoke("get_Guid", paramTypes, paramValues)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"set_Guid@1")]
            set
            {
                System.Type[] paramTypes = new System.Type[1];
                object[] paramValues = new object[1];
                // Giving the type explicitly keeps the setter lookup independent of the runtime
                // type of the value placed in paramValues.
                paramTypes[0] = typeof(Foundation.Interfaces.GUID_BLOCK_TYPE);
                paramValues[0] = value;
                this.m_privateObject.Invoke("set_Guid", paramTypes, paramValues);
            }
        }
        #endregion
    }
}
