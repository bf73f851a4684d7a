/*
 * Loads the nature list from the local database once, when the page is built, binds it as the
 * page's data and sets the ad unit. Each time the page appears, it recolors the navigation bar
 * and, where a platform service exists, the status bar. Errors in either step are written to the
 * console.
 */
using System;
using System.Net.Http;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using System.Collections.Generic;

using PokedexMobile.Helpers;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PokedexMobile.Database;
using PokedexMobile.Interfaces;



namespace PokedexMobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NaturePage : ContentPage
    {
        private List<Nature> allNature;

        private DatabaseHelper dbHelper;

        public NaturePage()
        {
            InitializeComponent();

            try
            {
                dbHelper = DatabaseHelper.Instance();
                allNature = dbHelper.GetAllNature();

                BindingContext = allNature;

                adView.AdUnitId = Global.AdUnitId;
            }
            catch (Exception ex)
            {
                // If loading fails, the binding and ad unit lines after it are skipped, so the
                // page shows no data.
                Console.WriteLine(ex.Message);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                Global.NavPage.BarBackgroundColor = Global.ColorPrimary;

                var navColor = DependencyService.Get<INavigationBarColor>();
                // When no platform implementation is registered, the service is null and the
                // status bar keeps its color.
                navColor?.SetStatusBarColor(Global.ColorPrimaryDark);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
