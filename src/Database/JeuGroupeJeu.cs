/*
 * Link row joining an IDJeuGroupe to an IDJeu, with its own ID.
 */
namespace PokedexMobile.Database
{
    public class JeuGroupeJeu
    {
        public int IDJeuGroupeJeu { get; set; }
        public int IDJeuGroupe { get; set; }
        public int IDJeu { get; set; }
    }
}
