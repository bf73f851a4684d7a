/*
 * A Xamarin.Forms page with its XAML compiled ahead of time; its constructor builds the view and
 * then stores the given team id.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TeamBuilderPkmnDetailPage : ContentPage
    {
        private int teamId;

        public TeamBuilderPkmnDetailPage(int teamId)
        {
            InitializeComponent();
            this.teamId = teamId;
        }
    }
}
