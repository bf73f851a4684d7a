/*
 * Loads a string value as an ImageSource from the embedded resource of that name. Null and any
 * non-string value yield null, so the bound image gets no source.
 */
using System;
using Xamarin.Forms;

namespace PokedexMobile.Converters
{
    public class PathToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;

            var s = value as string;
            if (s != null)
                return ImageSource.FromResource(s);

            return null;
        }

        /// <summary>
        /// Always returns null; no path is rebuilt.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
