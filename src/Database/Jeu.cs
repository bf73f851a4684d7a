/*
 * Plain record of a game ID, its name and a NumeroGeneration.
 */
namespace PokedexMobile.Database
{
    public class Jeu
    {
        public int IDJeu { get; set; }
        public string NomJeu { get; set; }
        public int NumeroGeneration { get; set; }
    }
}
