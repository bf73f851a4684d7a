/*
 * Builds a two-tab move detail page in code. The first tab is a scrolling grid whose labels bind
 * to the move's properties, some through the converters registered as resources. The second tab
 * lists creatures, with rows produced lazily by a data template. The constructor runs
 * InitializeComponent once, and it uses the static helpers to put translated headers in column 0
 * and bound values in column 1.
 */
using System;
using Newtonsoft.Json;
using PokedexMobile.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AttaqueDetailTabPage : TabbedPage
    {
        private AdMobView adView;
        private ListView listView_Pokemon;

        /// <summary>
        /// Builds one row of the creature list from the page's LoadDataTemplate.
        /// </summary>
        private sealed class c
        {
            internal object[] parentValues;
            internal AttaqueDetailTabPage root;

            internal object LoadDataTemplate()
            {
                return root.LoadDataTemplate();
            }
        }

        public AttaqueDetailTabPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid is given exactly 26 auto-height rows, one for each of rows 0 to 25 used below,
        /// so adding a property row also needs another row definition.
        /// </summary>
        private void InitializeComponent()
        {
            var typeVisibleConverter = new TypeToVisibleConverter();
            var typeColorConverter = new TypeToColorConverter();
            var intToVisibleConverter = new IntToVisibleConverter();
            var boolToYesNoConverter = new BoolToYesNoConverter();
            var moveCategoryColorConverter = new MoveCategoryToColorConverter();

            this.SetBinding(Page.TitleProperty, "NomCapacite");
            Resources.Add("TypeVisibleConverter", typeVisibleConverter);
            Resources.Add("TypeColorConverter", typeColorConverter);
            Resources.Add("IntToVisibleConverter", intToVisibleConverter);
            Resources.Add("BoolToYesNoConverter", boolToYesNoConverter);
            Resources.Add("MoveCategoryColorConverter", moveCategoryColorConverter);

            double smallFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));

            // Info tab
            var infoPage = new ContentPage
            {
                Title = Translate("Info"),
                Icon = "ic_whatshot_white_24dp.png"
            };
            var scrollView = new ScrollView { Orientation = ScrollOrientation.Vertical };
            var infoGrid = new Grid();
            for (int row = 0; row < 26; row++)
            {
                infoGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }
            infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            // Type and category
            var typeCategoryLayout = new StackLayout
            {
                Padding = new Thickness(5, 10, 5, 5),
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetRow(typeCategoryLayout, 0);
            Grid.SetColumn(typeCategoryLayout, 0);
            Grid.SetColumnSpan(typeCategoryLayout, 2);

            var typeView = new ContentView { Padding = new Thickness(5) };
            typeView.SetBinding(VisualElement.BackgroundColorProperty, new Binding("IDType", converter: typeColorConverter));
            var typeLabel = new Label();
            typeLabel.SetBinding(Label.TextProperty, "TypeDisplay");
            typeLabel.TextColor = Color.White;
            typeLabel.FontSize = smallFontSize;
            typeView.Content = typeLabel;
            typeCategoryLayout.Children.Add(typeView);

            var categoryView = new ContentView
            {
                Padding = new Thickness(5),
                Margin = new Thickness(10, 0, 0, 0)
            };
            categoryView.SetBinding(VisualElement.BackgroundColorProperty, new Binding("IDCategorieCapacite", converter: moveCategoryColorConverter));
            var categoryLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.White
            };
            categoryLabel.SetBinding(Label.TextProperty, "NomCategorieCapacite");
            categoryLabel.FontAttributes = FontAttributes.Bold | FontAttributes.Italic;
            categoryLabel.FontSize = smallFontSize;
            categoryView.Content = categoryLabel;
            typeCategoryLayout.Children.Add(categoryView);
            infoGrid.Children.Add(typeCategoryLayout);

            // Power and accuracy
            var powerPrecisionLayout = new StackLayout
            {
                Padding = new Thickness(0, 10, 5, 10),
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetRow(powerPrecisionLayout, 1);
            Grid.SetColumn(powerPrecisionLayout, 0);
            Grid.SetColumnSpan(powerPrecisionLayout, 2);

            var powerView = new ContentView { Padding = new Thickness(5, 0, 0, 0) };
            var powerLabel = new Label { VerticalOptions = LayoutOptions.Center };
            powerLabel.SetBinding(Label.TextProperty, new Binding("PuissanceCapacite", stringFormat: Translate("powerNumber")));
            powerLabel.FontAttributes = FontAttributes.Bold | FontAttributes.Italic;
            powerLabel.FontSize = smallFontSize;
            powerView.Content = powerLabel;
            powerPrecisionLayout.Children.Add(powerView);

            var precisionView = new ContentView { Padding = new Thickness(5, 0, 0, 0) };
            var precisionLabel = new Label { VerticalOptions = LayoutOptions.Center };
            precisionLabel.SetBinding(Label.TextProperty, new Binding("PrecisionCapacite", stringFormat: Translate("precisionNumber")));
            precisionLabel.FontAttributes = FontAttributes.Bold | FontAttributes.Italic;
            precisionLabel.FontSize = smallFontSize;
            precisionView.Content = precisionLabel;
            powerPrecisionLayout.Children.Add(precisionView);
            infoGrid.Children.Add(powerPrecisionLayout);

            // Ad banner
            adView = new AdMobView
            {
                HeightRequest = 50,
                WidthRequest = 320
            };
            Grid.SetRow(adView, 2);
            Grid.SetColumn(adView, 0);
            Grid.SetColumnSpan(adView, 2);
            infoGrid.Children.Add(adView);

            // Move properties
            AddHeader(infoGrid, 3, "PPMin");
            AddValue(infoGrid, 3, "PPMinCapacite");
            AddHeader(infoGrid, 4, "PPMax");
            AddValue(infoGrid, 4, "PPMaxCapacite");
            AddHeader(infoGrid, 5, "effects");
            AddValue(infoGrid, 5, "EffetCapacite");
            AddHeader(infoGrid, 6, "effectsOffBattle");
            AddValue(infoGrid, 6, "EffetHorsCombatCapacite");
            AddHeader(infoGrid, 7, "sideEffects");
            AddValue(infoGrid, 7, "EffetSecondaireCapacite");
            AddHeader(infoGrid, 8, "scope");
            AddValue(infoGrid, 8, "NomPorteeCapacite");
            AddHeader(infoGrid, 9, "directAttack");
            AddValue(infoGrid, 9, "EstAttaqueDirecteCapacite", boolToYesNoConverter);
            AddHeader(infoGrid, 10, "criticalHitRate");
            AddValue(infoGrid, 10, "TauxCoupsCritiquesCapacite");
            AddHeader(infoGrid, 11, "priority");
            AddValue(infoGrid, 11, "PrioriteCapacite");
            AddHeader(infoGrid, 12, "makesContact");
            AddValue(infoGrid, 12, "EstContactAvecAdversaireCapacite", boolToYesNoConverter);
            AddHeader(infoGrid, 13, "affectedByProtect");
            AddValue(infoGrid, 13, "EstAffecteeAbriCapacite", boolToYesNoConverter);
            AddHeader(infoGrid, 14, "affectedBySnatch");
            AddValue(infoGrid, 14, "EstAffecteeSaisieCapacite", boolToYesNoConverter);
            AddHeader(infoGrid, 15, "affectedByGravity");
            AddValue(infoGrid, 15, "EstAffecteeGraviteCapacite", boolToYesNoConverter);
            AddHeader(infoGrid, 16, "affectedByMagicCoat");
            AddValue(infoGrid, 16, "EstAffecteeRefletMagikCapacite", boolToYesNoConverter);
            AddHeader(infoGrid, 17, "affectedByMirrorMove");
            AddValue(infoGrid, 17, "EstAffecteeMimiqueCapacite", boolToYesNoConverter);
            AddHeader(infoGrid, 18, "canThaw");
            AddValue(infoGrid, 18, "EstDegeleCapacite", boolToYesNoConverter);
            AddHeader(infoGrid, 19, "sonorous");
            AddValue(infoGrid, 19, "EstSonoreCapacite", boolToYesNoConverter);
            AddHeader(infoGrid, 20, "compatibleWithKingRock");
            AddValue(infoGrid, 20, "EstCompatibleRocheRoyal", boolToYesNoConverter);
            AddHeader(infoGrid, 21, "affectedByBrightPowder");
            AddValue(infoGrid, 21, "EstAffecteePoudreclaireCapacite", boolToYesNoConverter);

            var detailsHeader = AddHeader(infoGrid, 22, "details");
            Grid.SetColumnSpan(detailsHeader, 2);
            var detailsValue = AddValue(infoGrid, 23, "DetailsCapacite", null, 0);
            Grid.SetColumnSpan(detailsValue, 2);

            AddHeader(infoGrid, 24, "zMove");
            AddValue(infoGrid, 24, "NomCapaciteZ");
            var zMoveDetailValue = AddValue(infoGrid, 25, "DetailCapaciteZ", null, 0);
            Grid.SetColumnSpan(zMoveDetailValue, 2);

            scrollView.Content = infoGrid;
            infoPage.Content = scrollView;
            Children.Add(infoPage);

            // Compatible Pokemon tab
            var pokemonPage = new ContentPage
            {
                Title = Translate("CompatiblePokemon"),
                Icon = "pokeball_white_icon.png"
            };
            var pokemonLayout = new StackLayout { Orientation = StackOrientation.Vertical };
            listView_Pokemon = new ListView();
            listView_Pokemon.ItemTapped += OnItemTapped;
            Grid.SetRow(listView_Pokemon, 0);
            listView_Pokemon.HasUnevenRows = true;
            listView_Pokemon.SetValue(Xamarin.Forms.PlatformConfiguration.AndroidSpecific.ListView.IsFastScrollEnabledProperty, true);

            var pokemonTemplate = new DataTemplate();
            var templateLoader = new c
            {
                parentValues = new object[] { pokemonTemplate, listView_Pokemon, pokemonLayout, pokemonPage, this },
                root = this
            };
            ((IDataTemplate)pokemonTemplate).LoadTemplate = templateLoader.LoadDataTemplate;
            listView_Pokemon.ItemTemplate = pokemonTemplate;

            pokemonLayout.Children.Add(listView_Pokemon);
            pokemonPage.Content = pokemonLayout;
            Children.Add(pokemonPage);
        }

        private static string Translate(string key)
        {
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }

        private static Label AddGridLabel(Grid grid, int row, int column)
        {
            var label = new Label { Margin = new Thickness(5) };
            Grid.SetRow(label, row);
            Grid.SetColumn(label, column);
            grid.Children.Add(label);
            return label;
        }

        private static Label AddHeader(Grid grid, int row, string key)
        {
            var label = AddGridLabel(grid, row, 0);
            label.FontAttributes = FontAttributes.Bold;
            label.Text = Translate(key);
            return label;
        }

        /// <summary>
        /// Column defaults to 1; long text such as details passes 0 and is widened to span 2,
        /// taking the full grid width.
        /// </summary>
        private static Label AddValue(Grid grid, int row, string path, IValueConverter converter = null, int column = 1)
        {
            var label = AddGridLabel(grid, row, column);
            label.SetBinding(Label.TextProperty, new Binding(path, converter: converter));
            return label;
        }
    }
}
