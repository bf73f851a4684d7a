using Xamarin.Forms;

namespace PokedexMobile.Interfaces
{
    /// <summary>
    /// Platform service that colours the phone's status bar.
    /// </summary>
    public interface INavigationBarColor
    {
        void SetStatusBarColor(Color color);
    }
}
