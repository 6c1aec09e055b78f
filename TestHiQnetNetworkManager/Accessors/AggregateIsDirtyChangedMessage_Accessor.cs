/*
 * Gives tests access to the non-public IsDirty property of AggregateIsDirtyChangedMessage through
 * MSTest's reflection-based shadowing. The static constructor resolves the target type once from
 * string names. AttachShadow then wraps an existing instance in a PrivateObject, and the IsDirty
 * accessor routes each get and set through that object's Invoke, using the accessor method's name.
 * The only state kept is the shared PrivateType and the wrapped instance held by the base class.
 */
using System;
using Foundation;

namespace HiQnetNetworkManager
{
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"HiQnetNetworkManager.AggregateIsDirtyChangedMessage")]
    public class AggregateIsDirtyChangedMessage_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        #region Class to support execution of private/internal methods

        /// <summary>A static version of PrivateObject used to access shadowed type's static members</summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        /// Static constructor to initialize the PrivateType object
        /// </summary>
        static AggregateIsDirtyChangedMessage_Accessor()
        {
            // The target is named only by strings, so renaming the type or its namespace is not
            // caught at compile time; the failure shows up when this static constructor runs.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType(@"HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", @"HiQnetNetworkManager.AggregateIsDirtyChangedMessage");
        }
        #endregion

        #region Accessor constructor

        /// <summary>
        /// Shadow accessor constructor
        /// </summary>
        public AggregateIsDirtyChangedMessage_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a)
        {
        }
        #endregion

        #region ShadowedType

        /// <summary>
        /// Returns the type being shadowed by the class AggregateIsDirtyChangedMessage_Accessor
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
        public static AggregateIsDirtyChangedMessage_Accessor AttachShadow(object a)
        {
            // The static constructor has already run by the time this executes, so m_privateType
            // is set. The accessor wraps the caller's object instead of creating a new one, so
            // reads and writes reach that same instance.
            return new AggregateIsDirtyChangedMessage_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        #endregion

        #region Properties

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"IsDirty")]
        public bool IsDirty
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"get_IsDirty@0")]
            get
            {
                // An empty type array asks Invoke for the get_IsDirty overload that takes no
                // parameters, matching the zero-length arrays used for every getter here.
                System.Type[] paramTypes = new System.Type[0];
                object[] paramValues = new object[0];
                return ((bool)(this.m_privateObject.Invoke("get_IsDirty", paramTypes, paramValues)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"set_IsDirty@1")]
            set
            {
                System.Type[] paramTypes = new System.Type[1];
                object[] paramValues = new object[1];
                // The parameter type is given explicitly so the method lookup does not depend on
                // the runtime type of the boxed value in paramValues.
                paramTypes[0] = typeof(bool);
                paramValues[0] = value;
                this.m_privateObject.Invoke("set_IsDirty", paramTypes, paramValues);
            }
        }
        #endregion
    }
}
