/*
 * Shows a scrollable list of moves (Capacite) loaded from the database on a background thread,
 * with a toolbar button that shows or hides a search bar. Text typed into the bar filters the list
 * by French or English name. Tapping an item opens its detail page. The loader sets allCapacite
 * and the search handler reads it, so the list stays unfiltered until loading ends. Errors are
 * caught and written to the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using PokedexMobile.Helpers;
using PokedexMobile.Database;
using PokedexMobile.Interfaces;

namespace PokedexMobile
{
    public partial class AttaquePage : ContentPage
    {
        /// <summary>
        /// Stays null until the background load finishes; a search typed before then does
        /// nothing.
        /// </summary>
        List<Capacite> allCapacite;
        /// <summary>
        /// Assigned on the background thread that loads the list, not in the constructor body.
        /// </summary>
        DatabaseHelper dbHelper;

        public AttaquePage()
        {
            InitializeComponent();

            try
            {
                ToolbarItems.Add(new ToolbarItem
                {
                    Icon = "ic_search_white_24dp.png",
                    Order = ToolbarItemOrder.Default,
                    Priority = 0,
                    Command = new Command(() =>
                    {
                        // Removes focus before hiding so an invisible bar is not left holding
                        // focus; when showing, it focuses so typing can begin at once.
                        if (searchBar.IsVisible)
                        {
                            searchBar.Unfocus();
                            searchBar.IsVisible = false;
                        }
                        else
                        {
                            searchBar.IsVisible = true;
                            searchBar.Focus();
                        }
                    })
                });

                adView.AdUnitId = Global.AdUnitId;

                // The constructor returns before loading ends; an exception thrown inside this
                // task is not caught by the surrounding catch.
                System.Threading.Tasks.Task.Run(() =>
                {
                    dbHelper = DatabaseHelper.Instance();
                    allCapacite = dbHelper.GetAllCapacite();
                    // BindingContext and the indicator are UI properties, so they are set back on
                    // the main thread once the list is loaded.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        BindingContext = allCapacite;
                        actIndicator.IsRunning = false;
                        actIndicator.IsVisible = false;
                    });
                });
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            try
            {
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
                // For an item that is not a Capacite, as yields null, which is passed to the
                // detail page unchanged.
                var capacite = args.Item as Capacite;
                await Navigation.PushAsync(new AttaqueDetailTabPage(capacite));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        void Handle_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Until the list has loaded, a search does nothing.
                if (allCapacite == null)
                    return;
                listView_Capacite.BeginRefresh();

                if (string.IsNullOrWhiteSpace(e.NewTextValue))
                {
                    // Empty or whitespace-only text restores the full list.
                    listView_Capacite.ItemsSource = allCapacite;
                }
                else
                {
                    // Keeps a move if either name matches, so typing a fragment of the English
                    // name still finds it.
                    listView_Capacite.ItemsSource = allCapacite.Where(x => Global.CustomContains(x.NomCapacite_fr, e.NewTextValue) || Global.CustomContains(x.NomCapacite_en, e.NewTextValue));
                }
                listView_Capacite.EndRefresh();
            }
            catch (Exception e1)
            {
                Console.WriteLine(e1.Message);
            }
        }
    }
}
