/*
 * Plain ID-and-name pair with no logic beyond its two auto-properties.
 */
namespace PokedexMobile.Database
{
    public class CapaciteCategorie
    {
        public int IDCapaciteCategorie { get; set; }
        public string NomCapaciteCategorie { get; set; }
    }
}
