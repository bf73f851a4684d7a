/*
 * Links IDPokemon to IDPokemonEvolue with a CauseEvolution text, and derives display values for
 * the target. The number is "#" plus NumeroPokemonEvolue padded to three digits, and the artwork
 * is loaded from an embedded resource. Both getters recompute on each read.
 */
using Xamarin.Forms;

namespace PokedexMobile.Database
{
    public class Evolution
    {
        public int IDEvolution { get; set; }
        public int IDPokemon { get; set; }
        public int IDPokemonEvolue { get; set; }
        public string CauseEvolution { get; set; }
        public int IDJeuGroupe { get; set; }

        public int NumeroPokemonEvolue { get; set; }
        public string NumeroPokemonEvolueDisplay
        {
            get
            {
                return "#" + this.NumeroPokemonEvolue.ToString().PadLeft(3, '0');
            }
        }
        public string NomPokemonEvolue { get; set; }
        public int NombreBonbonsEvolution { get; set; }
        /// <summary>
        /// The resource name is keyed on IDPokemonEvolue, not NumeroPokemonEvolue: 133 gives
        /// pkmn_artwork_0133.png.
        /// </summary>
        public ImageSource ArtworkURLEvolue
        {
            get
            {
                return ImageSource.FromResource
                    ("PokedexMobile.Resources.Pokemon.pkmn_artwork_" + this.IDPokemonEvolue.ToString().PadLeft(4, '0') + ".png");
            }
        }
    }
}
