/*
 * Wraps a HiQnetNetworkManager.Converters.GrayColorConverter for tests and forwards its
 * ConvertBack by reflection. AttachShadow pairs an existing converter with the shared PrivateType.
 * ConvertBack builds a signature of Object, Type[], Object and CultureInfo, unwraps any accessor
 * arguments, and invokes the target's ConvertBack through the base class's PrivateObject. Calling
 * ConvertBack needs an accessor that already wraps a target.
 */
namespace HiQnetNetworkManager.Converters
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// GrayColorConverter_Accessor
    /// </summary>
    [ShadowingAttribute("HiQnetNetworkManager.Converters.GrayColorConverter")]
    public partial class GrayColorConverter_Accessor : BaseShadow, System.Windows.Data.IMultiValueConverter
    {
        /// <summary>
        /// ShadowedType
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// GrayColorConverter_Accessor
        /// </summary>
        static GrayColorConverter_Accessor() { m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.Converters.GrayColorConverter"); }

        /// <summary>
        /// GrayColorConverter_Accessor
        /// </summary>
        /// <param name="a">Private Target</param>
        public GrayColorConverter_Accessor(PrivateObject a) : 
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
                // This is the shared PrivateType, assigned once by the static constructor.
                return m_privateType;
            }
        }

        /// <summary>
        /// AttachShadow
        /// </summary>
        /// <param name="a">a</param>
        /// <returns>GrayColorConverter_Accessor</returns>
        public static GrayColorConverter_Accessor AttachShadow(Object a)
        {
            // The given object is wrapped with the shared PrivateType so that lookups use the
            // shadowed converter type.
            return new GrayColorConverter_Accessor(new PrivateObject(a, m_privateType));
        }

        /// <summary>
        /// ConvertBack
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="targetTypes">targetTypes</param>
        /// <param name="parameter">parameter</param>
        /// <param name="culture">culture</param>
        /// <returns>object[]</returns>
        [ShadowingAttribute("ConvertBack@4")]
        public object[] ConvertBack(Object value, System.Type[] targetTypes, Object parameter, System.Globalization.CultureInfo culture)
        {
            // Declared types pick the ConvertBack overload by signature, so a null value or
            // parameter still resolves.
            System.Type[] types = new System.Type[4];
            object[] parameters = new object[4];
            types[0] = typeof(Object);
            types[1] = typeof(System.Type[]);
            types[2] = typeof(Object);
            types[3] = typeof(System.Globalization.CultureInfo);
            // Accessor arguments are replaced by their Target, while null and plain objects are
            // kept as they are.
            parameters[0] = (value==null) ? null : ((value is BaseShadow) ? ((BaseShadow)value).Target : value);
            // targetTypes is forwarded as is.
            parameters[1] = targetTypes;
            // For example, a parameter of 5 is passed as the boxed 5, while a
            // NotBoolConverter_Accessor is passed as the converter it wraps.
            parameters[2] = (parameter==null) ? null : ((parameter is BaseShadow) ? ((BaseShadow)parameter).Target : parameter);
            parameters[3] = culture;
            // The result is cast to object[], and null passes through.
            return ((object[])(m_privateObject.Invoke("ConvertBack", types, parameters)));
        }
    }
}
