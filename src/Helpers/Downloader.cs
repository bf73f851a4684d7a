using System;
using System.IO;
using PokedexMobile.Interfaces;
using Xamarin.Forms;

[assembly: Dependency(typeof(PokedexMobile.Helpers.Downloader))]

namespace PokedexMobile.Helpers
{
    /// <summary>
    /// Saves a downloaded sprite in the "sprites" folder beside the documents folder, where the
    /// settings and detail pages look for it.
    /// </summary>
    public class Downloader : IDownloader
    {
        public void Download(byte[] data, string fileName)
        {
            string spritesDirectory = Path.Combine(new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)).Parent.FullName, "sprites");
            Directory.CreateDirectory(spritesDirectory);
            File.WriteAllBytes(Path.Combine(spritesDirectory, fileName), data);
        }
    }
}
