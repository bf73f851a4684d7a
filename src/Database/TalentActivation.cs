namespace PokedexMobile.Database
{
    /// <summary>
    /// Plain ID-and-description pair with no logic.
    /// </summary>
    public class TalentActivation
    {
        public int IDTalentActivation { get; set; }
        public string DescriptionTalentActivation { get; set; }
    }
}
