/*
 * Shows a searchable list of database items. The list is loaded on a background task, then bound
 * on the main thread, after which the loading indicator is hidden. A toolbar button toggles a
 * search bar whose text filters the list by French or English name, and tapping an entry opens its
 * detail page. The list field is written by the load task and read by the search handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms;

namespace PokedexMobile
{
	public partial class ObjetPage : ContentPage
	{
		/// <summary>
		/// Full unfiltered list, restored as ItemsSource whenever the search text is blank.
		/// </summary>
		List<PokedexMobile.Database.Objet> allObjet;
		Helpers.DatabaseHelper dbHelper;

		public ObjetPage ()
		{
			InitializeComponent ();
		
			try 
			{
				ToolbarItems.Add (new ToolbarItem (null, "ic_search_white_24dp.png", (() => 
				{
					// Each tap flips visibility; showing also focuses the bar so typing can start
					// at once.
					if (!searchBar.IsVisible)
					{
						searchBar.IsVisible = true;
						searchBar.Focus ();
					}
					else
					{
						searchBar.Unfocus ();
						searchBar.IsVisible = false;
					}
				})));

				adView.AdUnitId = Global.AdUnitId;

				// The database read runs off the UI thread, and UI properties are set back on the
				// main thread.
				Task.Run(() =>
				{
					dbHelper = Helpers.DatabaseHelper.Instance ();
					allObjet = dbHelper.GetAllObjet();

					Device.BeginInvokeOnMainThread (() => 
					{
						BindingContext = allObjet;

						// Hide activity indicator
						actIndicator.IsRunning = false;
						actIndicator.IsVisible = false;							
					});
				});
			}
			catch (Exception ex)
			{
				Console.WriteLine (ex.Message);
			}
		}

		protected override void OnAppearing()
		{
			base.OnAppearing ();

			try
			{
				// Set Color Bar
				Global.NavPage.BarBackgroundColor = Global.ColorPrimary;

				// Colorize statusBar Android
				DependencyService.Get<Interfaces.INavigationBarColor>()?.SetStatusBarColor (Global.ColorPrimaryDark);
			}
			catch (Exception ex)
			{
				Console.WriteLine (ex.Message);
			}
		}

		async void OnItemTapped(object sender, ItemTappedEventArgs args)
		{
			try
			{
				// A tapped item of another type yields null, which is passed to the detail page as
				// is.
				var objet = args.Item as PokedexMobile.Database.Objet;
				await Navigation.PushAsync (new ObjetDetailPage (objet));
			}
			catch (Exception ex)
			{
				Console.WriteLine (ex.Message);
			}
		}

		void Handle_TextChanged (object sender, TextChangedEventArgs e)
		{
			try 
			{
				// Until the background load finishes, allObjet is null and the search does nothing.
				if (allObjet == null)
					return;
				listView_Objet.BeginRefresh ();

				if (String.IsNullOrWhiteSpace (e.NewTextValue))
				{
					listView_Objet.ItemsSource = allObjet;
				}
				else
				{
					// The filter is lazy and re-runs each time the list enumerates it; a match on
					// either name is enough.
					listView_Objet.ItemsSource = allObjet.Where (x => Global.CustomContains (x.NomObjet_fr, e.NewTextValue) || 
					                                             Global.CustomContains (x.NomObjet_en, e.NewTextValue));
				}

				listView_Objet.EndRefresh ();
			}	
			catch( Exception ex)
			{
				Console.WriteLine (ex.Message);
			}

		}
	}
}
