/*
 * Plain record that pairs an IDCapsule with a Lieu string and a NumeroGeneration.
 */
namespace PokedexMobile.Database
{
    public class CapaciteCapsuleLocalisation
    {
        public int IDCapsule { get; set; }
        public string Lieu { get; set; }
        public int NumeroGeneration { get; set; }
    }
}
