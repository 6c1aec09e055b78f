/*
 * Colours the HiQnet ID cell from four bound values: status, a random-ID flag, highlighted and
 * mouse-over. A HiQnet conflict is red; a random ID, discovery in progress or an IP conflict is
 * gray; anything else is black/white.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace HiQnetNetworkManager.Converters
{
    public class HiQnetIDColorConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            DeviceStatus deviceStatus;
            bool isRandomIdEnabled, isHighlighted, isMouseOver;
            ExtractValues(values, out deviceStatus, out isRandomIdEnabled, out isHighlighted, out isMouseOver);

            // The conflict test comes first, so a conflicted device shows red even when its
            // random-ID flag is set.
            if (deviceStatus == DeviceStatus.HiQnetConflictStatus)
                return HighlightedColorPolicy.GetBrush(HighlightableColors.Red, isHighlighted, isMouseOver);

            if (isRandomIdEnabled || DeviceStatus.DiscoveringStatus == deviceStatus || DeviceStatus.IPConflictStatus == deviceStatus)
                return HighlightedColorPolicy.GetBrush(HighlightableColors.Gray, isHighlighted, isMouseOver);

            return HighlightedColorPolicy.GetBrush(HighlightableColors.BlackAndWhite, isHighlighted, isMouseOver);
        }

        private void ExtractValues(object[] values, out DeviceStatus deviceStatus, out bool isRandomIdEnabled, out bool isHighlighted, out bool isMouseOver)
        {
            // The random-ID value may be null, which counts as false; the other three must be
            // present with the right types or ArgumentException is thrown.
            if (values.Length == 4 && values[0] is DeviceStatus && (values[1] is bool || values[1] == null)
                && values[2] is bool && values[3] is bool)
            {
                deviceStatus = (DeviceStatus)values[0];
                isRandomIdEnabled = (values[1] != null && (bool)values[1]);
                isHighlighted = (bool)values[2];
                isMouseOver = (bool)values[3];
            }
            else
                throw new ArgumentException("Unexpected values were passed into the " + GetType().ToString());
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
