/*
 * Wraps a forward-only data reader for whichever back end the connection string selects, using the
 * same "SERVER=" test as ClsCData. A reader either comes from a caller through the typed
 * constructors or comes from running a query on a connection this object opens itself. Close then
 * closes the active reader and that helper's connection, and the indexer reads a column by name
 * from the active reader.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace BelbeTix.Controls
{
    public class ClsCReader
    {
        public ClsAccess myAcc ;
        public ClsCData myData ;
        public ClsSql mySql ;
        //dr Access数据库查询返回的结果集
        private OleDbDataReader OleDR;
        //dr SQLServer数据库查询返回的结果集
        private SqlDataReader SqlDR;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dr">Acc数据库返回的DataReader</param>
        public ClsCReader(OleDbDataReader dr)
        {
            myData = new ClsCData();
            myAcc = new ClsAccess();
            mySql = new ClsSql();
            // The given reader is stored only when the link selects Access; otherwise it is not
            // kept and OleDR stays null.
            if (myData.DataLink.ToUpper().IndexOf("SERVER=") == -1)
                OleDR = dr;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dr">SQLServer数据库返回的DataReader</param>
        public ClsCReader(SqlDataReader dr)
        {
            myData = new ClsCData();
            myAcc = new ClsAccess();
            mySql = new ClsSql();
            if (myData.DataLink.ToUpper().IndexOf("SERVER=") != -1)
                SqlDR = dr;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="SQL">传入的SQL查询命令</param>
        public ClsCReader(string SQL)
        {
            myData = new ClsCData();
            myAcc = new ClsAccess();
            mySql = new ClsSql();
            if (myData.DataLink.ToUpper().IndexOf("SERVER=") != -1)
            {
                // The connection has to be open before ExecuteReader, and it stays open while the
                // reader is in use, until Close.
                mySql.Open();
                SqlCommand CMD = new SqlCommand(SQL, mySql.ConnSql);
                SqlDR = CMD.ExecuteReader();
            }
            else
            {
                myAcc.Open();
                OleDbCommand CMD = new OleDbCommand(SQL, myAcc.ConnAcc);
                OleDR = CMD.ExecuteReader();
            }
        }

        /// <summary>
        /// 关闭与数据库的连接
        /// </summary>
        public void Close()
        {
            // Each reader is closed before its helper's connection, because a reader depends on
            // the open connection beneath it.
            if (myData.DataLink.ToUpper().IndexOf("SERVER=") != -1)
            {
                SqlDR.Close();
                SqlDR.Dispose();
                mySql.Close();
            }
            else
            {
                OleDR.Close();
                OleDR.Dispose();
                myAcc.Close();
            }
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        public bool Read()
        {
            bool b = false;
            if (myData.DataLink.ToUpper().IndexOf("SERVER=") != -1)
                b = SqlDR.Read();
            else
                b = OleDR.Read();
            Close();
            return b;
        }

        /// <summary>
        /// 返回指定字段的值
        /// </summary>
        /// <param name="cs">字段名称</param>
        public object this[string cs]
        {
            get
            {
                // Columns are looked up by name, and the same back-end test picks which reader
                // answers.
                if (myData.DataLink.ToUpper().IndexOf("SERVER=") != -1)
                    return SqlDR[cs];
                else
                    return OleDR[cs];
            }
        }
    }
}
