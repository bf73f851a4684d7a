/*
 * Opens the app's SQLite file and reuses it only when the file exists and the pref_dbVersion
 * property equals the requested version. Otherwise it deletes the file, replays the embedded
 * script in one transaction and then records the new version. The check reads
 * Application.Current.Properties, so the app must be running before the first call.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using PokedexMobile.Interfaces;
using SQLite;
using Xamarin.Forms;

[assembly: Dependency(typeof(PokedexMobile.Helpers.SQLiteDb))]

namespace PokedexMobile.Helpers
{
    /// <summary>
    /// The app's database file in its documents folder, built from the embedded script pokedex.sql
    /// when the file is missing or was built for another version.
    /// </summary>
    public class SQLiteDb : IDBInterface
    {
        public SQLiteConnection CreateConnection(string version)
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "pokedex.db3");
            var properties = Application.Current.Properties;
            if (File.Exists(path) && properties.ContainsKey("pref_dbVersion") && version.Equals(properties["pref_dbVersion"]))
            {
                return new SQLiteConnection(path);
            }

            // File.Delete does nothing when the file is absent, so a first install needs no extra
            // check.
            File.Delete(path);
            var connection = new SQLiteConnection(path);
            using (var reader = new StreamReader(typeof(SQLiteDb).Assembly.GetManifestResourceStream("PokedexMobile.pokedex.sql")))
            {
                string script = reader.ReadToEnd();
                // If a statement throws, the transaction is rolled back and the exception leaves
                // before pref_dbVersion is written, so the next call rebuilds again.
                connection.RunInTransaction(() =>
                {
                    // Splits on a semicolon followed by optional whitespace and a newline, so a
                    // semicolon inside a line does not end a statement; a blank piece after the
                    // last statement is skipped below.
                    foreach (string statement in Regex.Split(script, @";\s*\n"))
                    {
                        if (!string.IsNullOrWhiteSpace(statement))
                            connection.Execute(statement);
                    }
                });
            }
            properties["pref_dbVersion"] = version;
            Application.Current.SavePropertiesAsync();
            return connection;
        }
    }
}
