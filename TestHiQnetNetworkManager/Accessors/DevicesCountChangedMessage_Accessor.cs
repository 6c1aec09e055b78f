/*
 * Gives tests read and write access to the non-public int DevicesCount property of
 * DevicesCountChangedMessage through MSTest private-accessor reflection. The static constructor
 * resolves the type by name once, and AttachShadow wraps an existing message. The property then
 * forwards to get_DevicesCount and set_DevicesCount on that wrapped instance.
 */
using System;
using Foundation;

namespace HiQnetNetworkManager
{
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"HiQnetNetworkManager.DevicesCountChangedMessage")]
    public class DevicesCountChangedMessage_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        #region Class to support execution of private/internal methods

        /// <summary>A static version of PrivateObject used to access shadowed type's static members</summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        /// Static constructor to initialize the PrivateType object
        /// </summary>
        static DevicesCountChangedMessage_Accessor()
        {
            // Runs once before the first use of any static or instance member, so m_privateType is
            // ready before AttachShadow uses it.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType(@"HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", @"HiQnetNetworkManager.DevicesCountChangedMessage");
        }
        #endregion

        #region Accessor constructor

        /// <summary>
        /// Shadow accessor constructor
        /// </summary>
        public DevicesCountChangedMessage_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a)
        {
        }
        #endregion

        #region ShadowedType

        /// <summary>
        /// Returns the type being shadowed by the class DevicesCountChangedMessage_Accessor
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
        public static DevicesCountChangedMessage_Accessor AttachShadow(object a)
        {
            // The new accessor shares the caller's object, so a count set here is set on the same
            // message the code under test holds.
            return new DevicesCountChangedMessage_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        #endregion

        #region Properties

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"DevicesCount")]
        public int DevicesCount
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"get_DevicesCount@0")]
            get
            {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // This cast unboxes the int returned by Invoke, which requires the returned object
                // to be exactly an int, not another numeric type.
                return ((int)(this.m_privateObject.Invoke("get_DevicesCount", paramTypes, paramValues)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"set_DevicesCount@1")]
            set
            {
                System.Type[] paramTypes = new System.Type[1];
                object[] paramValues = new object[1];
                // typeof(int) picks the int overload of set_DevicesCount. The value is boxed into
                // paramValues for the reflective call, and no range check happens on this side.
                paramTypes[0] = typeof(int);
                paramValues[0] = value;
                this.m_privateObject.Invoke("set_DevicesCount", paramTypes, paramValues);
            }
        }
        #endregion
    }
}
