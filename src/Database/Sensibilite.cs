/*
 * Plain row holding a float PuissanceDegatSubit for one pair of IDTypeDefensif and IDTypeAttaque.
 */
namespace PokedexMobile.Database
{
    public class Sensibilite
    {
        public int IDTypeDefensif { get; set; }
        public int IDTypeAttaque { get; set; }
        public float PuissanceDegatSubit { get; set; }
    }
}
