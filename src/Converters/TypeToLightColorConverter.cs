/*
 * Maps an integer type id to the lighter colour resource for that type, taken from the
 * application's resources.
 */
using System;
using Xamarin.Forms;

namespace PokedexMobile.Converters
{
    /// <summary>
    /// Lighter counterpart of TypeToColorConverter: type ids 1 to 18 give the colorType*Light
    /// colours of App.xaml. Anything else is Transparent.
    /// </summary>
    public class TypeToLightColorConverter : IValueConverter
    {
        /// <summary>
        /// Order is the mapping: id n reads entry n - 1, so id 1 gives key colorTypeAcierLight and
        /// id 18 gives colorTypeVolLight; inserting or reordering an entry shifts every id after
        /// it.
        /// </summary>
        static readonly string[] TypeNames = { "Acier", "Combat", "Dragon", "Eau", "Electrique", "Fee", "Feu", "Glace", "Insecte", "Normal", "Plante", "Poison", "Psy", "Roche", "Sol", "Spectre", "Tenebres", "Vol" };

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is int intType && intType >= 1 && intType <= TypeNames.Length)
            {
                // The cast requires the resource under the built key to be a Color.
                return (Color)Application.Current.Resources["colorType" + TypeNames[intType - 1] + "Light"];
            }
            return Color.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return "";
        }
    }
}
