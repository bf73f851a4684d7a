/*
 * Walks each menu section end to end: open it by menu index, read its list rows, narrow them with
 * the search bar, tap a row, then check the detail page's title, its bound data and the creature
 * it links on to. Texts and Chart read what the platform has laid out, the label texts of one
 * templated row and the cells of the type grid, on the phone's thread through Phone.Run. The type
 * chart test reopens the game chooser from the toolbar and reads the same page again after each
 * choice.
 */
using System.Collections.Generic;
using System.Linq;
using PokedexMobile.Converters;
using PokedexMobile.Database;
using PokedexMobile.PhoneHost;
using Xamarin.Forms;
using Xunit;

namespace PokedexMobile.Tests
{
    public class SectionTests : AppTest
    {
        [Fact]
        public void MovesListSearchDetailAndLearners()
        {
            var page = Open<AttaquePage>(1);
            var list = Find<ListView>(page, "listView_Capacite");
            Assert.Equal(10, Rows(list).Length);
            // Single throws unless the search leaves exactly one row, so the search text must
            // match only this move.
            Search(Find<SearchBar>(page, "searchBar"), "tonnerre");
            var move = TapAndWait<AttaqueDetailTabPage>(list, Rows(list).Single());
            Assert.True(Phone.WaitFor(() => move.Title == "Thunderbolt"));
            // Labels are gathered in view order, so a value can be looked up as the label that
            // comes right after its caption.
            var labels = All<Label>(move.Children[0]).Select(l => Phone.Run(() => l.Text)).ToList();
            Assert.Contains("Power 90", labels);
            Assert.Contains("Gigavolt Havoc", labels);
            // IndexOf plus one picks the value following the caption; a caption that is not found
            // gives -1, so index 0, the first label, is read instead.
            Assert.Equal("Yes", labels[labels.IndexOf("Affected by Protect") + 1]);
            Assert.Equal("No", labels[labels.IndexOf("Makes contact") + 1]);

            var learners = Field<ListView>(move, "listView_Pokemon");
            // Each learner is joined with its level text and the results are sorted, so the
            // comparison does not depend on the list's row order.
            Assert.Equal(new[] { "Pikachu Lv. 36", "Raichu Lv. 1" }, Rows(learners).Cast<CapacitePokemon>().Select(c => c.NomPokemon + " " + c.NiveauDisplay).OrderBy(n => n).ToArray());
            // Checks that a templated cell exists for the first learner row.
            Assert.NotNull(Phone.Run(() => learners.TemplatedItems[0]));
            var creature = TapAndWait<PokemonDetailTabPage>(learners, Rows(learners).Cast<CapacitePokemon>().Single(c => c.NomPokemon == "Pikachu"));
            Assert.True(Phone.WaitFor(() => creature.Title == "Pikachu"));
        }

        [Fact]
        public void AbilitiesListSearchDetailAndCreatures()
        {
            var page = Open<TalentPage>(2);
            var list = Find<ListView>(page, "listView_Talent");
            Rows(list);
            // The search text is in capitals while the match is in mixed case, so this also checks
            // that the filter ignores case.
            Search(Find<SearchBar>(page, "searchBar"), "CHLORO");
            var talent = TapAndWait<TalentDetailPage>(list, Rows(list).Single());
            Assert.True(Phone.WaitFor(() => talent.Title == "Chlorophyll"));
            // The detail's binding context is the ability object itself, so three of its fields
            // are compared as one tuple: combat effect, activation text and generation number.
            var shown = Phone.Run(() => (Talent)talent.BindingContext);
            Assert.Equal(("Speed is doubled in harsh sunlight.", "In harsh sunlight", 3), (shown.EffetCombatTalent, shown.DescriptionTalentActivation, shown.NumeroGeneration));
            var creatures = Find<ListView>(talent, "listView_Pokemon");
            // The creatures with this ability are expected in exactly this order, which is why
            // index 2 below opens the third of them.
            Assert.Equal(new[] { "Bulbasaur", "Ivysaur", "Venusaur" }, Rows(creatures).Cast<Pokemon>().Select(p => p.NomPokemon).ToArray());
            var creature = TapAndWait<PokemonDetailTabPage>(creatures, Rows(creatures)[2]);
            Assert.True(Phone.WaitFor(() => creature.Title == "Venusaur"));
        }

        [Fact]
        public void NaturesShowRaisedAndLoweredStats()
        {
            // Natures are keyed by name, so ToDictionary would throw if two rows shared a name.
            var natures = Rows(Find<ListView>(Open<NaturePage>(3), "listView_Nature")).Cast<Nature>().ToDictionary(n => n.NomNature);
            Assert.Equal(25, natures.Count);
            // A nature that changes stats shows blue positive text, while a neutral one, checked
            // with Hardy below, shows Neutral, an empty negative text and dark gray.
            Assert.Equal(("+10% Attack", "-10% Sp. Atk", Color.Blue), (natures["Adamant"].TextePositif, natures["Adamant"].TexteNegatif, natures["Adamant"].TextePositifColor));
            Assert.Equal(("+10% Speed", "-10% Defense"), (natures["Hasty"].TextePositif, natures["Hasty"].TexteNegatif));
            Assert.Equal(("Neutral", "", Color.DarkGray), (natures["Hardy"].TextePositif, natures["Hardy"].TexteNegatif, natures["Hardy"].TextePositifColor));
        }

        [Fact]
        public void EggGroupsListAndDetail()
        {
            var list = Find<ListView>(Open<GroupeOeufPage>(4), "listView_GroupeOeuf");
            var groups = Rows(list).Cast<GroupeOeuf>().ToList();
            Assert.Equal("Dragon", groups[0].NomGroupeOeufs);
            var detail = TapAndWait<GroupeOeufDetailPage>(list, groups.Single(g => g.NomGroupeOeufs == "Field"));
            var creatures = Find<ListView>(detail, "listView_Pokemon");
            // The members are not in alphabetical order, so index 2 below is the third listed,
            // Eevee.
            Assert.Equal(new[] { "Pikachu", "Raichu", "Eevee", "Vaporeon", "Jolteon", "Flareon" }, Rows(creatures).Cast<Pokemon>().Select(p => p.NomPokemon).ToArray());
            Assert.Equal("Field", Phone.Run(() => detail.Title));
            var creature = TapAndWait<PokemonDetailTabPage>(creatures, Rows(creatures)[2]);
            Assert.True(Phone.WaitFor(() => creature.Title == "Eevee"));
        }

        [Fact]
        public void ItemsListSearchAndDetailInFrench()
        {
            var page = Open<ObjetPage>(5);
            var list = Find<ListView>(page, "listView_Objet");
            // No language preference is set in this test, yet the first row and the detail below
            // both show French item names.
            Assert.Equal("Florizarrite", Rows(list).Cast<Objet>().First().NomObjet);
            // The search text does not appear in the shown name of the item it finds, so the
            // filter must also look at some other field.
            Search(Find<SearchBar>(page, "searchBar"), "thunder");
            var item = TapAndWait<ObjetDetailPage>(list, Rows(list).Single());
            var shown = Phone.Run(() => (Objet)item.BindingContext);
            Assert.Equal("Pierre Foudre", shown.NomObjet);
            Assert.StartsWith("Une pierre", shown.DescriptionObjet);
            // Each location row is built from its games text, a colon and the place, and both rows
            // are expected in this order.
            Assert.Equal(new[] { "Shield, Sword: Mines de Galar (chercheur de pierres)", "Yellow, Blue, Red: Céladopole (Centre Commercial)" },
                Rows(Find<ListView>(item, "listView_Pokemon")).Cast<ObjetLocalisation>().Select(l => l.JeuxDisplay + ": " + l.LieuObjet).ToArray());
        }

        [Fact]
        public void GoListSearchDetailMovesAndMoreInfo()
        {
            var page = Open<PokemonGOPage>(6);
            var list = Find<ListView>(page, "listView_Pokemon");
            Assert.Equal(5, Rows(list).Length);
            // Superset lets the row hold other labels besides the ones listed.
            Assert.Superset(new HashSet<string> { "Bulbasaur", "Egg 2 km", "Buddy 3 km" }, Texts(list, 0));
            Assert.Superset(new HashSet<string> { "Venusaur", "Raid level 3" }, Texts(list, 2));
            Search(Find<SearchBar>(page, "searchBar"), "florizarre");
            var go = Rows(list).Cast<GOPokemon>().Single();
            // The single remaining row is checked for candies to evolve, buddy distance as a
            // float, raid level and the shiny flag as an int.
            Assert.Equal((0, 3.0f, 3, 1), (go.NombreBonbonsEvolution, go.DistanceCopain, go.NiveauRaid, go.EstShiny));
            var detail = TapAndWait<PokemonGODetailPage>(list, go);
            // Collects the detail's views bound to GO moves; this order is both the one compared
            // below and the one moves[1] relies on later.
            var moves = Bound<GOPokemonCapacite>(detail);
            // EstCapaciteSpeciale prints as 1 or 0 in these strings.
            Assert.Equal(new[] { "Frenzy Plant 1", "Solar Beam 1", "Vine Whip 0" }, moves.Select(m => Phone.Run(() => (GOPokemonCapacite)m.BindingContext)).Select(c => c.NomCapacite + " " + c.EstCapaciteSpeciale).ToArray());
            Click(Find<Button>(detail, "btn_More"));
            Assert.True(Phone.WaitFor(() => Top is PokemonDetailTabPage full && full.Title == "Venusaur"));
            // Popping the full detail puts the GO detail back on top, so the move view tapped next
            // belongs to the page that is shown.
            Phone.Run(() => Main.Detail.Navigation.PopAsync());
            // Index 1 is Solar Beam, following the order checked above.
            TapView(moves[1]);
            Assert.True(Phone.WaitFor(() => Top is AttaqueDetailTabPage move && move.Title == "Solar Beam"));
        }

        [Fact]
        public void GoEvolutionsOpenTheCreature()
        {
            var list = Find<ListView>(Open<PokemonGOPage>(6), "listView_Pokemon");
            var detail = TapAndWait<PokemonGODetailPage>(list, Rows(list).Cast<GOPokemon>().Single(p => p.NomPokemon == "Eevee"));
            // The evolutions are expected in the listed order, and tapping the first opens that
            // evolved creature's full detail.
            var evolutions = Bound<Evolution>(detail);
            Assert.Equal(new[] { "Vaporeon", "Jolteon", "Flareon" }, evolutions.Select(e => Phone.Run(() => ((Evolution)e.BindingContext).NomPokemonEvolue)).ToArray());
            TapView(evolutions[0]);
            Assert.True(Phone.WaitFor(() => Top is PokemonDetailTabPage full && full.Title == "Vaporeon"));
        }

        [Fact]
        public void GoNumbersInFrench()
        {
            // The French preference is written on the phone's thread and the save is awaited
            // before Start, so the restarted app finds it.
            Phone.Run(() => { Application.Current.Properties["pref_lang"] = "fr"; return Application.Current.SavePropertiesAsync(); }).Wait();
            Start();
            var list = Find<ListView>(Open<PokemonGOPage>(6), "listView_Pokemon");
            // These are the same rows as in the English GO test, with translated names and labels.
            Assert.Superset(new HashSet<string> { "Bulbizarre", "Œuf 2 km", "Copain 3 km" }, Texts(list, 0));
            Assert.Superset(new HashSet<string> { "Florizarre", "Niv. raid 3" }, Texts(list, 2));
            var detail = TapAndWait<PokemonGODetailPage>(list, Rows(list)[0]);
            // The first row's detail has one evolution view holding exactly two labels, the
            // evolved name and then the candy count.
            Assert.Equal(new[] { "Herbizarre", "25 bonbons" }, All<Label>(Bound<Evolution>(detail).Single()).Select(l => Phone.Run(() => l.Text)));
        }

        /// <summary>The label texts of a list's row, as its template shows them.</summary>
        static HashSet<string> Texts(ListView list, int row) => All<Label>(Phone.Run(() => ((ViewCell)list.TemplatedItems[row]).View)).Select(l => Phone.Run(() => l.Text)).ToHashSet();

        /// <summary>
        /// Maps each body cell of the type table to its text and color hex, keyed as row name, then
        /// "&gt;", then column name. Row 0 of grid supplies the column names and the rows above 0
        /// of grid_fixe supply the row names; for example, a cell in row 3, column 5 gets the key
        /// fixe[3] + "&gt;" + types[5]. Two cells sharing a key would make ToDictionary throw.
        /// </summary>
        static Dictionary<string, string> Chart(TableTypePage page)
        {
            var grid = Find<Grid>(page, "grid");
            return Phone.Run(() =>
            {
                // Header cells are ContentViews that wrap a Label, while body cells are Labels
                // themselves, which is why the two use different casts.
                var types = grid.Children.Where(c => Grid.GetRow(c) == 0).ToDictionary(Grid.GetColumn, c => ((Label)((ContentView)c).Content).Text);
                var fixe = page.FindByName<Grid>("grid_fixe").Children.Where(c => Grid.GetRow(c) > 0).ToDictionary(Grid.GetRow, c => ((Label)((ContentView)c).Content).Text);
                return grid.Children.Where(c => Grid.GetRow(c) > 0).ToDictionary(c => fixe[Grid.GetRow(c)] + ">" + types[Grid.GetColumn(c)], c => ((Label)c).Text + " " + ((Label)c).TextColor.ToHex());
            });
        }

        [Fact]
        public void TypeChartFollowsTheChosenGameGroup()
        {
            var page = Open<TableTypePage>(7);
            var chart = Chart(page);
            // The cell count shrinks as older game groups are chosen: 324 by default, 289 for
            // group 8 and 225 for group 1.
            Assert.Equal(324, chart.Count);
            // The color marks the multiplier band: red for x2.0, light gray for x0.5 and x0.0, and
            // blue for x1.0.
            Assert.Equal("x2.0 " + Color.Red.ToHex(), chart["Fire>Grass"]);
            Assert.Equal("x0.5 " + Color.LightGray.ToHex(), chart["Fire>Water"]);
            Assert.Equal("x0.0 " + Color.LightGray.ToHex(), chart["Dragon>Fairy"]);
            Assert.Equal("x1.0 " + Color.Blue.ToHex(), chart["Normal>Fire"]);
            Assert.Equal("x1.0 " + Color.Blue.ToHex(), chart["Ghost>Steel"]);

            // The toolbar opens the game chooser, and tapping a group returns to this same
            // TableTypePage, so page is read again instead of looking up a new one.
            Toolbar(page);
            Assert.True(Phone.WaitFor(() => Top is GameChoosePage));
            var groups = Find<ListView>(Top, "listView_JeuxGroupes");
            TapAndWait<TableTypePage>(groups, Rows(groups).Cast<JeuGroupe>().Single(g => g.IDJeuGroupe == 8));
            chart = Chart(page);
            Assert.Equal(289, chart.Count);
            // Ghost>Steel drops from x1.0 to x0.5 once group 8 is chosen, which shows that the
            // chart follows the selected group.
            Assert.Equal("x0.5 " + Color.LightGray.ToHex(), chart["Ghost>Steel"]);

            Toolbar(page);
            Assert.True(Phone.WaitFor(() => Top is GameChoosePage));
            groups = Find<ListView>(Top, "listView_JeuxGroupes");
            TapAndWait<TableTypePage>(groups, Rows(groups).Cast<JeuGroupe>().Single(g => g.IDJeuGroupe == 1));
            chart = Chart(page);
            Assert.Equal(225, chart.Count);
            Assert.Equal("x0.0 " + Color.LightGray.ToHex(), chart["Ghost>Psychic"]);
            // The first toolbar item shows the name of the chosen game group.
            Assert.Equal("Red / Blue", Phone.Run(() => page.ToolbarItems[0].Text));
        }
    }
}
