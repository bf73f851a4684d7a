/*
 * Shows game groups from the database in a list and, when one is tapped, saves its ID as an
 * application property and closes the modal page. Both constructors go through Initialize, which
 * loads every group or only one generation's groups, fills each group's Jeux, then builds the XAML
 * and binds the list. Loading errors are only written to the console, so the page still builds
 * even if loading fails.
 */
using PokedexMobile.Database;
using PokedexMobile.Helpers;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GameChoosePage : ContentPage
    {
        private DatabaseHelper dbHelper;
        private List<JeuGroupe> jeuxGroupes;

        public GameChoosePage()
        {
            Initialize();
        }

        public GameChoosePage(int numGeneration)
        {
            Initialize(numGeneration);
        }

        private void Initialize(int numGeneration = 0)
        {
            try
            {
                dbHelper = DatabaseHelper.Instance();

                // Zero, the default, means no filter; new GameChoosePage(3) loads only the groups
                // for generation 3.
                if (numGeneration == 0)
                {
                    jeuxGroupes = dbHelper.GetAllJeuGroupe();
                }
                else
                {
                    jeuxGroupes = dbHelper.GetAllJeuGroupeByGeneration(numGeneration);
                }

                // One extra database query per group, attaching its games before the list is
                // shown.
                foreach (JeuGroupe jeu in jeuxGroupes)
                {
                    jeu.Jeux = dbHelper.GetAllJeuByJeuGroupe(jeu.IDJeuGroupe);
                }

                BindingContext = this;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // This runs outside the try so the XAML controls exist even after a loading error, and
            // listView_JeuxGroupes is only usable after this call.
            InitializeComponent();

            this.listView_JeuxGroupes.ItemsSource = jeuxGroupes;
        }

        private async void listView_JeuxGroupes_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ListView listView = sender as ListView;

            if (listView != null)
            {
                try
                {
                    JeuGroupe selectedJeuGroupe = listView.SelectedItem as JeuGroupe;

                    // If SelectedItem is not a JeuGroupe, the null dereference lands in the catch
                    // and the page stays open without saving.
                    Application.Current.Properties["pref_gameGroup"] = selectedJeuGroupe.IDJeuGroupe;

                    // Saving persists the property across restarts before the modal is dismissed.
                    await Application.Current.SavePropertiesAsync();

                    await Navigation.PopModalAsync(true);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }
    }
}
