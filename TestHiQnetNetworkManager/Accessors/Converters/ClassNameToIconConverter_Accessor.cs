/*
 * Lets tests wrap an existing HiQnetNetworkManager.Converters.ClassNameToIconConverter so its
 * non-public members can be reached by reflection. The static PrivateType identifies the target by
 * assembly and type name. ShadowedType gives tests that PrivateType for static access.
 * AttachShadow pairs a converter object with it inside a PrivateObject.
 */
namespace HiQnetNetworkManager.Converters
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// ClassNameToIconConverter_Accessor
    /// </summary>
    [ShadowingAttribute("HiQnetNetworkManager.Converters.ClassNameToIconConverter")]
    public partial class ClassNameToIconConverter_Accessor : BaseShadow, System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// ShadowedType
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// ClassNameToIconConverter_Accessor
        /// </summary>
        static ClassNameToIconConverter_Accessor() { m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.Converters.ClassNameToIconConverter"); }

        /// <summary>
        /// ClassNameToIconConverter_Accessor
        /// </summary>
        /// <param name="a">Private Target</param>
        public ClassNameToIconConverter_Accessor(PrivateObject a) : 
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
                // This is the single shared PrivateType, assigned once by the static constructor.
                return m_privateType;
            }
        }

        /// <summary>
        /// AttachShadow
        /// </summary>
        /// <param name="a">a</param>
        /// <returns>ClassNameToIconConverter_Accessor</returns>
        public static ClassNameToIconConverter_Accessor AttachShadow(Object a)
        {
            // The object passed in is wrapped as given, and its members are looked up against the
            // shared PrivateType.
            return new ClassNameToIconConverter_Accessor(new PrivateObject(a, m_privateType));
        }
    }
}
