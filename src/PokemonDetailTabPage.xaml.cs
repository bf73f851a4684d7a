/*
 * Shows the detail tabs for one creature, whichever record type the page was opened from.
 * Construction reads the saved game-group choice and starts a background task that loads the
 * creature record, its talents, egg groups and alternate forms, its cry sound and its sprite HTML,
 * then binds the shared page model. Each time the page appears and the chosen game group differs
 * from the last one loaded, a second task waits for that first task and then loads locations,
 * descriptions, moves, any older typing, the type-based colors and the evolution chain for that
 * group. View changes from either task are posted to the main thread, and taps on talent,
 * egg-group or creature rows push further detail pages.
 */
using Plugin.SimpleAudioPlayer;
using PokedexMobile.Converters;
using PokedexMobile.Database;
using PokedexMobile.Helpers;
using PokedexMobile.Interfaces;
using PokedexMobile.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    public partial class PokemonDetailTabPage : TabbedPage
    {
        /// <summary>
        /// Id of the creature shown; every database read in the page is keyed on it or on the
        /// loaded record's IDPokemon.
        /// </summary>
        private int idPokemon;
        /// <summary>
        /// Single model instance that becomes the BindingContext; both background tasks fill it, so
        /// it is shared between threads.
        /// </summary>
        private PokemonDetailTabPageModel pageModel = new PokemonDetailTabPageModel();
        private DatabaseHelper dbHelper;
        private bool isFirstAppearing = true;
        /// <summary>
        /// Id of the first creature in the evolution chain, found by GetPokemonBaseEvolution and
        /// read by GenerateEvolutions, so those two must run in that order.
        /// </summary>
        int IDPokemonBaseEvolution;
        /// <summary>
        /// Stage one of the chain; the next three lists hold stages two to four, and each is
        /// rebuilt on every reload.
        /// </summary>
        private List<Evolution> evolutions1 = new List<Evolution>();
        private List<Evolution> evolutions2 = new List<Evolution>();
        private List<Evolution> evolutions3 = new List<Evolution>();
        private List<Evolution> evolutions4 = new List<Evolution>();
        /// <summary>
        /// Game group currently chosen; locations, descriptions, moves, old types and evolutions
        /// all depend on it.
        /// </summary>
        private int idJeuGroupe;
        /// <summary>
        /// Group whose data was last loaded; it starts at zero, so the first appearing loads unless
        /// the chosen group id is zero too.
        /// </summary>
        private int lastIdJeuGroupe;
        private ISimpleAudioPlayer player;
        /// <summary>
        /// The task started by GenerateInterface; OnAppearing's task waits on it before reading
        /// pageModel.pokemon.
        /// </summary>
        private Task loading;
        /// <summary>
        /// Colors derived from the first type; until the second task sets them they hold the
        /// default Color value, and OnAppearing reapplies whatever they hold.
        /// </summary>
        private Color primaryColor;
        private Color primaryDarkColor;
        private Color primaryLightColor;

        /// <summary>
        /// Each constructor takes a different kind of row and passes on the id of the creature it
        /// refers to.
        /// </summary>
        public PokemonDetailTabPage(Pokemon pokemon)
        {
            InitializePage(pokemon.IDPokemon);
        }

        public PokemonDetailTabPage(GOPokemon pokemon)
        {
            InitializePage(pokemon.IDPokemon);
        }

        public PokemonDetailTabPage(CapacitePokemon pokemon)
        {
            InitializePage(pokemon.IDPokemon);
        }

        /// <summary>
        /// An evolution row opens the evolved creature, IDPokemonEvolue, not the one it evolves
        /// from.
        /// </summary>
        public PokemonDetailTabPage(Evolution pokemon)
        {
            InitializePage(pokemon.IDPokemonEvolue);
        }

        /// <summary>
        /// Order matters: the group id is read before the XAML is built, and GenerateInterface only
        /// after InitializeComponent, since it touches named views such as adView.
        /// </summary>
        public void InitializePage(int idPokemon)
        {
            try
            {
                this.idPokemon = idPokemon;
                // The saved preference wins over Global.LastGameGroupId; if the stored value is
                // not an int the cast throws, the catch logs it and idJeuGroupe keeps its previous
                // value, zero on a new page.
                idJeuGroupe = Xamarin.Forms.Application.Current.Properties.ContainsKey("pref_gameGroup") ?
                (int)Xamarin.Forms.Application.Current.Properties["pref_gameGroup"] : Global.LastGameGroupId;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // Creates the named views from XAML; everything below uses them.
            InitializeComponent();

            try
            {
                adView.AdUnitId = Global.AdUnitId;
                // Returns at once; the loading runs on the task kept in the loading field.
                GenerateInterface();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void GenerateInterface()
        {
            // All database and file work runs on a worker thread. Every change to a bound view is
            // posted back with Device.BeginInvokeOnMainThread.
            // dbHelper is assigned before the task starts, since OnAppearing uses it at once; its
            // own task waits for this one, which loads the creature it reads.
            dbHelper = DatabaseHelper.Instance();
            // The task is stored so the group-dependent loading in OnAppearing can wait for it.
            loading = Task.Run(() =>
            {
                try
                {
                    // A failing read is tried once more with the same id; if both fail,
                    // pageModel.pokemon keeps its previous value and the steps below fail into
                    // their own catches.
                    pageModel.pokemon = dbHelper.GetPokemonDetail(idPokemon);
                }
                catch (Exception)
                {
                    try
                    {
                        pageModel.pokemon = dbHelper.GetPokemonDetail(idPokemon);
                    }
                    catch (Exception exc)
                    {
                        Console.WriteLine(exc.Message);
                    }
                }
                try
                {
                    // Fresh collections are made here; GenerateEvolutions later clears and refills
                    // EvolutionsPokemon rather than replacing it.
                    pageModel.EvolutionsPokemon = new ObservableCollection<PokemonDetailTabPageEvolutionModel>();
                    pageModel.PokemonSensibilite = new ObservableCollection<Models.SensibiliteModel>();
                    pageModel.pokemon.TalentsPokemon = dbHelper.GetPokemonTalent(idPokemon);
                    pageModel.pokemon.GroupeOeufsPokemon = dbHelper.GetPokemonGroupeOeuf(idPokemon);
                    // An IDPokemonFormeOrigine of zero marks the creature as its own origin form,
                    // so forms are looked up by its own id; otherwise by the origin's id, so every
                    // form of the family lists the same set.
                    pageModel.pokemon.PokemonFormesAlternatives = dbHelper.GetAllPokemonForms(pageModel.pokemon.IDPokemonFormeOrigine == 0 ? idPokemon : pageModel.pokemon.IDPokemonFormeOrigine);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }

                Device.BeginInvokeOnMainThread(() =>
                {
                    // Binding happens once the main record and its lists are read, before the
                    // slower sound and sprite work.
                    BindingContext = pageModel;
                });


                try
                {
                    // The cry is an embedded resource named after the creature id; a null stream
                    // means none is bundled for it.
                    var soundStream = typeof(App).GetTypeInfo().Assembly.GetManifestResourceStream("PokedexMobile.Resources.Pokemon.pkmn_cris_" + pageModel.pokemon.IDPokemon + ".mp3");
                    if (soundStream == null)
                    {
                        // With no cry the button is hidden and the player is left unset.
                        Device.BeginInvokeOnMainThread(() => btn_Cries.IsVisible = false);
                    }
                    else
                    {
                        player = Plugin.SimpleAudioPlayer.CrossSimpleAudioPlayer.Current;
                        // The player is loaded here, on the worker thread, ahead of any tap on the
                        // cry button.
                        player.Load(soundStream);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }

                try
                {
                    // Online sprites are off unless the preference was saved as true.
                    bool spritesOnline = Xamarin.Forms.Application.Current.Properties.ContainsKey("pref_spritesOnline") ?
                    (bool)Xamarin.Forms.Application.Current.Properties["pref_spritesOnline"] : false;

                    string img1 = "";
                    // Sprites are looked for in a sprites folder beside the Documents folder, in
                    // its parent directory.
                    string spritesDirectory = Path.Combine(new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)).Parent.FullName, "sprites");
                    // A local file is preferred; the web address is used only with the preference
                    // on and an internet connection.
                    var f1 = new FileInfo(Path.Combine(spritesDirectory, pageModel.pokemon.SpriteURL));
                    if (f1.Exists)
                    {
                        img1 = $"<img style='max-width:100%;' src='file://{f1.FullName}' />";
                    }
                    else
                    {
                        if (spritesOnline && Global.DoIHaveInternet())
                        {
                            img1 = "<img style='max-width:100%;' src='https://sprites.example/img-new/sprites/" + pageModel.pokemon.SpriteURL + "' />";
                        }
                    }

                    // The shiny sprite follows the same rules as the normal one; either may end up
                    // empty while the other is found.
                    string img2 = "";
                    var f2 = new FileInfo(Path.Combine(spritesDirectory, pageModel.pokemon.SpriteShinyURL));
                    if (f2.Exists)
                    {
                        img2 = $"<img style='max-width:100%;' src='file://{f2.FullName}' />";
                    }
                    else
                    {
                        if (spritesOnline && Global.DoIHaveInternet())
                        {
                            img2 = "<img style='max-width:100%;' src='https://sprites.example/img-new/sprites/" + pageModel.pokemon.SpriteShinyURL + "' />";
                        }
                    }

                    // Only when both images are missing does the page show the download hint; if
                    // one is found, the other half of the row stays empty.
                    if (img1.Equals("") && img2.Equals(""))
                    {
                        HtmlWebViewSource htmlSrc = new HtmlWebViewSource();
                        htmlSrc.Html = @"
                        <html>
                            <head></head>
                            <body>
                                <p><center><i>" + AppResources.InfoDownloadSprites + @"</i></center></p>
                            </body>
                        </html>";
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            webView_Sprites.Source = htmlSrc;
                        });
                    }
                    else
                    {
                        // Two side-by-side halves of 50% each, normal sprite on the left and shiny
                        // on the right.
                        HtmlWebViewSource htmlSrc = new HtmlWebViewSource();
                        htmlSrc.Html = @"
                        <html>
                            <head></head>
                            <body>
                                <div style='width:50%;float:left;'><center>" + img1 + @"</center></div>
                                <div style='width:50%;float:left;'><center>" + img2 + @"</center></div>
                            </body>
                        </html>";
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            webView_Sprites.Source = htmlSrc;
                        });
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }

                Device.BeginInvokeOnMainThread(() =>
                {
                    // Called last, once the other loading in this task has finished.
                    ShowBaseStat();
                });
            });
        }

        /// <summary>
        /// Runs on every appearance, including a return from a pushed page or the game chooser.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                // Read again because the game chooser may have changed the preference since the
                // page was built.
                idJeuGroupe = Xamarin.Forms.Application.Current.Properties.ContainsKey("pref_gameGroup") ?
                (int)Xamarin.Forms.Application.Current.Properties["pref_gameGroup"] : Global.LastGameGroupId;

                // The navigation and status bars are shared with other pages, so the colors
                // computed on an earlier visit are put back here; the second task sets them again
                // once the type is known.
                Global.NavPage.BarBackgroundColor = primaryColor;//global
                if (Device.RuntimePlatform == Device.Android)
                {
                    BarBackgroundColor = primaryColor;
                }
                DependencyService.Get<INavigationBarColor>()?.SetStatusBarColor(primaryDarkColor);//global
            }
            catch (Exception ex)
            {
                DisplayAlert("", ex.Message, "OK");
            }


            // Group-dependent data is reloaded only when the chosen group differs from the one
            // last loaded.
            if (idJeuGroupe != lastIdJeuGroupe)
            {
                //ToolbarItem
                try
                {
                    // Runs on the main thread and throws if dbHelper or the group record is
                    // missing; the catch shows an alert and the reload below still starts.
                    JeuGroupe jeuGroupeCourant = dbHelper.GetJeuGroupeDetail(idJeuGroupe);
                    // The first toolbar item is reused on later reloads and only its text changes,
                    // so the page never gets a second game button.
                    if (ToolbarItems.Count > 0)
                    {
                        ToolbarItems[0].Text = jeuGroupeCourant.NomJeuGroupe;
                    }
                    else
                    {
                        ToolbarItems.Add(new ToolbarItem(jeuGroupeCourant.NomJeuGroupe, null, () =>
                        {
                            // The chooser is opened with the creature's generation number.
                            Navigation.PushModalAsync(new GameChoosePage(pageModel.pokemon.NumeroGenerationPokemon), true);
                        }, ToolbarItemOrder.Default, 0));
                    }
                }
                catch (Exception ex)
                {
                    DisplayAlert("", ex.Message, "OK");
                }

                Task.Run(() =>
                {
                    // Blocks a worker thread, not the UI thread, until GenerateInterface's task
                    // ends.
                    loading.Wait();
                    //Localisation
                    try
                    {
                        pageModel.LocalisationsPokemon = dbHelper.GetPokemonLocalisation(pageModel.pokemon.IDPokemon, idJeuGroupe);
                        pageModel.DescriptionsPokemon = dbHelper.GetPokemonDescription(pageModel.pokemon.IDPokemon, idJeuGroupe);
                    }
                    catch (Exception ex)
                    {
                        Device.BeginInvokeOnMainThread(() => DisplayAlert("", ex.Message, "OK"));
                    }

                    //Capacite
                    try
                    {
                        pageModel.pokemon.CapacitesPokemon = dbHelper.GetAllCapacitePokemon(idPokemon, idJeuGroupe);
                        // Only moves learned at a level above zero go into the list shown on the
                        // page; the full set stays on pageModel.pokemon.CapacitesPokemon.
                        pageModel.CapacitesPokemon = pageModel.pokemon.CapacitesPokemon.Where(x => x.NiveauCapaciteApprise > 0).ToList();
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            ShowCapaciteButtons();
                        });
                    }
                    catch (Exception ex)
                    {
                        Device.BeginInvokeOnMainThread(() => DisplayAlert("", ex.Message, "OK"));
                    }

                    //TypeOld if required
                    try
                    {
                        // A non-null result means the creature had a different typing in the
                        // chosen group, so its types are replaced before the colors below are
                        // derived from IDType1.
                        PokemonTypeOld pt = dbHelper.GetPokemonOldType(idPokemon, idJeuGroupe);
                        if (pt != null)
                        {
                            pageModel.pokemon.IDType1 = pt.IDType1;
                            pageModel.pokemon.IDType2 = pt.IDType2;
                            pageModel.pokemon.Type1Display = pt.Type1Display;
                            pageModel.pokemon.Type2Display = pt.Type2Display;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // The type badges are set directly on the views with the same
                                // converters, using the replaced type values.
                                contentView_Type1.BackgroundColor = (Color)new TypeToColorConverter().Convert(pageModel.pokemon.IDType1, null, null, AppResources.Culture);
                                contentView_Type2.BackgroundColor = (Color)new TypeToColorConverter().Convert(pageModel.pokemon.IDType2, null, null, AppResources.Culture);
                                contentView_Type2.IsVisible = (bool)new TypeToVisibleConverter().Convert(pageModel.pokemon.Type2Display, null, null, AppResources.Culture);
                                lbl_Type1.Text = pageModel.pokemon.Type1Display;
                                lbl_Type2.Text = pageModel.pokemon.Type2Display;
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        Device.BeginInvokeOnMainThread(() => DisplayAlert("", ex.Message, "OK"));
                    }

                    try
                    {
                        // A first type id of zero gives black for all three colors.
                        if (pageModel.pokemon.IDType1 == 0)
                        {
                            primaryColor = Color.Black;
                            primaryDarkColor = Color.Black;
                            primaryLightColor = Color.Black;
                        }
                        else
                        {
                            primaryColor = (Color)new TypeToColorConverter().Convert(pageModel.pokemon.IDType1, null, null, AppResources.Culture);
                            primaryDarkColor = (Color)new TypeToDarkColorConverter().Convert(pageModel.pokemon.IDType1, null, null, AppResources.Culture);
                            primaryLightColor = (Color)new TypeToLightColorConverter().Convert(pageModel.pokemon.IDType1, null, null, AppResources.Culture);
                        }
                    }
                    catch (Exception ex)
                    {
                        Device.BeginInvokeOnMainThread(() => DisplayAlert("", ex.Message, "OK"));
                    }

                    // Applies the new colors now that the type is settled, as OnAppearing did
                    // earlier with the previous values.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        try
                        {
                            Global.NavPage.BarBackgroundColor = primaryColor;//global
                            if (Device.RuntimePlatform == Device.Android)
                            {
                                BarBackgroundColor = primaryColor;
                            }
                            DependencyService.Get<INavigationBarColor>()?.SetStatusBarColor(primaryDarkColor);//global
                            btn_Cries.BackgroundColor = Global.ColorPrimary;
                            btn_TxtSpeech.BackgroundColor = Global.ColorPrimary;
                            btn_StatBase.BackgroundColor = primaryColor;
                            btn_StatMin.BackgroundColor = primaryColor;
                            btn_StatMax.BackgroundColor = primaryColor;
                            // The stat button that is input-transparent gets the light color; the
                            // others keep the primary one.
                            if (btn_StatBase.InputTransparent) { btn_StatBase.BackgroundColor = primaryLightColor; }
                            else if (btn_StatMin.InputTransparent) { btn_StatMin.BackgroundColor = primaryLightColor; }
                            else if (btn_StatMax.InputTransparent) { btn_StatMax.BackgroundColor = primaryLightColor; }
                            // The level-moves button gets the light color while the other three
                            // move buttons keep the primary one.
                            btn_CapaciteNiveau.BackgroundColor = primaryLightColor;
                            btn_CapaciteCapsule.BackgroundColor = primaryColor;
                            btn_CapaciteReproduction.BackgroundColor = primaryColor;
                            btn_CapaciteMaitreCapacite.BackgroundColor = primaryColor;
                            contentView_TitreStats.BackgroundColor = primaryColor;
                            contentView_TitreSensibilites.BackgroundColor = primaryColor;
                            contentView_TitreInfos.BackgroundColor = primaryColor;
                            contentView_TitreForms.BackgroundColor = primaryColor;

                            // Called from inside this try, so a failure there is reported in the
                            // same alert.
                            GenerateSensibilites();
                        }
                        catch (Exception ex)
                        {
                            DisplayAlert("", ex.Message, "OK");
                        }
                    });

                    // Recording the group lets later appearings with the same group skip this
                    // reload.
                    lastIdJeuGroupe = idJeuGroupe;
                    //TxtSpeech Button
                    try
                    {
                        bool descFound = false;
                        // Throws if the descriptions failed to load and are null; the catch then
                        // reports it in an alert.
                        foreach (DescriptionPokemon desc in pageModel.DescriptionsPokemon)
                        {
                            // The button shows when at least one description has text.
                            if (!String.IsNullOrEmpty(desc.TexteDescriptionPokemon))
                            {
                                descFound = true;
                                break;
                            }
                        }
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            if (descFound)
                            {
                                btn_TxtSpeech.IsVisible = true;
                            }
                            else
                            {
                                btn_TxtSpeech.IsVisible = false;
                            }
                        });
                    }
                    catch (Exception ex)
                    {
                        Device.BeginInvokeOnMainThread(() => DisplayAlert("", ex.Message, "OK"));
                    }

                    //Evo
                    try
                    {
                        isFirstAppearing = false;
                        // Only this creature's own evolutions are read here; the full chain is
                        // built on the main thread below.
                        pageModel.pokemon.EvolutionsPokemon = dbHelper.GetPokemonEvolution(idPokemon, idJeuGroupe);
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // Must run before GenerateEvolutions, which starts from the base id
                            // set here.
                            GetPokemonBaseEvolution();
                            GenerateEvolutions();
                        });
                    }
                    catch (Exception ex)
                    {
                        Device.BeginInvokeOnMainThread(() => DisplayAlert("", ex.Message, "OK"));
                    }
                });
            }

            if (!Xamarin.Forms.Application.Current.Properties.ContainsKey("pref_FirstTipChoosingGame") && ToolbarItems.Count > 0)
            {
                // This is shown once ever, then remembered in a saved property. It names the
                // toolbar button, so it waits until that button exists.
                DisplayAlert(AppResources.Tip, string.Format(AppResources.TipFirstChoosingGame, ToolbarItems[0].Text), AppResources.Ok);
                // Saved so later appearings, on this or any other detail page, skip the tip.
                Xamarin.Forms.Application.Current.Properties["pref_FirstTipChoosingGame"] = true;
                // The save runs without being awaited.
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
        }

        /************************* EVENTS *********************************/
        async void OnTalentItemTapped(object sender, System.EventArgs args)
        {
            try
            {
                // The sender is the tapped row's layout and its BindingContext is the item that
                // row shows; other senders or items do nothing.
                StackLayout stackLayout = sender as StackLayout;
                if (stackLayout != null)
                {
                    TalentPokemon talent = stackLayout.BindingContext as TalentPokemon;
                    if (talent != null)
                    {
                        await Navigation.PushAsync(new TalentDetailPage(talent));
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        async void OnEggGroupItemTapped(object sender, System.EventArgs args)
        {
            try
            {
                StackLayout stackLayout = sender as StackLayout;
                if (stackLayout != null)
                {
                    GroupeOeufPokemon groupeOeuf = stackLayout.BindingContext as GroupeOeufPokemon;
                    if (groupeOeuf != null)
                    {
                        await Navigation.PushAsync(new GroupeOeufDetailPage(groupeOeuf));
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        async void OnPokemonItemTapped(object sender, System.EventArgs args)
        {
            try
            {
                StackLayout stackLayout = sender as StackLayout;
                if (stackLayout != null)
                {
                    // A row may be bound to either a Pokemon or an Evolution, and each matching
                    // case pushes a new detail page for that creature.
                    Pokemon pokemon = stackLayout.BindingContext as Pokemon;
                    if (pokemon != null)
                    {
                        await Navigation.PushAsync(new PokemonDetailTabPage(pokemon));
                    }
                    Evolution evolution = stackLayout.BindingContext as Evolution;
                    if (evolution != null)
                    {
                        await Navigation.PushAsync(new PokemonDetailTabPage(evolution));
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /************************** EVOLUTIONS RELATED *******************************/
        private void GetPokemonBaseEvolution()
        {
            try
            {
                IDPokemonBaseEvolution = pageModel.pokemon.IDPokemon;
                // Runs on the main thread, as it is posted from OnAppearing's task, so these
                // database reads happen there too.
                List<Evolution> listPreEvolutions = dbHelper.GetPokemonPreEvolution(IDPokemonBaseEvolution, idJeuGroupe);
                if (listPreEvolutions != null && listPreEvolutions.Count > 0)
                {
                    IDPokemonBaseEvolution = listPreEvolutions[0].IDPokemon;
                    listPreEvolutions = dbHelper.GetPokemonPreEvolution(IDPokemonBaseEvolution, idJeuGroupe);
                    if (listPreEvolutions != null && listPreEvolutions.Count > 0)
                    {
                        IDPokemonBaseEvolution = listPreEvolutions[0].IDPokemon;
                        listPreEvolutions = dbHelper.GetPokemonPreEvolution(IDPokemonBaseEvolution, idJeuGroupe);
                        if (listPreEvolutions != null && listPreEvolutions.Count > 0)
                        {
                            IDPokemonBaseEvolution = listPreEvolutions[0].IDPokemon;
                        }
                    }
                }
                // An id below 1 from the data, or any exception, falls back to the creature itself
                // as the base.
                if (IDPokemonBaseEvolution < 1)
                {
                    IDPokemonBaseEvolution = pageModel.pokemon.IDPokemon;
                }
            }
            catch (Exception)
            {
                IDPokemonBaseEvolution = pageModel.pokemon.IDPokemon;
            }
        }

        /// <summary>
        /// Builds up to four stages: stage one from the base, then each later stage from the
        /// evolutions of every entry in the stage before it.
        /// </summary>
        private void GenerateEvolutions()
        {
            try
            {
                evolutions1 = new List<Evolution>();
                // If this read throws, evolutions1 stays the empty list made just above and the
                // later stages come out empty.
                evolutions1 = dbHelper.GetPokemonEvolutionBase(IDPokemonBaseEvolution, idJeuGroupe);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            try
            {
                evolutions2 = new List<Evolution>();
                evolutions3 = new List<Evolution>();
                evolutions4 = new List<Evolution>();
                foreach (Evolution evolution1 in evolutions1)
                {
                    // Stage one entries are read by IDPokemon, while later stages follow
                    // IDPokemonEvolue, the creature each entry evolves into.
                    foreach (Evolution evolution2 in dbHelper.GetPokemonEvolution(evolution1.IDPokemon, idJeuGroupe))
                    {
                        evolutions2.Add(evolution2);
                        // For a chain 1 to 2 to 3, stage two holds the entry into 2 and stage
                        // three the entry into 3, and stage four stays empty.
                        foreach (Evolution evolution3 in dbHelper.GetPokemonEvolution(evolution2.IDPokemonEvolue, idJeuGroupe))
                        {
                            evolutions3.Add(evolution3);
                            foreach (Evolution evolution4 in dbHelper.GetPokemonEvolution(evolution3.IDPokemonEvolue, idJeuGroupe))
                            {
                                evolutions4.Add(evolution4);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            try
            {
                // Clearing and refilling the same collection lets a group change rebuild the chain
                // in place.
                pageModel.EvolutionsPokemon.Clear();
                // Four rows are always added; the first never shows an arrow, and each later one
                // shows it only when that stage is not empty.
                pageModel.EvolutionsPokemon.Add(new PokemonDetailTabPageEvolutionModel() { Evolutions = evolutions1, ArrowVisible = false });
                pageModel.EvolutionsPokemon.Add(new PokemonDetailTabPageEvolutionModel() { Evolutions = evolutions2, ArrowVisible = (evolutions2.Count > 0) });
                pageModel.EvolutionsPokemon.Add(new PokemonDetailTabPageEvolutionModel() { Evolutions = evolutions3, ArrowVisible = (evolutions3.Count > 0) });
                pageModel.EvolutionsPokemon.Add(new PokemonDetailTabPageEvolutionModel() { Evolutions = evolutions4, ArrowVisible = (evolutions4.Count > 0) });
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
