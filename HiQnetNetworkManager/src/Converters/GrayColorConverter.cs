using System;
using System.Globalization;
using System.Windows.Data;

namespace HiQnetNetworkManager.Converters
{
    /// <summary>
    /// The foreground of a column that cannot be edited: always gray, highlighted as the row is.
    /// Takes the device status, highlighted and mouse-over.
    /// </summary>
    public class GrayColorConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length != 3 || !(values[1] is bool) || !(values[2] is bool))
                throw new ArgumentException("Unexpected values were passed into the " + GetType().ToString());
            return HighlightedColorPolicy.GetBrush(HighlightableColors.Gray, (bool)values[1], (bool)values[2]);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
