/*
 * Multi-binding converter that colours a device name: gray while the device is in an IP or HiQnet
 * conflict, black/white otherwise, with the final shade chosen by HighlightedColorPolicy from the
 * highlight and mouse-over flags.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace HiQnetNetworkManager.Converters
{
    public class DeviceNameColorConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            DeviceStatus deviceStatus;
            bool isHighlighted, isMouseOver;
            ExtractValues(values, out deviceStatus, out isHighlighted, out isMouseOver);

            switch (deviceStatus)
            {
                // Example: IPConflictStatus, not highlighted, no mouse-over yields the LIGHT_GRAY
                // brush (180,180,180).
                case DeviceStatus.IPConflictStatus:
                case DeviceStatus.HiQnetConflictStatus:
                    return HighlightedColorPolicy.GetBrush(HighlightableColors.Gray, isHighlighted, isMouseOver);
                default:
                    return HighlightedColorPolicy.GetBrush(HighlightableColors.BlackAndWhite, isHighlighted, isMouseOver);
            }
        }

        /// <summary>
        /// Expects exactly three values in the order status, highlighted, mouse-over; any other
        /// count or type, such as DependencyProperty.UnsetValue, throws ArgumentException.
        /// </summary>
        private void ExtractValues(object[] values, out DeviceStatus deviceStatus, out bool isHighlighted, out bool isMouseOver)
        {
            if (values.Length == 3 && values[0] is DeviceStatus && values[1] is bool && values[2] is bool)
            {
                deviceStatus = (DeviceStatus)values[0];
                isHighlighted = (bool)values[1];
                isMouseOver = (bool)values[2];
            }
            else
                throw new ArgumentException("Unexpected values were passed into the " + GetType().ToString());
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // No reverse conversion; returns null.
            return null;
        }
    }
}
