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
        public SqlConnection ConnSql;

        public void Close()
        {
            this.ConnSql.Close();
            this.ConnSql.Dispose();
            this.ConnSql = null;
        }

        public DataSet GetDataSet(string sql, int startindex, int num, string dataname)
        {
            this.Open();
            try
            {
                DataSet dataSet = new DataSet();
                new SqlDataAdapter(sql, this.ConnSql).Fill(dataSet, startindex, num, dataname);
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
            this.Open();
            try
            {
                new SqlCommand(sql, this.ConnSql).ExecuteNonQuery();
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

        public object GetExcuteScalar(string SQL, int n)
        {
            this.Open();
            try
            {
                string str = new SqlCommand(SQL, this.ConnSql).ExecuteScalar().ToString();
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
