/*
 * Flattens fields of a Capacite and a Pokemon into one row and derives display text from them. The
 * derived text is a zero-padded number, an embedded artwork resource, a capsule label built from
 * the TMNumber or HMNumber format, and a level label built from LevelNumber. Every derived getter
 * recomputes on each read from the plain fields. Those fields must therefore be set before the row
 * is bound, or the display shows their defaults, such as "#000".
 */
using Xamarin.Forms;

namespace PokedexMobile.Database
{
    public class CapacitePokemon
    {
        public int IDCapacite { get; set; }
        public int IDPokemon { get; set; }
        public int NiveauCapaciteApprise { get; set; }
        public int IDCapaciteCapsule { get; set; }
        public int NumeroCapsule { get; set; }
        public int EstSecreteCapsule { get; set; }
        public int AppriseParReproduction { get; set; }
        public int AppriseParMaitreCapacites { get; set; }
        public int IDJeuGroupe { get; set; }
        public string NomJeuGroupe { get; set; }

        public int NumeroPokemon { get; set; }
        public string NumeroPokemonDisplay
        {
            get
            {
                // PadLeft only widens short numbers: 7 gives "#007", while 1234 stays "#1234".
                return "#" + this.NumeroPokemon.ToString().PadLeft(3, '0');
            }
        }
        public string NomPokemon { get; set; }
        public ImageSource ArtworkURL
        {
            get
            {
                // The resource name is built from IDPokemon, not NumeroPokemon, padded to four
                // digits: IDPokemon 25 gives a name ending in pkmn_artwork_0025.png.
                return ImageSource.FromResource
                    ("PokedexMobile.Resources.Pokemon.pkmn_artwork_" + this.IDPokemon.ToString().PadLeft(4, '0') + ".png");
            }
        }

        public int IDType1 { get; set; }
        public int IDType2 { get; set; }

        public string Type1Display { get; set; }
        public string Type2Display { get; set; }

        public string NomCapacite { get; set; }
        public int IDType { get; set; }
        public string TypeDisplay { get; set; }
        public int IDCategorieCapacite { get; set; }
        public string NomCategorieCapacite { get; set; }
        public int PuissanceCapacite { get; set; }
        public int PrecisionCapacite { get; set; }

        public string CapsuleDisplay
        {
            get
            {
                // A zero IDCapaciteCapsule yields an empty label, whatever NumeroCapsule holds.
                if (this.IDCapaciteCapsule == 0)
                {
                    return "";
                }

                string NoCap = "";

                // An EstSecreteCapsule of 0 picks the TMNumber format, and any other value picks
                // HMNumber. The number is padded to two digits, so 6 becomes "06" while 100 stays
                // "100".
                if (this.EstSecreteCapsule == 0)
                {
                    NoCap = string.Format(Resources.AppResources.TMNumber, NumeroCapsule.ToString().PadLeft(2, '0'));
                }
                else
                {
                    NoCap = string.Format(Resources.AppResources.HMNumber, NumeroCapsule.ToString().PadLeft(2, '0'));
                }

                return NoCap;
            }
        }

        public string NiveauDisplay
        {
            get
            {
                // A level of zero or below yields an empty string. A level of 5 is passed as the
                // single argument of the LevelNumber format.
                if (this.NiveauCapaciteApprise <= 0)
                {
                    return "";
                }

                return string.Format(Resources.AppResources.LevelNumber, this.NiveauCapaciteApprise);
            }
        }
    }
}
