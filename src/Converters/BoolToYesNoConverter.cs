using System;
using Xamarin.Forms;

namespace PokedexMobile.Converters
{
    /// <summary>
    /// Maps a bool, or an int flag of the database (non-zero is yes), to localised Yes or No.
    /// Anything else, including null, shows No.
    /// </summary>
    public class BoolToYesNoConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string yesno = Resources.AppResources.No; ;
            if (value is bool)
            {
                bool b = (bool)value;
                if (b)
                {
                    yesno = Resources.AppResources.Yes;
                }
            }
            else if (value is int i && i != 0)
            {
                yesno = Resources.AppResources.Yes;
            }
            return yesno;
        }

        /// <summary>
        /// One-way binding only. Conversion back always yields "".
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return "";
        }
    }
}
