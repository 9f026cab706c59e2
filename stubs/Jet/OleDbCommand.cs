// Stand-in for System.Data.OleDb (Jet/Access) on SQLite: the command. Only the members the program
// calls. The text is rewritten from Jet SQL (JetSql.Rewrite) and values come back as Jet gives them
// (JetSql.Value: dates as DateTime, whole numbers as Int32, text as string).
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand : IDisposable
    {
        public string CommandText;
        public OleDbConnection Connection;
        public OleDbParameterCollection Parameters = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        internal SqliteCommand ToSqlite()
        {
            SqliteCommand command = new SqliteCommand(JetSql.Rewrite(CommandText), Connection.Sqlite);
            foreach (OleDbParameter parameter in Parameters)
                command.Parameters.Add(new SqliteParameter { Value = JetSql.Parameter(parameter.Value) });
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader())
                return reader.Read() ? reader[0] : null;
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand command = ToSqlite();
            return new OleDbDataReader(command, command.ExecuteReader());
        }

        public void Dispose()
        {
        }
    }
}
