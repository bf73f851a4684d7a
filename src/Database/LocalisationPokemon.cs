/*
 * Plain record of one Lieu for an IDPokemon in one IDJeu, with a remark and the game name.
 */
namespace PokedexMobile.Database
{
    public class LocalisationPokemon
    {
        public int IDLieuPokemon { get; set; }
        public int IDPokemon { get; set; }
        public string Lieu { get; set; }
        public int IDJeu { get; set; }
        public int IDLocalisation { get; set; }
        public string RemarqueLocalisation { get; set; }
        public string NomJeu { get; set; }
    }
}
