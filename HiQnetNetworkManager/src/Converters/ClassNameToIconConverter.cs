/*
 * Maps a device or application name string to a pack URI for an icon image in the application's
 * Images folder, for use in one-way bindings.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace HiQnetNetworkManager.Converters
{
    [ValueConversion(typeof(string), typeof(Uri))]
    public class ClassNameToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any non-string value becomes null here, so it falls through to the generic device
            // icon.
            var name = value as string;

            if (String.IsNullOrWhiteSpace(name))
                return new Uri(@"pack://application:,,,/HiQnetNetworkManager;component/Images/Device 16.png");

            // Prefix tests run in order and the first match wins; StartsWith with one string
            // argument is case-sensitive and culture-aware, so a name beginning "akg" gets the
            // generic icon.
            if (name.StartsWith("AKG"))
                return new Uri(@"pack://application:,,,/HiQnetNetworkManager;component/Images/AKGLogo16.png");

            if (name.StartsWith("Soundweb"))
                return new Uri(@"pack://application:,,,/HiQnetNetworkManager;component/Images/BSS 16.png");

            if (name.StartsWith("Crown"))
                return new Uri(@"pack://application:,,,/HiQnetNetworkManager;component/Images/Crown16.png");

            if (name.StartsWith("JBL") || name.StartsWith("VT48") || name.StartsWith("VP721") || name.StartsWith("VP731") || name.StartsWith("VPSB"))
                return new Uri(@"pack://application:,,,/HiQnetNetworkManager;component/Images/JBL16.png");

            if (name.StartsWith("DriveRack") || name.StartsWith("dbx"))
                return new Uri(@"pack://application:,,,/HiQnetNetworkManager;component/Images/dbx.png");

            if (name.StartsWith("Lexicon"))
                return new Uri(@"pack://application:,,,/HiQnetNetworkManager;component/Images/LexIcon16.png");

            // Application names must match exactly, not by prefix, to get the HiQnet logo.
            if (name.Equals("System Architect") ||
                name.Equals("HiQnet London Architect") ||
                name.Equals("London Node Manager") ||
                name.Equals("Powered by Crown") ||
                name.Equals(Foundation.TeltaNexStrings.APP_NAME))
                return new Uri(@"pack://application:,,,/HiQnetNetworkManager;component/Images/HiQnet.png");

            return new Uri(@"pack://application:,,,/HiQnetNetworkManager;component/Images/Device 16.png");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding.DoNothing tells WPF to leave the source value unchanged when a
            // target-to-source update is attempted.
            return Binding.DoNothing;
        }
    }
}
