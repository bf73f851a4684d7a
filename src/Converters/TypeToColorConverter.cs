/*
 * Maps an int type ID from 1 to 18 to a fixed Xamarin.Forms Color. Each ID has its own eight-digit
 * hex string, which Color.FromHex reads as alpha, then red, green and blue. The leading FF makes
 * every entry opaque. Any other int, as well as null and non-int values, keeps Color.Transparent,
 * so nothing is painted. TypeToDarkColorConverter covers the same eighteen IDs with darker
 * entries, so an ID added here has no dark colour until it gets a matching case there.
 */
using System;
using Xamarin.Forms;

namespace PokedexMobile.Converters
{
    public class TypeToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This default is returned when no case matches, for example for 0, 19 or a negative
            // ID.
            Color typeColor = Color.Transparent;
            
            // Only a boxed int passes. A long, or a string such as "3", falls through and gives
            // Transparent.
            if (value is int)
            {
                int intType = (int)value;
                switch (intType)
                {
                    case 1:
                        typeColor = Color.FromHex("#FF7B7B8E");
                        break;
                    case 2:
                        typeColor = Color.FromHex("#FF7B3D2A");
                        break;
                    case 3:
                        typeColor = Color.FromHex("#FF5C4AAF");
                        break;
                    case 4:
                        typeColor = Color.FromHex("#FF2971B9");
                        break;
                    case 5:
                        typeColor = Color.FromHex("#FFCEA12C");
                        break;
                    case 6:
                        typeColor = Color.FromHex("#FFB64C99");
                        break;
                    case 7:
                        typeColor = Color.FromHex("#FFBB3E25");
                        break;
                    case 8:
                        typeColor = Color.FromHex("#FF4299AC");
                        break;
                    case 9:
                        typeColor = Color.FromHex("#FF788317");
                        break;
                    case 10:
                        typeColor = Color.FromHex("#FF847E70");
                        break;
                    case 11:
                        typeColor = Color.FromHex("#FF62A541");
                        break;
                    case 12:
                        typeColor = Color.FromHex("#FF87427B");
                        break;
                    case 13:
                        // Color.FromHex accepts hex digits in either case, so the mixed-case
                        // string here parses like the others.
                        typeColor = Color.FromHex("#FFB04f72");
                        break;
                    case 14:
                        typeColor = Color.FromHex("#FF8D7B43");
                        break;
                    case 15:
                        typeColor = Color.FromHex("#FFAB9148");
                        break;
                    case 16:
                        typeColor = Color.FromHex("#FF4A4A8B");
                        break;
                    case 17:
                        typeColor = Color.FromHex("#FF534136");
                        break;
                    case 18:
                        typeColor = Color.FromHex("#FF6772A2");
                        break;
                }
            }

            return typeColor;
        }

        /// <summary>
        /// Returns an empty string whatever the colour; the type ID is not mapped back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return "";
        }
    }
}
