/*
 * Runs SQL against the OLE DB database named by the data-link text. Every public query or command
 * opens a new connection with Open, builds an OleDbCommand through Command, runs it, and closes
 * the connection again in a finally block. After success the SQL is logged at Debug. On failure
 * the SQL is logged at Error together with the exception text, and the exception is thrown on to
 * the caller. ConnAcc is one field that each call replaces and Close sets to null, so calls on one
 * instance must run one at a time.
 */
namespace BelbeTix.Controls
{
    using log;
    using log4net;
    using System;
    using System.Data;
    using System.Data.OleDb;

    /// <summary>
    /// Access 数据库操作类 (ClsSql 的 Access 版本)
    /// </summary>
    public class ClsAccess
    {
        /// <summary>
        /// Read once when the object is constructed, so a changed data-link file is only picked up
        /// by a new ClsAccess.
        /// </summary>
        public string DataAcc = DataLinkLoader.getDataLink();
        public OleDbConnection ConnAcc;

        /// <summary>
        /// Leaves ConnAcc null, so the next call must go through Open first.
        /// </summary>
        public void Close()
        {
            this.ConnAcc.Close();
            this.ConnAcc.Dispose();
            this.ConnAcc = null;
        }

        public DataSet GetDataSet(string sql, int startindex, int num, string dataname)
        {
            return this.GetDataSet(sql, startindex, num, dataname, null);
        }

        /// <summary>
        /// values fill the '?' placeholders of sql in order.
        /// </summary>
        public DataSet GetDataSet(string sql, int startindex, int num, string dataname, object[] values)
        {
            this.Open();
            try
            {
                DataSet dataSet = new DataSet();
                // Fill skips the first startindex records and adds at most num to the table named
                // dataname; for example, startindex 20 and num 10 gives the 21st to 30th rows.
                new OleDbDataAdapter(this.Command(sql, values)).Fill(dataSet, startindex, num, dataname);
                AppLog.AccessLogger.Debug(sql);
                return dataSet;
            }
            catch (Exception exception)
            {
                ILog accessLogger = AppLog.AccessLogger;
                string[] textArr1 = new string[] { sql, "\r\n", AppLog.ExceptionMessage(exception) };
                accessLogger.Error(string.Concat(textArr1));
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
                AppLog.AccessLogger.Debug(sql);
            }
            catch (Exception exception)
            {
                ILog accessLogger = AppLog.AccessLogger;
                string[] textArr1 = new string[] { sql, "\r\n", AppLog.ExceptionMessage(exception) };
                accessLogger.Error(string.Concat(textArr1));
                throw exception;
            }
            finally
            {
                this.Close();
            }
        }

        /// <summary>
        /// The first column of the first row as text; "" when there is no row or the value is null.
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
                object obj = this.Command(SQL, values).ExecuteScalar();
                // A null column value comes back as DBNull, whose ToString is empty, so it also
                // ends as "".
                string str = (obj == null) ? "" : obj.ToString();
                AppLog.AccessLogger.Debug(SQL);
                return str;
            }
            catch (Exception exception)
            {
                ILog accessLogger = AppLog.AccessLogger;
                string[] textArr1 = new string[] { SQL, "\r\n", AppLog.ExceptionMessage(exception) };
                accessLogger.Error(string.Concat(textArr1));
                throw exception;
            }
            finally
            {
                this.Close();
            }
        }

        private OleDbCommand Command(string sql, object[] values)
        {
            OleDbCommand command = new OleDbCommand(sql, this.ConnAcc);
            if (values != null)
            {
                foreach (object value in values)
                {
                    // OLE DB binds parameters by position, so the order of values must match the
                    // order of the '?' marks; a null entry is sent as DBNull.Value.
                    command.Parameters.AddWithValue("?", value ?? DBNull.Value);
                }
            }
            return command;
        }

        public void Open()
        {
            string connectionString = "";
            connectionString = this.DataAcc;
            try
            {
                this.ConnAcc = new OleDbConnection(connectionString);
                // If opening fails, the caller's try is never entered, so no Close runs for that
                // call.
                this.ConnAcc.Open();
            }
            catch (Exception exception)
            {
                ILog accessLogger = AppLog.AccessLogger;
                string[] textArr1 = new string[] { "Error occured when creating database connection", "\r\n", AppLog.ExceptionMessage(exception) };
                accessLogger.Fatal(string.Concat(textArr1));
                throw exception;
            }
        }
    }
}
