/*
 * Plain record that ties an IDCapacite to a NumeroCapsule, with EstSecreteCapsule as an int flag,
 * a NumeroGeneration and an IDJeuGroupe.
 */
namespace PokedexMobile.Database
{
    public class CapaciteCapsule
    {
        public int IDCapaciteCapsule { get; set; }
        public int IDCapacite { get; set; }
        public int NumeroCapsule { get; set; }
        public int EstSecreteCapsule { get; set; }
        public int NumeroGeneration { get; set; }
        public int IDJeuGroupe { get; set; }
    }
}
