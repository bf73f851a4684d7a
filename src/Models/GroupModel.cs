/*
 * Plain data holder: an integer ID, a name and a list of Pokémon IDs.
 */
using System.Collections.Generic;

namespace PokedexMobile.Models
{
    public class GroupModel
    {
        public int GroupID { get; set; }
        public string GroupName { get; set; }
        public List<int> PokemonIDs { get; set; }
    }
}
