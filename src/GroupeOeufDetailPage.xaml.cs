/*
 * Shows one egg group and its Pokemon. Either constructor passes the group's id and name to
 * Initialize, which loads the Pokemon list on a background task. It then binds the rebuilt group
 * to the page on the main thread and hides the activity indicator. OnAppearing recolors the
 * navigation and status bars each time the page shows, and tapping a list item opens that
 * Pokemon's detail page.
 */
using System;
using PokedexMobile.Database;
using PokedexMobile.Helpers;
using Xamarin.Forms;

namespace PokedexMobile
{
    public partial class GroupeOeufDetailPage : ContentPage
    {
        public GroupeOeufDetailPage(GroupeOeufPokemon groupeOeuf)
        {
            this.Initialize(groupeOeuf.IDGroupeOeufs, groupeOeuf.NomGroupeOeufs);
        }

        public GroupeOeufDetailPage(GroupeOeuf groupeOeuf)
        {
            this.Initialize(groupeOeuf.IDGroupeOeufs, groupeOeuf.NomGroupeOeufs);
        }

        private void Initialize(int idGroupeOeuf, string nomGroupeOeuf)
        {
            this.InitializeComponent();

            try
            {
                adView.AdUnitId = Global.AdUnitId;

                // The database query runs off the UI thread, so the controls are only touched
                // inside BeginInvokeOnMainThread.
                System.Threading.Tasks.Task.Run(() =>
                {
                    dbHelper = DatabaseHelper.Instance();
                    groupeOeuf = new GroupeOeuf();
                    groupeOeuf.IDGroupeOeufs = idGroupeOeuf;
                    groupeOeuf.NomGroupeOeufs = nomGroupeOeuf;
                    groupeOeuf.pokemons = dbHelper.GetAllPokemonGroupeOeuf(groupeOeuf.IDGroupeOeufs);

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // The binding context is set only after the pokemons list is filled, so
                        // the bindings see the complete group at once.
                        this.BindingContext = groupeOeuf;
                        actIndicator.IsRunning = false;
                        actIndicator.IsVisible = false;
                    });
                });
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
        }

        private GroupeOeuf groupeOeuf;
        private DatabaseHelper dbHelper;
        protected override void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                Global.NavPage.BarBackgroundColor = Global.ColorPrimary;
                // The ?. skips the call when no platform implementation of the interface is
                // registered.
                DependencyService.Get<Interfaces.INavigationBarColor>()?.SetStatusBarColor(Global.ColorPrimaryDark);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
        }

        async void OnItemTapped(object sender, ItemTappedEventArgs args)
        {
            try
            {
                // The as cast yields null for any tapped item that is not a Pokemon, and that null
                // is passed on to the detail page.
                var pokemon = args.Item as Pokemon;
                await Navigation.PushAsync(new PokemonDetailTabPage(pokemon));
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
        }
    }
}
