/*
 * Shows the saved teams in a list sorted by name, lets the user add a team from a "+" toolbar
 * button, and opens a detail page for a tapped team. The teams live in Global.MyTeamBuilderModel
 * and are stored as JSON under the "pref_teambuilder" application property. OnAppearing reloads
 * them from there, and the add handler writes them back after each addition. Each entry point
 * catches exceptions and writes their message to the console.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using PokedexMobile.Converters;
using PokedexMobile.Models;
using PokedexMobile.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TeamBuilderPage : ContentPage
    {
        public TeamBuilderPage()
        {
            InitializeComponent();

            try
            {
                // The handler creates the model if it is still null, so adding works even if
                // nothing was loaded.
                ToolbarItems.Add(new ToolbarItem("+", null, () =>
                {
                    // The new ID is one more than the largest existing TeamID, or 1 for an empty
                    // list. For example, IDs 1, 4 and 2 give 5, so gaps are not filled.
                    int maxId = 0;
                    if (Global.MyTeamBuilderModel == null)
                    {
                        Global.MyTeamBuilderModel = new TeamBuilderModel();
                    }

                    if (Global.MyTeamBuilderModel.Teams.Count > 0)
                    {
                        maxId = Global.MyTeamBuilderModel.Teams.Max(x => x.TeamID);
                    }
                    maxId++;
                    Global.MyTeamBuilderModel.Teams.Add(new TeamBuilderTeamModel() { TeamID = maxId, TeamName = AppResources.NewTeam });
                    var jsonObject = JsonConvert.SerializeObject(Global.MyTeamBuilderModel);
                    Application.Current.Properties["pref_teambuilder"] = jsonObject;
                    Application.Current.SavePropertiesAsync();
                    // Clearing ItemsSource before assigning the re-sorted query makes the list
                    // redisplay with the new team in its name order.
                    listView_Team.ItemsSource = null;
                    var sortedTeams = from x in Global.MyTeamBuilderModel.Teams
                                      orderby x.TeamName
                                      select x;
                    listView_Team.ItemsSource = sortedTeams;
                }, ToolbarItemOrder.Default, 0));

                adView.AdUnitId = Global.AdUnitId;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                if (Application.Current.Properties.ContainsKey("pref_teambuilder"))
                {
                    // The stored JSON replaces whatever model is in memory each time the page
                    // appears.
                    Global.MyTeamBuilderModel = JsonConvert.DeserializeObject<TeamBuilderModel>(Application.Current.Properties["pref_teambuilder"] as string);
                }
                else
                {
                    Global.MyTeamBuilderModel = new TeamBuilderModel();
                }
                var sortedTeams = from x in Global.MyTeamBuilderModel.Teams
                                  orderby x.TeamName
                                  select x;
                listView_Team.ItemsSource = sortedTeams;
                // The beta notice appears once. If the flag is missing or false, the alert is
                // shown and true is saved. DisplayAlert is not awaited, so the flag is stored
                // before the user dismisses it.
                if (!Application.Current.Properties.ContainsKey("pref_teamBuilderBetaMsg"))
                {
                    DisplayAlert(AppResources.TeamBuilder, AppResources.TeamBuilderBetaMessage, AppResources.Ok);
                    Application.Current.Properties["pref_teamBuilderBetaMsg"] = true;
                    Application.Current.SavePropertiesAsync();
                }
                else
                {
                    if (!(bool)Application.Current.Properties["pref_teamBuilderBetaMsg"])
                    {
                        DisplayAlert(AppResources.TeamBuilder, AppResources.TeamBuilderBetaMessage, AppResources.Ok);
                        Application.Current.Properties["pref_teamBuilderBetaMsg"] = true;
                        Application.Current.SavePropertiesAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            try
            {

                // The tapped team's TeamID is passed to the detail page. If the item is not a
                // TeamBuilderTeamModel, the cast yields null and the resulting exception is caught
                // below.
                TeamBuilderTeamModel team = e.Item as TeamBuilderTeamModel;
                await Navigation.PushAsync(new TeamBuilderDetailPage(team.TeamID));

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
