/*
 * Shows a searchable list of Pokémon GO entries and opens a detail page for the tapped one. The
 * constructor loads every entry from the database on a background thread, then on the main thread
 * stores the list as the page's binding context and hides the activity indicator. The text-changed
 * handler filters that same shared list by either its French or English name. The event handlers
 * write any caught exception's message to the console instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PokedexMobile.Converters;
using PokedexMobile.Database;
using PokedexMobile.Helpers;
using PokedexMobile.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PokemonGOPage : ContentPage
    {
        List<GOPokemon> allPokemon;
        DatabaseHelper dbHelper;

        public PokemonGOPage()
        {
            InitializeComponent();

            try
            {
                // The toolbar button toggles the search bar: showing it also focuses it, while
                // hiding unfocuses before hiding.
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
                }));

                adView.AdUnitId = Global.AdUnitId;

                // The database read runs off the UI thread, so allPokemon stays null until it
                // finishes.
                Task.Run(() =>
                {
                    dbHelper = DatabaseHelper.Instance();
                    allPokemon = dbHelper.GetAllPokemonGO();

                    // UI properties may only be changed on the main thread, so the results are
                    // applied through BeginInvokeOnMainThread.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        BindingContext = allPokemon;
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
                // Runs on every appearance, so returning from the detail page reapplies this
                // page's bar colours.
                Global.NavPage.BarBackgroundColor = Global.ColorPrimary;

                // The null-conditional call makes this a no-op when no INavigationBarColor
                // implementation is registered.
                DependencyService.Get<INavigationBarColor>()?.SetStatusBarColor(Global.ColorPrimaryDark);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        async void OnItemTapped(object sender, ItemTappedEventArgs args)
        {
            try
            {
                // The as cast yields null if the tapped item is not a GOPokemon, and that null is
                // passed on to the detail page.
                GOPokemon obj = args.Item as GOPokemon;
                await Navigation.PushAsync(new PokemonGODetailPage(obj));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        void Handle_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Default binding
                {
                    // Until the background load finishes, allPokemon is null, so typing then does
                    // nothing.
                    if (allPokemon == null)
                        return;
                    listView_Pokemon.BeginRefresh();
                    // Blank or whitespace-only text restores the full list; any other text keeps
                    // entries whose French or English name matches.
                    if (string.IsNullOrWhiteSpace(e.NewTextValue))
                        listView_Pokemon.ItemsSource = allPokemon;
                    else
                        listView_Pokemon.ItemsSource = allPokemon.Where(x => Global.CustomContains(x.NomPokemon_fr, e.NewTextValue) || Global.CustomContains(x.NomPokemon_en, e.NewTextValue));
                    listView_Pokemon.EndRefresh();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
