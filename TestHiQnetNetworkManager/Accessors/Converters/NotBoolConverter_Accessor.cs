/*
 * Lets tests wrap an existing HiQnetNetworkManager.Converters.NotBoolConverter so its non-public
 * members can be reached by reflection. The static PrivateType names the target by assembly and
 * type name. ShadowedType exposes that PrivateType for static access. AttachShadow binds a
 * converter object to it through a PrivateObject.
 */
namespace HiQnetNetworkManager.Converters
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// NotBoolConverter_Accessor
    /// </summary>
    [ShadowingAttribute("HiQnetNetworkManager.Converters.NotBoolConverter")]
    public partial class NotBoolConverter_Accessor : BaseShadow, System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// ShadowedType
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// NotBoolConverter_Accessor
        /// </summary>
        static NotBoolConverter_Accessor() { m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.Converters.NotBoolConverter"); }

        /// <summary>
        /// NotBoolConverter_Accessor
        /// </summary>
        /// <param name="a">Private Target</param>
        public NotBoolConverter_Accessor(PrivateObject a) : 
                base(a)
        {
        }

        /// <summary>
        /// ShadowedType
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                // This is the shared PrivateType, assigned once when the class is first used.
                return m_privateType;
            }
        }

        /// <summary>
        /// AttachShadow
        /// </summary>
        /// <param name="a">a</param>
        /// <returns>NotBoolConverter_Accessor</returns>
        public static NotBoolConverter_Accessor AttachShadow(Object a)
        {
            // The object passed in is wrapped as given, and its members are looked up against the
            // shared PrivateType.
            return new NotBoolConverter_Accessor(new PrivateObject(a, m_privateType));
        }
    }
}
