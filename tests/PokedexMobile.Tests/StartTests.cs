/*
 * Checks how the app comes up: the menu and the creature list shown first, the saved language and
 * trainer name applied at start, and what happens when the database file can't be put in place.
 * For that last case, a directory is created where the database file belongs. Sections then refuse
 * to open, show the error alert and leave the current page in place, while settings and about
 * still open.
 */
using System.IO;
using System.Linq;
using PokedexMobile.Database;
using PokedexMobile.PhoneHost;
using Xamarin.Forms;
using Xunit;

namespace PokedexMobile.Tests
{
    public class StartTests : AppTest
    {
        [Fact]
        public void StartShowsMenuAndCreatureList()
        {
            Assert.Equal(12, Phone.Run(() => Menu.masterPageItems.Count));
            Assert.Equal("Menu", Phone.Run(() => Menu.Title));
            Assert.Equal(new[] { "Pokédex", "Moves", "Abilities" }, Phone.Run(() => Menu.masterPageItems.Take(3).Select(i => i.Title).ToArray()));

            var list = Find<ListView>(Top, "listView_Pokemon");
            var rows = Rows(list).Cast<Pokemon>().ToList();
            Assert.Equal("Bulbasaur", rows[0].NomPokemon);
            Assert.Equal("Grass", rows[0].Type1Display);
            Assert.Equal("Poison", rows[0].Type2Display);
            // Alternate forms stay out of the list while the forms preference is not set.
            Assert.DoesNotContain(rows, p => p.NomPokemon == "Mega Venusaur");
        }

        [Fact]
        public void SavedFrenchLanguageStartsTheAppInFrench()
        {
            // The properties are written and saved on the phone's thread, and the save is awaited
            // before Start so the new start reads them.
            Phone.Run(() => { Application.Current.Properties["pref_lang"] = "fr"; Application.Current.Properties["pref_trainerName"] = "Sacha"; return Application.Current.SavePropertiesAsync(); }).Wait();
            Start();
            Assert.Equal("Sacha", Find<Label>(Menu, "lbl_trainerName").Text);
            Assert.Equal(new[] { "Pokédex", "Attaques", "Talents" }, Phone.Run(() => Menu.masterPageItems.Take(3).Select(i => i.Title).ToArray()));
            Assert.Equal("Bulbizarre", Rows(Find<ListView>(Top, "listView_Pokemon")).Cast<Pokemon>().First().NomPokemon);
        }

        [Fact]
        public void UnusableDataFolderRefusesEverySectionButSettingsAndAbout()
        {
            File.Delete(Path.Combine(Data, "Documents", "pokedex.db3"));
            // A directory named like the database file blocks the copy, which is expected to set
            // Global.bddError and raise the error alert.
            Directory.CreateDirectory(Path.Combine(Data, "Documents", "pokedex.db3"));
            Start();
            Assert.True(Phone.WaitFor(() => Global.bddError));
            Assert.Contains("Error | The database could not be copied to your device, some features will not be available.", Phone.Alerts);

            var list = Top;
            // Clearing the alerts first means the check below sees only the alert raised by trying
            // to open index 1.
            Phone.Alerts.Clear();
            Open<Page>(1);
            Assert.Same(list, Top);
            // Global.NavPage still refers to the current detail navigation page after the refused
            // open.
            Assert.Same(Phone.Run(() => Main.Detail), Global.NavPage);
            Assert.Equal(new[] { "Error | The database could not be copied to your device, some features will not be available." }, Phone.Alerts);
            Assert.IsType<ParametrePage>(Open<Page>(10));
            Assert.IsType<AProposPage>(Open<Page>(11));
        }
    }
}
