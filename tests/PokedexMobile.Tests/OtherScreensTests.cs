/*
 * Drives screens that the side menu does not open by pushing them straight onto the detail
 * navigation stack, then checks that each one renders its list or view and that a tapped row leads
 * on to the right page. Show pushes on the phone's thread and blocks until the pushed page is on
 * top, so later lookups act on it.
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
    public class OtherScreensTests : AppTest
    {
        /// <summary>
        /// Returns the same page it was given once WaitFor sees it on top; the assertion fails the
        /// test if it never gets there.
        /// </summary>
        T Show<T>(T page) where T : Page
        {
            Phone.Run(() => Main.Detail.Navigation.PushAsync(page));
            Assert.True(Phone.WaitFor(() => Top == page));
            return page;
        }

        [Fact]
        public void OtherPublicScreensOpenAndWork()
        {
            var groups = Show(new GroupPage());
            Toolbar(groups);
            Assert.Equal(new[] { "Nouveau groupe" }, Rows(Find<ListView>(groups, "listView_Groups")).Cast<GroupModel>().Select(g => g.GroupName).ToArray());
            // After the restart, a freshly built group page is still expected to show a single
            // row.
            Start();
            groups = Show(new GroupPage());
            Assert.Single(Rows(Find<ListView>(groups, "listView_Groups")));

            var selection = Show(new GroupSelectionPage(new GroupModel { GroupName = "Kanto", PokemonIDs = new List<int>() }));
            var list = Find<ListView>(selection, "listView_Pokemon");
            Rows(list);
            Search(Find<SearchBar>(selection, "searchBar"), "salameche");
            Assert.Empty(Phone.Run(() => list.ItemsSource.Cast<object>().ToArray()));
            Search(Find<SearchBar>(selection, "searchBar"), "aquali");
            var creature = TapAndWait<PokemonDetailTabPage>(list, Rows(list).Single());
            Assert.True(Phone.WaitFor(() => creature.Title == "Vaporeon"));

            // Two creatures from the main list become the group detail's binding context, and its
            // list must hold those same objects in the same order.
            var pokemons = Rows(Find<ListView>(Open<PokemonPage>(0), "listView_Pokemon")).Cast<Pokemon>().Take(2).ToList();
            var detail = Show(new GroupDetailPage { BindingContext = pokemons });
            Assert.Equal(pokemons, Rows(Find<ListView>(detail, "listView_Pokemon")));

            Assert.NotNull(Find<AdMobView>(Show(new AidePage()), "adView"));
            Assert.NotNull(Find<ListView>(Show(new TeamBuilderPkmnDetailPage(1)), "listView_Team"));
        }
    }
}
