/*
 * Builds the detail page in code as three tabs: info, evolutions and moves. Their controls bind by
 * path to properties of the page's binding context. Each list section gets a DataTemplate whose
 * factory is a loader's LoadDataTemplate, so every new row asks the page for the section's
 * template and builds a fresh copy of its content.
 */
using PokedexMobile.Converters;
using PokedexMobile.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PokedexMobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PokemonDetailTabPage : TabbedPage
    {
        private AdMobView adView;
        private AutoWebView webView_Sprites;
        private Button btn_Cries, btn_TxtSpeech, btn_StatBase, btn_StatMin, btn_StatMax;
        private Button btn_CapaciteNiveau, btn_CapaciteCapsule, btn_CapaciteReproduction, btn_CapaciteMaitreCapacite;
        private Label lbl_Type1, lbl_Type2, lbl_HP, lbl_Attack, lbl_Defense, lbl_SpecAtt, lbl_SpecDef, lbl_Speed;
        private CustomProgressBar progBar_HP, progBar_Attack, progBar_Defense, progBar_SpecAtt, progBar_SpecDef, progBar_Speed;
        private ContentView contentView_Type1, contentView_Type2, contentView_TitreStats, contentView_TitreSensibilites, contentView_TitreInfos, contentView_TitreForms;
        /// <summary>
        /// Created here as five auto-height rows by four equal columns, with no cells filled in
        /// this method.
        /// </summary>
        private Grid grid_Sensibilite;
        private ListView listView_Capacite;

        /// <summary>
        /// Builds one row of a tab's list from the page's template piece named by the subclass.
        /// </summary>
        private abstract class TemplateLoader
        {
            /// <summary>
            /// Page that Template is called on. It is set at construction and must be set before
            /// the first row is built, or LoadDataTemplate has no page to use.
            /// </summary>
            internal PokemonDetailTabPage root;
            internal object[] parentValues;

            protected abstract DataTemplate Template(PokemonDetailTabPage page);

            /// <summary>
            /// Runs once per row. It fetches the template from root again each time and returns the
            /// views that template's CreateContent makes.
            /// </summary>
            internal object LoadDataTemplate()
            {
                return Template(root).CreateContent();
            }
        }

        private sealed class DescriptionsTemplateLoader : TemplateLoader
        {
            protected override DataTemplate Template(PokemonDetailTabPage page) => page.CreateDescriptionTemplate();
        }

        private sealed class LocationsTemplateLoader : TemplateLoader
        {
            protected override DataTemplate Template(PokemonDetailTabPage page) => page.CreateLocalisationTemplate();
        }

        private sealed class TalentsTemplateLoader : TemplateLoader
        {
            protected override DataTemplate Template(PokemonDetailTabPage page) => page.CreateTalentTemplate();
        }

        private sealed class EggGroupsTemplateLoader : TemplateLoader
        {
            protected override DataTemplate Template(PokemonDetailTabPage page) => page.CreateEggGroupTemplate();
        }

        private sealed class EvolutionsTemplateLoader : TemplateLoader
        {
            protected override DataTemplate Template(PokemonDetailTabPage page) => page.CreateEvolutionChainTemplate();
        }

        private sealed class AlternateFormsTemplateLoader : TemplateLoader
        {
            protected override DataTemplate Template(PokemonDetailTabPage page) => page.CreatePokemonItemTemplate();
        }

        /// <summary>
        /// Tabs appear in the order their pages are added to Children: info, evolutions, then
        /// moves.
        /// </summary>
        private void InitializeComponent()
        {
            var typeVisibleConverter = new TypeToVisibleConverter();
            var typeColorConverter = new TypeToColorConverter();
            var boolToYesNoConverter = new BoolToYesNoConverter();
            double smallFontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));

            this.SetBinding(TitleProperty, "pokemon.NomPokemon");
            Resources.Add("TypeVisibleConverter", typeVisibleConverter);
            Resources.Add("TypeColorConverter", typeColorConverter);
            Resources.Add("BoolToYesNoConverter", boolToYesNoConverter);
            Resources.Add("IntToVisibleConverter", new IntToVisibleConverter());
            Resources.Add("MoveCategoryColorConverter", new MoveCategoryToColorConverter());

            // Info tab
            var infoPage = new ContentPage { Title = Translate("Info"), Icon = "pokeball_white_icon.png" };
            var infoScroll = new ScrollView { Orientation = ScrollOrientation.Vertical };
            var infoLayout = new StackLayout { Orientation = StackOrientation.Vertical, Margin = new Thickness(0, 1, 0, 0) };

            var artwork = new Image
            {
                WidthRequest = 200,
                MinimumWidthRequest = 200,
                HeightRequest = 200,
                MinimumHeightRequest = 200,
                Aspect = Aspect.AspectFit
            };
            artwork.SetBinding(Image.SourceProperty, "pokemon.ArtworkURL");
            infoLayout.Children.Add(artwork);

            var headerLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 1, 0, 0)
            };
            var numberLabel = new Label
            {
                FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
                FontSize = smallFontSize,
                TextColor = Color.Gray,
                VerticalOptions = LayoutOptions.Center
            };
            numberLabel.SetBinding(Label.TextProperty, "pokemon.NumeroPokemonDisplay");
            headerLayout.Children.Add(numberLabel);
            var nameLabel = new Label { FontSize = 30, VerticalOptions = LayoutOptions.End };
            nameLabel.SetBinding(Label.TextProperty, "pokemon.NomPokemon");
            headerLayout.Children.Add(nameLabel);
            infoLayout.Children.Add(headerLayout);

            var typesLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start
            };
            contentView_Type1 = new ContentView { Padding = new Thickness(5), VerticalOptions = LayoutOptions.Start };
            contentView_Type1.SetBinding(VisualElement.BackgroundColorProperty, new Binding("pokemon.IDType1", converter: typeColorConverter));
            lbl_Type1 = new Label { TextColor = Color.White, FontSize = smallFontSize, VerticalOptions = LayoutOptions.Start };
            lbl_Type1.SetBinding(Label.TextProperty, "pokemon.Type1Display");
            contentView_Type1.Content = lbl_Type1;
            typesLayout.Children.Add(contentView_Type1);

            contentView_Type2 = new ContentView { Padding = new Thickness(5), VerticalOptions = LayoutOptions.Start };
            contentView_Type2.SetBinding(VisualElement.BackgroundColorProperty, new Binding("pokemon.IDType2", converter: typeColorConverter));
            contentView_Type2.SetBinding(VisualElement.IsVisibleProperty, new Binding("pokemon.Type2Display", converter: typeVisibleConverter));
            lbl_Type2 = new Label { VerticalOptions = LayoutOptions.Start, TextColor = Color.White, FontSize = smallFontSize };
            lbl_Type2.SetBinding(Label.TextProperty, "pokemon.Type2Display");
            contentView_Type2.Content = lbl_Type2;
            typesLayout.Children.Add(contentView_Type2);

            btn_Cries = new Button { WidthRequest = 50, Image = "ic_play_arrow_white_24dp.png", TextColor = Color.White };
            btn_Cries.Clicked += Btn_Cries_Clicked;
            typesLayout.Children.Add(btn_Cries);
            btn_TxtSpeech = new Button { WidthRequest = 50, Image = "ic_record_voice_over_white_24dp.png", TextColor = Color.White };
            btn_TxtSpeech.Clicked += Btn_TxtSpeech_Clicked;
            typesLayout.Children.Add(btn_TxtSpeech);
            infoLayout.Children.Add(typesLayout);

            var spritesGrid = new Grid { Margin = new Thickness(0, 0, 0, 10) };
            webView_Sprites = new AutoWebView();
            spritesGrid.Children.Add(webView_Sprites);
            infoLayout.Children.Add(spritesGrid);

            adView = new AdMobView { HeightRequest = 50, WidthRequest = 320 };
            Grid.SetRow(adView, 1);
            infoLayout.Children.Add(adView);

            contentView_TitreStats = new ContentView
            {
                Padding = new Thickness(10),
                Margin = new Thickness(0, 10, 0, 0),
                Content = new Label { TextColor = Color.White, Text = "Statistiques", HorizontalTextAlignment = TextAlignment.Center }
            };
            infoLayout.Children.Add(contentView_TitreStats);

            var statButtonsGrid = new Grid { Margin = new Thickness(0, 10, 0, 0) };
            statButtonsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            statButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            statButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            statButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            btn_StatBase = new Button { Margin = new Thickness(5), TextColor = Color.White, Text = Translate("Base"), HorizontalOptions = LayoutOptions.Fill };
            btn_StatBase.Clicked += btn_StatBase_Clicked;
            statButtonsGrid.Children.Add(btn_StatBase, 0, 0);
            btn_StatMin = new Button { Margin = new Thickness(5), TextColor = Color.White, Text = Translate("Min"), HorizontalOptions = LayoutOptions.Fill };
            btn_StatMin.Clicked += btn_StatMin_Clicked;
            statButtonsGrid.Children.Add(btn_StatMin, 1, 0);
            btn_StatMax = new Button { Margin = new Thickness(5), TextColor = Color.White, Text = Translate("Max"), HorizontalOptions = LayoutOptions.Fill };
            btn_StatMax.Clicked += btn_StatMax_Clicked;
            statButtonsGrid.Children.Add(btn_StatMax, 2, 0);
            infoLayout.Children.Add(statButtonsGrid);

            var statsGrid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand, Margin = new Thickness(0, 0, 0, 10) };
            statsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            statsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            statsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            statsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            void AddStatRow(int row, string key, Label valueLabel, CustomProgressBar progressBar)
            {
                statsGrid.Children.Add(new Label { Margin = new Thickness(5, 0, 5, 0), Text = Translate(key), HorizontalOptions = LayoutOptions.End }, 0, row);
                valueLabel.HorizontalOptions = LayoutOptions.End;
                statsGrid.Children.Add(valueLabel, 1, row);
                progressBar.Margin = new Thickness(5, 0, 5, 0);
                progressBar.ProgressColor = Color.Blue;
                progressBar.Progress = 0;
                progressBar.VerticalOptions = LayoutOptions.Center;
                statsGrid.Children.Add(progressBar, 2, row);
            }

            lbl_HP = new Label();
            progBar_HP = new CustomProgressBar { HorizontalOptions = LayoutOptions.FillAndExpand };
            AddStatRow(0, "HP", lbl_HP, progBar_HP);
            lbl_Attack = new Label();
            progBar_Attack = new CustomProgressBar();
            AddStatRow(1, "Attack", lbl_Attack, progBar_Attack);
            lbl_Defense = new Label();
            progBar_Defense = new CustomProgressBar();
            AddStatRow(2, "Defense", lbl_Defense, progBar_Defense);
            lbl_SpecAtt = new Label();
            progBar_SpecAtt = new CustomProgressBar();
            AddStatRow(3, "SpecAtt", lbl_SpecAtt, progBar_SpecAtt);
            lbl_SpecDef = new Label();
            progBar_SpecDef = new CustomProgressBar();
            AddStatRow(4, "SpecDef", lbl_SpecDef, progBar_SpecDef);
            lbl_Speed = new Label();
            progBar_Speed = new CustomProgressBar();
            AddStatRow(5, "Speed", lbl_Speed, progBar_Speed);
            infoLayout.Children.Add(statsGrid);

            contentView_TitreSensibilites = new ContentView
            {
                Padding = new Thickness(10),
                Content = new Label { TextColor = Color.White, Text = "Sensibilitées", HorizontalTextAlignment = TextAlignment.Center }
            };
            infoLayout.Children.Add(contentView_TitreSensibilites);

            grid_Sensibilite = new Grid();
            for (int i = 0; i < 5; i++)
                grid_Sensibilite.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            for (int i = 0; i < 4; i++)
                grid_Sensibilite.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            infoLayout.Children.Add(grid_Sensibilite);

            contentView_TitreInfos = new ContentView
            {
                Padding = new Thickness(10),
                Content = new Label { TextColor = Color.White, Text = "Infos", HorizontalTextAlignment = TextAlignment.Center }
            };
            infoLayout.Children.Add(contentView_TitreInfos);

            var infosGrid = new Grid { Margin = new Thickness(0, 10, 0, 10) };
            infosGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            infosGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            for (int i = 0; i < 13; i++)
                infosGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            void AddInfoRow(int row, string key, Binding binding)
            {
                infosGrid.Children.Add(new Label { Margin = new Thickness(5), Text = Translate(key), FontAttributes = FontAttributes.Bold }, 0, row);
                var valueLabel = new Label { Margin = new Thickness(5) };
                valueLabel.SetBinding(Label.TextProperty, binding);
                infosGrid.Children.Add(valueLabel, 1, row);
            }

            AddInfoRow(0, "Size", new Binding("pokemon.TaillePokemon", stringFormat: "{0}m"));
            AddInfoRow(1, "Weight", new Binding("pokemon.PoidsPokemon", stringFormat: "{0}kg"));
            AddInfoRow(2, "Gender", new Binding("pokemon.PokemonGenderDisplay"));
            AddInfoRow(3, "NumberOfSteps", new Binding("pokemon.NombrePasEclosionPokemon"));
            AddInfoRow(4, "Species", new Binding("pokemon.EspecePokemon"));
            AddInfoRow(5, "CatchRate", new Binding("pokemon.TauxCapturePokemon"));
            AddInfoRow(6, "Etymology", new Binding("pokemon.EtymologiePokemon"));
            AddInfoRow(7, "GivenEV", new Binding("pokemon.PokemonGivenEVDisplay"));
            AddInfoRow(8, "BaseExp", new Binding("pokemon.EXPBasePokemon"));
            AddInfoRow(9, "MaxEXP", new Binding("pokemon.EXPMaxPokemon"));
            AddInfoRow(10, "BaseHappiness", new Binding("pokemon.BonheurBasePokemon"));
            AddInfoRow(11, "CompatibleWithAirBattle", new Binding("pokemon.EstCompatibleCombatAerienPokemon", converter: boolToYesNoConverter));
            AddInfoRow(12, "GenerationNumber", new Binding("pokemon.NumeroGenerationPokemon"));
            infoLayout.Children.Add(infosGrid);

            Label SectionLabel(string key)
            {
                return new Label { Text = Translate(key), FontAttributes = FontAttributes.Bold, Margin = new Thickness(5, 10, 5, 10) };
            }

            infoLayout.Children.Add(SectionLabel("Entries"));
            var descriptionsLayout = new StackLayout { Orientation = StackOrientation.Vertical };
            descriptionsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "DescriptionsPokemon");
            var descriptionsLoader = new DescriptionsTemplateLoader { root = this };
            var descriptionsTemplate = new DataTemplate(descriptionsLoader.LoadDataTemplate);
            descriptionsLoader.parentValues = new object[] { descriptionsTemplate, descriptionsLayout, infoLayout, infoScroll, infoPage, this };
            BindableLayout.SetItemTemplate(descriptionsLayout, descriptionsTemplate);
            infoLayout.Children.Add(descriptionsLayout);

            infoLayout.Children.Add(SectionLabel("Locations"));
            var locationsLayout = new StackLayout();
            locationsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "LocalisationsPokemon");
            var locationsLoader = new LocationsTemplateLoader { root = this };
            var locationsTemplate = new DataTemplate(locationsLoader.LoadDataTemplate);
            locationsLoader.parentValues = new object[] { locationsTemplate, locationsLayout, infoLayout, infoScroll, infoPage, this };
            BindableLayout.SetItemTemplate(locationsLayout, locationsTemplate);
            infoLayout.Children.Add(locationsLayout);

            infoLayout.Children.Add(SectionLabel("Talents"));
            var talentsLayout = new StackLayout();
            talentsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "pokemon.TalentsPokemon");
            var talentsLoader = new TalentsTemplateLoader { root = this };
            var talentsTemplate = new DataTemplate(talentsLoader.LoadDataTemplate);
            talentsLoader.parentValues = new object[] { talentsTemplate, talentsLayout, infoLayout, infoScroll, infoPage, this };
            BindableLayout.SetItemTemplate(talentsLayout, talentsTemplate);
            infoLayout.Children.Add(talentsLayout);

            infoLayout.Children.Add(SectionLabel("Egg Groups"));
            var eggGroupsLayout = new StackLayout();
            eggGroupsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "pokemon.GroupeOeufsPokemon");
            var eggGroupsLoader = new EggGroupsTemplateLoader { root = this };
            var eggGroupsTemplate = new DataTemplate(eggGroupsLoader.LoadDataTemplate);
            eggGroupsLoader.parentValues = new object[] { eggGroupsTemplate, eggGroupsLayout, infoLayout, infoScroll, infoPage, this };
            BindableLayout.SetItemTemplate(eggGroupsLayout, eggGroupsTemplate);
            infoLayout.Children.Add(eggGroupsLayout);

            infoScroll.Content = infoLayout;
            infoPage.Content = infoScroll;
            Children.Add(infoPage);

            // Evolutions tab
            var evolutionsPage = new ContentPage { Title = Translate("Evolutions"), Icon = "ic_view_module_white_24dp.png" };
            var evolutionsScroll = new ScrollView { Orientation = ScrollOrientation.Vertical };
            var evolutionsContent = new StackLayout { Orientation = StackOrientation.Vertical };

            var evolutionsLayout = new StackLayout { Orientation = StackOrientation.Vertical };
            evolutionsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "EvolutionsPokemon");
            var evolutionsLoader = new EvolutionsTemplateLoader { root = this };
            var evolutionsTemplate = new DataTemplate(evolutionsLoader.LoadDataTemplate);
            evolutionsLoader.parentValues = new object[] { evolutionsTemplate, evolutionsLayout, evolutionsContent, evolutionsScroll, evolutionsPage, this };
            BindableLayout.SetItemTemplate(evolutionsLayout, evolutionsTemplate);
            evolutionsContent.Children.Add(evolutionsLayout);

            contentView_TitreForms = new ContentView
            {
                Padding = new Thickness(10),
                Content = new Label { TextColor = Color.White, Text = Translate("AlternateForms"), HorizontalTextAlignment = TextAlignment.Center }
            };
            evolutionsContent.Children.Add(contentView_TitreForms);

            var formsLayout = new StackLayout();
            formsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "pokemon.PokemonFormesAlternatives");
            var formsLoader = new AlternateFormsTemplateLoader { root = this };
            var formsTemplate = new DataTemplate(formsLoader.LoadDataTemplate);
            formsLoader.parentValues = new object[] { formsTemplate, formsLayout, evolutionsContent, evolutionsScroll, evolutionsPage, this };
            BindableLayout.SetItemTemplate(formsLayout, formsTemplate);
            evolutionsContent.Children.Add(formsLayout);

            evolutionsScroll.Content = evolutionsContent;
            evolutionsPage.Content = evolutionsScroll;
            Children.Add(evolutionsPage);

            // Moves tab
            var movesPage = new ContentPage { Title = Translate("Attack"), Icon = "ic_whatshot_white_24dp.png" };
            var movesGrid = new Grid();
            movesGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            movesGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            movesGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            movesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            movesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            btn_CapaciteNiveau = new Button { HorizontalOptions = LayoutOptions.Fill, Margin = new Thickness(1), TextColor = Color.White, Text = Translate("ByLevel") };
            btn_CapaciteNiveau.Clicked += Btn_CapaciteNiveau_Clicked;
            movesGrid.Children.Add(btn_CapaciteNiveau, 0, 0);
            btn_CapaciteCapsule = new Button { HorizontalOptions = LayoutOptions.Fill, Margin = new Thickness(1), TextColor = Color.White, Text = Translate("ByHMTM") };
            btn_CapaciteCapsule.Clicked += Btn_CapaciteCapsule_Clicked;
            movesGrid.Children.Add(btn_CapaciteCapsule, 1, 0);
            btn_CapaciteReproduction = new Button { HorizontalOptions = LayoutOptions.Fill, Margin = new Thickness(1), TextColor = Color.White, Text = Translate("ByReproduction") };
            btn_CapaciteReproduction.Clicked += Btn_CapaciteReproduction_Clicked;
            movesGrid.Children.Add(btn_CapaciteReproduction, 0, 1);
            btn_CapaciteMaitreCapacite = new Button { HorizontalOptions = LayoutOptions.Fill, Margin = new Thickness(1), TextColor = Color.White, Text = Translate("ByMasterOfAbilities") };
            btn_CapaciteMaitreCapacite.Clicked += Btn_CapaciteMaitreCapacite_Clicked;
            movesGrid.Children.Add(btn_CapaciteMaitreCapacite, 1, 1);

            listView_Capacite = new ListView { HasUnevenRows = true };
            listView_Capacite.SetBinding(ListView.ItemsSourceProperty, "CapacitesPokemon");
            Grid.SetRow(listView_Capacite, 2);
            Grid.SetColumnSpan(listView_Capacite, 2);
            listView_Capacite.ItemTapped += listView_Capacite_ItemTapped;
            var movesLoader = new MovesTemplateLoader { root = this };
            var movesTemplate = new DataTemplate(movesLoader.LoadDataTemplate);
            movesLoader.parentValues = new object[] { movesTemplate, listView_Capacite, movesGrid, movesPage, this };
            listView_Capacite.ItemTemplate = movesTemplate;
            movesGrid.Children.Add(listView_Capacite);

            movesPage.Content = movesGrid;
            Children.Add(movesPage);
        }

        private static string Translate(string key)
        {
            // Calls the markup extension's ProvideValue directly, passing no service provider, and
            // casts the result to string.
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }
    }
}
