/*
 * Builds in code the row cell for a list on the attack detail tabbed page. Each call to
 * LoadDataTemplate creates a fresh ViewCell whose labels, image and badges are bound by property
 * name to whatever object later becomes the cell's binding context. FindConverter looks up the
 * colour and visibility converters by key, in the page's resources first and then in the
 * application's. Font sizes and the two translated badge texts are fixed when the cell is built,
 * and every item-specific value arrives through the bindings.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    public partial class AttaqueDetailTabPage : TabbedPage
    {
        /// <summary>
        /// Resolves a converter by resource key. A key in the page's own dictionary wins over one
        /// in the application dictionary. If neither has the key, the application indexer throws
        /// instead of returning null, and a value of another type fails the cast.
        /// </summary>
        private IValueConverter FindConverter(string key)
        {
            object value;
            // The null check lets the lookup fall through to application resources when the page
            // has no dictionary of its own.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return (IValueConverter)value;
            return (IValueConverter)Application.Current.Resources[key];
        }

        /// <summary>
        /// Returns a new cell on each call, so no view is shared between rows. The return type is
        /// object, and the bindings do nothing until the cell's binding context is set to an item
        /// exposing the named properties.
        /// </summary>
        private object LoadDataTemplate()
        {
            // The named sizes are read once per cell and reused by every label below, so all small
            // labels match.
            double small = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            double medium = Device.GetNamedSize(NamedSize.Medium, typeof(Label));

            var numeroLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
                FontSize = small
            };
            numeroLabel.SetBinding(Label.TextProperty, "NumeroPokemonDisplay");

            var artworkImage = new Image
            {
                WidthRequest = 60,
                Aspect = Aspect.AspectFit
            };
            // The image is 60 units wide and AspectFit keeps the whole artwork visible inside that
            // width without cropping.
            artworkImage.SetBinding(Image.SourceProperty, "ArtworkURL");

            var nomLabel = new Label
            {
                FontSize = medium
            };
            nomLabel.SetBinding(Label.TextProperty, "NomPokemon");

            var type1Label = new Label
            {
                TextColor = Color.White,
                FontSize = small
            };
            type1Label.SetBinding(Label.TextProperty, "Type1Display");

            var type1View = new ContentView
            {
                Padding = new Thickness(5, 5, 5, 5),
                Content = type1Label
            };
            // The badge colour comes from the numeric type id, not from the displayed text, so the
            // colour still follows the id if the text is localised.
            type1View.SetBinding(VisualElement.BackgroundColorProperty, "IDType1", converter: FindConverter("TypeColorConverter"));

            var type2Label = new Label
            {
                TextColor = Color.White,
                FontSize = small
            };
            type2Label.SetBinding(Label.TextProperty, "Type2Display");

            var type2View = new ContentView
            {
                Padding = new Thickness(5, 5, 5, 5),
                Content = type2Label
            };
            type2View.SetBinding(VisualElement.BackgroundColorProperty, "IDType2", converter: FindConverter("TypeColorConverter"));
            // The second type badge keeps its place in the row but is hidden according to the
            // converter's result for the Type2Display text. Visibility is driven by the text while
            // colour is driven by IDType2.
            type2View.SetBinding(VisualElement.IsVisibleProperty, "Type2Display", converter: FindConverter("TypeVisibleConverter"));

            var niveauLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
                FontSize = small
            };
            niveauLabel.SetBinding(Label.TextProperty, "NiveauDisplay");

            // The four badges share this padding, End alignment and opaque grey background (0.4 on
            // each channel, alpha 1), so they read as one family of tags.
            var niveauView = new ContentView
            {
                Padding = new Thickness(5, 5, 5, 5),
                HorizontalOptions = LayoutOptions.End,
                BackgroundColor = new Color(.4, .4, .4, 1),
                Content = niveauLabel
            };
            // Visibility depends on an integer property passed through IntToVisibleConverter, not
            // on whether the display text is empty. The badge and its text are bound to two
            // different properties.
            niveauView.SetBinding(VisualElement.IsVisibleProperty, "NiveauCapaciteApprise", converter: FindConverter("IntToVisibleConverter"));

            var capsuleLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
                FontSize = small
            };
            capsuleLabel.SetBinding(Label.TextProperty, "CapsuleDisplay");

            var capsuleView = new ContentView
            {
                Padding = new Thickness(5, 5, 5, 5),
                HorizontalOptions = LayoutOptions.End,
                BackgroundColor = new Color(.4, .4, .4, 1),
                Content = capsuleLabel
            };
            capsuleView.SetBinding(VisualElement.IsVisibleProperty, "IDCapaciteCapsule", converter: FindConverter("IntToVisibleConverter"));

            var maitreView = new ContentView
            {
                Padding = new Thickness(5, 5, 5, 5),
                HorizontalOptions = LayoutOptions.End,
                BackgroundColor = new Color(.4, .4, .4, 1),
                Content = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = Color.White,
                    Text = (string)((IMarkupExtension)new TranslateExtension { Text = "ByMasterOfAbilities" }).ProvideValue(null),
                    FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
                    FontSize = small
                }
            };
            // This badge has no bound text. Only its visibility depends on the item, through the
            // same integer converter as the level and capsule badges.
            maitreView.SetBinding(VisualElement.IsVisibleProperty, "AppriseParMaitreCapacites", converter: FindConverter("IntToVisibleConverter"));

            var reproductionView = new ContentView
            {
                Padding = new Thickness(5, 5, 5, 5),
                HorizontalOptions = LayoutOptions.End,
                BackgroundColor = new Color(.4, .4, .4, 1),
                Content = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = Color.White,
                    Text = (string)((IMarkupExtension)new TranslateExtension { Text = "ByReproduction" }).ProvideValue(null),
                    FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
                    FontSize = small
                }
            };
            reproductionView.SetBinding(VisualElement.IsVisibleProperty, "AppriseParReproduction", converter: FindConverter("IntToVisibleConverter"));

            // The horizontal row shows the number, then the artwork, then a vertical column. The
            // column holds the name, the type badges, the level and capsule badges, and the master
            // and breeding badges. Because hidden badges stay in their rows, a row can end up with
            // no visible badges.
            return new ViewCell
            {
                View = new StackLayout
                {
                    Padding = new Thickness(0, 10, 0, 10),
                    Orientation = StackOrientation.Horizontal,
                    Children =
                    {
                        new ContentView
                        {
                            // Horizontal padding on the number only separates it from the screen
                            // edge and the artwork; the row's own padding is vertical only.
                            Padding = new Thickness(10, 0, 10, 0),
                            Content = numeroLabel
                        },
                        new ContentView
                        {
                            Padding = new Thickness(0, 0, 0, 0),
                            Content = artworkImage
                        },
                        new StackLayout
                        {
                            Orientation = StackOrientation.Vertical,
                            Padding = new Thickness(10, 0, 10, 0),
                            Children =
                            {
                                nomLabel,
                                new StackLayout
                                {
                                    Orientation = StackOrientation.Horizontal,
                                    Children =
                                    {
                                        type1View,
                                        type2View
                                    }
                                },
                                new StackLayout
                                {
                                    Orientation = StackOrientation.Horizontal,
                                    Children =
                                    {
                                        niveauView,
                                        capsuleView
                                    }
                                },
                                new StackLayout
                                {
                                    Orientation = StackOrientation.Horizontal,
                                    Children =
                                    {
                                        maitreView,
                                        reproductionView
                                    }
                                }
                            }
                        }
                    }
                }
            };
        }
    }
}
