/*
 * Rebuilds the store database by running the SQL script through SQLite, and reads the service's
 * log files for the tests.
 */
using System;
using System.IO;
using Mono.Data.Sqlite;

/// <summary>
/// A fresh store database from db/OBRAZOShip.sql in the test folder, where App.config's
/// mainconn finds it.
/// </summary>
static class StoreDatabase
{
    public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

    public static void Fresh()
    {
        Environment.CurrentDirectory = Folder;
        // SQLite creates a missing file on Open, so Run starts on an empty database.
        File.Delete("OBRAZOShip.mdb");
        Run(File.ReadAllText("OBRAZOShip.sql"));
    }

    public static void Run(string sql)
    {
        using (SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(Folder, "OBRAZOShip.mdb")))
        {
            conn.Open();
            new SqliteCommand(sql, conn).ExecuteNonQuery();
        }
    }

    public static string Log(string name)
    {
        string file = Path.Combine(Folder, "log", name);
        // A missing log gives an empty string, so WaitFor can poll before the service writes it.
        return File.Exists(file) ? File.ReadAllText(file) : string.Empty;
    }
}
