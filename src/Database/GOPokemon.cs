/*
 * Holds one GOPokemon record together with its Evolutions and Capacites lists, which stay null
 * until assigned. The number and artwork getters build their output the same way as those on
 * Pokemon, recomputing on each read. DistanceEclosion and DistanceCopain are floats, which is the
 * type FloatToVisibleConverter tests for.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace PokedexMobile.Database
{
    public class GOPokemon
    {
        public int IDPokemon { get; set; }
        public int NombreBonbonsEvolution { get; set; }
        public float DistanceEclosion { get; set; }
        public float DistanceCopain { get; set; }
        public int NiveauRaid { get; set; }
        public int EstShiny { get; set; }

        public int NumeroPokemon { get; set; }
        /// <summary>
        /// NumeroPokemon is padded to three digits: 52 gives "#052".
        /// </summary>
        public string NumeroPokemonDisplay
        {
            get
            {
                return "#" + this.NumeroPokemon.ToString().PadLeft(3, '0');
            }
        }
        public string NomPokemon { get; set; }
        public string NomPokemon_fr { get; set; }
        public string NomPokemon_en { get; set; }
        /// <summary>
        /// The artwork is keyed on IDPokemon padded to four digits, not on NumeroPokemon.
        /// </summary>
        public ImageSource ArtworkURL
        {
            get
            {
                return ImageSource.FromResource
                    ("PokedexMobile.Resources.Pokemon.pkmn_artwork_" + this.IDPokemon.ToString().PadLeft(4, '0') + ".png");
            }
        }

        public int IDType1 { get; set; }
        public int IDType2 { get; set; }

        public string Type1Display { get; set; }
        public string Type2Display { get; set; }

        public List<Evolution> Evolutions { get; set; }
        public List<GOPokemonCapacite> Capacites { get; set; }
    }
}
