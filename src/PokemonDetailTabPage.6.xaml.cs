/*
 * Builds, in code, the template for one row of a pokemon list: a tappable horizontal row with the
 * number, the artwork, then the name above two coloured type badges. Each view binds to properties
 * of the row's binding context. The badge colours and the second badge's visibility go through
 * converters that FindConverter looks up by key, first in the page resources and then in the
 * application resources.
 */
using Xamarin.Forms;

namespace PokedexMobile
{
    public partial class PokemonDetailTabPage : TabbedPage
    {
        // Modèle d'affichage d'un pokemon dans une liste
        private DataTemplate CreatePokemonItemTemplate()
        {
            // The factory runs once for each row the list creates, so every row gets its own views
            // and its own tap recognizer.
            return new DataTemplate(() =>
            {
                var itemLayout = new StackLayout
                {
                    Padding = new Thickness(0, 10, 0, 10),
                    Orientation = StackOrientation.Horizontal
                };

                var tapGesture = new TapGestureRecognizer();
                // The recognizer sits on the whole row layout, so a tap anywhere in the row, on
                // the number, image or badges, raises OnPokemonItemTapped.
                tapGesture.Tapped += OnPokemonItemTapped;
                itemLayout.GestureRecognizers.Add(tapGesture);

                // Numéro du pokemon
                var numeroLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
                };
                numeroLabel.SetBinding(Label.TextProperty, "NumeroPokemonDisplay");
                // The wrapper gives 10 units of spacing on the left and right of the number.
                itemLayout.Children.Add(new ContentView
                {
                    Padding = new Thickness(10, 0, 10, 0),
                    Content = numeroLabel
                });

                // Image du pokemon
                var artworkImage = new Image
                {
                    WidthRequest = 60,
                    Aspect = Aspect.AspectFit
                };
                // With a width request of 60, AspectFit scales the artwork to fit without cropping
                // it.
                artworkImage.SetBinding(Image.SourceProperty, "ArtworkURL");
                itemLayout.Children.Add(new ContentView
                {
                    Padding = new Thickness(0, 0, 0, 0),
                    Content = artworkImage
                });

                // Nom et types du pokemon
                var infoLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Padding = new Thickness(10, 0, 10, 0)
                };

                var nomLabel = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
                };
                nomLabel.SetBinding(Label.TextProperty, "NomPokemon");
                infoLayout.Children.Add(nomLabel);

                var typesLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };

                var type1Label = new Label
                {
                    TextColor = Color.White,
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
                };
                type1Label.SetBinding(Label.TextProperty, "Type1Display");
                var type1View = new ContentView
                {
                    Padding = new Thickness(5, 5, 5, 5),
                    Content = type1Label
                };
                // The colour goes on the padded ContentView rather than the label, so the white
                // text sits on a coloured chip. If no converter is found, the binding gets a null
                // converter and IDType1 is applied unconverted.
                type1View.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("IDType1", converter: FindConverter("TypeColorConverter")));
                typesLayout.Children.Add(type1View);

                var type2Label = new Label
                {
                    TextColor = Color.White,
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
                };
                type2Label.SetBinding(Label.TextProperty, "Type2Display");
                var type2View = new ContentView
                {
                    Padding = new Thickness(5, 5, 5, 5),
                    Content = type2Label
                };
                type2View.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("IDType2", converter: FindConverter("TypeColorConverter")));
                // The second badge's visibility comes from its Type2Display text through
                // TypeVisibleConverter.
                type2View.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Type2Display", converter: FindConverter("TypeVisibleConverter")));
                typesLayout.Children.Add(type2View);

                infoLayout.Children.Add(typesLayout);
                itemLayout.Children.Add(infoLayout);

                return itemLayout;
            });
        }

        // Recherche d'un convertisseur dans les ressources de la page puis de l'application
        private IValueConverter FindConverter(string key)
        {
            object value;
            // Page resources win over application resources when both hold the key. If the key
            // exists but its value is not an IValueConverter, `as` gives null and the application
            // resources are not searched.
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return value as IValueConverter;
            }
            // Application.Current is checked because it can be null when no application is
            // running.
            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as IValueConverter;
            }
            // Reached when neither dictionary holds the key.
            return null;
        }
    }
}
