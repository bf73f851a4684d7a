/*
 * Shows the detail page for one Pokémon GO entry. The constructor loads the entry's capacities and
 * evolutions through the database helper singleton, gives each evolution the entry's candy count,
 * and binds the page to the entry before the XAML is built. Tap handlers read the tapped
 * StackLayout's binding context and push a detail tab page for an evolution or a capacity. The
 * button pushes one for the entry itself. Every handler writes exceptions to the console instead
 * of rethrowing them.
 */
using PokedexMobile.Database;
using PokedexMobile.Helpers;
using PokedexMobile.Interfaces;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PokemonGODetailPage : ContentPage
    {
        GOPokemon pokemon;
        DatabaseHelper dbHelper;

        public PokemonGODetailPage(GOPokemon goPokemon)
        {
            try
            {
                dbHelper = DatabaseHelper.Instance();

                pokemon  = goPokemon;
                pokemon.Capacites = dbHelper.GetPokemonGOCapacite(pokemon.IDPokemon);
                pokemon.Evolutions = dbHelper.GetPokemonGOEvolution(pokemon.IDPokemon);
                // Each evolution takes the parent entry's candy count, replacing whatever value
                // the query left on it.
                pokemon.Evolutions.ForEach(e => e.NombreBonbonsEvolution = pokemon.NombreBonbonsEvolution);
                this.BindingContext = pokemon;

            }
            catch(Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            // This runs outside the try block, so the page is still built when loading throws,
            // though the binding context may then be unset.
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                // This runs on every appearance, so coming back to this page restores its
                // navigation bar and status bar colors. The ?. skips the status bar when no
                // platform implementation is registered.
                Global.NavPage.BarBackgroundColor = Global.ColorPrimary;
                DependencyService.Get<INavigationBarColor>()?.SetStatusBarColor(Global.ColorPrimaryDark);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }
        async void OnPokemonItemTapped(object sender, EventArgs args)
        {
            try
            {
            StackLayout stackLayout = sender as StackLayout;

            if (stackLayout != null)
            {
                // Taps on layouts bound to anything other than an Evolution do nothing.
                Evolution pokemon = stackLayout.BindingContext as Evolution;

                if (pokemon != null)
                {
                    await Navigation.PushAsync(new PokemonDetailTabPage(pokemon));
                }
            }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }
        async void OnCapaciteItemTapped(object sender, EventArgs args)
        {
            try
            {
            StackLayout stackLayout = sender as StackLayout;

            if (stackLayout != null)
            {
                // Taps on layouts not bound to a GOPokemonCapacite are ignored.
                GOPokemonCapacite capacite = stackLayout.BindingContext as GOPokemonCapacite;

                if (capacite != null)
                {
                   await Navigation.PushAsync(new AttaqueDetailTabPage(capacite));
                }
            }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        async void btn_MoreInfo_Clicked(object sender, EventArgs e)
        {
            try
            {
                // This passes the whole bound entry rather than one of its evolutions.
                await Navigation.PushAsync(new PokemonDetailTabPage(pokemon));
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }
    }
}
