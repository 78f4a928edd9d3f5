// Stand-in for DBClassLibrary (the outside helper library that creates and compacts the Jet/Access
// database files of the accounts database). The files are SQLite databases, as the OleDb stand-in uses.
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace DBClassLibrary
{
    public static class DBClass
    {
        /// <summary>ADO's ConnectPromptEnum adPromptNever, as the connection string's Prompt value.</summary>
        public static int ADODB_ConnectPromptEnum_adPromptNever() => 4;
        /// <summary>Creates an empty database file at the connection string's Data Source.</summary>
        public static void CreateDatabase(string connectionString)
        {
            string path = JetSql.DataSource(connectionString);
            if (System.IO.File.Exists(path)) throw new OleDbException("Database '" + path + "' already exists.", null);
            SqliteConnection.CreateFile(path);
        }

        /// <summary>Writes a compacted copy of the source database to the destination, which must not exist.</summary>
        public static void CompactDatabase(string sourceConnectionString, string destConnectionString)
        {
            string dest = JetSql.DataSource(destConnectionString);
            if (System.IO.File.Exists(dest)) throw new OleDbException("Database '" + dest + "' already exists.", null);
            using (var c = new SqliteConnection("Data Source=" + JetSql.DataSource(sourceConnectionString) + ";Version=3;"))
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "VACUUM INTO @p0";
                    cmd.Parameters.Add(new SqliteParameter("@p0", dest));
                    JetSql.Wrap(() => cmd.ExecuteNonQuery());
                }
            }
        }
    }
}

namespace DBClassLibraryUnit.Units
{
    /// <summary>The library's unit namespace, which callers name in their using lines.</summary>
    internal static class DBClassLibraryUnit { }
}
