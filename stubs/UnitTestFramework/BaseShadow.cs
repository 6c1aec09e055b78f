// Stand-in for the base class and attribute of the old Visual Studio private-accessor framework,
// which the generated *_Accessor classes derive from and are marked with. PrivateObject and
// PrivateType come from MSTest.TestFramework.
using System;

namespace Microsoft.VisualStudio.TestTools.UnitTesting
{
    /// <summary>
    /// An accessor: it reaches the private members of the object it shadows through a
    /// PrivateObject.
    /// </summary>
    public class BaseShadow
    {
        protected PrivateObject m_privateObject;

        public BaseShadow(PrivateObject privateObject)
        {
            m_privateObject = privateObject;
        }

        /// <summary>
        /// The shadowed object.
        /// </summary>
        public object Target
        {
            get { return m_privateObject.Target; }
        }

        public static Type MakeByRefType(Type type)
        {
            return type.MakeByRefType();
        }
    }

    /// <summary>
    /// Names the type or member an accessor member shadows.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class ShadowingAttribute : Attribute
    {
        public ShadowingAttribute(string shadowedName)
        {
            ShadowedName = shadowedName;
        }

        public string ShadowedName { get; private set; }
    }
}
