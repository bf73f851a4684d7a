using System;
using Xamarin.Forms;

namespace PokedexMobile.Converters
{
    /// <summary>
    /// Shows a type badge only when the type name is neither null nor empty.
    /// </summary>
    public class TypeToVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !string.IsNullOrEmpty(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return "";
        }
    }
}
