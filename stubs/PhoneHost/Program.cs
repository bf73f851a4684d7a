// The app's start on this machine: the phone stand-in (Phone.cs) starts the app and prints its first screen.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using PokedexMobile.Database;
using Xamarin.Forms;

namespace PokedexMobile.PhoneHost
{
    public static class Program
    {
        public static void Main()
        {
            string data = Environment.GetEnvironmentVariable("POKEDEX_DATA")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PokedexMobile");
            var app = Phone.Start(data);
            var main = (MainPage)app.MainPage;
            var list = Phone.Run(() => ((NavigationPage)main.Detail).CurrentPage.FindByName<ListView>("listView_Pokemon"));
            Phone.Run(() =>
            {
                var menu = (MasterPageCS)main.Master;
                Console.WriteLine(menu.Title + ": " + menu.trainerName);
                foreach (MasterPageItem item in menu.masterPageItems)
                    Console.WriteLine("  " + item.Title);
                Console.WriteLine(main.Detail.Title ?? ((NavigationPage)main.Detail).CurrentPage.Title);
                foreach (Pokemon p in (list.ItemsSource as IEnumerable ?? new object[0]).Cast<Pokemon>())
                    Console.WriteLine("  " + p.NumeroPokemonDisplay + " " + p.NomPokemon + " " + p.Type1Display + (string.IsNullOrEmpty(p.Type2Display) ? "" : "/" + p.Type2Display));
            });
        }
    }
}
