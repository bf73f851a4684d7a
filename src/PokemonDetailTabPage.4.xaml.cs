/*
 * Part of the pokemon detail page: fl opens a game choice page for the pokemon's generation, and
 * fm reloads the data tied to the game group idJeuGroupe into pageModel through dbHelper. That
 * data is locations, descriptions, moves, older typing and evolutions. fm then derives the page
 * colours from the first type and restyles the bars and buttons. Each step has its own try/catch
 * that shows an alert, so a failed query does not stop the later steps. UI changes are queued with
 * Device.BeginInvokeOnMainThread. The template factories build list rows whose bindings name
 * properties of the bound items.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PokedexMobile.Converters;
using PokedexMobile.Interfaces;
using PokedexMobile.Resources;
using PokedexMobile.Database;

using Newtonsoft.Json;

namespace PokedexMobile
{
    public partial class PokemonDetailTabPage : TabbedPage
    {
        /// <summary>
        /// Opens GameChoosePage modally for the current pokemon's generation; the push is not
        /// awaited, so this returns at once.
        /// </summary>
        void fl()
        {
            Navigation.PushModalAsync(new GameChoosePage(pageModel.pokemon.NumeroGenerationPokemon));
        }

        /// <summary>
        /// Refreshes the page for the current idJeuGroupe; the queued main-thread lambdas read
        /// fields such as primaryColor when they run, not when they are queued.
        /// </summary>
        void fm()
        {
        try
        {
            // If either query throws, the previous lists stay in pageModel, and the description
            // check further down reads that older DescriptionsPokemon.
            pageModel.LocalisationsPokemon = dbHelper.GetPokemonLocalisation(pageModel.pokemon.IDPokemon, idJeuGroupe);
            pageModel.DescriptionsPokemon = dbHelper.GetPokemonDescription(pageModel.pokemon.IDPokemon, idJeuGroupe);
        }
        catch (Exception ex)
        {
            DisplayAlert("", ex.Message, "OK");
        }

        //Recup types / capa pokemon
        try
        {
            pageModel.pokemon.CapacitesPokemon = dbHelper.GetAllCapacitePokemon(idPokemon, idJeuGroupe); ;
            // The full move list stays on the pokemon, while pageModel keeps only moves with a
            // level above zero.
            pageModel.CapacitesPokemon = pageModel.pokemon.CapacitesPokemon.Where(x => x.NiveauCapaciteApprise > 0).ToList();

            Device.BeginInvokeOnMainThread(() =>
            {
                ShowCapaciteButtons();
            });
        }
        catch (Exception ex)
        {
            DisplayAlert("", ex.Message, "OK");
        }
        try
        {
            // A non-null result replaces the current typing with the typing for this game group;
            // with null, the existing types and labels are left as they were.
            PokemonTypeOld pokemon = dbHelper.GetPokemonOldType(idPokemon, idJeuGroupe);

            if (pokemon != null)
            {
                pageModel.pokemon.IDType1 = pokemon.IDType1;
                pageModel.pokemon.IDType2 = pokemon.IDType2;
                pageModel.pokemon.Type1Display = pokemon.Type1Display;
                pageModel.pokemon.Type2Display = pokemon.Type2Display;

                Device.BeginInvokeOnMainThread(() =>
                {
                    contentView_Type1.BackgroundColor = (Color)(new TypeToColorConverter().Convert(pageModel.pokemon.IDType1, null, null, AppResources.Culture));
                    contentView_Type2.BackgroundColor = (Color)(new TypeToColorConverter().Convert(pageModel.pokemon.IDType2, null, null, AppResources.Culture));
                    // Whether the second type box shows is decided by the converter from the
                    // display text, not from IDType2.
                    contentView_Type2.IsVisible = (bool)(new TypeToVisibleConverter().Convert(pageModel.pokemon.Type2Display, null, null, AppResources.Culture));
                    lbl_Type1.Text = pageModel.pokemon.Type1Display;
                    lbl_Type2.Text = pageModel.pokemon.Type2Display;
                });
            }
        }
        catch (Exception ex)
        {
            DisplayAlert("", ex.Message, "OK");
        }

        //recupere la couleurs du premier type
        try
        {
            // A first type id of 0 gives black for all three shades; any other id, for example 5,
            // is passed through the normal, dark and light converters.
            if (pageModel.pokemon.IDType1 == 0)
            {
                primaryColor = Color.Black;
                primaryDarkColor = Color.Black;
                primaryLightColor = Color.Black;
            }
            else
            {
                primaryColor = (Color)(new TypeToColorConverter().Convert(pageModel.pokemon.IDType1, null, null, AppResources.Culture));
                primaryDarkColor = (Color)(new TypeToDarkColorConverter().Convert(pageModel.pokemon.IDType1, null, null, AppResources.Culture));
                primaryLightColor = (Color)(new TypeToLightColorConverter().Convert(pageModel.pokemon.IDType1, null, null, AppResources.Culture));
            }
        }
        catch (Exception ex)
        {
            DisplayAlert("", ex.Message, "OK");
        }

        //assigne la couleurs à la page
        Device.BeginInvokeOnMainThread(() =>
        {
            try
            {
                // The navigation bar is the shared Global.NavPage, so its colour persists beyond
                // this page.
                Global.NavPage.BarBackgroundColor = primaryColor;

                // The tab bar colour of this TabbedPage is set only on Android.
                if (Device.RuntimePlatform == Device.Android)
                {
                    BarBackgroundColor = primaryColor;
                }

                // applique la couleurs à la barre de status
                DependencyService.Get<INavigationBarColor>()?.SetStatusBarColor(primaryDarkColor);

                //buttons

                btn_Cries.BackgroundColor = Global.ColorPrimary;
                btn_TxtSpeech.BackgroundColor = Global.ColorPrimary;

                btn_StatBase.BackgroundColor = primaryColor;
                btn_StatMin.BackgroundColor = primaryColor;
                btn_StatMax.BackgroundColor = primaryColor;

                // All three stat buttons are first reset to the primary colour; then only the
                // first one, in the order base, min, max, whose InputTransparent is set gets the
                // light colour.
                if (btn_StatBase.InputTransparent)
                {
                    btn_StatBase.BackgroundColor = primaryLightColor;
                }
                else if (btn_StatMin.InputTransparent)
                {
                    btn_StatMin.BackgroundColor = primaryLightColor;
                }
                else if (btn_StatMax.InputTransparent)
                {
                    btn_StatMax.BackgroundColor = primaryLightColor;
                }

                // The level moves button always gets the light colour here, whichever moves button
                // is active.
                btn_CapaciteNiveau.BackgroundColor = primaryLightColor;
                btn_CapaciteCapsule.BackgroundColor = primaryColor;
                btn_CapaciteReproduction.BackgroundColor = primaryColor;
                btn_CapaciteMaitreCapacite.BackgroundColor = primaryColor;

                contentView_TitreStats.BackgroundColor = primaryColor;
                contentView_TitreSensibilites.BackgroundColor = primaryColor;
                contentView_TitreInfos.BackgroundColor = primaryColor;
                contentView_TitreForms.BackgroundColor = primaryColor;

                // Runs after the colours above are set and shares their try, so an exception while
                // colouring skips it.
                GenerateSensibilites();
            }
            catch (Exception ex)
            {
                DisplayAlert("", ex.Message, "OK");
            }
        });

        // Recorded even when earlier steps failed, since each of those failures is caught.
        lastIdJeuGroupe = idJeuGroupe;

        try
        {
            //si la description est vide
            bool descFound = false;
            // One non-empty description is enough to show the text-to-speech button; an empty list
            // hides it; a null list throws and is caught, leaving the button as it was.
            foreach(DescriptionPokemon desc in pageModel.DescriptionsPokemon)
            {
                if(!String.IsNullOrEmpty(desc.TexteDescriptionPokemon))
                {
                    descFound = true;
                    break;
                }
            }

            //cache les boutons text to speech
            Device.BeginInvokeOnMainThread(() =>
            {
                if (descFound)
                    btn_TxtSpeech.IsVisible = true;
                else
                    btn_TxtSpeech.IsVisible = false;
            });
        }
        catch (Exception ex)
        {
            DisplayAlert("", ex.Message, "OK");
        }

        try
        {
            // Cleared before the evolution query, so the flag is false even when that query fails.
            isFirstAppearing = false;

            pageModel.pokemon.EvolutionsPokemon = dbHelper.GetPokemonEvolution(idPokemon, idJeuGroupe);

            Device.BeginInvokeOnMainThread(() =>
            {
                // The base evolution is resolved before the evolution view is generated from it.
                GetPokemonBaseEvolution();
                GenerateEvolutions();
            });
        }
        catch (Exception ex)
        {
            DisplayAlert("", ex.Message, "OK");
        }
    }

        /// <summary>
        /// Each template's factory runs once per displayed item, building a new layout whose labels
        /// bind to the game name and the description text of that item.
        /// </summary>
        private DataTemplate CreateDescriptionTemplate()
        {
            return new DataTemplate(() =>
            {
                StackLayout stackLayout = new StackLayout();
                stackLayout.Orientation = StackOrientation.Vertical;

                Label label = new Label();
                label.SetBinding(Label.TextProperty, "NomJeu");
                label.Margin = new Thickness(15.0, 0.0, 15.0, 0.0);
                label.FontAttributes = FontAttributes.Bold;
                stackLayout.Children.Add(label);

                Label label2 = new Label();
                label2.SetBinding(Label.TextProperty, "TexteDescriptionPokemon");
                label2.Margin = new Thickness(15.0, 0.0, 15.0, 0.0);
                stackLayout.Children.Add(label2);

                return stackLayout;
            });
        }

        /// <summary>
        /// Same layout as the description rows, with the second label bound to the place name.
        /// </summary>
        private DataTemplate CreateLocalisationTemplate()
        {
            return new DataTemplate(() =>
            {
                StackLayout stackLayout = new StackLayout();
                stackLayout.Orientation = StackOrientation.Vertical;

                Label label = new Label();
                label.SetBinding(Label.TextProperty, "NomJeu");
                label.Margin = new Thickness(15.0, 0.0, 15.0, 0.0);
                label.FontAttributes = FontAttributes.Bold;
                stackLayout.Children.Add(label);

                Label label2 = new Label();
                label2.SetBinding(Label.TextProperty, "Lieu");
                label2.Margin = new Thickness(15.0, 0.0, 15.0, 0.0);
                stackLayout.Children.Add(label2);

                return stackLayout;
            });
        }

        /// <summary>
        /// Builds a horizontal talent row that can be tapped, with a hidden-talent tag placed
        /// beside the talent name.
        /// </summary>
        private DataTemplate CreateTalentTemplate()
        {
            return new DataTemplate(() =>
            {
                StackLayout stackLayout = new StackLayout();
                stackLayout.Orientation = StackOrientation.Horizontal;

                TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
                // A fresh recognizer is attached to each row; its sender is that row's stack
                // layout, whose BindingContext is the row item.
                tapGestureRecognizer.Tapped += OnTalentItemTapped;
                stackLayout.GestureRecognizers.Add(tapGestureRecognizer);

                Label label = new Label();
                label.SetBinding(Label.TextProperty, "NomTalent");
                label.Margin = new Thickness(15.0, 5.0, 15.0, 5.0);
                stackLayout.Children.Add(label);

                Label label2 = new Label();
                // The localized label text is resolved once per row from the key "Hidden", with no
                // service provider.
                label2.Text = (string)((IMarkupExtension)new TranslateExtension { Text = "Hidden" }).ProvideValue(null);
                label2.IsVisible = false;
                label2.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
                label2.FontAttributes = FontAttributes.Bold;

                // The tag starts hidden and the trigger shows it only when EstTalentCache equals
                // the string "1", so any other value keeps it hidden.
                DataTrigger dataTrigger = new DataTrigger(typeof(Label));
                dataTrigger.Binding = new Binding("EstTalentCache");
                dataTrigger.Value = "1";
                dataTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });

                // The trigger is applied through an implicit Label style held in the tag's own
                // Resources, not through its Triggers collection.
                Style style = new Style(typeof(Label));
                style.Triggers.Add(dataTrigger);
                label2.Resources.Add(style);
                stackLayout.Children.Add(label2);

                return stackLayout;
            });
        }

        /// <summary>
        /// Egg group rows show only the group name, with a vertical default layout.
        /// </summary>
        private DataTemplate CreateEggGroupTemplate()
        {
            return new DataTemplate(() =>
            {
                StackLayout stackLayout = new StackLayout();

                TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
                // As with talents, taps reach OnEggGroupItemTapped with the row layout as sender.
                tapGestureRecognizer.Tapped += OnEggGroupItemTapped;
                stackLayout.GestureRecognizers.Add(tapGestureRecognizer);

                Label label = new Label();
                label.SetBinding(Label.TextProperty, "NomGroupeOeufs");
                label.Margin = new Thickness(15.0, 5.0, 15.0, 5.0);
                stackLayout.Children.Add(label);

                return stackLayout;
            });
        }
    }
}
