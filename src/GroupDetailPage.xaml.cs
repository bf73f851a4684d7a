/*
 * Code-behind for a Xamarin.Forms page whose constructor only builds the layout declared in XAML.
 */
namespace PokedexMobile
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    using PokedexMobile.Converters;

    public partial class GroupDetailPage : ContentPage
    {
        #region constructors

        public GroupDetailPage()
        {
            // Named XAML elements stay null until this call has run.
            InitializeComponent();
        }

        #endregion
    }

}
