/*
 * Shows one saved team for editing and counts, for each attacking type, how many members resist it
 * or are weak to it. The constructor takes the team from Global.MyTeamBuilderModel by ID, links
 * each member to its database record, pads the roster to six slots and binds the page model.
 * Choosing a slot opens a selection page with a 1-based position. When this page reappears,
 * OnAppearing reads the ID and position held in Global, fills that slot, resets both values and
 * recomputes the counts. Save and delete both serialize the whole Global.MyTeamBuilderModel to
 * JSON under the "pref_teambuilder" application property.
 */
using System;
using Xamarin.Forms;
using Newtonsoft.Json;
using PokedexMobile.Database;
using PokedexMobile.Models;
using PokedexMobile.Converters;
using PokedexMobile.Helpers;
using System.Linq;

namespace PokedexMobile
{
    public partial class TeamBuilderDetailPage : ContentPage
    {
        /// <summary>
        /// This field is assigned only after the Save handler is built, but the handler reads it
        /// only when tapped, so it then holds the constructor's argument.
        /// </summary>
        private readonly int teamId;
        private readonly TeamBuilderDetailPageModel pageModel = new TeamBuilderDetailPageModel();
        private readonly DatabaseHelper dbHelper;
        public TeamBuilderDetailPage(int teamId)
        {
            // This creates the XAML elements, including adView, which is used further down.
            InitializeComponent();

            try
            {
                dbHelper = DatabaseHelper.Instance();

                // The Save item copies the edited name and roster back into the matching team and
                // persists every team. The padding slots added below are part of Pokemons, so they
                // are serialized with the rest. The save is started without awaiting, so the alert
                // can appear before it finishes.
                ToolbarItems.Add(new ToolbarItem(PokedexMobile.Resources.AppResources.Save, null, () =>
                {
                    // If the list is unchanged since construction, this is the same object that
                    // TeamModelProperty refers to.
                    var d = Global.MyTeamBuilderModel.Teams.Where(x => x.TeamID == this.teamId).First();
                    d.TeamName = pageModel.TeamModelProperty.TeamName;
                    d.Pokemons = pageModel.TeamModelProperty.Pokemons;

                    //Save
                    string json = JsonConvert.SerializeObject(Global.MyTeamBuilderModel);
                    Application.Current.Properties["pref_teambuilder"] = json;
                    Application.Current.SavePropertiesAsync();

                    DisplayAlert(PokedexMobile.Resources.AppResources.Save, PokedexMobile.Resources.AppResources.TeamSavedMessage, PokedexMobile.Resources.AppResources.Ok);
                },
                ToolbarItemOrder.Default,
                0));

                this.teamId = teamId;
                // Precondition: teamId must match a team. Otherwise FirstOrDefault returns null,
                // and the Pokemons access below throws into the catch at the end.
                pageModel.TeamModelProperty = Global.MyTeamBuilderModel.Teams.Where(x => x.TeamID == teamId).FirstOrDefault();

                if (pageModel.TeamModelProperty.Pokemons == null)
                    pageModel.TeamModelProperty.Pokemons = new System.Collections.ObjectModel.ObservableCollection<TeamBuilderPokemonModel>();

                foreach (var pkmn in pageModel.TeamModelProperty.Pokemons)
                {
                    // Each member gets its database record, and GenerateResistances reads the type
                    // IDs from it.
                    pkmn.LinkedPokemon = dbHelper.GetPokemonMin(pkmn.PokemonID);
                }

                // Pads the roster to six slots so each one has a bound row. For example, with 4
                // members the loop runs for i = 5 and 6 and adds two empty models.
                if (pageModel.TeamModelProperty.Pokemons.Count() < 6)
                {
                    for (int i = pageModel.TeamModelProperty.Pokemons.Count() + 1; i <= 6; i++)
                    {
                        pageModel.TeamModelProperty.Pokemons.Add(new TeamBuilderPokemonModel());
                    }
                }

                pageModel.TeamResistance = new System.Collections.ObjectModel.ObservableCollection<SensibiliteModel>();
                pageModel.TeamSensibilite = new System.Collections.ObjectModel.ObservableCollection<SensibiliteModel>();

                // The page is bound only after the padding is done and both count collections
                // exist, so the first binding sees them.
                BindingContext = pageModel;

                adView.AdUnitId = Global.AdUnitId;

                GenerateResistances();
            }
            catch (Exception ex)
            {
                // A failure during setup is only written to the console, and the page stays with
                // whatever was set before the failure.
                Console.WriteLine(ex.Message);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // A value of zero in either global means nothing is pending. The position is 1-based,
            // so it is never zero for a real slot.
            if (Global.TeamBuilderIdPkmnToUpdate > 0 && Global.TeamBuilderPosPkmnToUpdate > 0)
            {
                // With six slots, position 3 replaces Pokemons[2]. A position beyond the current
                // count appends a new member instead.
                if (pageModel.TeamModelProperty.Pokemons.Count >= Global.TeamBuilderPosPkmnToUpdate)
                {
                    pageModel.TeamModelProperty.Pokemons[Global.TeamBuilderPosPkmnToUpdate - 1] = new TeamBuilderPokemonModel
                    {
                        PokemonIDProperty = Global.TeamBuilderIdPkmnToUpdate,
                        LinkedPokemonProperty = dbHelper.GetPokemonMin(Global.TeamBuilderIdPkmnToUpdate)
                    };
                }
                else
                {
                    pageModel.TeamModelProperty.Pokemons.Add(new TeamBuilderPokemonModel
                    {
                        PokemonIDProperty = Global.TeamBuilderIdPkmnToUpdate,
                        LinkedPokemonProperty = dbHelper.GetPokemonMin(Global.TeamBuilderIdPkmnToUpdate)
                    });
                }

                // Both values are reset so that appearing again later does not apply the same
                // choice twice.
                Global.TeamBuilderIdPkmnToUpdate = 0;
                Global.TeamBuilderPosPkmnToUpdate = 0;
                GenerateResistances();
            }
        }

        private void GenerateResistances()
        {
            try
            {
                int nbrTypes = 16;
                TypeToColorConverter typeToColorConverter = new TypeToColorConverter();
                var types = dbHelper.GetAllType(nbrTypes);
                var sensitives = dbHelper.GetAllSensibilite(nbrTypes);



                // Both lists are emptied first so that each call rebuilds them from the current
                // roster.
                pageModel.TeamResistance.Clear();
                pageModel.TeamSensibilite.Clear();

                foreach (var type in types)
                {
                    int resistance = 0;
                    int sensibilite = 0;

                    // For the current attacking type, this loop counts the members that take less
                    // damage than normal and those that take more.
                    foreach (var pokemonModel in pageModel.TeamModelProperty.Pokemons)
                    {
                        float modifDmg = -1.0f;
                        float modifDmg2 = -1.0f;
                        // If a pair of multipliers matches none of the sixteen cases below,
                        // modifDmgTotal stays -1, which the check below counts as a resistance.
                        float modifDmgTotal = -1.0f;

                        try
                        {
                            // An exception here skips this member. It happens when Find returns
                            // null because there is no row, or when LinkedPokemon cannot be read
                            // inside the predicate.
                            modifDmg = sensitives.Find(x => x.IDTypeDefensif == pokemonModel.LinkedPokemon.IDType1 && x.IDTypeAttaque == type.IDType).PuissanceDegatSubit;
                        }
                        catch (Exception ex)
                        {
                            //Skip if pkmn doesnt exist
                            continue;
                        }

                        // Reaching this line means the first Find matched a row, so its predicate
                        // already read LinkedPokemon without failing.
                        if (pokemonModel.LinkedPokemon.IDType2 > 0)
                        {
                            // A missing row for the second type skips the member too.
                            Sensibilite sensitive2 = sensitives.Find(x => x.IDTypeDefensif == pokemonModel.LinkedPokemon.IDType2 && x.IDTypeAttaque == type.IDType);
                            if (sensitive2 == null)
                            {
                                continue;
                            }
                            modifDmg2 = sensitive2.PuissanceDegatSubit;
                        }

                        if (pokemonModel.LinkedPokemon.IDType2 > 0)
                        {

                            // The sixteen cases cover every pair of the multipliers 0, 0.5, 1 and
                            // 2, and each gives their product. For example, 2 and 0.5 give 1, a
                            // neutral matchup. A difference smaller than float.Epsilon can only be
                            // zero, so each test is an exact match.
                            if (Math.Abs(modifDmg - 0.0f) < float.Epsilon && Math.Abs(modifDmg2 - 0.0f) < float.Epsilon)
                            {
                                modifDmgTotal = 0.0f;
                            }
                            else if (Math.Abs(modifDmg - 0.0f) < float.Epsilon && Math.Abs(modifDmg2 - 0.5f) < float.Epsilon)
                            {
                                modifDmgTotal = 0.0f;
                            }
                            else if (Math.Abs(modifDmg - 0.0f) < float.Epsilon && Math.Abs(modifDmg2 - 1.0f) < float.Epsilon)
                            {
                                modifDmgTotal = 0.0f;
                            }
                            else if (Math.Abs(modifDmg - 0.0f) < float.Epsilon && Math.Abs(modifDmg2 - 2.0f) < float.Epsilon)
                            {
                                modifDmgTotal = 0.0f;
                            }

                            else if (Math.Abs(modifDmg - 0.5f) < float.Epsilon && Math.Abs(modifDmg2 - 0.0f) < float.Epsilon)
                            {
                                modifDmgTotal = 0.0f;
                            }
                            else if (Math.Abs(modifDmg - 0.5f) < float.Epsilon && Math.Abs(modifDmg2 - 0.5f) < float.Epsilon)
                            {
                                modifDmgTotal = 0.25f;
                            }
                            else if (Math.Abs(modifDmg - 0.5f) < float.Epsilon && Math.Abs(modifDmg2 - 1.0f) < float.Epsilon)
                            {
                                modifDmgTotal = 0.5f;
                            }
                            else if (Math.Abs(modifDmg - 0.5f) < float.Epsilon && Math.Abs(modifDmg2 - 2.0f) < float.Epsilon)
                            {
                                modifDmgTotal = 1.0f;
                            }

                            else if (Math.Abs(modifDmg - 1.0f) < float.Epsilon && Math.Abs(modifDmg2 - 0.0f) < float.Epsilon)
                            {
                                modifDmgTotal = 0.0f;
                            }
                            else if (Math.Abs(modifDmg - 1.0f) < float.Epsilon && Math.Abs(modifDmg2 - 0.5f) < float.Epsilon)
                            {
                                modifDmgTotal = 0.5f;
                            }
                            else if (Math.Abs(modifDmg - 1.0f) < float.Epsilon && Math.Abs(modifDmg2 - 1.0f) < float.Epsilon)
                            {
                                modifDmgTotal = 1.0f;
                            }
                            else if (Math.Abs(modifDmg - 1.0f) < float.Epsilon && Math.Abs(modifDmg2 - 2.0f) < float.Epsilon)
                            {
                                modifDmgTotal = 2.0f;
                            }

                            else if (Math.Abs(modifDmg - 2.0f) < float.Epsilon && Math.Abs(modifDmg2 - 0.0f) < float.Epsilon)
                            {
                                modifDmgTotal = 0.0f;
                            }
                            else if (Math.Abs(modifDmg - 2.0f) < float.Epsilon && Math.Abs(modifDmg2 - 0.5f) < float.Epsilon)
                            {
                                modifDmgTotal = 1.0f;
                            }
                            else if (Math.Abs(modifDmg - 2.0f) < float.Epsilon && Math.Abs(modifDmg2 - 1.0f) < float.Epsilon)
                            {
                                modifDmgTotal = 2.0f;
                            }
                            else if (Math.Abs(modifDmg - 2.0f) < float.Epsilon && Math.Abs(modifDmg2 - 2.0f) < float.Epsilon)
                            {
                                modifDmgTotal = 4.0f;
                            }
                        }
                        else
                        {
                            // A single-type member uses its one multiplier as it is, including a
                            // value outside those four.
                            modifDmgTotal = modifDmg;
                        }

                        // A total of exactly 1 is counted in neither list.
                        if (modifDmgTotal < 1)
                        {
                            resistance++;
                        }
                        else if (modifDmgTotal > 1)
                        {
                            sensibilite++;
                        }
                    }

                    // Only types with at least one resistant member get an entry, coloured by
                    // TypeToColorConverter from the type ID.
                    if (resistance > 0)
                    {
                        pageModel.AddResistance(new SensibiliteModel
                        {
                            TypeColor = (Color)typeToColorConverter.Convert(type.IDType, null, null, null),
                            TypeName = type.NomType,
                            NbrColor = Color.Blue,
                            NbrPokemon = resistance
                        });
                    }

                    // The same rule holds for weaknesses, so a type can appear in both lists when
                    // different members react to it differently.
                    if (sensibilite > 0)
                    {
                        pageModel.AddSensibilite(new SensibiliteModel
                        {
                            TypeColor = (Color)typeToColorConverter.Convert(type.IDType, null, null, null),
                            TypeName = type.NomType,
                            NbrColor = Color.Blue,
                            NbrPokemon = sensibilite
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here is only logged, and it may leave the lists partly rebuilt.
                Console.WriteLine(ex.Message);
            }
        }

        async void Btn_ChoosePkmn_Clicked(object sender, EventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn != null)
                {
                    // Each slot's button is bound to that slot's model, which is how the tapped
                    // member is identified.
                    TeamBuilderPokemonModel pokemonToUpdate = btn.BindingContext as TeamBuilderPokemonModel;
                    if (pokemonToUpdate != null)
                    {
                        // IndexOf is 0-based, and the selection page receives the position plus
                        // one, the 1-based form that OnAppearing uses. A model that is not found
                        // gives -1 and so becomes 0, which OnAppearing treats as nothing pending.
                        int oldPokemonIndex = pageModel.TeamModelProperty.Pokemons.IndexOf(pokemonToUpdate);
                        await Navigation.PushAsync(new TeamBuilderPkmnSelectPage(oldPokemonIndex + 1));
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void Btn_RemovePkmn_Clicked(object sender, EventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn != null)
                {
                    TeamBuilderPokemonModel pokemonToUpdate = btn.BindingContext as TeamBuilderPokemonModel;
                    if (pokemonToUpdate != null)
                    {
                        int oldPokemonIndex = pageModel.TeamModelProperty.Pokemons.IndexOf(pokemonToUpdate);
                        // The counts are recomputed right after, because the removal changes the
                        // roster.
                        pageModel.RemovePokemon(oldPokemonIndex);
                        GenerateResistances();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private async void Btn_DeleteTeam_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The team is deleted only after the user confirms.
                bool answer = await DisplayAlert(PokedexMobile.Resources.AppResources.RemoveTeam, PokedexMobile.Resources.AppResources.TeamRemoveMessage, PokedexMobile.Resources.AppResources.Yes, PokedexMobile.Resources.AppResources.No);
                if (answer)
                {
                    // This removes every team with this ID and then saves the remaining teams
                    // under the same key that Save uses.
                    Global.MyTeamBuilderModel.Teams.RemoveAll(x => x.TeamID == teamId);

                    //Save
                    string json = JsonConvert.SerializeObject(Global.MyTeamBuilderModel);
                    Application.Current.Properties["pref_teambuilder"] = json;
                    // Here the save is awaited before the page is popped.
                    await Application.Current.SavePropertiesAsync();
                    await Navigation.PopAsync();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
