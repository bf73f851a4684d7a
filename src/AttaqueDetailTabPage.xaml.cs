using System;
using System.Threading.Tasks;
using PokedexMobile.Database;
using PokedexMobile.Helpers;
using PokedexMobile.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    public partial class AttaqueDetailTabPage : TabbedPage
    {
        /// <summary>
        /// Filled by a background task in Initialize (loading); the list load in OnAppearing waits
        /// for it.
        /// </summary>
        Capacite capacite;
        DatabaseHelper dbHelper;
        int idJeuGroupe;
        int lastIdJeuGroupe;
        Task loading;

        public AttaqueDetailTabPage(Capacite capacite)
        {
            Initialize(capacite.IDCapacite);
        }

        public AttaqueDetailTabPage(CapacitePokemon capacite)
        {
            Initialize(capacite.IDCapacite);
        }

        public AttaqueDetailTabPage(GOPokemonCapacite capacite)
        {
            Initialize(capacite.IDCapacite);
        }

        void Initialize(int idCapacite)
        {
            InitializeComponent();

            try
            {
                // init admob
                this.adView.AdUnitId = Global.AdUnitId;

                // The database query runs off the main thread; only the binding is marshalled
                // back, since UI objects must be touched on the main thread. dbHelper is taken
                // first, since OnAppearing uses it at once; its own task waits for this one.
                dbHelper = DatabaseHelper.Instance();
                loading = Task.Run(() =>
                {
                    // load detail
                    capacite = dbHelper.GetCapaciteDetail(idCapacite);

                    // bind data
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.BindingContext = capacite;
                    });
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // get actual game group id
            try
            {
                Global.NavPage.BarBackgroundColor = Global.ColorPrimary;
                DependencyService.Get<INavigationBarColor>()?.SetStatusBarColor(Global.ColorPrimaryDark);


                //recupere l'Id du jeu
                idJeuGroupe = Application.Current.Properties.ContainsKey("pref_gameGroup") ? (int)Application.Current.Properties["pref_gameGroup"] : Global.LastGameGroupId;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // update pokemon link with new idJeuGroupe
            if (idJeuGroupe != lastIdJeuGroupe)
            {
                try
                {
                    // update toolbar button
                    var jeuGroupe = this.dbHelper.GetJeuGroupeDetail(this.idJeuGroupe);
                    // Reuses the single toolbar button on later appearances so repeated group
                    // changes do not add duplicates.
                    if (this.ToolbarItems.Count > 0)
                        this.ToolbarItems[0].Text = jeuGroupe.NomJeuGroupe;
                    else
                        this.ToolbarItems.Add(new ToolbarItem(jeuGroupe.NomJeuGroupe, null, () => this.Navigation.PushModalAsync(new GameChoosePage())));

                    // Runs on a worker thread; reads capacite once the detail load in Initialize
                    // is done.
                    Task.Run(() =>
                    {
                        loading.Wait();
                        // load detail
                        capacite.CapacitePokemons = this.dbHelper.GetAllPokemonCapacite(capacite.IDCapacite, this.idJeuGroupe);

                        // bind data
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            this.listView_Pokemon.ItemsSource = capacite.CapacitePokemons;
                        });
                    });

                    // Set as soon as the load is queued, not when it finishes, so a failed
                    // background load is not retried on the next appearance.
                    lastIdJeuGroupe = idJeuGroupe;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        async void OnItemTapped(object sender, ItemTappedEventArgs args)
        {
            try
            {
                // The list holds CapacitePokemon items; any other type gives null here.
                var capacitePokemon = args.Item as CapacitePokemon;

                await this.Navigation.PushAsync(new PokemonDetailTabPage(capacitePokemon));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
