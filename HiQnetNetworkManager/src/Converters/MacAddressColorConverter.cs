using System;
using System.Globalization;
using System.Windows.Data;

namespace HiQnetNetworkManager.Converters
{
    /// <summary>
    /// The MAC address column's foreground: gray while the device is being discovered. Takes the
    /// device status, highlighted and mouse-over.
    /// </summary>
    public class MacAddressColorConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length != 3 || !(values[0] is DeviceStatus) || !(values[1] is bool) || !(values[2] is bool))
                throw new ArgumentException("Unexpected values were passed into the " + GetType().ToString());
            HighlightableColors color = (DeviceStatus)values[0] == DeviceStatus.DiscoveringStatus ? HighlightableColors.Gray : HighlightableColors.BlackAndWhite;
            return HighlightedColorPolicy.GetBrush(color, (bool)values[1], (bool)values[2]);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
