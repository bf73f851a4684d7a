/*
 * Checks the settings page: switches, trainer name and language take effect at once, come back
 * after Start, and change which data the other sections show. The sprite test serves a stub folder
 * with Python's http.server on a free local port and points the app at it through an environment
 * variable. It then downloads the sprites, checks the creature detail uses them, and deletes them.
 * The finally block clears the variable and kills the server whether or not an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PokedexMobile.Database;
using PokedexMobile.PhoneHost;
using Xamarin.Forms;
using Xunit;

namespace PokedexMobile.Tests
{
    public class SettingsTests : AppTest
    {
        /// <summary>
        /// Reads the first two menu titles on the phone's thread; a language change shows up in
        /// them.
        /// </summary>
        string[] MenuTitles() => Phone.Run(() => Menu.masterPageItems.Select(i => i.Title).Take(2).ToArray());

        [Fact]
        public void SettingsApplyAtOnceAndAreKeptAcrossRestarts()
        {
            var page = Open<ParametrePage>(10);
            Phone.Run(() => page.FindByName<Switch>("switch_Formes").IsToggled = true);
            Phone.Run(() => page.FindByName<Switch>("switch_SpritesLigne").IsToggled = true);
            Phone.Run(() => page.FindByName<Entry>("entry_Nom").Text = "Red");
            // The menu label is checked right after the entry is set, with no wait, so the name
            // must reach the menu at once.
            Assert.Equal("Red", Find<Label>(Menu, "lbl_trainerName").Text);
            Phone.Run(() => page.FindByName<Picker>("picker_Lang").SelectedItem = "fr");
            Assert.Equal(new[] { "Pokédex", "Attaques" }, MenuTitles());
            Assert.Equal(("Paramètres", "Formes alternatives dans les listes"), Phone.Run(() => (page.Title, page.FindByName<Label>("lbl_Forms").Text)));

            // After the restart, every value checked below has to come from what the page saved.
            Start();
            Assert.Equal(new[] { "Pokédex", "Attaques" }, MenuTitles());
            Assert.Equal("Red", Find<Label>(Menu, "lbl_trainerName").Text);
            page = Open<ParametrePage>(10);
            Assert.Equal((true, true, "Red", "fr"), Phone.Run(() => (page.FindByName<Switch>("switch_Formes").IsToggled, page.FindByName<Switch>("switch_SpritesLigne").IsToggled, page.FindByName<Entry>("entry_Nom").Text, (string)page.FindByName<Picker>("picker_Lang").SelectedItem)));
        }

        [Fact]
        public void LanguageSwitchChangesTheDataLanguage()
        {
            var page = Open<ParametrePage>(10);
            Phone.Run(() => page.FindByName<Picker>("picker_Lang").SelectedItem = "fr");
            var list = Find<ListView>(Open<PokemonPage>(0), "listView_Pokemon");
            Assert.Equal("Bulbizarre", Rows(list).Cast<Pokemon>().First().NomPokemon);
            Assert.Equal("Plante", Rows(list).Cast<Pokemon>().First().Type1Display);
            page = Open<ParametrePage>(10);
            Phone.Run(() => page.FindByName<Picker>("picker_Lang").SelectedItem = "en");
            Assert.Equal("Adaptability", Rows(Find<ListView>(Open<TalentPage>(2), "listView_Talent")).Cast<Talent>().First().NomTalent);
        }

        [Fact]
        public void FormsPreferenceAddsAlternateFormsToTheLists()
        {
            var page = Open<ParametrePage>(10);
            // The forms switch is expected to affect the egg group detail as well as the main
            // list.
            Phone.Run(() => page.FindByName<Switch>("switch_Formes").IsToggled = true);
            Assert.Contains("Mega Venusaur", Rows(Find<ListView>(Open<PokemonPage>(0), "listView_Pokemon")).Cast<Pokemon>().Select(p => p.NomPokemon));
            var groups = Find<ListView>(Open<GroupeOeufPage>(4), "listView_GroupeOeuf");
            var monsters = TapAndWait<GroupeOeufDetailPage>(groups, Rows(groups).Cast<GroupeOeuf>().Single(g => g.NomGroupeOeufs == "Monster"));
            Assert.Contains("Mega Venusaur", Rows(Find<ListView>(monsters, "listView_Pokemon")).Cast<Pokemon>().Select(p => p.NomPokemon));
        }

        [Fact]
        public void SpritesDownloadFromTheServerShowInTheDetailAndAreDeleted()
        {
            int port;
            // Port 0 lets the system choose a free port; the listener is stopped again so the
            // server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The stub sprite folder is reached by going up five directories from the test binary
            // folder.
            string sprites = Path.Combine(AppContext.BaseDirectory, "../../../../../stubs/sprites");
            using var server = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory {sprites}") { RedirectStandardError = true, RedirectStandardOutput = true });
            try
            {
                // The sprite base URL is set before any download starts.
                Environment.SetEnvironmentVariable("POKEDEX_SPRITES_URL", $"http://127.0.0.1:{port}/");
                // Polls up to 100 times, 50 ms apart, for about five seconds, until the server
                // accepts connections; if it never does, the loop simply ends and the download
                // assertions fail.
                for (int i = 0; i < 100 && !Connects(port); i++)
                    Thread.Sleep(50);

                var page = Open<ParametrePage>(10);
                Click(Find<Button>(page, "btn_UpdateSprites"));
                // The download counts as finished when the label reads 12 / 12 and the progress
                // bar is hidden again.
                Assert.True(Phone.WaitFor(() => page.FindByName<Label>("lbl_ProgSprites").Text == "12 / 12" && !page.FindByName<ProgressBar>("prog_Sprites").IsVisible));
                // The folder is expected to hold twice the counted number of files, 24 for 12.
                Assert.Equal(24, Directory.GetFiles(Path.Combine(Data, "sprites")).Length);

                var detail = OpenCreature("Pikachu");
                var html = Phone.Run(() => ((HtmlWebViewSource)Field<AutoWebView>(detail, "webView_Sprites").Source).Html);
                Assert.Contains("sprites/pkmn_sprites_xy_0025.gif", html);
                Assert.Contains("sprites/pkmn_sprites_xy_shiny_0025.gif", html);

                page = Open<ParametrePage>(10);
                Click(Find<Button>(page, "btn_DeleteSprites"));
                // Deletion is checked straight after the click, together with the alert the page
                // raised.
                Assert.Empty(Directory.GetFiles(Path.Combine(Data, "sprites")));
                Assert.Contains("Suppression des sprites | Tous les fichiers de sprites ont été supprimés !", Phone.Alerts);
            }
            finally
            {
                // Clearing the variable stops later tests from picking up the stopped server's
                // URL.
                Environment.SetEnvironmentVariable("POKEDEX_SPRITES_URL", null);
                server.Kill();
            }
        }

        /// <summary>
        /// Returns true once a TCP connection to the loopback port succeeds; a refused connection
        /// raises SocketException and gives false.
        /// </summary>
        static bool Connects(int port)
        {
            try { using var client = new TcpClient("127.0.0.1", port); return true; }
            catch (SocketException) { return false; }
        }

        [Fact]
        public void AboutShowsAppAndDatabaseVersions()
        {
            var page = Open<AProposPage>(11);
            Assert.Equal(("Pokédex", "Version: 1.0.0.0", "Database: 2.2.3"), Phone.Run(() => (page.FindByName<Label>("lbl_AppName").Text, page.FindByName<Label>("lbl_AppVersion").Text, page.FindByName<Label>("lbl_DatabaseVersion").Text)));
        }
    }
}
