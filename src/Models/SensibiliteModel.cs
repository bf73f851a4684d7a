/*
 * Plain data holder for one type row: its colour and name, a float value, and a count with its own
 * colour.
 */
using System;
using Xamarin.Forms;

namespace PokedexMobile.Models
{
    public class SensibiliteModel
    {
        public Color TypeColor { get; set; }

        public String TypeName { get; set; }

        public float SensibiliteValue { get; set; }

        public Color NbrColor { get; set; }

        public float NbrPokemon { get; set; }

        public string NbrPokemonStr { get
            {
                // The n1 format gives one decimal with culture separators, e.g. 2 becomes "x2.0",
                // or "x2,0" under French.
                return String.Format("x{0:n1}", NbrPokemon);
            }
        }
    }
}
