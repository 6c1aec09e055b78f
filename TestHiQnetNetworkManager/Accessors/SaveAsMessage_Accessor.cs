/*
 * Exposes the non-public string property Pathname of SaveAsMessage to tests through MSTest's
 * reflection shadowing. The static constructor finds the type by name once, and AttachShadow wraps
 * an existing message. Pathname then forwards reads and writes to get_Pathname and set_Pathname on
 * that wrapped object.
 */
using System;
using Foundation;

namespace HiQnetNetworkManager
{
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"HiQnetNetworkManager.SaveAsMessage")]
    public class SaveAsMessage_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        #region Class to support execution of private/internal methods

        /// <summary>A static version of PrivateObject used to access shadowed type's static members</summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        /// Static constructor to initialize the PrivateType object
        /// </summary>
        static SaveAsMessage_Accessor()
        {
            // The type is named by string only, so if it is renamed or moved, the failure appears
            // here at run time and not when the tests compile.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType(@"HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", @"HiQnetNetworkManager.SaveAsMessage");
        }
        #endregion

        #region Accessor constructor

        /// <summary>
        /// Shadow accessor constructor
        /// </summary>
        public SaveAsMessage_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a)
        {
        }
        #endregion

        #region ShadowedType

        /// <summary>
        /// Returns the type being shadowed by the class SaveAsMessage_Accessor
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
        public static SaveAsMessage_Accessor AttachShadow(object a)
        {
            // The caller's message is wrapped rather than replaced with a new object, so changes
            // made through this accessor reach that same message object.
            return new SaveAsMessage_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        #endregion

        #region Properties

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"Pathname")]
        public string Pathname
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"get_Pathname@0")]
            get
            {
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                // Casting object to string lets a null Pathname come back as null instead of
                // throwing.
                return ((string)(this.m_privateObject.Invoke("get_Pathname", paramTypes, paramValues)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"set_Pathname@1")]
            set
            {
                System.Type[] paramTypes = new System.Type[1];
                object[] paramValues = new object[1];
                // The explicit typeof(string) lets a null path still match set_Pathname, since a
                // null value has no runtime type to match on.
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                this.m_privateObject.Invoke("set_Pathname", paramTypes, paramValues);
            }
        }
        #endregion
    }
}
