/*
 * ID-and-name record with a pokemons list that stays null until assigned.
 */
using System.Collections.Generic;

namespace PokedexMobile.Database
{
    public class GroupeOeuf
    {
        public int IDGroupeOeufs { get; set; }
        public string NomGroupeOeufs { get; set; }

        public List<Pokemon> pokemons { get; set; }
    }
}
