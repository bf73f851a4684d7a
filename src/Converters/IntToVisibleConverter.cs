/*
 * Turns a bound value into a bool: a boxed int at or below zero gives false, so 0 or -3 give
 * false, while 5, null or a non-int value give true.
 */
using System;
using Xamarin.Forms;

namespace PokedexMobile.Converters
{
    public class IntToVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A boxed long or short fails this test and falls through to true.
            if (value is int)
            {
                int IntegerValue = (int)value;
                if (IntegerValue <= 0)
                {
                    return false;
                }
            }
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return "";
        }
    }
}
