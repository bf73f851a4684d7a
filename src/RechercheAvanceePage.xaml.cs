/*
 * Builds an advanced Pokémon search page whose pickers are filled from the database helper when
 * the page is constructed. Type choices come from the current game group, and talent choices from
 * every talent. The search button turns the name, stat, type and talent inputs into an SQL string
 * and opens a results page with it. The reset button puts every input back to its starting state,
 * and failures in each step are only written to the console.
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
    public partial class RechercheAvanceePage : ContentPage
    {
        /// <summary>
        /// Source rows for the talent and type pickers; only their names are copied into the
        /// pickers.
        /// </summary>
        List<Talent> pickerTalentItems;
        List<Database.Type> pickerTypeItems;
        /// <summary>
        /// A single operator list shared as the ItemsSource of all six stat pickers.
        /// </summary>
        List<string> pickerStatsItems = new List<string>();
        DatabaseHelper dbHelper;
        public RechercheAvanceePage()
        {
            InitializeComponent();
            try
            {
                dbHelper = DatabaseHelper.Instance();
                // A stored preference wins over Global.LastGameGroupId, but the (int) unboxing
                // only succeeds if an int was stored; otherwise the catch below runs and the
                // remaining pickers stay empty.
                int gameGroup = Application.Current.Properties.ContainsKey("pref_gameGroup") ? (int)Application.Current.Properties["pref_gameGroup"] : Global.LastGameGroupId;
                pickerTalentItems = dbHelper.GetAllTalent();
                pickerTypeItems = dbHelper.GetAllType(gameGroup); // Ne récupère que les types disponibles dans le jeu (Gen)
                // Placeholders go in before the type names, so real types start at index 1 in
                // picker_Type1 but at index 2 in picker_Type2, after "N'importe lequel" and
                // "Aucun".
                picker_Type1.Items.Add("N'importe lequel");
                picker_Type1.SelectedIndex = 0;
                picker_Type2.Items.Add("N'importe lequel");
                picker_Type2.Items.Add("Aucun");
                picker_Type2.SelectedIndex = 0;
                foreach (Database.Type item in pickerTypeItems)
                {
                    picker_Type1.Items.Add(item.NomType);
                    picker_Type2.Items.Add(item.NomType);
                }
                picker_Talent.Items.Add("N'importe lequel");
                picker_Talent.SelectedIndex = 0;
                foreach (Talent item in pickerTalentItems)
                {
                    picker_Talent.Items.Add(item.NomTalent);
                }
                // This order sets the default: index 0 is "<=", so an untouched stat picker
                // compares with "<=".
                pickerStatsItems.Add("<=");
                pickerStatsItems.Add("<");
                pickerStatsItems.Add("=");
                pickerStatsItems.Add(">");
                pickerStatsItems.Add(">=");
                picker_PV.ItemsSource = pickerStatsItems;
                picker_Attaque.ItemsSource = pickerStatsItems;
                picker_Defense.ItemsSource = pickerStatsItems;
                picker_AttaqueSpeciale.ItemsSource = pickerStatsItems;
                picker_DefenseSpeciale.ItemsSource = pickerStatsItems;
                picker_Vitesse.ItemsSource = pickerStatsItems;
                // Indexes are set only after ItemsSource is assigned, so index 0 refers to an
                // existing item.
                picker_PV.SelectedIndex = 0;
                picker_Attaque.SelectedIndex = 0;
                picker_Defense.SelectedIndex = 0;
                picker_AttaqueSpeciale.SelectedIndex = 0;
                picker_DefenseSpeciale.SelectedIndex = 0;
                picker_Vitesse.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // A failure part-way leaves the pickers filled only up to that point.
                Console.WriteLine(ex.Message);
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                // The shared navigation bar is recoloured each time this page appears, and ?.
                // skips the status bar when no platform service is registered.
                Global.NavPage.BarBackgroundColor = Global.ColorPrimary;
                DependencyService.Get<Interfaces.INavigationBarColor>()?.SetStatusBarColor(Global.ColorPrimaryDark);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        async void Handle_Clicked(object sender, System.EventArgs e)
        {
            try
            {               
                dbHelper = DatabaseHelper.Instance();                
                // Empty stat boxes (null, or "" once cleared) count as 0, but Int32.Parse throws
                // on any non-numeric or out-of-range text (for example "abc" or "3000000000"). The
                // catch below then only logs it, and no results page opens.
                string sql = dbHelper.SearchPokemonGetRequest(entry_Nom.Text ?? "" ,
                    (string)picker_PV.SelectedItem,
                    (string)picker_Attaque.SelectedItem,
                    (string)picker_Defense.SelectedItem,
                    (string)picker_AttaqueSpeciale.SelectedItem, 
                    (string)picker_DefenseSpeciale.SelectedItem,
                    (string)picker_Vitesse.SelectedItem, 
                    String.IsNullOrEmpty(entry_PV.Text) ? 0 : Int32.Parse(entry_PV.Text),
                    String.IsNullOrEmpty(entry_Attaque.Text) ? 0 : Int32.Parse(entry_Attaque.Text),
                    String.IsNullOrEmpty(entry_Defense.Text) ? 0 : Int32.Parse(entry_Defense.Text),
                    String.IsNullOrEmpty(entry_AttaqueSpeciale.Text) ? 0 : Int32.Parse(entry_AttaqueSpeciale.Text),
                    String.IsNullOrEmpty(entry_DefenseSpeciale.Text) ? 0 : Int32.Parse(entry_DefenseSpeciale.Text),
                    String.IsNullOrEmpty(entry_Vitesse.Text) ? 0 : Int32.Parse(entry_Vitesse.Text),
                    (string)picker_Type1.SelectedItem ?? "", 
                    (string)picker_Type2.SelectedItem ?? "", 
                    (string)picker_Talent.SelectedItem ?? "");
                // The results page receives only the built SQL string and is pushed onto the
                // navigation stack.
                await Navigation.PushAsync(new RechercheAvanceeResultatPage(sql));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Restores the constructor's defaults: null entries, which the search treats as name ""
        /// and stat 0, and index 0 on every picker ("N'importe lequel" or "&lt;=").
        /// </summary>
        void Handle_Clicked_1(object sender, System.EventArgs e)
        {
            try
            {
                entry_Nom.Text = null;
                entry_PV.Text = null;
                entry_Attaque.Text = null;
                entry_Defense.Text = null;
                entry_AttaqueSpeciale.Text = null;
                entry_DefenseSpeciale.Text = null;
                entry_Vitesse.Text = null;
                picker_PV.SelectedIndex = 0;
                picker_Attaque.SelectedIndex = 0;
                picker_Defense.SelectedIndex = 0;
                picker_AttaqueSpeciale.SelectedIndex = 0;
                picker_DefenseSpeciale.SelectedIndex = 0;
                picker_Vitesse.SelectedIndex = 0;
                picker_Type1.SelectedIndex = 0;
                picker_Type2.SelectedIndex = 0;
                picker_Talent.SelectedIndex = 0;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
