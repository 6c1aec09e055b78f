/*
 * Lets tests wrap an existing HiQnetNetworkManager.Converters.BoolToVisibilityConverter so its
 * non-public members can be reached by reflection. The static PrivateType identifies the target by
 * assembly and type name. ShadowedType hands that PrivateType to tests that need static access.
 * AttachShadow binds a converter object to it through a PrivateObject.
 */
namespace HiQnetNetworkManager.Converters
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// BoolToVisibilityConverter_Accessor
    /// </summary>
    [ShadowingAttribute("HiQnetNetworkManager.Converters.BoolToVisibilityConverter")]
    public partial class BoolToVisibilityConverter_Accessor : BaseShadow, System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// ShadowedType
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// BoolToVisibilityConverter_Accessor
        /// </summary>
        static BoolToVisibilityConverter_Accessor() { m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.Converters.BoolToVisibilityConverter"); }

        /// <summary>
        /// BoolToVisibilityConverter_Accessor
        /// </summary>
        /// <param name="a">Private Target</param>
        public BoolToVisibilityConverter_Accessor(PrivateObject a) : 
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
                // The same PrivateType instance is returned to every caller. It is assigned once,
                // by the static constructor.
                return m_privateType;
            }
        }

        /// <summary>
        /// AttachShadow
        /// </summary>
        /// <param name="a">a</param>
        /// <returns>BoolToVisibilityConverter_Accessor</returns>
        public static BoolToVisibilityConverter_Accessor AttachShadow(Object a)
        {
            // The object passed in is wrapped as given, paired with the shared PrivateType for
            // member lookup.
            return new BoolToVisibilityConverter_Accessor(new PrivateObject(a, m_privateType));
        }
    }
}
