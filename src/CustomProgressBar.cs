/*
 * Subclasses ProgressBar with an empty constructor, so it behaves like its base.
 */
using Xamarin.Forms;

namespace PokedexMobile
{
    public class CustomProgressBar : ProgressBar
    {
        public CustomProgressBar()
        {

            
        }
    }
}
