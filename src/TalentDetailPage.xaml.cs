/*
 * Shows one talent's details and the Pokemon that have it. Both constructors reduce their argument
 * to a talent ID and pass it to Initialize, which queries the database off the UI thread and then
 * binds the results on the main thread. Tapping a listed Pokemon opens that Pokemon's detail page.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;
using System.Threading.Tasks;
using PokedexMobile.Helpers;
using PokedexMobile.Database;

namespace PokedexMobile
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TalentDetailPage : ContentPage
	{
		DatabaseHelper dbHelper;
		Talent talent;
		List<Pokemon> pokemons;

		public TalentDetailPage (Talent talent)
		{
			Initialize(talent.IDTalent);
		}

		public TalentDetailPage(TalentPokemon talent)
		{
			Initialize(talent.IDTalent);
		}

		private void Initialize(int idTalent)
		{
			InitializeComponent ();

			try
			{
				adView.AdUnitId = Global.AdUnitId;

				// The queries run on a background task, and the UI properties are set only inside
				// BeginInvokeOnMainThread, because Xamarin.Forms views must be updated from the
				// main thread.
				Task.Run(() =>
				{
					dbHelper = DatabaseHelper.Instance();

					talent = dbHelper.GetTalentDetail(idTalent);
					pokemons = dbHelper.GetAllPokemonByTalent(idTalent);

					Device.BeginInvokeOnMainThread(() =>
					{
						BindingContext = talent;
						listView_Pokemon.ItemsSource = pokemons;
					});
				});
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.Message);
			}
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			try
			{
				// These colors are reapplied each time the page appears. The status-bar call is
				// skipped when no INavigationBarColor implementation is registered.
				Global.NavPage.BarBackgroundColor = Global.ColorPrimary;
				var ns = DependencyService.Get<Interfaces.INavigationBarColor>();
				ns?.SetStatusBarColor(Global.ColorPrimaryDark);
			}
			catch(Exception ex)
			{
				System.Console.WriteLine(ex.Message);
			}
		}

		async void OnItemTapped(object sender, ItemTappedEventArgs args)
		{
			try
			{
				var item = args.Item as Pokemon;
				await Navigation.PushAsync(new PokemonDetailTabPage(item));
			}
			catch(Exception exc) { System.Console.WriteLine(exc.Message); }
		}
	}
}
