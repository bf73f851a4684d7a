using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PokedexMobile.PhoneHost;
using Xamarin.Forms;
using Xunit;

namespace PokedexMobile.Tests
{
    /// <summary>
    /// Starts the app in the phone stand-in on a new data folder, and drives it as a finger would.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly string Data = Path.Combine(Path.GetTempPath(), "pokedex-tests", Guid.NewGuid().ToString("N"));
        protected MainPage Main;

        protected AppTest()
        {
            // A phone set to English.
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            Start();
        }

        protected void Start()
        {
            Main = (MainPage)Phone.Start(Data).MainPage;
        }

        public void Dispose()
        {
            Directory.Delete(Data, true);
        }

        protected MasterPageCS Menu => (MasterPageCS)Main.Master;

        /// <summary>The page on top: the last modal page, else the current page of the menu's section.</summary>
        protected Page Top => Phone.Run(() => Main.Navigation.ModalStack.LastOrDefault() ?? ((NavigationPage)Main.Detail).CurrentPage);

        protected T Open<T>(int menuEntry) where T : Page
        {
            Phone.Run(() => Menu.listView.SelectedItem = Menu.masterPageItems[menuEntry]);
            return (T)Top;
        }

        protected static T Find<T>(Element page, string name) => Phone.Run(() => page.FindByName<T>(name));

        /// <summary>The rows of a list once it has some, read on the main thread.</summary>
        protected static object[] Rows(ListView list)
        {
            Assert.True(Phone.WaitFor(() => list.ItemsSource != null && list.ItemsSource.Cast<object>().Any()), "the list stays empty");
            return Phone.Run(() => list.ItemsSource.Cast<object>().ToArray());
        }

        protected static void Tap(ListView list, object row)
        {
            Phone.Run(() => list.NotifyRowTapped(list.ItemsSource.Cast<object>().ToList().IndexOf(row), null));
        }

        protected T TapAndWait<T>(ListView list, object row) where T : Page
        {
            Tap(list, row);
            Assert.True(Phone.WaitFor(() => Top is T), "no " + typeof(T).Name + " opened");
            return (T)Top;
        }

        /// <summary>A view that a page builds in code, by its field name.</summary>
        protected static T Field<T>(object page, string name)
        {
            var field = page.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return Phone.Run(() => (T)field.GetValue(page));
        }

        /// <summary>Opens a creature from the Pokédex list, as a tap on its row does.</summary>
        protected PokemonDetailTabPage OpenCreature(string name)
        {
            var page = Open<PokemonPage>(0);
            var list = Find<ListView>(page, "listView_Pokemon");
            var detail = TapAndWait<PokemonDetailTabPage>(list, Rows(list).Cast<Database.Pokemon>().Single(p => p.NomPokemon == name));
            Assert.True(Phone.WaitFor(() => detail.ToolbarItems.Count == 1 && Field<Grid>(detail, "grid_Sensibilite").Children.Count > 0));
            return detail;
        }

        /// <summary>Every element of type T under root, in order.</summary>
        protected static List<T> All<T>(Element root) => Phone.Run(() =>
        {
            var found = new List<T>();
            void Walk(Element e)
            {
                if (e is T t)
                    found.Add(t);
                foreach (Element child in ((IElementController)e).LogicalChildren)
                    Walk(child);
            }
            Walk(root);
            return found;
        });

        /// <summary>The rows that a BindableLayout under root builds from its items, for items of type T.</summary>
        protected static List<View> Bound<T>(Element root) => All<View>(root).Where(v => Phone.Run(() => v.BindingContext is T && v.GestureRecognizers.Count > 0)).ToList();

        /// <summary>Taps a row that a page builds from a template, through its tap recognizer.</summary>
        protected static void TapView(View view) => Phone.Run(() => ((TapGestureRecognizer)view.GestureRecognizers[0]).SendTapped(view));

        protected static void Click(Button button) => Phone.Run(() => button.SendClicked());

        protected static void Search(SearchBar bar, string text) => Phone.Run(() => bar.Text = text);

        protected static void Toolbar(Page page, int index = 0) => Phone.Run(() => ((IMenuItemController)page.ToolbarItems[index]).Activate());
    }
}
