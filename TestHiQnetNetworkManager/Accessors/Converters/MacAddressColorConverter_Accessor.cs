/*
 * Wraps a HiQnetNetworkManager.Converters.MacAddressColorConverter for tests and routes
 * ConvertBack to it by reflection. AttachShadow pairs an existing converter with the shared
 * PrivateType. ConvertBack builds a fixed four-type signature with the matching arguments and
 * invokes the target method by name through the base class's PrivateObject. An accessor must wrap
 * a target, through AttachShadow or the PrivateObject constructor, before ConvertBack works.
 */
namespace HiQnetNetworkManager.Converters
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// MacAddressColorConverter_Accessor
    /// </summary>
    [ShadowingAttribute("HiQnetNetworkManager.Converters.MacAddressColorConverter")]
    public partial class MacAddressColorConverter_Accessor : BaseShadow, System.Windows.Data.IMultiValueConverter
    {
        /// <summary>
        /// ShadowedType
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// MacAddressColorConverter_Accessor
        /// </summary>
        static MacAddressColorConverter_Accessor() { m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.Converters.MacAddressColorConverter"); }

        /// <summary>
        /// MacAddressColorConverter_Accessor
        /// </summary>
        /// <param name="a">Private Target</param>
        public MacAddressColorConverter_Accessor(PrivateObject a) : 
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
                // This returns the shared PrivateType, which the static constructor assigns once.
                return m_privateType;
            }
        }

        /// <summary>
        /// AttachShadow
        /// </summary>
        /// <param name="a">a</param>
        /// <returns>MacAddressColorConverter_Accessor</returns>
        public static MacAddressColorConverter_Accessor AttachShadow(Object a)
        {
            // The given object is wrapped with the shared PrivateType so lookups use the shadowed
            // converter type.
            return new MacAddressColorConverter_Accessor(new PrivateObject(a, m_privateType));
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
            // Index i of types describes index i of parameters. Explicit types keep the lookup
            // working when value or parameter is null.
            System.Type[] types = new System.Type[4];
            object[] parameters = new object[4];
            types[0] = typeof(Object);
            types[1] = typeof(System.Type[]);
            types[2] = typeof(Object);
            types[3] = typeof(System.Globalization.CultureInfo);
            // The real converter receives the underlying object whenever an accessor is passed.
            // Null and plain objects pass unchanged.
            parameters[0] = (value==null) ? null : ((value is BaseShadow) ? ((BaseShadow)value).Target : value);
            // targetTypes and culture are forwarded without unwrapping.
            parameters[1] = targetTypes;
            // parameter is unwrapped the same way as value.
            parameters[2] = (parameter==null) ? null : ((parameter is BaseShadow) ? ((BaseShadow)parameter).Target : parameter);
            parameters[3] = culture;
            // The result is cast to object[], and a null return stays null.
            return ((object[])(m_privateObject.Invoke("ConvertBack", types, parameters)));
        }
    }
}
