/*
 * Maps an int category ID to a fixed Xamarin.Forms Color: IDs 1 to 3 each get one opaque hex
 * colour, and any other int, null or non-int value stays Transparent.
 */
using System;
using Xamarin.Forms;

namespace PokedexMobile.Converters
{
    public class MoveCategoryToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Color categoryColor = Color.Transparent;

            if (value is int)
            {
                int intCat = (int)value;
                switch (intCat)
                {
                    case 1:
                        // This hex string is the same one TypeToColorConverter uses for ID 7.
                        // Cases 2 and 3 reuse its entries for IDs 10 and 16.
                        categoryColor = Color.FromHex("#FFBB3E25");
                        break;
                    case 2:
                        categoryColor = Color.FromHex("#FF847E70");
                        break;
                    case 3:
                        categoryColor = Color.FromHex("#FF4A4A8B");
                        break;
                }
            }

            return categoryColor;
        }

        /// <summary>
        /// Returns an empty string rather than an int, so the category is not mapped back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return "";
        }
    }
}
