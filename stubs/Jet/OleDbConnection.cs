// Stand-in for System.Data.OleDb (Jet/Access), compiled into the program where no Jet engine runs
// (Mono's System.Data.OleDb only throws). Only the members the program calls. The file named by
// "Data Source" is an SQLite database reached through Mono.Data.Sqlite; when it does not exist it is
// created from the schema script snooker.sql in the same folder. The Jet SQL is rewritten by JetSql.
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;
        public string ConnectionString;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>The Data Source of the connection text, with the folder separators of this OS.</summary>
        public string DataSource
        {
            get
            {
                foreach (string part in ConnectionString.Split(';'))
                {
                    int eq = part.IndexOf('=');
                    if (eq > 0 && part.Substring(0, eq).Trim().ToUpperInvariant() == "DATA SOURCE")
                        return part.Substring(eq + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
                }
                return "";
            }
        }

        public void Open()
        {
            JetSql.Register();
            string file = DataSource;
            bool create = !File.Exists(file);
            if (create)
            {
                string script = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), "snooker.sql");
                if (!File.Exists(script))
                    throw new OleDbException("Could not find file '" + file + "'.");
                Sqlite = new SqliteConnection("Data Source=" + file + ";Pooling=False");
                Sqlite.Open();
                using (SqliteCommand command = new SqliteCommand(File.ReadAllText(script), Sqlite))
                    command.ExecuteNonQuery();
                return;
            }
            Sqlite = new SqliteConnection("Data Source=" + file + ";Pooling=False");
            Sqlite.Open();
        }

        public void Close()
        {
            if (Sqlite != null)
                Sqlite.Close();
        }

        public void Dispose()
        {
            Close();
            if (Sqlite != null)
                Sqlite.Dispose();
            Sqlite = null;
        }
    }

    public class OleDbException : Exception
    {
        public OleDbException(string message) : base(message) { }
        public OleDbException(string message, Exception inner) : base(message, inner) { }
    }
}
