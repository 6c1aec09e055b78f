/*
 * Inverts a bool for WPF bindings, in either direction.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace HiQnetNetworkManager.Converters
{
    /// <summary>
    /// Negates a bool, both ways.
    /// </summary>
    public class NotBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-bool counts as false, so it converts to true.
            return !(value is bool && (bool)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Negation undoes itself, so converting back reuses Convert.
            return Convert(value, targetType, parameter, culture);
        }
    }
}
