using PokedexMobile.Database;
using PokedexMobile.Helpers;
using PokedexMobile.Interfaces;
using PokedexMobile.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PokedexMobile
{
	public partial class PokemonPage : ContentPage
	{
		List<Pokemon> allPokemon;
		DatabaseHelper dbHelper;
		bool firstLaunch = true;

		public PokemonPage()
		{
			InitializeComponent();

			try
			{
				ToolbarItems.Add(new ToolbarItem(null, "ic_search_white_24dp.png", () =>
				{
					if (!searchBar.IsVisible)
					{
						searchBar.IsVisible = true;
						searchBar.Focus();
					}
					else
					{
						// Unfocus runs while the bar is still visible, so the keyboard is
						// dismissed before the bar is hidden.
						searchBar.Unfocus();
						searchBar.IsVisible = false;
					}
				}));

				Global.coolDexString = Global.DexString + Global.IsString + Global.coolString;
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}

		private void GenerateInterface()
		{
			// The database is read off the UI thread. Every change to the view goes back through
			// BeginInvokeOnMainThread.
			Task.Run(() =>
			{
				dbHelper = DatabaseHelper.Instance();

				// Si erreur BDD, sortir de method
				if (dbHelper.dbConnection is null)
				{
					Device.BeginInvokeOnMainThread(() =>
					{
						// On informe l'utilisateur et on passe le booléen "Global.bddError" à vrai pour couper la connection à la BDD
						DisplayAlert(AppResources.Error, AppResources.ErrorDatabaseCopy, AppResources.Ok);

						Global.bddError = true;
					});

					// On a database error the activity indicator is left running and the list
					// stays empty.
					return;
				}

				// Récupération de la liste des Pokémon
				allPokemon = dbHelper.GetAllPokemon();

				Device.BeginInvokeOnMainThread(() =>
				{
					// On indique la liste d'informations à affecter à la "ListView"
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
				// Activer Ad Mob
				adView.AdUnitId = Global.AdUnitId;

				// On définit la couleur de la barre de navigation
				Global.NavPage.BarBackgroundColor = Global.ColorPrimary;

				// On définit la couleur de la barre de notification sur Android
				DependencyService.Get<INavigationBarColor>()?.SetStatusBarColor(Global.ColorPrimaryDark);

				// Astuce easter egg dexCool
				Global.coolDexString = CryptoHelper.Encrypt(Global.DexString + Global.IsString + Global.coolString, "SHA-512");

				// Au premier lancement uniquement ...
				if (firstLaunch)
				{
					// The flag is cleared before loading, so returning from a details page does
					// not reload the database.
					firstLaunch = false;
					GenerateInterface();
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}

			// Affiche tip spécial 8e génération au premier démarrage
			if (!Application.Current.Properties.ContainsKey("pref_FirstTip8thGeneration"))
			{
				DisplayAlert(AppResources.Info, AppResources.TipFirst8thGeneration, AppResources.Ok);
				// Storing the key means the tip is shown only once. SavePropertiesAsync is not
				// awaited, so the save finishes later.
				Application.Current.Properties["pref_FirstTip8thGeneration"] = true;
				Application.Current.SavePropertiesAsync();
			}
		}

		async void OnItemTapped(object sender, ItemTappedEventArgs args)
		{
			try
			{
				// On récupère le pokemon correspondant à l'item cliqué
				Pokemon pokemon = args.Item as Pokemon;

				// Affichage des détails
				await Navigation.PushAsync(new PokemonDetailTabPage(pokemon));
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
				if (allPokemon == null)
					return;
				listView_Pokemon.BeginRefresh();

				// Whitespace-only text counts as empty and restores the full list. Otherwise the
				// filter is a lazy query that runs when the ListView enumerates it.
				if (string.IsNullOrWhiteSpace(e.NewTextValue))
					listView_Pokemon.ItemsSource = allPokemon;
				else
					listView_Pokemon.ItemsSource = allPokemon.Where(x => Global.CustomContains(x.NomPokemon_fr, e.NewTextValue)
																	|| Global.CustomContains(x.NomPokemon_en, e.NewTextValue));

				listView_Pokemon.EndRefresh();
			}
			catch (Exception e2)
			{
				Console.WriteLine(e2.Message);
			}
		}
	}
}
