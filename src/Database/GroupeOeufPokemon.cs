/*
 * Link row between an IDGroupeOeufs and an IDPokemon, which also carries the group name.
 */
namespace PokedexMobile.Database
{
    public class GroupeOeufPokemon
    {
        public int IDGroupeOeufs { get; set; }
        public int IDPokemon { get; set; }
        public string NomGroupeOeufs { get; set; }
    }
}
