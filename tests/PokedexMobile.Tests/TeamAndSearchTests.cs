/*
 * Covers the team builder and the advanced search. OpenTeam opens a team from the list, Slot
 * builds a slot's buttons from the slot template, and Choose fills a slot by searching the
 * selection page and tapping its one result, which returns to the team page. RunSearch presses the
 * search button and reads the names from the results page once its ItemsSource is set. It then
 * pops back, so the same search page can be changed and searched again.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PokedexMobile.Database;
using PokedexMobile.Models;
using PokedexMobile.PhoneHost;
using Xamarin.Forms;
using Xunit;

namespace PokedexMobile.Tests
{
    public class TeamAndSearchTests : AppTest
    {
        /// <summary>
        /// When names repeat, First picks the earliest matching row.
        /// </summary>
        TeamBuilderDetailPage OpenTeam(string name)
        {
            var list = Find<ListView>(Top, "listView_Team");
            return TapAndWait<TeamBuilderDetailPage>(list, Rows(list).Cast<TeamBuilderTeamModel>().First(t => t.TeamName == name));
        }

        /// <summary>The slot's buttons, as the platform builds the slot from the page's template.</summary>
        static Button[] Slot(TeamBuilderDetailPage page, int index) => Phone.Run(() =>
        {
            // The first CollectionView holds the slots. Its template is created afresh and bound
            // to the slot at index, so the returned buttons carry that slot's bindings but are not
            // the views on screen; an index past the last slot makes ElementAt throw.
            var slots = All<CollectionView>(page)[0];
            var view = (View)slots.ItemTemplate.CreateContent();
            view.BindingContext = slots.ItemsSource.Cast<object>().ElementAt(index);
            return All<Button>(view).ToArray();
        });

        void Choose(TeamBuilderDetailPage page, int slot, string search)
        {
            // Button 0 of a slot opens creature selection; button 1 empties the slot, and the test
            // below shows later slots moving up.
            Click(Slot(page, slot)[0]);
            Assert.True(Phone.WaitFor(() => Top is TeamBuilderPkmnSelectPage));
            var select = Top;
            var list = Find<ListView>(select, "listView_Pokemon");
            Rows(list);
            Search(Find<SearchBar>(select, "searchBar"), search);
            // The search must leave exactly one row, and tapping it returns to the team page.
            TapAndWait<TeamBuilderDetailPage>(list, Rows(list).Single());
        }

        /// <summary>
        /// Renders each type as its name and count, for example "Flying 1".
        /// </summary>
        static string[] Counts(IEnumerable<SensibiliteModel> list) => Phone.Run(() => list.Select(s => s.TypeName + " " + s.NbrPokemon).ToArray());

        [Fact]
        public void TeamBuilderAddsChoosesRemovesSavesAndDeletesTeams()
        {
            var teams = Open<TeamBuilderPage>(8);
            Assert.Contains(Phone.Alerts, a => a.StartsWith("Team Builder | This feature is still in beta."));
            Toolbar(teams);
            Toolbar(teams);
            // The two toolbar taps above are expected to add two teams, with IDs 1 and 2.
            Assert.Equal(new[] { 1, 2 }, Rows(Find<ListView>(teams, "listView_Team")).Cast<TeamBuilderTeamModel>().Select(t => t.TeamID).ToArray());

            var team = OpenTeam("New team");
            Assert.Equal(6, Phone.Run(() => ((TeamBuilderDetailPageModel)team.BindingContext).TeamModelProperty.Pokemons.Count));
            // Button 1 of an empty slot is disabled, and a new team starts with six slots.
            Assert.False(Phone.Run(() => Slot(team, 0)[1].IsEnabled));
            Choose(team, 0, "bulbi");
            Choose(team, 1, "pika");
            var model = Phone.Run(() => (TeamBuilderDetailPageModel)team.BindingContext);
            Assert.Equal(new[] { "Bulbasaur", "Pikachu", null }, Phone.Run(() => model.TeamModelProperty.Pokemons.Take(3).Select(p => p.LinkedPokemon?.NomPokemon).ToArray()));
            // With the first two slots filled, one member counts toward Flying; after slot 0 is
            // emptied, Pikachu moves up to slot 0 and the Flying entry is gone.
            Assert.Contains("Flying 1", Counts(model.TeamSensibilite));

            Click(Slot(team, 0)[1]);
            Assert.Equal("Pikachu", Phone.Run(() => model.TeamModelProperty.Pokemons[0].LinkedPokemon.NomPokemon));
            Assert.DoesNotContain("Flying 1", Counts(model.TeamSensibilite));
            Phone.Run(() => Find<Entry>(team, "entry_TeamName").Text = "Kanto");
            // The toolbar on the team page saves the team; the alert confirms it, and the restart
            // below checks that the save held.
            Toolbar(team);
            Assert.Contains("Save | Team saved.", Phone.Alerts);

            Start();
            teams = Open<TeamBuilderPage>(8);
            Assert.Equal(new[] { "Kanto", "New team" }, Rows(Find<ListView>(teams, "listView_Team")).Cast<TeamBuilderTeamModel>().Select(t => t.TeamName).ToArray());
            team = OpenTeam("Kanto");
            Assert.Equal("Pikachu", Phone.Run(() => ((TeamBuilderDetailPageModel)team.BindingContext).TeamModelProperty.Pokemons[0].LinkedPokemon.NomPokemon));

            // The confirmation text is recorded in Phone.Alerts, the page returns to the team
            // list, and only the other team is left.
            Click(Find<Button>(team, "btn_DeleteTeam"));
            Assert.True(Phone.WaitFor(() => Top is TeamBuilderPage));
            Assert.Contains("Delete this team? | Are you sure you want to delete this team?", Phone.Alerts);
            Assert.Equal(new[] { "New team" }, Rows(Find<ListView>(Top, "listView_Team")).Cast<TeamBuilderTeamModel>().Select(t => t.TeamName).ToArray());
        }

        [Fact]
        public void TeamCountsResistancesAndWeaknessesByAttackingType()
        {
            Toolbar(Open<TeamBuilderPage>(8));
            var team = OpenTeam("New team");
            Choose(team, 0, "bulbi");
            Choose(team, 1, "dracau");
            var model = Phone.Run(() => (TeamBuilderDetailPageModel)team.BindingContext);
            // Counts are per type across both members, so a type that both members match counts 2,
            // as Fairy, Fighting and Grass do here.
            Assert.Equal(new[] { "Bug 1", "Electric 1", "Fairy 2", "Fighting 2", "Fire 1", "Grass 2", "Ground 1", "Steel 1", "Water 1" }, Counts(model.TeamResistance));
            Assert.Equal(new[] { "Electric 1", "Fire 1", "Flying 1", "Ice 1", "Psychic 1", "Rock 1", "Water 1" }, Counts(model.TeamSensibilite));
        }

        RechercheAvanceePage OpenSearch() => Open<RechercheAvanceePage>(9);

        /// <summary>
        /// Selects a picker item by its text; an item missing from Items gives index -1.
        /// </summary>
        static void Pick(Page page, string picker, string item) => Phone.Run(() => { var p = page.FindByName<Picker>(picker); p.SelectedIndex = p.Items.IndexOf(item); });

        string[] RunSearch(RechercheAvanceePage page)
        {
            // The first button on the search page runs the search; the second, used in the reset
            // test, clears the fields.
            Click(All<Button>(page)[0]);
            Assert.True(Phone.WaitFor(() => Top is RechercheAvanceeResultatPage));
            var list = Find<ListView>(Top, "listView_Pokemon");
            // The results list may get its ItemsSource after the page appears, so reading waits
            // until it is set.
            Assert.True(Phone.WaitFor(() => list.ItemsSource != null));
            var names = Phone.Run(() => list.ItemsSource.Cast<Pokemon>().Select(p => p.NomPokemon).ToArray());
            // Popping returns to the search page with its fields unchanged, so the next call can
            // change one filter and search again.
            Phone.Run(() => Main.Detail.Navigation.PopAsync());
            return names;
        }

        [Fact]
        public void AdvancedSearchFiltersOpensResultsAndResets()
        {
            var page = OpenSearch();
            Phone.Run(() => page.FindByName<Entry>("entry_Vitesse").Text = "90");
            Pick(page, "picker_Vitesse", ">=");
            Pick(page, "picker_Type1", "Electric");
            Pick(page, "picker_Talent", "Static");
            Click(All<Button>(page)[0]);
            Assert.True(Phone.WaitFor(() => Top is RechercheAvanceeResultatPage));
            var results = Top;
            var list = Find<ListView>(results, "listView_Pokemon");
            Assert.Equal(new[] { "Pikachu", "Raichu" }, Rows(list).Cast<Pokemon>().Select(p => p.NomPokemon).ToArray());
            Search(Find<SearchBar>(results, "searchBar"), "rai");
            var creature = TapAndWait<PokemonDetailTabPage>(list, Rows(list).Single());
            Assert.True(Phone.WaitFor(() => creature.Title == "Raichu"));
            Phone.Run(() => Main.Detail.Navigation.PopAsync());
            Phone.Run(() => Main.Detail.Navigation.PopAsync());

            Click(All<Button>(page)[1]);
            // After reset, the speed entry is null, the speed operator reads <= and both other
            // pickers show N'importe lequel.
            Assert.Equal(new object[] { null, "<=", "N'importe lequel", "N'importe lequel" }, Phone.Run(() => new object[] { page.FindByName<Entry>("entry_Vitesse").Text, page.FindByName<Picker>("picker_Vitesse").SelectedItem, page.FindByName<Picker>("picker_Type1").SelectedItem, page.FindByName<Picker>("picker_Talent").SelectedItem }));
            Phone.Run(() => page.FindByName<Entry>("entry_Vitesse").Text = "");
            // With the speed text emptied, the search is expected to return 11 creatures.
            Assert.Equal(11, RunSearch(page).Length);
        }

        [Fact]
        public void AdvancedSearchTypeBranches()
        {
            var page = OpenSearch();
            Pick(page, "picker_Type2", "Poison");
            Assert.Equal(new[] { "Bulbasaur", "Ivysaur", "Venusaur" }, RunSearch(page));
            Pick(page, "picker_Type2", "Flying");
            Pick(page, "picker_Type1", "Fire");
            Assert.Equal(new[] { "Charizard" }, RunSearch(page));
            Pick(page, "picker_Type2", "Aucun");
            // With the second type set to Aucun, only the single-typed Fire creature is left.
            Assert.Equal(new[] { "Flareon" }, RunSearch(page));
            Pick(page, "picker_Type1", "N'importe lequel");
            Assert.Equal(7, RunSearch(page).Length);
            Pick(page, "picker_Type2", "N'importe lequel");
            Pick(page, "picker_Type1", "Poison");
            Assert.Equal(3, RunSearch(page).Length);
        }

        [Fact]
        public void AdvancedSearchNamesOperatorsAndForms()
        {
            var page = OpenSearch();
            Phone.Run(() => page.FindByName<Entry>("entry_Nom").Text = "florizarre");
            // A French name search finds the creature whose English name is shown, and a name
            // containing an apostrophe returns an empty list.
            Assert.Equal(new[] { "Venusaur" }, RunSearch(page));
            Phone.Run(() => page.FindByName<Entry>("entry_Nom").Text = "Farfetch'd");
            Assert.Empty(RunSearch(page));

            Phone.Run(() => page.FindByName<Entry>("entry_Nom").Text = "saur");
            Phone.Run(() => page.FindByName<Entry>("entry_Attaque").Text = "80");
            // Replaces the operator picker's items with one arbitrary operator string and selects
            // it; the search is still expected to return just the three names matching saur.
            Phone.Run(() => page.FindByName<Picker>("picker_Attaque").ItemsSource = new List<string> { "> 0 OR 1 =" });
            Phone.Run(() => page.FindByName<Picker>("picker_Attaque").SelectedIndex = 0);
            Assert.Equal(new[] { "Bulbasaur", "Ivysaur", "Venusaur" }, RunSearch(page));

            // The preference is set without saving, and the same search then also returns the
            // alternate form.
            Phone.Run(() => { Application.Current.Properties["pref_formsVisible"] = true; });
            Assert.Equal(new[] { "Bulbasaur", "Ivysaur", "Venusaur", "Mega Venusaur" }, RunSearch(page));
        }
    }
}
