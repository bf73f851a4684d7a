/*
 * Shows one item's details: the constructor reloads the item by its ID, attaches its locations and
 * each location's generation games, then binds it. Appearing recolors the navigation and status
 * bars; failures are only logged.
 */
using System;
using PokedexMobile.Database;
using PokedexMobile.Helpers;
using PokedexMobile.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ObjetDetailPage : ContentPage
	{
        private Objet objet;
        private DatabaseHelper dbHelper;

        public ObjetDetailPage (Objet objet)
		{
			InitializeComponent ();

            try
            {
                dbHelper = DatabaseHelper.Instance();
                // Only the ID of the passed object is used; the page displays the freshly loaded
                // record.
                this.objet = dbHelper.GetObjetDetail(objet.IDObjet);
                this.objet.ObjetLocalisations = dbHelper.GetObjetLocalisations(objet.IDObjet);
                foreach (var o in this.objet.ObjetLocalisations)
                {
                    o.Jeux = dbHelper.GetJeuxByNumeroGeneration(o.NumeroGeneration);
                }
                // Binding comes after all loading, so if any query throws, no binding context is
                // set.
                this.BindingContext = this.objet;
                adView.AdUnitId = Global.AdUnitId;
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
                Global.NavPage.BarBackgroundColor = Global.ColorPrimary;
                // The null-conditional skips the status bar when no platform service is
                // registered.
                DependencyService.Get<INavigationBarColor>()?.SetStatusBarColor(Global.ColorPrimaryDark);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
