/*
 * Supplies the menu page: a fixed list of entries bound to listView, plus a label showing the
 * trainer name kept in application properties. Each entry pairs a resource key with an icon and
 * the page type that MainPage opens for it. RefreshPage rereads the name, looks each title up
 * again in the current resource culture and rebinds the list so the new text appears. MainPage
 * reaches it through its own RefreshPage.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MasterPageCS : ContentPage
    {
        /// <summary>
        /// Returns the saved preference, or an empty string when nothing is stored; the cast throws
        /// if the stored value is not a string.
        /// </summary>
        public string trainerName
        {
            get
            {
                if (App.Current.Properties.ContainsKey("pref_trainerName"))
                {
                    return (string)App.Current.Properties["pref_trainerName"];
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// List order is menu order. LangItem must name an existing resource, because RefreshPage
        /// replaces every Title by looking up that key; the titles set here last only until the
        /// constructor's first refresh.
        /// </summary>
        public ObservableCollection<MasterPageItem> masterPageItems = new ObservableCollection<MasterPageItem>
        {
            new MasterPageItem{ LangItem="PokemonPageTitle", Title = PokedexMobile.Resources.AppResources.PokemonPageTitle, IconSource = "pokeball_black.png", TargetType = typeof(PokemonPage) },
            new MasterPageItem{ LangItem="MovePageTitle", Title = PokedexMobile.Resources.AppResources.MovePageTitle , IconSource = "ic_album_black_24dp.png", TargetType = typeof(AttaquePage) },
            new MasterPageItem{ LangItem="TalentPageTitle", Title = PokedexMobile.Resources.AppResources.TalentPageTitle, IconSource = "ic_whatshot_black_24dp.png", TargetType = typeof(TalentPage) },
            new MasterPageItem{ LangItem="NaturePageTitle", Title = PokedexMobile.Resources.AppResources.NaturePageTitle , IconSource = "ic_mood_black_24dp.png", TargetType = typeof(NaturePage) },
            new MasterPageItem{ LangItem="EggGroupPageTitle", Title = PokedexMobile.Resources.AppResources.EggGroupPageTitle , IconSource = "ic_fiber_manual_record_black_24dp.png", TargetType = typeof(GroupeOeufPage) },
            new MasterPageItem{ LangItem="ObjectPageTitle", Title = PokedexMobile.Resources.AppResources.ObjectPageTitle, IconSource = "ic_shopping_basket_black_24dp.png", TargetType = typeof(ObjetPage) },
            new MasterPageItem{ LangItem="PokemonGOPageTitle", Title = PokedexMobile.Resources.AppResources.PokemonGOPageTitle, IconSource = "ic_explore_black_24dp.png", TargetType = typeof(PokemonGOPage) },
            new MasterPageItem{ LangItem="TableTypePageTitle", Title = PokedexMobile.Resources.AppResources.TableTypePageTitle, IconSource = "ic_view_module_black_24dp.png", TargetType = typeof(TableTypePage) },
            new MasterPageItem{ LangItem="TeamBuilder", Title = PokedexMobile.Resources.AppResources.TeamBuilder, IconSource = "baseline_insert_chart_black_24dp.png", TargetType = typeof(TeamBuilderPage) },
            new MasterPageItem{ LangItem="AdvancedSearchPageTitle", Title = PokedexMobile.Resources.AppResources.AdvancedSearchPageTitle , IconSource = "ic_search_black_24dp.png", TargetType = typeof(RechercheAvanceePage) },
            new MasterPageItem{ LangItem="SettingPageTitle", Title = PokedexMobile.Resources.AppResources.SettingPageTitle, IconSource = "ic_build_black_24dp.png", TargetType = typeof(ParametrePage) },
            new MasterPageItem{ LangItem="AboutPageTitle", Title = PokedexMobile.Resources.AppResources.AboutPageTitle, IconSource = "ic_feedback_black_24dp.png", TargetType = typeof(AProposPage) }
        };


        public MasterPageCS()
        {
            InitializeComponent();
            // RefreshPage unbinds and rebinds this same collection right away.
            listView.ItemsSource = masterPageItems;
            RefreshPage();
        }

        public void RefreshPage()
        {
            lbl_trainerName.Text = trainerName;
            // MasterPageItem raises no change notifications, so edited titles show only after a
            // rebind; clearing the source first makes the list rebuild its cells.
            listView.ItemsSource = null;
            foreach(MasterPageItem item in masterPageItems)
            {
                // With Culture null, ResourceManager uses the current UI culture; a key without a
                // resource leaves the title null.
                item.Title = PokedexMobile.Resources.AppResources.ResourceManager.GetString(item.LangItem, PokedexMobile.Resources.AppResources.Culture);
            }
            // BeginRefresh and EndRefresh set the list's refreshing state around the rebind.
            listView.BeginRefresh();
            listView.ItemsSource = masterPageItems;
            listView.EndRefresh();
        }
    }
}
