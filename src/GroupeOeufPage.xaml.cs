/*
 * Lists every egg group read through the database helper's shared instance and opens a detail page
 * for the group that is tapped. Each time the page appears, it recolors the shared navigation bar.
 * Where a platform service is registered, it also recolors the status bar.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PokedexMobile.Interfaces;
using PokedexMobile.Helpers;
using PokedexMobile.Models;
using PokedexMobile.Database;

namespace PokedexMobile
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class GroupeOeufPage : ContentPage
	{
        List<GroupeOeuf> allGroupeOeuf;
        DatabaseHelper dbHelper;

        public GroupeOeufPage ()
		{
			InitializeComponent ();
            try
            {
                dbHelper = DatabaseHelper.Instance();
                allGroupeOeuf = dbHelper.GetAllGroupeOeuf();
                BindingContext = allGroupeOeuf;
                // If any earlier step throws, this line is skipped as well and the error is only
                // written to the console.
                adView.AdUnitId = Global.AdUnitId;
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
                // The null-conditional call skips the status bar on platforms that have no
                // INavigationBarColor implementation.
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
                // A null item, or one that is not a GroupeOeuf, becomes null here and is passed on
                // unchanged to the detail page.
                var item = args.Item as GroupeOeuf;
                await Navigation.PushAsync(new GroupeOeufDetailPage(item));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
	}
}
