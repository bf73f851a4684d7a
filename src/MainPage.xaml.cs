/*
 * Hosts the side menu and the detail area. The constructor sends menu selections to OnItemSelected
 * and records the starting detail page in Global.NavPage. A selection builds a navigation page for
 * the chosen type and then either shows a database error or swaps that page in and closes the
 * menu. RefreshPage just forwards to the menu page.
 */
using PokedexMobile.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : MasterDetailPage
    {
        public MainPage()
        {
            InitializeComponent();

            // Every tap in the menu list goes through OnItemSelected from here on.
            masterPage.listView.ItemSelected += OnItemSelected;
            // If Detail is not a NavigationPage, the cast stores null.
            Global.NavPage = Detail as NavigationPage;
        }

        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            MasterPageItem item = e.SelectedItem as MasterPageItem;
            // Clearing SelectedItem below raises this event again with a null item, and this check
            // ignores that second call.
            if (item != null)
            {
                // The page is built before the database check, so a blocked section's constructor
                // still runs; its type needs a public parameterless constructor. Global.NavPage
                // takes it only once it is shown.
                NavigationPage navPage = new NavigationPage((Page)System.Activator.CreateInstance(item.TargetType));
                navPage.BarBackgroundColor = Global.ColorPrimary;
                navPage.BarTextColor = Color.White;

                // While the database flag is set, only the settings and about pages can open.
                if (Global.bddError && item.TargetType != typeof(AProposPage)
                    && item.TargetType != typeof(ParametrePage))
                {
                    DisplayAlert(PokedexMobile.Resources.AppResources.Error,
                                PokedexMobile.Resources.AppResources.ErrorDatabaseCopy,
                                PokedexMobile.Resources.AppResources.Ok);
                    
                    // Returning here leaves the menu open and the item still selected.
                    return;
                }
                Global.NavPage = navPage;
                DependencyService.Get<INavigationBarColor>()?.SetStatusBarColor(Global.ColorPrimaryDark);
                Detail = Global.NavPage;
                // Clearing the selection lets the same entry be tapped again later.
                masterPage.listView.SelectedItem = null;
                IsPresented = false;
            }
        }

        public void RefreshPage()
        {
            masterPage.RefreshPage();
        }

    }
}
