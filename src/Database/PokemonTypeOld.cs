/*
 * Plain record pairing an IDPokemon with IDType1, IDType2 and their display names, together with a
 * MaxGeneration number.
 */
namespace PokedexMobile.Database
{
    public class PokemonTypeOld
    {
        public int IDPokemon { get; set; }
        public int IDType1 { get; set; }
        public int IDType2 { get; set; }
        public int MaxGeneration { get; set; }

        public string Type1Display { get; set; }
        public string Type2Display { get; set; }
    }
}
