/*
 * Routes each database call to either the SQL Server helper or the Access helper, chosen on every
 * call by whether the connection string contains "SERVER=" in any letter case. Each public method
 * mirrors one helper call, so callers use one API for both back ends; the overloads taking an
 * object array pass the '?' placeholder values through unchanged.
 */
using System;
using System.Data;

namespace BelbeTix.Controls
{
    /// <summary>
    /// 连接数据库类
    /// </summary>
    public class ClsCData
    {
        private ClsAccess myAcc = new ClsAccess();
        private ClsSql mySql = new ClsSql();

        /// <summary>
        /// Read once when the instance is created; because it is public and tested again on each
        /// call, changing it switches the back end for later calls.
        /// </summary>
        public string DataLink = DataLinkLoader.getDataLink();
        /// <summary>
        /// 返回DataSet
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="startindex">开始记录的位置</param>
        /// <param name="num">再此之后的记录条数</param>
        /// <param name="dataname">表名称</param>
        public DataSet GetDataSet(string sql, int startindex, int num, string dataname)
        {
            // Example: "Server=.;Database=tix" upper-cases to a string containing "SERVER=", so
            // ClsSql handles it; a link without that key goes to ClsAccess.
            if (DataLink.ToUpper().IndexOf("SERVER=") != -1)
                return mySql.GetDataSet(sql, startindex, num, dataname);
            else
                return myAcc.GetDataSet(sql, startindex, num, dataname);
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        public void GetExecuteNonQuery(string sql)
        {
            if (DataLink.ToUpper().IndexOf("SERVER=") != -1)
                mySql.GetExecuteNonQuery(sql);
            else
            {
                myAcc.GetExecuteNonQuery(sql);
            }
        }

        /// <summary>
        /// Count(*) 返回的统计
        /// </summary>
        public System.Object GetExecuteScalar(string SQL, int i)
        {
            if (DataLink.ToUpper().IndexOf("SERVER=") != -1)
                return mySql.GetExcuteScalar(SQL, i);
            else
                return myAcc.GetExcuteScalar(SQL, i);
        }

        /// <summary>
        /// The same three with values for the '?' placeholders of the SQL, in order.
        /// </summary>
        public DataSet GetDataSet(string sql, object[] values)
        {
            // Start index and count are fixed at 0 and the table name at "myTable"; only the paged
            // overload lets callers set them.
            if (DataLink.ToUpper().IndexOf("SERVER=") != -1)
                return mySql.GetDataSet(sql, 0, 0, "myTable", values);
            else
                return myAcc.GetDataSet(sql, 0, 0, "myTable", values);
        }

        public void GetExecuteNonQuery(string sql, object[] values)
        {
            if (DataLink.ToUpper().IndexOf("SERVER=") != -1)
                mySql.GetExecuteNonQuery(sql, values);
            else
                myAcc.GetExecuteNonQuery(sql, values);
        }

        public System.Object GetExecuteScalar(string SQL, object[] values)
        {
            if (DataLink.ToUpper().IndexOf("SERVER=") != -1)
                return mySql.GetExcuteScalar(SQL, values);
            else
                return myAcc.GetExcuteScalar(SQL, values);
        }
    }
}
