// Stand-in for System.Data.OleDb (Jet/Access) on SQLite: the forward-only reader. Only the members
// the program calls, with values converted as Jet gives them (JetSql.Value).
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataReader : IDisposable
    {
        private SqliteCommand command;
        private SqliteDataReader reader;

        internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            this.command = command;
            this.reader = reader;
        }

        public bool Read()
        {
            return reader.Read();
        }

        public int FieldCount
        {
            get { return reader.FieldCount; }
        }

        public string GetName(int i)
        {
            return reader.GetName(i);
        }

        public object this[int i]
        {
            get { return JetSql.Value(reader, i); }
        }

        public object this[string name]
        {
            get { return JetSql.Value(reader, reader.GetOrdinal(name)); }
        }

        public void Close()
        {
            reader.Close();
        }

        public void Dispose()
        {
            reader.Dispose();
            command.Dispose();
        }
    }
}
