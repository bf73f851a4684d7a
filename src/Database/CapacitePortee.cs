/*
 * Plain ID-and-name pair with no logic.
 */
namespace PokedexMobile.Database
{
    public class CapacitePortee
    {
        public int IDPorteeCapacite { get; set; }
        public string NomPorteeCapacite { get; set; }
    }
}
