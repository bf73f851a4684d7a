/*
 * Picks the resource culture before building the application and its main page: a saved language
 * preference takes priority, otherwise the device language selects French or English, with English
 * for any other language.
 */
using PokedexMobile.Resources;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App()
        {
            if (Application.Current.Properties.ContainsKey("pref_lang"))
            {
                // The saved value must be a valid culture name, otherwise the CultureInfo
                // constructor throws.
                AppResources.Culture = new CultureInfo((string)Application.Current.Properties["pref_lang"]);
            }
            else
            {
                // Language Detection
                switch (CultureInfo.CurrentCulture.TwoLetterISOLanguageName)
                {
                    case "fr":
                        AppResources.Culture = new CultureInfo("fr");
                        break;
                    case "en":
                        AppResources.Culture = new CultureInfo("en");
                        break;
                    // For example, a device set to de-DE reports "de" and lands here, getting
                    // English.
                    default:
                        AppResources.Culture = new CultureInfo("en");
                        break;
                }
            }

            // The culture is set first so text resolved from AppResources while building these
            // uses the chosen language.
            InitializeComponent();

            MainPage = new MainPage();
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
