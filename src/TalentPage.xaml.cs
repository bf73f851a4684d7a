/*
 * Shows the list of talents from the database. The list can be filtered by French or English name
 * through a search bar that the toolbar shows and hides, and tapping a talent opens its detail
 * page. The constructor starts a background load, and when that finishes the list becomes the
 * binding context on the main thread and the activity indicator is hidden. Until then allTalent is
 * null, so the search handler checks it before filtering.
 */
using PokedexMobile.Database;
using PokedexMobile.Helpers;
using PokedexMobile.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace PokedexMobile
{
    public partial class TalentPage : ContentPage
    {
        /// <summary>
        /// Stays null until the background load completes, and then serves as the unfiltered source
        /// for every search.
        /// </summary>
        List<Talent> allTalent;
        DatabaseHelper dbHelper;

        public TalentPage()
        {
            InitializeComponent();

            try
            {
                // The search icon toggles the bar: showing it also gives it focus so typing can
                // start at once, and hiding it drops focus first.
                ToolbarItems.Add(new ToolbarItem(null, "ic_search_white_24dp.png", () =>
                {
                    if (!searchBar.IsVisible)
                    {
                        searchBar.IsVisible = true;
                        searchBar.Focus();
                    }
                    else
                    {
                        searchBar.Unfocus();
                        searchBar.IsVisible = false;
                    }
                }, ToolbarItemOrder.Primary));


                adView.AdUnitId = Global.AdUnitId;

                // Loading runs off the UI thread so the page appears right away, and the results
                // are applied back on the main thread because Xamarin.Forms views must be changed
                // there.
                System.Threading.Tasks.Task.Run(() =>
                {
                    dbHelper = DatabaseHelper.Instance();

                    allTalent = dbHelper.GetAllTalent();

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        BindingContext = allTalent;
                        actIndicator.IsRunning = false;
                        actIndicator.IsVisible = false;
                    });
                });
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                // The bar colours are set again each time the page appears, so they are restored
                // after returning from another page; the ?. skips the status bar when no platform
                // service is registered.
                Global.NavPage.BarBackgroundColor = Global.ColorPrimary;
                DependencyService.Get<INavigationBarColor>()?.SetStatusBarColor(Global.ColorPrimaryDark);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        async void OnItemTapped(object sender, ItemTappedEventArgs args)
        {
            try
            {
                var talentSelected = args.Item as Talent;
                await Navigation.PushAsync(new TalentDetailPage(talentSelected));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        void Handle_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            try
            {
                // Until the list has loaded, a search does nothing.
                if (allTalent == null)
                    return;
                listView_Talent.BeginRefresh();
                // Blank or whitespace-only text restores the full list; otherwise a talent stays
                // if CustomContains matches either its French or its English name.
                if (string.IsNullOrWhiteSpace(e.NewTextValue))
                    listView_Talent.ItemsSource = allTalent;
                else
                    listView_Talent.ItemsSource = allTalent.Where(x => Global.CustomContains(x.NomTalent_fr, e.NewTextValue) || Global.CustomContains(x.NomTalent_en, e.NewTextValue));
                listView_Talent.EndRefresh();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
