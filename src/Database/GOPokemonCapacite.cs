/*
 * Flat row that pairs IDPokemon with IDCapacite, with EstCapaciteSpeciale as an int flag. It also
 * carries copies of the name, type, category, power and precision fields found on Capacite.
 */
namespace PokedexMobile.Database
{
    public class GOPokemonCapacite
    {
        public int IDPokemon { get; set; }
        public int IDCapacite { get; set; }
        public int EstCapaciteSpeciale { get; set; }
        public string NomCapacite { get; set; }
        public int IDType { get; set; }
        public string TypeDisplay { get; set; }
        public string NomCategorieCapacite { get; set; }
        public int PuissanceCapacite { get; set; }
        public int PrecisionCapacite { get; set; }
        public int IDCategorieCapacite { get; set; }
    }
}
