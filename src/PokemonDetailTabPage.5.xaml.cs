/*
 * Builds, in code, the data templates that show an evolution chain on the Pokémon detail page. The
 * chain template stacks a down arrow above a nested bindable layout of evolutions. That layout
 * renders each evolution with the item template: artwork, name and cause, with taps routed to
 * OnPokemonItemTapped.
 */
using System.Linq;
using Xamarin.Forms;

namespace PokedexMobile
{
    public partial class PokemonDetailTabPage : TabbedPage
    {
        public string urlEvolution = "";

        private DataTemplate CreateEvolutionChainTemplate()
        {
            // The factory runs once per bound item, so each chain step gets its own layout, and
            // its bindings resolve against that step's BindingContext.
            return new DataTemplate(() =>
            {
                var chainLayout = new StackLayout { Orientation = StackOrientation.Vertical };

                var arrowImage = new Image
                {
                    Source = "ic_keyboard_arrow_down_black_24dp.png",
                    WidthRequest = 20,
                    HeightRequest = 20
                };
                // The arrow is visible only when the bound step's ArrowVisible is true.
                arrowImage.SetBinding(VisualElement.IsVisibleProperty, "ArrowVisible");
                chainLayout.Children.Add(arrowImage);

                var evolutionsLayout = new StackLayout { Orientation = StackOrientation.Vertical };
                evolutionsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "Evolutions");
                // Each step's Evolutions collection is rendered with the item template, so a step
                // with several branches shows them stacked vertically.
                BindableLayout.SetItemTemplate(evolutionsLayout, CreateEvolutionItemTemplate());
                chainLayout.Children.Add(evolutionsLayout);

                return chainLayout;
            });
        }

        private DataTemplate CreateEvolutionItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var itemLayout = new StackLayout { Orientation = StackOrientation.Vertical };

                var tapGesture = new TapGestureRecognizer();
                // Every generated item gets its own recognizer, and the tap handler receives this
                // item layout as its sender.
                tapGesture.Tapped += OnPokemonItemTapped;
                itemLayout.GestureRecognizers.Add(tapGesture);

                var artworkImage = new Image
                {
                    WidthRequest = 75,
                    HeightRequest = 75
                };
                // The binding paths are plain strings, so if a property is renamed the binding
                // fails silently and the image or text stays empty.
                artworkImage.SetBinding(Image.SourceProperty, "ArtworkURLEvolue");
                itemLayout.Children.Add(artworkImage);

                var nameLabel = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                    HorizontalTextAlignment = TextAlignment.Center
                };
                nameLabel.SetBinding(Label.TextProperty, "NomPokemonEvolue");
                itemLayout.Children.Add(nameLabel);

                var causeLabel = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    HorizontalTextAlignment = TextAlignment.Center
                };
                causeLabel.SetBinding(Label.TextProperty, "CauseEvolution");
                itemLayout.Children.Add(causeLabel);

                return itemLayout;
            });
        }
    }
}
