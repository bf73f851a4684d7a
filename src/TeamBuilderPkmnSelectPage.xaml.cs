/*
 * Lets the user pick a Pokémon for one team slot and hands the choice back to the previous page.
 * Each time the page appears it loads every Pokémon from the database on a background thread,
 * binds the list and hides the activity indicator. A toolbar button shows or hides a search bar
 * whose text filters the list by French or English name. Tapping an entry writes its ID and the
 * slot position into Global and pops the page, so the caller reads the choice from those two
 * values.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;
using System.Collections.Generic;
using PokedexMobile.Database;
using PokedexMobile.Helpers;
using PokedexMobile.Interfaces;
using PokedexMobile.Resources;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using System.Linq;

namespace PokedexMobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TeamBuilderPkmnSelectPage : ContentPage
    {
		#region Attributs



        /// <summary>
        /// Slot position given by the caller; copied to Global.TeamBuilderPosPkmnToUpdate on tap.
        /// </summary>
        int posNumber;

        /// <summary>
        /// Stays null until the background load finishes; the search handler filters this list, so
        /// typing before then does nothing.
        /// </summary>
        private List<Pokemon> allPokemon;

        /// <summary>
        /// Assigned on the background thread in GenerateInterface from DatabaseHelper.Instance().
        /// </summary>
        private DatabaseHelper dbHelper;
        
        #endregion

        #region Constructor

        public TeamBuilderPkmnSelectPage(int posNumber)
        {
            InitializeComponent();

            this.posNumber = posNumber;

            try
            {
                // The search button toggles the bar: a hidden bar is shown and focused, a visible
                // one loses focus before it is hidden.
                ToolbarItems.Add(new ToolbarItem {
                    Icon = "ic_search_white_24dp.png",
                    Order = ToolbarItemOrder.Primary,
                    Priority = 0,
                    Command = new Command(() =>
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
                    })
                });

                adView.AdUnitId = Global.AdUnitId;
            }
            catch (Exception e)
            {
                // Failures here are only logged, and the page still opens.
                System.Console.WriteLine(e.Message);
            }
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Génère l'interface en remplissant la liste des Pokémon
        /// </summary>
        void GenerateInterface()
        {
           

            // The database read runs off the UI thread, and every control change is sent back
            // through BeginInvokeOnMainThread.
            Task.Run(() =>
            {
                dbHelper = DatabaseHelper.Instance();

                // With no connection the page shows an alert and sets Global.bddError, then
                // returns. allPokemon stays null, so the indicator keeps running and search stays
                // inert.
                if (dbHelper.dbConnection == null)
                {

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        DisplayAlert(AppResources.Error, AppResources.ErrorDatabaseCopy, AppResources.Ok);
                        Global.bddError = true;
                    });

                    return;
                }

                allPokemon = dbHelper.GetAllPokemon();

                Device.BeginInvokeOnMainThread(() =>
                {
                    // The whole list becomes the binding context, and the indicator is hidden only
                    // after the data is there.
                    BindingContext = allPokemon;
                    

                    actIndicator.IsRunning = false;
                    actIndicator.IsVisible = false;
                });
            });
        }

        #endregion

        #region Overrides

        /// <summary>
        /// This runs on every appearance, so the bar colours are reset and the list is reloaded
        /// each time the page is shown again.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                Global.NavPage.BarBackgroundColor = Global.ColorPrimary;
                // The null-conditional call does nothing when no platform implementation is
                // registered.
                DependencyService.Get<INavigationBarColor>()?.SetStatusBarColor(Global.ColorPrimaryDark);

                GenerateInterface();
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Détecte quand un item de la liste est cliqué
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Arguments.</param>
        async void OnItemTapped(object sender, ItemTappedEventArgs args)
        {
            try
            {
                // If the tapped item is not a Pokemon, the cast yields null and the access throws.
                // The catch logs it, and no navigation happens.
                Global.TeamBuilderIdPkmnToUpdate = (args.Item as Pokemon).IDPokemon;
                Global.TeamBuilderPosPkmnToUpdate = posNumber;
                // Both Global values are set before popping, so they are ready when the previous
                // page resumes.
                await Navigation.PopAsync();
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Détecte quand le texte de la barre de recherche change
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event</param>
        void Handle_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            try
            {
                // Until the list has loaded, a search does nothing.
                if (allPokemon == null)
                    return;
                // The source swap is wrapped between BeginRefresh and EndRefresh.
                listView_Pokemon.BeginRefresh();

                // Empty or whitespace-only text restores the full list.
                if (string.IsNullOrWhiteSpace(e.NewTextValue))
                {
                    listView_Pokemon.ItemsSource = allPokemon;
                    
                }
                else
                {
                	// An entry matches when either name passes Global.CustomContains. Where is
                	// lazy, so the filter runs as the list view enumerates the results.
                	listView_Pokemon.ItemsSource = allPokemon.Where(x => Global.CustomContains(x.NomPokemon_fr, e.NewTextValue) || Global.CustomContains(x.NomPokemon_en, e.NewTextValue));
                }
                listView_Pokemon.EndRefresh();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }
        #endregion
    }
}
