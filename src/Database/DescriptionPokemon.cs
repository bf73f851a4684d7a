/*
 * Plain record that holds a TexteDescriptionPokemon keyed by IDPokemon and IDJeu, with NomJeu
 * carried next to IDJeu.
 */
namespace PokedexMobile.Database
{
    public class DescriptionPokemon
    {
        public int IDDescriptionPokemon { get; set; }
        public int IDPokemon { get; set; }
        public int IDJeu { get; set; }
        public string TexteDescriptionPokemon { get; set; }
        public string NomJeu { get; set; }
    }
}
