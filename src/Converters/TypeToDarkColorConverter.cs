/*
 * Maps an int type ID from 1 to 18 to a darker companion of the colour TypeToColorConverter gives
 * the same ID. Each entry here has lower red, green and blue values than its counterpart there:
 * for example, ID 1 is 4f4f61 here against 7B7B8E there. All eighteen entries are opaque. Other
 * ints, null and non-int values keep Transparent. Both converters switch on the same IDs, so
 * adding or renumbering a type means editing both switches.
 */
using System;
using Xamarin.Forms;

namespace PokedexMobile.Converters
{
    public class TypeToDarkColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This value is returned for any ID outside 1 to 18.
            Color TypeColor = Color.Transparent;
            // Only a boxed int is matched. A long, or a numeric string, leaves the colour
            // Transparent.
            if (value is int)
            {
                int IntegerType = (int)value;
                switch (IntegerType)
                {
                    case 1:
                        // Lower-case hex digits parse the same as the upper-case ones in
                        // TypeToColorConverter.
                        TypeColor = Color.FromHex("#FF4f4f61");
                        break;
                    case 2:
                        TypeColor = Color.FromHex("#FF4b1400");
                        break;
                    case 3:
                        TypeColor = Color.FromHex("#FF28217f");
                        break;
                    case 4:
                        TypeColor = Color.FromHex("#FF004689");
                        break;
                    case 5:
                        TypeColor = Color.FromHex("#FF997300");
                        break;
                    case 6:
                        TypeColor = Color.FromHex("#FF84176b");
                        break;
                    case 7:
                        TypeColor = Color.FromHex("#FF840000");
                        break;
                    case 8:
                        TypeColor = Color.FromHex("#FF006b7d");
                        break;
                    case 9:
                        TypeColor = Color.FromHex("#FF495600");
                        break;
                    case 10:
                        TypeColor = Color.FromHex("#FF575245");
                        break;
                    case 11:
                        TypeColor = Color.FromHex("#FF317611");
                        break;
                    case 12:
                        TypeColor = Color.FromHex("#FF58154f");
                        break;
                    case 13:
                        TypeColor = Color.FromHex("#FF7d1f47");
                        break;
                    case 14:
                        TypeColor = Color.FromHex("#FF5e4f19");
                        break;
                    case 15:
                        TypeColor = Color.FromHex("#FF79641c");
                        break;
                    case 16:
                        TypeColor = Color.FromHex("#FF1a235d");
                        break;
                    case 17:
                        TypeColor = Color.FromHex("#FF2a1a10");
                        break;
                    case 18:
                        TypeColor = Color.FromHex("#FF3a4773");
                        break;

                }
            }
            return TypeColor;
        }

        /// <summary>
        /// Returns an empty string; no type ID is recovered from a colour.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return "";
        }
    }
}
