/*
 * Builds a page from its XAML and gives its ad view the shared ad unit identifier.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AidePage : ContentPage
    {
        public AidePage()
        {
            InitializeComponent();
            // adView exists only after InitializeComponent runs.
            adView.AdUnitId = Global.AdUnitId;
        }
    }
}
