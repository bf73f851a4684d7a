/*
 * Turns a bound value into a bool: a boxed float at or below zero gives false, and anything else
 * gives true, including null, a positive float and a double or int.
 */
using System;
using Xamarin.Forms;

namespace PokedexMobile.Converters
{
    public class FloatToVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is float)
            {
                float IntegerValue = (float)value;
                if (IntegerValue <= 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Always returns an empty string, whatever the input; the bool is not mapped back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return "";
        }
    }
}
