using SQLite;

namespace PokedexMobile.Interfaces
{
    /// <summary>
    /// Opens the app's database, installing the given version first when needed.
    /// </summary>
    public interface IDBInterface
    {
        SQLiteConnection CreateConnection(string version);
    }
}
