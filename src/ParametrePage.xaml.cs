/*
 * A settings page that loads saved preferences from Application.Current.Properties into its
 * controls when built, and writes each change back under the same keys: pref_trainerName,
 * pref_formsVisible, pref_spritesOnline and pref_lang. Changing the language swaps the
 * AppResources culture, relabels this page and refreshes the main page. Two buttons work on a
 * local "sprites" folder. One downloads any missing normal or shiny sprite for every Pokémon the
 * database returns and shows progress. The other deletes those files.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using PokedexMobile.Database;
using PokedexMobile.Helpers;
using PokedexMobile.Interfaces;
using PokedexMobile.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ParametrePage : ContentPage
    {
        /// <summary>
        /// Applied to the shared HttpClient, so a sprite request that takes longer than 15 seconds
        /// throws and DownloadImageAsync turns it into null.
        /// </summary>
        const int _downloadImageTimeoutInSeconds = 15;
        /// <summary>
        /// One client is reused for every download in the sprite loop instead of being created per
        /// request.
        /// </summary>
        readonly HttpClient _httpClient = new HttpClient
        {
            Timeout = TimeSpan.FromSeconds(_downloadImageTimeoutInSeconds)
        };

        public ParametrePage()
        {
            InitializeComponent();

            // Each key is read only when present, so on first launch the controls keep their XAML
            // defaults. One catch covers every read, so a cast that fails skips the keys after it.
            try
            {
                if (Application.Current.Properties.ContainsKey("pref_trainerName"))
                {
                    entry_Nom.Text = (string)Application.Current.Properties["pref_trainerName"];
                }
                if (Application.Current.Properties.ContainsKey("pref_formsVisible"))
                {
                    switch_Formes.IsToggled = (bool)Application.Current.Properties["pref_formsVisible"];
                }
                if (Application.Current.Properties.ContainsKey("pref_spritesOnline"))
                {
                    switch_SpritesLigne.IsToggled = (bool)Application.Current.Properties["pref_spritesOnline"];
                }
                // With no saved language, the picker gets the two-letter code of the device
                // culture, for example "fr" for French.
                picker_Lang.SelectedItem = Application.Current.Properties.ContainsKey("pref_lang") ? (string)Application.Current.Properties["pref_lang"] : System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                // Applies the primary colour to the shared navigation page every time this page is
                // shown, not only when it is built.
                Global.NavPage.BarBackgroundColor = Global.ColorPrimary;

                // The null-conditional call does nothing when no platform INavigationBarColor is
                // registered.
                DependencyService.Get<INavigationBarColor>()?.SetStatusBarColor(Global.ColorPrimaryDark);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }


        /* EVENTS */
        void Entry_Nom_Completed(object sender, EventArgs e)
        {
            if (sender is Entry entry)
            {
                try
                {
                    // Does the same as the TextChanged handler: it stores the name, saves it and
                    // refreshes the main page. If the main page is not a MainPage, the cast throws
                    // and the error is only logged.
                    Application.Current.Properties["pref_trainerName"] = entry.Text;
                    Application.Current.SavePropertiesAsync();

                    ((MainPage)Application.Current.MainPage).RefreshPage();
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                }
            }
        }

        void Entry_Nom_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is Entry entry)
            {
                try
                {
                    // Runs on every keystroke, so the name is saved and the main page refreshed
                    // once per character typed.
                    Application.Current.Properties["pref_trainerName"] = entry.Text;
                    Application.Current.SavePropertiesAsync();

                    ((MainPage)Application.Current.MainPage).RefreshPage();
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                }
            }
        }

        void Switch_Formes_Toggled(object sender, ToggledEventArgs e)
        {
            try
            {
                // e.Value is the new switch state, stored as a bool to match the cast in the
                // constructor.
                Application.Current.Properties["pref_formsVisible"] = e.Value;
                Application.Current.SavePropertiesAsync();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        void Switch_SpritesLigne_Toggled(object sender, ToggledEventArgs e)
        {
            try
            {
                Application.Current.Properties["pref_spritesOnline"] = e.Value;
                Application.Current.SavePropertiesAsync();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        void Picker_Lang_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is Picker picker)
            {
                try
                {
                    // The selection is stored before the comparison, so it persists even when the
                    // culture already matches.
                    Application.Current.Properties["pref_lang"] = (string)picker.SelectedItem;
                    Application.Current.SavePropertiesAsync();

                    // Compares the selected code with the current resource culture. If the culture
                    // is "en" and the user picks "fr", the culture switches and the labels reload.
                    // Picking the same code skips that work.
                    if (!AppResources.Culture.TwoLetterISOLanguageName.Equals((string)picker.SelectedItem))
                    {
                        // Builds the culture from the value just stored, which equals the picker
                        // selection.
                        AppResources.Culture = new System.Globalization.CultureInfo((string)Application.Current.Properties["pref_lang"]);
                        // Each label is read again from AppResources so its text changes language
                        // without recreating the page.
                        lbl_Forms.Text = AppResources.FormsInLists;
                        lbl_Name.Text = AppResources.TrainerName;
                        lbl_OnlineSprites.Text = AppResources.OnlineSprites;
                        lbl_Lang.Text = AppResources.Langugage;
                        Title = AppResources.SettingPageTitle;

                        ((MainPage)Application.Current.MainPage).RefreshPage();
                    }
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                }
            }
        }

        async void Btn_UpdateSprites_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The counter and total are captured by the main-thread lambdas below, which
                // update the progress bar and label.
                int pkmnNumber = 0;
                int pkmnMaxNumber = 0;

                Device.BeginInvokeOnMainThread(() =>
                {
                    prog_Sprites.IsVisible = true;
                    lbl_ProgSprites.IsVisible = true;
                    btn_UpdateSprites.IsEnabled = false;
                });

                // The same query drives both the download loop here and Btn_DeleteSprites_Clicked.
                var pokemons = DatabaseHelper.Instance().GetAllPokemonForSprites();

                Device.BeginInvokeOnMainThread(() =>
                {
                    pkmnMaxNumber = pokemons.Count;
                });

                // The sprites folder sits beside the documents folder: the parent of the
                // MyDocuments path plus "sprites". The delete handler builds the same path.
                var parentDir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)).Parent;
                string basePath = Path.Combine(parentDir.FullName, "sprites");

                foreach (var pokemon in pokemons)
                {
                    // SpriteURL and SpriteShinyURL are relative names. Each one is joined both to
                    // the local folder and to Global.SpritesUrl.
                    FileInfo fichier = new FileInfo(Path.Combine(basePath, pokemon.SpriteURL));
                    FileInfo fichierShiny = new FileInfo(Path.Combine(basePath, pokemon.SpriteShinyURL));

                    // Only missing files are fetched, so running the update again resumes where it
                    // stopped.
                    if (!fichier.Exists)
                    {
                        //Réupère img en ligne
                        var traditionalSprite = await DownloadImageAsync(Global.SpritesUrl + pokemon.SpriteURL);

                        //Télécharge le fichier
                        DependencyService.Get<IDownloader>().Download(traditionalSprite, pokemon.SpriteURL);
                    }

                    if (!fichierShiny.Exists)
                    {
                        //Réupère img en ligne
                        var shinySprite = await DownloadImageAsync(Global.SpritesUrl + pokemon.SpriteShinyURL);

                        //Télécharge le fichier
                        DependencyService.Get<IDownloader>().Download(shinySprite, pokemon.SpriteShinyURL);
                    }

                    fichierShiny = null;

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // The counter is incremented before the division. The third Pokémon of 150
                        // gives a progress of 0.02 and the label "3 / 150".
                        prog_Sprites.Progress = (double)++pkmnNumber / pkmnMaxNumber;
                        lbl_ProgSprites.Text = pkmnNumber + " / " + pkmnMaxNumber;
                    });
                }

                Device.BeginInvokeOnMainThread(() =>
                {
                    prog_Sprites.IsVisible = false;
                    lbl_ProgSprites.IsVisible = false;
                });
            }
            catch (Exception)
            {
                // On any exception the progress bar and label are hidden and the button is enabled
                // again so the user can retry.
                Device.BeginInvokeOnMainThread(() =>
                {
                    prog_Sprites.IsVisible = false;
                    lbl_ProgSprites.IsVisible = false;
                    btn_UpdateSprites.IsEnabled = true;
                });
            }
        }

        void Btn_DeleteSprites_Clicked(object sender, EventArgs e)
        {
            try
            {
                var parentDir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)).Parent;
                string basePath = Path.Combine(parentDir.FullName, "sprites");

                // Both the normal and the shiny file are removed for each Pokémon. Files that are
                // absent are skipped, so clicking again does no harm.
                foreach (Pokemon p in DatabaseHelper.Instance().GetAllPokemonForSprites())
                {
                    FileInfo fichier = new FileInfo(Path.Combine(basePath, p.SpriteURL));

                    if (fichier.Exists)
                    {
                        fichier.Delete();
                    }

                    fichier = new FileInfo(Path.Combine(basePath, p.SpriteShinyURL));

                    if (fichier.Exists)
                    {
                        fichier.Delete();
                    }

                    fichier = null;
                }

                // The alert appears only after the whole loop succeeds. If a deletion throws, it
                // is skipped and the error is logged.
                DisplayAlert("Suppression des sprites", "Tous les fichiers de sprites ont été supprimés !", "OK");
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Returns the body bytes only for a 200 OK response. Any other status, a timeout or a
        /// network error returns null instead of throwing, so the caller's loop carries on.
        /// </summary>
        private async Task<byte[]> DownloadImageAsync(string imageUrl)
        {
            try
            {
                // The using block disposes the response once the bytes have been read or null has
                // been returned.
                using(HttpResponseMessage httpResponse = await _httpClient.GetAsync(imageUrl))
                {
                    if(httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        return await httpResponse.Content.ReadAsByteArrayAsync();
                    }
                    return null;
                }
            }
            catch(Exception)
            {
                return null;
            }
        }
    }
}
