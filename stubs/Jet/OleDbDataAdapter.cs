// Stand-in for System.Data.OleDb (Jet/Access) on SQLite: fills a DataSet table from the reader. Only
// the members the program calls. Column types follow the values (dates DateTime, whole numbers
// Int32, text string); a repeated column name gets a number, as ADO.NET does.
using System;
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
        private OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            command = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            command = new OleDbCommand(selectCommandText, selectConnection);
        }

        public int Fill(DataSet dataSet, int startRecord, int maxRecords, string srcTable)
        {
            DataTable table = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
            List<object[]> rows = new List<object[]>();
            string[] names;
            using (OleDbDataReader reader = command.ExecuteReader())
            {
                names = new string[reader.FieldCount];
                for (int i = 0; i < names.Length; i++)
                    names[i] = reader.GetName(i);
                for (int n = 0; reader.Read(); n++)
                {
                    if (n < startRecord) continue;
                    if (maxRecords > 0 && rows.Count == maxRecords) break;
                    object[] row = new object[names.Length];
                    for (int i = 0; i < row.Length; i++)
                        row[i] = reader[i];
                    rows.Add(row);
                }
            }
            // Types come from the values read: the first non-null one, double when numeric types
            // mix, string on any other mix or when all are null; System.Data.OleDb takes each
            // column's type from the provider's schema instead.
            for (int i = 0; i < names.Length; i++)
            {
                Type type = null;
                foreach (object[] row in rows)
                {
                    if (row[i] is DBNull) continue;
                    Type t = row[i].GetType();
                    if (type == null) type = t;
                    else if (type != t)
                        type = (JetSql.IsNumber(type) && JetSql.IsNumber(t)) ? typeof(double) : typeof(string);
                }
                string name = names[i];
                for (int k = 1; table.Columns.Contains(name); k++)
                    name = names[i] + k;
                table.Columns.Add(name, type ?? typeof(string));
            }
            foreach (object[] row in rows)
            {
                for (int i = 0; i < row.Length; i++)
                    if (!(row[i] is DBNull) && row[i].GetType() != table.Columns[i].DataType)
                        row[i] = Convert.ChangeType(row[i], table.Columns[i].DataType);
                table.Rows.Add(row);
            }
            return rows.Count;
        }
    }
}
