/*
 * Plain Talent record holding NomTalent with _fr and _en variants, several effect text fields and
 * a NumeroGeneration. It also carries an IDTalentActivation together with its
 * DescriptionTalentActivation text, the same pair of fields that TalentActivation holds.
 */
namespace PokedexMobile.Database
{
    public class Talent
    {
        public int IDTalent { get; set; }
        public string NomTalent { get; set; }
        public string NomTalent_fr { get; set; }
        public string NomTalent_en { get; set; }
        public string DescriptionTalent { get; set; }
        public string EffetCombatTalent { get; set; }
        public string EffetTerrainTalent { get; set; }
        public int NumeroGeneration { get; set; }
        public string EffetDonjonMystereTalent { get; set; }
        public int IDTalentActivation { get; set; }
        public string DescriptionTalentActivation { get; set; }
    }
}
