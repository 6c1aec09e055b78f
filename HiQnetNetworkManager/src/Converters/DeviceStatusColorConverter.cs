/*
 * Internal multi-binding converter that picks a status indicator brush per DeviceStatus: green
 * when discovered, gray while discovering, red for a HiQnet conflict, blue for an IP conflict,
 * yellow when locked. Inputs are status, highlighted and mouse-over, checked by ExtractValues, and
 * each of these five statuses is shaded through HighlightedColorPolicy.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace HiQnetNetworkManager.Converters
{
    internal class DeviceStatusColorConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            DeviceStatus deviceStatus;
            bool isHighlighted, isMouseOver;
            ExtractValues(values, out deviceStatus, out isHighlighted, out isMouseOver);

            switch (deviceStatus)
            {
                case DeviceStatus.DiscoveredStatus:
                    // Highlighted green shows black, as does mouse-over on an unhighlighted row;
                    // only the plain case shows green.
                    return HighlightedColorPolicy.GetBrush(HighlightableColors.Green, isHighlighted, isMouseOver); 
				case DeviceStatus.DiscoveringStatus:
                    return HighlightedColorPolicy.GetBrush(HighlightableColors.Gray, isHighlighted, isMouseOver); 
				case DeviceStatus.HiQnetConflictStatus:
                    return HighlightedColorPolicy.GetBrush(HighlightableColors.Red, isHighlighted, isMouseOver); 
				case DeviceStatus.IPConflictStatus:
                    return HighlightedColorPolicy.GetBrush(HighlightableColors.Blue, isHighlighted, isMouseOver); 
				case DeviceStatus.LockedStatus:
                    return HighlightedColorPolicy.GetBrush(HighlightableColors.Yellow, isHighlighted, isMouseOver); 
				// Any other status, such as InitializingStatus, gets a new WhiteSmoke brush that
				// ignores the highlight and mouse-over flags.
				default:
                    return new SolidColorBrush(Colors.WhiteSmoke);
            }
        }

        /// <summary>
        /// Same three-value contract as the device-name converter; a wrong count or type throws
        /// ArgumentException instead of returning a fallback brush.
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
            return null;
        }
    }
}
