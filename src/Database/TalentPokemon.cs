/*
 * Link row of an IDTalent and an IDPokemon, carrying the talent name and an EstTalentCache int
 * flag.
 */
namespace PokedexMobile.Database
{
    public class TalentPokemon
    {
        public int IDTalent { get; set; }
        public int IDPokemon { get; set; }
        public int EstTalentCache { get; set; }
        public string NomTalent { get; set; }
    }
}
