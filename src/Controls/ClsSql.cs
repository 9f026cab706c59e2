/*
 * Runs SQL Server statements whose '?' placeholders are bound as parameters. Each call opens its
 * own connection from the configured link string and closes it in a finally block. Successful
 * statements are logged at debug level. Failures are logged with the SQL text and thrown again,
 * and a failed connect is logged as fatal.
 */
namespace BelbeTix.Controls
{
    using log;
    using log4net;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.OleDb;
    using System.Data.SqlClient;

    public class ClsSql
    {
        public string DataSql = DataLinkLoader.getDataLink();
        /// <summary>
        /// Holds a live connection only between Open and Close; Close disposes it and sets the
        /// field back to null.
        /// </summary>
        public SqlConnection ConnSql;

        public void Close()
        {
            this.ConnSql.Close();
            this.ConnSql.Dispose();
            this.ConnSql = null;
        }

        public DataSet GetDataSet(string sql, int startindex, int num, string dataname)
        {
            return this.GetDataSet(sql, startindex, num, dataname, null);
        }

        /// <summary>
        /// values fill the '?' placeholders of sql in order (here as @p0, @p1 ...).
        /// </summary>
        public DataSet GetDataSet(string sql, int startindex, int num, string dataname, object[] values)
        {
            this.Open();
            try
            {
                DataSet dataSet = new DataSet();
                // Fill skips startindex records and keeps up to num of them in a table named
                // dataname.
                new SqlDataAdapter(this.Command(sql, values)).Fill(dataSet, startindex, num, dataname);
                AppLog.SqlLogger.Debug(sql);
                return dataSet;
            }
            catch (Exception exception)
            {
                ILog sqlLogger = AppLog.SqlLogger;
                string[] textArr1 = new string[] { sql, "\r\n", AppLog.ExceptionMessage(exception) };
                sqlLogger.Error(string.Concat(textArr1));
                throw exception;
            }
            finally
            {
                this.Close();
            }
        }

        public void GetExecuteNonQuery(string sql)
        {
            this.GetExecuteNonQuery(sql, null);
        }

        public void GetExecuteNonQuery(string sql, object[] values)
        {
            this.Open();
            try
            {
                this.Command(sql, values).ExecuteNonQuery();
                AppLog.SqlLogger.Debug(sql);
            }
            catch (Exception exception)
            {
                ILog sqlLogger = AppLog.SqlLogger;
                string[] textArr1 = new string[] { sql, "\r\n", AppLog.ExceptionMessage(exception) };
                sqlLogger.Error(string.Concat(textArr1));
                throw exception;
            }
            finally
            {
                this.Close();
            }
        }

        /// <summary>
        /// n is not used; the statement runs with no parameter values.
        /// </summary>
        public object GetExcuteScalar(string SQL, int n)
        {
            return this.GetExcuteScalar(SQL, null);
        }

        public object GetExcuteScalar(string SQL, object[] values)
        {
            this.Open();
            try
            {
                // The scalar result is handed back in its string form, not as its database type.
                string str = this.Command(SQL, values).ExecuteScalar().ToString();
                AppLog.SqlLogger.Debug(SQL);
                return str;
            }
            catch (Exception exception)
            {
                ILog sqlLogger = AppLog.SqlLogger;
                string[] textArr1 = new string[] { SQL, "\r\n", AppLog.ExceptionMessage(exception) };
                sqlLogger.Error(string.Concat(textArr1));
                throw exception;
            }
            finally
            {
                this.Close();
            }
        }

        private SqlCommand Command(string sql, object[] values)
        {
            SqlCommand command = new SqlCommand("", this.ConnSql);
            int n = 0;
            bool quoted = false;
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            foreach (char c in sql)
            {
                // A doubled quote flips the flag twice, so escaped quotes inside a literal leave
                // the state unchanged.
                if (c == '\'') quoted = !quoted;
                if (c == '?' && !quoted && values != null && n < values.Length)
                {
                    text.Append("@p" + n);
                    command.Parameters.AddWithValue("@p" + n, values[n] ?? DBNull.Value);
                    n++;
                }
                else text.Append(c);
            }
            command.CommandText = text.ToString();
            return command;
        }

        /// <summary>
        /// Every call replaces ConnSql with a new connection, so each Open needs a matching Close.
        /// </summary>
        public void Open()
        {
            string connectionString = "";
            connectionString = this.DataSql;
            try
            {
                this.ConnSql = new SqlConnection(connectionString);
                this.ConnSql.Open();
            }
            catch (Exception exception)
            {
                ILog sqlLogger = AppLog.SqlLogger;
                string[] textArr1 = new string[] { "Error occured when creating database connection", "\r\n", AppLog.ExceptionMessage(exception) };
                sqlLogger.Fatal(string.Concat(textArr1));
                throw exception;
            }
        }
    }
}
