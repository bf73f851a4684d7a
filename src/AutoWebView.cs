/*
 * Subclasses WebView with an empty constructor, adding no behavior of its own.
 */
using Xamarin.Forms;

namespace PokedexMobile
{
    public class AutoWebView : WebView
    {
        public AutoWebView()
        {
        }
    }
}
