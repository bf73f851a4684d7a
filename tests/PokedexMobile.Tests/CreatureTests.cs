/*
 * Drives the Pokédex screens end to end through AppTest's helpers, with the phone set to English.
 * Each test opens the list or a creature, finds views by name or private field, and taps or clicks
 * them on the main thread. It then compares what is shown with values from the bundled database.
 * The detail page fills its tabs after it opens, so such reads go through Phone.WaitFor;
 * synchronous clicks are read directly. Two tests change pref_gameGroup; every test starts on a
 * new data folder, so the default group is back for the next one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PokedexMobile.Database;
using PokedexMobile.Models;
using PokedexMobile.PhoneHost;
using Xamarin.Forms;
using Xunit;

namespace PokedexMobile.Tests
{
    public class CreatureTests : AppTest
    {
        /// <summary>
        /// Casts every row to Pokemon, so a list that holds other row types throws
        /// InvalidCastException.
        /// </summary>
        static string[] Names(IEnumerable<object> rows) => rows.Select(r => ((Pokemon)r).NomPokemon).ToArray();

        [Fact]
        public void ListSearchesFrenchAndEnglishNamesAndOpensTheCreature()
        {
            var page = Open<PokemonPage>(0);
            var list = Find<ListView>(page, "listView_Pokemon");
            var search = Find<SearchBar>(page, "searchBar");
            // The full row count is kept so the test can check that clearing the search restores
            // every row.
            int all = Rows(list).Length;

            // The query matches a French name while the row shows the English one; the uppercase
            // query below checks that matching ignores case.
            Search(search, "evoli");
            Assert.Equal(new[] { "Eevee" }, Names(Rows(list)));
            Search(search, "PIKA");
            Assert.Equal(new[] { "Pikachu" }, Names(Rows(list)));
            // Empty text must bring back the unfiltered list.
            Search(search, "");
            Assert.Equal(all, Rows(list).Length);

            // Row 0 of the restored list is expected to be Bulbasaur; the title arrives after
            // loading, hence the wait.
            var detail = TapAndWait<PokemonDetailTabPage>(list, Rows(list)[0]);
            Assert.True(Phone.WaitFor(() => detail.Title == "Bulbasaur"));
        }

        [Fact]
        public void InfoTabShowsTheCreature()
        {
            var page = OpenCreature("Ivysaur");
            Assert.Equal(new[] { "Grass", "Poison" }, new[] { Field<Label>(page, "lbl_Type1").Text, Field<Label>(page, "lbl_Type2").Text });
            Assert.Equal("60", Field<Label>(page, "lbl_HP").Text);
            // One grid child per entry: 18 under the default group, against 15 after Red / Blue is
            // chosen in ChosenGameGroupShowsThatGroupsData.
            Assert.Equal(18, Field<Grid>(page, "grid_Sensibilite").Children.Count);
            // Opening the detail page raises a tip alert, which Phone records in Alerts and
            // answers by itself.
            Assert.Contains(Phone.Alerts, a => a.StartsWith("Tip | The data shown are those of the game \"Sword / Shield\""));

            var model = Phone.Run(() => (PokemonDetailTabPageModel)page.BindingContext);
            Assert.Equal("1 Sp. Atk, 1 Sp. Def", model.pokemon.PokemonGivenEVDisplay);
            Assert.Equal(new[] { "Sword" }, model.DescriptionsPokemon.Select(d => d.NomJeu).ToArray());
            Assert.Equal(new[] { "Chlorophyll", "Overgrow" }, model.pokemon.TalentsPokemon.Select(t => t.NomTalent).ToArray());
            Assert.Equal(new[] { "Grass", "Monster" }, model.pokemon.GroupeOeufsPokemon.Select(g => g.NomGroupeOeufs).ToArray());
            // Without downloaded sprites the web view gets inline HTML asking for the download;
            // the cast fails if Source is not an HtmlWebViewSource.
            Assert.Contains("The sprites must be downloaded", Phone.Run(() => ((HtmlWebViewSource)Field<AutoWebView>(page, "webView_Sprites").Source).Html));
            // The cry button is hidden for Ivysaur but visible for Bulbasaur in the next test.
            Assert.False(Field<Button>(page, "btn_Cries").IsVisible);

            // The speech button sends the description to the text-to-speech service, and Phone's
            // Speaker keeps the last text in LastSpoken.
            Click(Field<Button>(page, "btn_TxtSpeech"));
            Assert.Equal("The bud on its back gets heavy when it is about to bloom.", Phone.LastSpoken);
        }

        [Fact]
        public void InfoTabRowsOpenAbilityAndEggGroupAndPlayTheCry()
        {
            var page = OpenCreature("Bulbasaur");
            Assert.True(Field<Button>(page, "btn_Cries").IsVisible);
            // The audio player only writes to the console, so output is captured around the click
            // and then sent back to standard output.
            var output = new StringWriter();
            Console.SetOut(output);
            Click(Field<Button>(page, "btn_Cries"));
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
            Assert.StartsWith("Playing sound", output.ToString());

            // Children[0] of the tab page is the info tab; the stack inside its ScrollView holds
            // the bound lists.
            var info = (StackLayout)Phone.Run(() => ((ScrollView)((ContentPage)page.Children[0]).Content).Content);
            // Only stacks with a BindableLayout items source count: rows[2] opens abilities and
            // rows[3] egg groups, as the page types checked below show.
            var rows = Phone.Run(() => info.Children.OfType<StackLayout>().Where(l => BindableLayout.GetItemsSource(l) != null).ToList());
            TapView((View)Phone.Run(() => rows[2].Children[1]));
            Assert.True(Phone.WaitFor(() => Top is TalentDetailPage talent && talent.Title == "Overgrow"));
            // Pops the ability page so that the egg-group tap starts from the creature page again.
            Phone.Run(() => Main.Detail.Navigation.PopAsync());
            TapView((View)Phone.Run(() => rows[3].Children[0]));
            Assert.True(Phone.WaitFor(() => Top is GroupeOeufDetailPage));
        }

        [Fact]
        public void EvolutionsTabShowsTheChainFromItsBaseAndTheForms()
        {
            var page = OpenCreature("Venusaur");
            var model = Phone.Run(() => (PokemonDetailTabPageModel)page.BindingContext);
            // The chain loads after the page, so the test waits for its four stage entries; a
            // stage with no targets joins to an empty string.
            Assert.True(Phone.WaitFor(() => model.EvolutionsPokemon.Count == 4));
            var stages = Phone.Run(() => model.EvolutionsPokemon.Select(s => string.Join(",", s.Evolutions.Select(e => e.NomPokemonEvolue))).ToArray());
            Assert.Equal(new[] { "Bulbasaur", "Ivysaur", "Venusaur", "" }, stages);
            Assert.Equal(new[] { "Venusaur", "Mega Venusaur" }, Phone.Run(() => model.pokemon.PokemonFormesAlternatives.Select(p => p.NomPokemon).ToArray()));

            var content = (StackLayout)Phone.Run(() => ((ScrollView)((ContentPage)page.Children[1]).Content).Content);
            // Goes down three stacks of the Evolutions tab to the views of the first stage;
            // tapping the first one opens that creature.
            var firstStage = Phone.Run(() => (StackLayout)((StackLayout)((StackLayout)content.Children[0]).Children[0]).Children[1]);
            TapView((View)Phone.Run(() => firstStage.Children[0]));
            // The tapped stage opens a new detail page on top, so Top is checked rather than page.
            Assert.True(Phone.WaitFor(() => Top is PokemonDetailTabPage other && other.Title == "Bulbasaur"));
        }

        [Fact]
        public void EvolutionChainListsEveryBranch()
        {
            var page = OpenCreature("Jolteon");
            var model = Phone.Run(() => (PokemonDetailTabPageModel)page.BindingContext);
            Assert.True(Phone.WaitFor(() => model.EvolutionsPokemon.Count == 4));
            // A branching stage keeps all its targets in one entry: Eevee's three evolutions share
            // the second stage.
            Assert.Equal(new[] { "Eevee", "Vaporeon,Jolteon,Flareon", "", "" }, Phone.Run(() => model.EvolutionsPokemon.Select(s => string.Join(",", s.Evolutions.Select(e => e.NomPokemonEvolue))).ToArray()));
            // The arrow is expected only on the branching stage.
            Assert.Equal(new[] { false, true, false, false }, Phone.Run(() => model.EvolutionsPokemon.Select(s => s.ArrowVisible).ToArray()));
        }

        [Fact]
        public void MovesTabFiltersByWayOfLearningAndOpensTheMove()
        {
            var page = OpenCreature("Venusaur");
            var list = Field<ListView>(page, "listView_Capacite");
            // Each move is its name, a space, then its level text and TM text; a move with neither
            // keeps the trailing space, as in "Frenzy Plant ".
            string[] Moves() => Phone.Run(() => ((IEnumerable<CapacitePokemon>)list.ItemsSource).Select(c => c.NomCapacite + " " + c.NiveauDisplay + c.CapsuleDisplay).ToArray());
            Assert.True(Phone.WaitFor(() => list.ItemsSource != null));
            Assert.Equal(new[] { "Tackle Lv. 1", "Vine Whip Lv. 1" }, Moves());
            // Each filter button changes ItemsSource at once, so Moves is read without waiting;
            // the breeding filter gives no moves for Venusaur.
            Click(Field<Button>(page, "btn_CapaciteCapsule"));
            Assert.Equal(new[] { "Solar Beam TM11" }, Moves());
            Click(Field<Button>(page, "btn_CapaciteMaitreCapacite"));
            Assert.Equal(new[] { "Frenzy Plant " }, Moves());
            Click(Field<Button>(page, "btn_CapaciteReproduction"));
            Assert.Empty(Moves());
            // Goes back to level-up moves so that row 0 is Tackle before it is tapped.
            Click(Field<Button>(page, "btn_CapaciteNiveau"));

            // A cell must exist for row 0 before the tap can reach it.
            Assert.NotNull(Phone.Run(() => list.TemplatedItems[0]));
            var move = TapAndWait<AttaqueDetailTabPage>(list, Rows(list)[0]);
            Assert.True(Phone.WaitFor(() => move.Title == "Tackle"));
        }

        [Fact]
        public void ChosenGameGroupShowsThatGroupsData()
        {
            var page = OpenCreature("Bulbasaur");
            Toolbar(page);
            Assert.True(Phone.WaitFor(() => Top is GameChoosePage));
            var chooser = (GameChoosePage)Top;
            var groups = Rows(Find<ListView>(chooser, "listView_JeuxGroupes")).Cast<JeuGroupe>().ToList();
            // The chooser is expected to list 18 game groups.
            Assert.Equal(18, groups.Count);
            // Choosing a group closes the chooser, so the test waits for the detail page to be on
            // top again.
            TapAndWait<PokemonDetailTabPage>(Find<ListView>(chooser, "listView_JeuxGroupes"), groups.Single(g => g.NomJeuGroupe == "Red / Blue"));

            // Red / Blue is stored as the int 1 under pref_gameGroup.
            Assert.Equal(1, Phone.Run(() => (int)Application.Current.Properties["pref_gameGroup"]));
            Assert.True(Phone.WaitFor(() => page.ToolbarItems[0].Text == "Red / Blue"));
            var model = Phone.Run(() => (PokemonDetailTabPageModel)page.BindingContext);
            // The model reloads for the new group, so the test waits for one description and seven
            // moves.
            Assert.True(Phone.WaitFor(() => model.DescriptionsPokemon.Count == 1 && model.pokemon.CapacitesPokemon.Count == 7));
            Assert.Equal("A seed planted on its back grows along with it.", model.DescriptionsPokemon[0].TexteDescriptionPokemon);
            Click(Field<Button>(page, "btn_CapaciteCapsule"));
            // OrderBy keeps the check independent of list order.
            Assert.Equal(new[] { "HM01", "TM22" }, Phone.Run(() => model.CapacitesPokemon.Select(c => c.CapsuleDisplay).OrderBy(c => c).ToArray()));
            Assert.Equal(15, Field<Grid>(page, "grid_Sensibilite").Children.Count);
        }

        [Fact]
        public void OlderGameGroupsShowTheOlderTyping()
        {
            var page = OpenCreature("Clefairy");
            Assert.Equal("Fairy", Field<Label>(page, "lbl_Type1").Text);
            Toolbar(page);
            Assert.True(Phone.WaitFor(() => Top is GameChoosePage));
            var list = Find<ListView>(Top, "listView_JeuxGroupes");
            // Group id 12 is one of the older groups, for which Clefairy's first type is expected
            // to be Normal instead of Fairy.
            TapAndWait<PokemonDetailTabPage>(list, Rows(list).Cast<JeuGroupe>().Single(g => g.IDJeuGroupe == 12));
            Assert.True(Phone.WaitFor(() => Field<Label>(page, "lbl_Type1").Text == "Normal"));
        }

        [Fact]
        public void StatButtonsComputeMinAndMaxAtLevel100()
        {
            var page = OpenCreature("Bulbasaur");
            Click(Field<Button>(page, "btn_StatMin"));
            // Values are for level 100; Base then restores the raw figures 45 and 49.
            Assert.Equal(new[] { "231", "120" }, new[] { Field<Label>(page, "lbl_HP").Text, Field<Label>(page, "lbl_Attack").Text });
            Click(Field<Button>(page, "btn_StatMax"));
            Assert.Equal(new[] { "294", "216" }, new[] { Field<Label>(page, "lbl_HP").Text, Field<Label>(page, "lbl_Attack").Text });
            Click(Field<Button>(page, "btn_StatBase"));
            Assert.Equal(new[] { "45", "49" }, new[] { Field<Label>(page, "lbl_HP").Text, Field<Label>(page, "lbl_Attack").Text });
        }

        [Fact]
        public void DualTypeSensitivitiesMultiplyBothTypes()
        {
            var page = OpenCreature("Charizard");
            var model = Phone.Run(() => (PokemonDetailTabPageModel)page.BindingContext);
            // Maps each type name to its multiplier; with two types both factors multiply, giving
            // 4 for Rock, 0.25 for Grass and 0 for Ground.
            var table = Phone.Run(() => model.PokemonSensibilite.ToDictionary(s => s.TypeName, s => s.NbrPokemon));
            Assert.Equal(4f, table["Rock"]);
            Assert.Equal(0f, table["Ground"]);
            Assert.Equal(0.25f, table["Grass"]);
            Assert.Equal(2f, table["Water"]);
            Assert.Equal(1f, table["Normal"]);
            // The converter is called directly to check that the boolean is shown as the English
            // "Yes".
            Assert.Equal("Yes", Phone.Run(() => new Converters.BoolToYesNoConverter().Convert(model.pokemon.EstCompatibleCombatAerienPokemon, null, null, null)));
        }
    }
}
