/*
 * Opens GameChoosePage modally, and reloads capacite's Pokemon list for idJeuGroupe from dbHelper
 * before rebinding listView_Pokemon to it.
 */
using PokedexMobile.Database;
using PokedexMobile.Helpers;
using Xamarin.Forms;

namespace PokedexMobile
{
	public partial class AttaqueDetailTabPage : TabbedPage
	{
		void catchGoToJeuPress()
        {
            Navigation.PushModalAsync(new GameChoosePage());
        }

        void RefreshCapacitePokemon()
        {
            capacite.CapacitePokemons = dbHelper.GetAllPokemonCapacite(capacite.IDCapacite, idJeuGroupe);

            // Xamarin.Forms controls must be updated on the main thread, so the rebinding is
            // marshalled there.
            Device.BeginInvokeOnMainThread(() =>
            {
                listView_Pokemon.ItemsSource = capacite.CapacitePokemons;
            });
        }
	}
}
