namespace PokedexMobile.Interfaces
{
    /// <summary>
    /// Gives the app's version number.
    /// </summary>
    public interface IAppVersionAndBuild
    {
        string GetVersionNumber();
    }
}
