/*
 * Builds, in code, the view cell used for each row of a list of moves. The cell has three stacked
 * rows: the move name with level and capsule badges, then type and category badges, then power and
 * accuracy. Every label and badge gets its content from a binding path, so the cell shows data
 * only once its BindingContext is an item exposing those properties. Badge visibility and colors
 * go through converters fetched from Application.Current.Resources, which must hold those keys
 * before the first cell is built.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace PokedexMobile
{
	public partial class PokemonDetailTabPage : TabbedPage
	{
		private sealed class MovesTemplateLoader
		{
			internal PokemonDetailTabPage root;
			internal object[] parentValues;

			/// <summary>
			/// Creates a fresh view tree on every call, so no view is shared between rows.
			/// </summary>
			internal object LoadDataTemplate()
			{
				ViewCell vc = new ViewCell();

				StackLayout slMain = new StackLayout {
					Padding = new Thickness(10, 10, 10, 10),
					Orientation = StackOrientation.Vertical,
				};

				// Set to FillAndExpand so that the End-aligned badges added to it are pushed to
				// the far side of the move name.
				StackLayout sl = new StackLayout {
					Orientation = StackOrientation.Horizontal,
					HorizontalOptions = LayoutOptions.FillAndExpand,
				};

				StackLayout sl2 = new StackLayout {
					Orientation = StackOrientation.Horizontal,
				};

				Label lbCapacity = new Label {
					FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
				};
				lbCapacity.SetBinding(Label.TextProperty, "NomCapacite");

				sl2.Children.Add(lbCapacity);

				Label lbNiveau = new Label
				{
					FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
					TextColor = Color.White,
					FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
					VerticalOptions = LayoutOptions.Center,
				};
				lbNiveau.SetBinding(Label.TextProperty, "NiveauDisplay");

				ContentView contentNiveau = new ContentView
				{
					BackgroundColor = Color.FromRgb(102, 102, 102),
					Padding = new Thickness(5, 5, 5, 5),
					Content = lbNiveau,

					HorizontalOptions = LayoutOptions.End,
				};
				// The badge's visibility is whatever IntToVisibleConverter returns for
				// NiveauCapaciteApprise. A missing resource key makes the lookup throw, and a
				// resource that is not an IValueConverter makes the cast throw, either of which
				// aborts the cell build.
				contentNiveau.SetBinding(VisualElement.IsVisibleProperty, new Binding { Path = "NiveauCapaciteApprise", Converter = (IValueConverter)Application.Current.Resources["IntToVisibleConverter"] });

				sl.Children.Add(contentNiveau);

				Label lbCapsule = new Label
				{
					FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
					TextColor = Color.White,
					FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
					VerticalOptions = LayoutOptions.Center,
				};
				lbCapsule.SetBinding(Label.TextProperty, "CapsuleDisplay");

				ContentView contentCapsule = new ContentView
				{
					BackgroundColor = Color.FromRgb(102, 102, 102),
					Padding = new Thickness(5, 5, 5, 5),
					Content = lbCapsule,

					HorizontalOptions = LayoutOptions.End,
				};
				// Same pattern as the level badge, driven by IDCapaciteCapsule instead.
				contentCapsule.SetBinding(VisualElement.IsVisibleProperty, new Binding { Path = "IDCapaciteCapsule", Converter = (IValueConverter)Application.Current.Resources["IntToVisibleConverter"] });

				sl.Children.Add(contentCapsule);
				// The badge row sits inside the name row, so the name stays on the left with the
				// badges after it.
				sl2.Children.Add(sl);
				slMain.Children.Add(sl2);

				StackLayout sl3 = new StackLayout {
					Orientation = StackOrientation.Horizontal,
					Padding = new Thickness(0, 10, 0, 0)
				};

				Label lbType = new Label
				{
					TextColor = Color.White,
					FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
				};
				lbType.SetBinding(Label.TextProperty, "TypeDisplay");

				ContentView contentType = new ContentView
				{
					Padding = new Thickness(5, 5, 5, 5),
					Content = lbType,
				};

				// The background color comes from TypeColorConverter applied to IDType, while the
				// label shows TypeDisplay.
				contentType.SetBinding(ContentView.BackgroundColorProperty, new Binding { Path = "IDType", Converter = (IValueConverter)Application.Current.Resources["TypeColorConverter"] });

				sl3.Children.Add(contentType);

				Label lbCategorie = new Label
				{
					VerticalOptions = LayoutOptions.Center,
					TextColor = Color.White,
					FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
					FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
				};
				lbCategorie.SetBinding(Label.TextProperty, "NomCategorieCapacite");

				ContentView contentCat = new ContentView
				{
					Padding = new Thickness(5, 5, 5, 5),
					Content = lbCategorie,

					Margin = new Thickness(10, 0, 0, 0),
				};

				// The category badge is colored by MoveCategoryColorConverter applied to
				// IDCategorieCapacite.
				contentCat.SetBinding(ContentView.BackgroundColorProperty, new Binding { Path = "IDCategorieCapacite", Converter = (IValueConverter)Application.Current.Resources["MoveCategoryColorConverter"] });

				sl3.Children.Add(contentCat);

				slMain.Children.Add(sl3);

				StackLayout sl4 = new StackLayout {
					Orientation = StackOrientation.Horizontal,
					Padding = new Thickness(0, 10, 0, 0)
				};

				Label lbPuissance = new Label {
					VerticalOptions = LayoutOptions.Center,
					FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
					FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
				};
				// The translated text is read once, when the cell is built, and used as a
				// String.Format pattern. The power value appears only where that text holds a {0}
				// placeholder, and a later language change does not reach cells already built.
				lbPuissance.SetBinding(Label.TextProperty, new Binding { Path = "PuissanceCapacite", StringFormat = (string)((IMarkupExtension)new TranslateExtension { Text = "powerNumber" }).ProvideValue(null) });

				ContentView contentPuissance = new ContentView {
					Padding = new Thickness (10, 0, 0, 0),
					Content = lbPuissance,
				};

				sl4.Children.Add(contentPuissance);

				Label lbPrecision = new Label
				{
					VerticalOptions = LayoutOptions.Center,
					FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
					FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
				};
				// Works like the power label, using the precisionNumber translation as the format.
				lbPrecision.SetBinding(Label.TextProperty, new Binding { Path = "PrecisionCapacite", StringFormat = (string)((IMarkupExtension)new TranslateExtension { Text = "precisionNumber" }).ProvideValue(null) });

				ContentView contentPrecision = new ContentView
				{
					Padding = new Thickness(10, 0, 0, 0),
					Content = lbPrecision,
				};

				sl4.Children.Add(contentPrecision);

				slMain.Children.Add(sl4);
				// The assembled layout becomes the cell's only view.
				vc.View = slMain;

				return vc;
			}
		}
	}
}
