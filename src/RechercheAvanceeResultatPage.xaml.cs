/*
 * Shows the Pokemon that match an advanced-search request string, loaded once in the background
 * and then filtered locally. The constructor runs DatabaseHelper.SearchPokemon off the UI thread,
 * then binds the result to the page and hides the loading indicator on the main thread. A toolbar
 * button shows or hides a search bar whose text narrows the loaded list by French or English name.
 * Tapping a row opens its detail page, and each appearance reapplies the bar colours.
 */
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

using Xamarin.Forms.Xaml;
using PokedexMobile.Database;
using PokedexMobile.Interfaces;
using PokedexMobile.Helpers;

namespace PokedexMobile
{
    public partial class RechercheAvanceeResultatPage : ContentPage
    {
        /// <summary>
        /// Full search result; stays null until the background query completes, and is the source
        /// every text filter starts from.
        /// </summary>
        private List<Pokemon> allPokemon;
        DatabaseHelper dbHelper;

        public RechercheAvanceeResultatPage(string request)
        {
            InitializeComponent();
            try
            {
                //ToolBar
                ToolbarItems.Add(new ToolbarItem(null, "ic_search_white_24dp.png", () => {
                    // First tap shows and focuses the bar, next tap unfocuses and hides it; the
                    // current filter text is not cleared.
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

                }));


                //Admob
                adView.AdUnitId = Global.AdUnitId;

                // Query runs off the UI thread so the page can render with its activity indicator
                // while the database is read.
                Task.Run(() =>
                {
                    dbHelper = DatabaseHelper.Instance();
                    allPokemon = dbHelper.SearchPokemon(request);

                    // Page properties must be set on the main thread, so binding and hiding the
                    // indicator are marshalled back here.
                    Device.BeginInvokeOnMainThread(
                     () => {
                         //Chargement de tous les detaitl des pokemon
                         this.BindingContext = allPokemon;

                         //Cacher le loading
                         actIndicator.IsRunning = false;
                         actIndicator.IsVisible = false;
                     });
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                Global.NavPage.BarBackgroundColor = Global.ColorPrimary;

                var navigationBarColor = DependencyService.Get<INavigationBarColor>();

                // Null-conditional call: with no platform implementation registered, the status
                // bar colour is simply left unchanged.
                navigationBarColor?.SetStatusBarColor(Global.ColorPrimaryDark);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }




        private async void OnItemTapped(object sender, ItemTappedEventArgs args)
        {
            try
            {
                // A tapped item that is not a Pokemon becomes null and is passed on as such.
                Pokemon p = args.Item as Pokemon;

                await Navigation.PushAsync(new PokemonDetailTabPage(p));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void Handle_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Until the background search finishes allPokemon is null, so typing early does
                // nothing.
                if (allPokemon == null)
                    return;
                listView_Pokemon.BeginRefresh();
                if (string.IsNullOrWhiteSpace(e.NewTextValue))
                {
                    // Blank or whitespace-only text restores the whole result list.
                    listView_Pokemon.ItemsSource = allPokemon;
                }
                else
                {
                    // Lazy query over the full list, so each keystroke filters from scratch:
                    // typing "pi" keeps items whose French or English name passes
                    // Global.CustomContains.
                    listView_Pokemon.ItemsSource = allPokemon.Where(x => Global.CustomContains(x.NomPokemon_fr, e.NewTextValue) || Global.CustomContains(x.NomPokemon_en, e.NewTextValue));
                }
                listView_Pokemon.EndRefresh();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

    }
}
