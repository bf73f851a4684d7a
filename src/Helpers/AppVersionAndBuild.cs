using PokedexMobile.Interfaces;
using Xamarin.Forms;

[assembly: Dependency(typeof(PokedexMobile.Helpers.AppVersionAndBuild))]

namespace PokedexMobile.Helpers
{
    /// <summary>
    /// The app's version, read from its assembly.
    /// </summary>
    public class AppVersionAndBuild : IAppVersionAndBuild
    {
        public string GetVersionNumber()
        {
            return typeof(App).Assembly.GetName().Version.ToString();
        }
    }
}
