/*
 * Builds a type-effectiveness table for the game group chosen in the app's saved properties,
 * falling back to Global.LastGameGroupId. Each time the page appears it resets the bar colors,
 * then rebuilds only when that group differs from the last one drawn. A rebuild reads the group's
 * types and damage multipliers from the DatabaseHelper singleton and renames or creates a toolbar
 * button that opens GameChoosePage. It then fills grid_fixe with the corner label and one row
 * label per type, and grid with one column header per type plus a colored multiplier for each
 * attacker/defender pair.
 */
using PokedexMobile.Database;
using PokedexMobile.Helpers;
using PokedexMobile.Converters;
using PokedexMobile.Interfaces;
using System;
using System.Collections.Generic;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TableTypePage : ContentPage
    {
        /// <summary>
        /// Its Types list drives the header loop and the cell loop, so labels and cells line up in
        /// the same order.
        /// </summary>
        private TableTypePageModel pageModel = new TableTypePageModel();

        private TypeToColorConverter typeColorConv = new TypeToColorConverter();
        /// <summary>
        /// Holds the group's multipliers, searched by attacking and defending type id for each
        /// cell.
        /// </summary>
        private List<Sensibilite> sensibilites;

        private DatabaseHelper dbHelper;
        private int idJeuGroupe = 0;
        /// <summary>
        /// Remembers the group last drawn, so appearing again with the same group skips the
        /// rebuild.
        /// </summary>
        private int lastIdJeuGroupe = 0;

        public TableTypePage()
        {
            InitializeComponent();
            adView.AdUnitId = Global.AdUnitId;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Global.NavPage.BarBackgroundColor = Global.ColorPrimary;
            // The navigation page is shared, so its colors are set again on every appearance; ?.
            // skips the call when no platform service is registered.
            DependencyService.Get<INavigationBarColor>()?.SetStatusBarColor(Global.ColorPrimaryDark);

            //Si premier chargement de la page ou si la génération a changé depuis la dernière fois.
            idJeuGroupe = Application.Current.Properties.ContainsKey("pref_gameGroup") ? (int)Application.Current.Properties["pref_gameGroup"] : Global.LastGameGroupId;
            if (idJeuGroupe != lastIdJeuGroupe)
            {
                dbHelper = DatabaseHelper.Instance();

                JeuGroupe jeuGroupe = dbHelper.GetJeuGroupeDetail(idJeuGroupe);
                // Reusing the first toolbar item keeps repeated rebuilds from stacking extra
                // buttons.
                if (ToolbarItems.Count > 0)
                {
                    ToolbarItems[0].Text = jeuGroupe.NomJeuGroupe;
                }
                else
                {
                    ToolbarItems.Add(new ToolbarItem()
                    {
                        Text = jeuGroupe.NomJeuGroupe,
                        Command = new Command(() => { Navigation.PushModalAsync(new GameChoosePage()); }),
                        Order = ToolbarItemOrder.Default,
                        Priority = 0
                    });
                }

                // Both grids are emptied first; otherwise new cells would pile onto the old ones
                // at the same positions.
                grid_fixe.Children.Clear();
                grid.Children.Clear();

                //Entête de la grille
                grid_fixe.Children.Add(new Label() { BackgroundColor = Color.Gray, Text = "ATT->DEF", TextColor = Color.White, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) }, 0, 0);

                pageModel.Types = dbHelper.GetAllType(idJeuGroupe);
                sensibilites = dbHelper.GetAllSensibilite(idJeuGroupe);

                // col is 1-based because row 0 of grid_fixe holds the corner label, while grid has
                // no label column: the first type goes to grid column 0 and grid_fixe row 1.
                int col = 1;
                foreach (Database.Type type in pageModel.Types)
                {
                    //L'entête de la grille est coloré comme le type lui-même
                    grid.Children.Add(new ContentView()
                    {
                        BackgroundColor = (Color)typeColorConv.Convert(type.IDType, null, null, null),
                        Padding = new Thickness(1, 1, 1, 1),
                        Content = new Label()
                        {
                            Text = type.NomType,
                            HorizontalTextAlignment = TextAlignment.Center,
                            TextColor = Color.White,
                            FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
                        }
                    }, col - 1, 0);

                    // The same type also labels the matching row in the fixed column, aligned with
                    // row col of grid.
                    grid_fixe.Children.Add(new ContentView
                    {
                        BackgroundColor = (Color)typeColorConv.Convert(type.IDType, null, null, null),
                        Padding = new Thickness(1, 1, 1, 1),
                        Content = new Label()
                        {
                            Text = type.NomType,
                            HorizontalTextAlignment = TextAlignment.Center,
                            TextColor = Color.White,
                            FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
                        }
                    }, 0, col);

                    col++;
                }

                //Affichage des données dans la Grid centrale.
                col = 1;
                // The outer type is the defender, shown as a column. The inner type is the
                // attacker, shown as a row.
                foreach (Database.Type type in pageModel.Types)
                {
                    int row = 1;
                    foreach (Database.Type att in pageModel.Types)
                    {
                        Sensibilite sensibilite = sensibilites.Find(x => x.IDTypeAttaque == att.IDType && x.IDTypeDefensif == type.IDType);

                        //Dégâts normaux en bleu, résistance en gris clair, faiblesse en rouge.
                        Color color = Color.Blue;
                        // A multiplier of 0.5 gives light gray "x0.5", 2 gives red "x2.0", and
                        // exactly 1 stays blue "x1.0". The n1 format always shows one decimal,
                        // using the current culture's separator.
                        if (sensibilite.PuissanceDegatSubit < 1)
                        {
                            color = Color.LightGray;
                        }
                        else if (sensibilite.PuissanceDegatSubit > 1)
                        {
                            color = Color.Red;
                        }

                        grid.Children.Add(new Label()
                        {
                            Text = "x" + sensibilite.PuissanceDegatSubit.ToString("n1"),
                            FontAttributes = FontAttributes.Bold,
                            HorizontalTextAlignment = TextAlignment.Center,
                            TextColor = color,
                            FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
                        }, col - 1, row);

                        row++;
                    }
                    col++;
                }

                lastIdJeuGroupe = idJeuGroupe;
            }
        }
    }
}
