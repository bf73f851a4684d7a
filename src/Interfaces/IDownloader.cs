namespace PokedexMobile.Interfaces
{
    /// <summary>
    /// Saves downloaded bytes in the app's sprites folder under the given file name.
    /// </summary>
    public interface IDownloader
    {
        void Download(byte[] data, string fileName);
    }
}
