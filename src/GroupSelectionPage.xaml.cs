/*
 * Shows a searchable list of every Pokemon from the local database and opens a detail page for a
 * tapped entry. On the first appearance only, GenerateInterface loads the list on a background
 * thread and hands it to the main thread to bind and hide the activity indicator. A toolbar button
 * shows or hides the search bar, and each text change filters the loaded list by French or English
 * name. Later appearances only reapply the ad unit and bar colours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PokedexMobile.Database;
using PokedexMobile.Helpers;
using Plugin.SimpleAudioPlayer;
using PokedexMobile.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GroupSelectionPage : ContentPage
    {
        /// <summary>
        /// Holds the full list loaded once from the database and is never reassigned by filtering,
        /// so clearing the search can restore it.
        /// </summary>
        List<Pokemon> allPokemon;
        private DatabaseHelper dbHelper;
        /// <summary>
        /// Set to false on the first OnAppearing, so returning from a detail page does not reload
        /// the database.
        /// </summary>
        private bool firstLaunch = true;
        private GroupModel groupModel;
        public GroupSelectionPage (GroupModel groupModel)
        {
            InitializeComponent();

            this.groupModel = groupModel;
            
            try
            {
                
                // The search button toggles the bar: it shows and focuses it when hidden, or
                // unfocuses and then hides it when visible.
                ToolbarItems.Add(new ToolbarItem(null, "ic_search_white_24dp.png", () =>
                {
                    if (searchBar.IsVisible == false)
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
                
            }
            catch (Exception x)
            {
                Console.WriteLine(x.Message);
            }
        }

        void GenerateInterface()
        {
            Task.Run(() =>
            {

                dbHelper = DatabaseHelper.Instance();

                // With no connection, an alert is shown and Global.bddError is set, and the method
                // returns before the activity indicator is stopped, so it keeps running.
                if (dbHelper.dbConnection == null)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        DisplayAlert(PokedexMobile.Resources.AppResources.Error, PokedexMobile.Resources.AppResources.ErrorDatabaseCopy, PokedexMobile.Resources.AppResources.Ok);
                        Global.bddError = true;
                    });
                    return;
                }

                // Loaded once on a background thread. If the search box changes before this
                // completes, allPokemon is still null and the handler does nothing.
                allPokemon = dbHelper.GetAllPokemon();

                // UI properties are changed through BeginInvokeOnMainThread because this code runs
                // on a Task.Run worker thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    BindingContext = allPokemon;
                    actIndicator.IsRunning = false;
                    actIndicator.IsVisible = false;
                });

            });
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                // These settings run on every appearance, unlike the one-time load below.
                adView.AdUnitId = Global.AdUnitId; 
                
                Global.NavPage.BarBackgroundColor = Global.ColorPrimary;
                // The null-conditional call skips the status bar colour when no
                // INavigationBarColor implementation is registered.
                DependencyService.Get<Interfaces.INavigationBarColor>()?.SetStatusBarColor(Global.ColorPrimaryDark);


                if (firstLaunch)
                {
                    firstLaunch = false;               
                    GenerateInterface();
                }
            }
            catch (Exception x)
            {
                Console.WriteLine(x.Message);
            }


        }

        private async void OnItemTapped(object sender, ItemTappedEventArgs args)
        {
            try
            {
                // The cast with as gives null when the tapped item is not a Pokemon, and that null
                // is passed on to the detail page.
                var itemTapped = args.Item as Pokemon;
                await Navigation.PushAsync(new PokemonDetailTabPage(itemTapped));
            }
            catch (Exception x)
            {
                Console.WriteLine(x.Message);
            }
        }


        void Handle_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Until the list has loaded, a search does nothing.
                if (allPokemon == null)
                    return;
                listView_Pokemon.BeginRefresh();

                // Empty or whitespace-only text restores the full list.
                if (string.IsNullOrWhiteSpace(e.NewTextValue))
                {
                    listView_Pokemon.ItemsSource = allPokemon;
                }
                else
                {
                    // The Where query is lazy, so the list view evaluates it when it enumerates
                    // the items, and an entry is kept when either its French or its English name
                    // matches.
                    listView_Pokemon.ItemsSource = allPokemon.Where(x => Global.CustomContains(x.NomPokemon_fr, e.NewTextValue) || Global.CustomContains(x.NomPokemon_en, e.NewTextValue));
                }

                listView_Pokemon.EndRefresh();
            }
            catch (Exception x)
            {
                Console.WriteLine(x.Message);
            }
        }
    }
}
