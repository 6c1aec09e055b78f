/*
 * Converts a string key into an ImageSource for one-way WPF bindings and caches each bitmap it
 * builds. Convert sends string input to GetImageSource, which returns a cached image if there is
 * one; otherwise it asks CreateImage to load a bitmap from a fixed relative resource path and
 * store it. Non-string values and unknown keys give null, and ConvertBack throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace Foundation.Converters
{
    [ValueConversion(typeof(String), typeof(ImageSource))]
    public class StringToImageConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            string source = value as string;
            if (source != null)
            {
                return GetImageSource(source);
            }
            return null;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private ImageSource GetImageSource(string deviceType)
        {
            // Unknown keys are never cached, because CreateImage returns null before storing
            // anything. Every lookup of such a key runs the switch again.
            if (_imageDictionary.ContainsKey(deviceType))
            {
                ImageSource image;
                _imageDictionary.TryGetValue(deviceType, out image);
                return image;
            }
            else
            {
                return CreateImage(deviceType);
            }
        }

        private ImageSource CreateImage(string deviceType)
        {
            string sourcePath = string.Empty;
            switch (deviceType)
            {
                case "Mic":
                    sourcePath = "../Resources/Mic.png";
                    break;
                case "Disc":
                    sourcePath = "../Resources/CompactDisc.png";
                    break;
                // Only "Mic" and "Disc" map to a resource. Any other key returns null without
                // building a bitmap.
                default:
                    return null;
            }
            var image = new BitmapImage();
            // UriSource must be set between BeginInit and EndInit for the BitmapImage to be
            // initialised from it.
            image.BeginInit();
            image.UriSource = new Uri(sourcePath, UriKind.RelativeOrAbsolute);
            image.EndInit();
            if (!_imageDictionary.ContainsKey(deviceType))
            {
                _imageDictionary.Add(deviceType, image);
            }
            return image;
        }

        /// <summary>
        /// The cache belongs to each converter instance, so separate converter instances build and
        /// keep their own bitmaps.
        /// </summary>
        private Dictionary<string, ImageSource> _imageDictionary = new Dictionary<string, ImageSource>();
}
}
