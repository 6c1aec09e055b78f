/*
 * Gives each converter accessor the Convert members of the converter it wraps, and every one of
 * them does the same thing: it hands the method name and its four arguments to Forward.Invoke,
 * which calls that method on the wrapped PrivateObject by reflection. The first three accessors
 * get Convert and ConvertBack taking a single value, and the six multi-value accessors get only
 * Convert taking an object[] of values. Forward picks the parameter types from the runtime type of
 * the value, so one helper serves both signatures. It also swaps any shadow argument for the
 * object that shadow wraps before the call.
 */
namespace HiQnetNetworkManager.Converters
{
    using System;
    using System.Globalization;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    // The Convert members of the converter accessors, each forwarded to the shadowed converter.

    public partial class BoolToVisibilityConverter_Accessor
    {
        /// <summary>
        /// The shadowing text names the member this accessor stands for, with its parameter count
        /// after the @, here the four arguments of Convert.
        /// </summary>
        [ShadowingAttribute("Convert@4")]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The name passed must match the wrapped converter's member exactly, since the lookup
            // goes by name and parameter types; the result comes back untyped, as the converter
            // returned it.
            return Forward.Invoke(m_privateObject, "Convert", value, targetType, parameter, culture);
        }

        [ShadowingAttribute("ConvertBack@4")]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Forward.Invoke(m_privateObject, "ConvertBack", value, targetType, parameter, culture);
        }
    }

    public partial class ClassNameToIconConverter_Accessor
    {
        [ShadowingAttribute("Convert@4")]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Forward.Invoke(m_privateObject, "Convert", value, targetType, parameter, culture);
        }

        [ShadowingAttribute("ConvertBack@4")]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Forward.Invoke(m_privateObject, "ConvertBack", value, targetType, parameter, culture);
        }
    }

    public partial class NotBoolConverter_Accessor
    {
        [ShadowingAttribute("Convert@4")]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Forward.Invoke(m_privateObject, "Convert", value, targetType, parameter, culture);
        }

        [ShadowingAttribute("ConvertBack@4")]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Forward.Invoke(m_privateObject, "ConvertBack", value, targetType, parameter, culture);
        }
    }

    public partial class DeviceNameColorConverter_Accessor
    {
        /// <summary>
        /// A multi-value converter: passing the values array makes Forward look up
        /// Convert(object[], Type, object, CultureInfo) rather than the single-value form.
        /// </summary>
        [ShadowingAttribute("Convert@4")]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return Forward.Invoke(m_privateObject, "Convert", values, targetType, parameter, culture);
        }
    }

    public partial class DeviceStatusColorConverter_Accessor
    {
        [ShadowingAttribute("Convert@4")]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return Forward.Invoke(m_privateObject, "Convert", values, targetType, parameter, culture);
        }
    }

    public partial class GrayColorConverter_Accessor
    {
        [ShadowingAttribute("Convert@4")]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return Forward.Invoke(m_privateObject, "Convert", values, targetType, parameter, culture);
        }
    }

    public partial class HiQnetIDColorConverter_Accessor
    {
        [ShadowingAttribute("Convert@4")]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return Forward.Invoke(m_privateObject, "Convert", values, targetType, parameter, culture);
        }
    }

    public partial class SubnetMaskColorConverter_Accessor
    {
        [ShadowingAttribute("Convert@4")]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return Forward.Invoke(m_privateObject, "Convert", values, targetType, parameter, culture);
        }
    }

    public partial class IpAddressColorConverter_Accessor
    {
        [ShadowingAttribute("Convert@4")]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return Forward.Invoke(m_privateObject, "Convert", values, targetType, parameter, culture);
        }
    }

    public partial class MacAddressColorConverter_Accessor
    {
        [ShadowingAttribute("Convert@4")]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return Forward.Invoke(m_privateObject, "Convert", values, targetType, parameter, culture);
        }
    }

    /// <summary>
    /// All converter accessors in this namespace share this helper, so the reflection call is built
    /// in one place.
    /// </summary>
    internal static class Forward
    {
        /// <summary>
        /// Calls a converter method on the shadowed object; a shadow passed as the value or
        /// parameter is replaced by its target, as the generated members do.
        /// </summary>
        public static object Invoke(PrivateObject target, string method, object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The overload is chosen by what the value holds at run time. A string[] also counts
            // as object[] through array covariance and selects the multi-value signature, while
            // null or any other value selects object, so a multi-value Convert called with null
            // values is looked up with object.
            Type valueType = value is object[] ? typeof(object[]) : typeof(object);
            Type[] types = { valueType, typeof(Type), typeof(object), typeof(CultureInfo) };
            // Only the value and the parameter are unwrapped; shadows held inside a values array
            // are passed on as they are, and the target type and culture go through untouched.
            return target.Invoke(method, types, new[] { Unshadow(value), targetType, Unshadow(parameter), culture });
        }

        private static object Unshadow(object value)
        {
            // The as-cast leaves null and every non-shadow value unchanged, so plain arguments
            // pass straight through.
            BaseShadow shadow = value as BaseShadow;
            return shadow == null ? value : shadow.Target;
        }
    }
}
