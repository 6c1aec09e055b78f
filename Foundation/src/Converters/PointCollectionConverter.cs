/*
 * WPF value converter that copies an ObservableCollection of Point into a new PointCollection.
 * ConvertBack always returns null.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Foundation.Converters
{
    public class PointCollectionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            
            // The check is an exact type comparison, so subclasses of ObservableCollection<Point>
            // are rejected. Any other input or target type returns null.
            if (value != null && value.GetType() == typeof(ObservableCollection<Point>) && targetType == typeof(PointCollection))
            {
                var source = (ObservableCollection<Point>) value;
                // A new PointCollection is built on every call, so it holds a snapshot of the
                // points at conversion time.
                var returnval = new PointCollection();
                foreach (var point in source)
                {
                    returnval.Add(point);
                }
                return returnval;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
