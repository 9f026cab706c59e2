/*
 * Builds SELECT text around a query body supplied by the caller and runs it through DBO. The
 * methods return a whole table, one page of at most PageCapacity rows, or the row and page counts.
 * The SQL arguments leave out the leading select keyword, which each method adds.
 */
namespace BelbeTix.Controls
{
    using System;
    using System.Data;
    using System.Data.OleDb;

    public class ClsPageSelect
    {
        /// <summary>
        /// Rows per page; it is public static, so changing it changes every paging call and
        /// GetPageNum together.
        /// </summary>
        public static int PageCapacity = 300;

        public static DataTable GetAllRecord(string SQL)
        {
            string strSQL = string.Empty;
            strSQL = "select " + SQL;
            DataTable returnDataTable = DBO.getInstance().GetReturnDataTable(strSQL);
            return returnDataTable;
        }

        public static DataTable GetRecordByPageIndex(int TotalRow, int PageIndex, string SQL, string OrderData)
        {
            string str = string.Empty;
            // Page 1 holds the highest OrderData values. With 750 rows and page 2, num is 450: the
            // inner query takes the 450 lowest rows and the outer query keeps the top 300 of those
            // in descending order, which are descending ranks 301 to 600.
            int num = TotalRow - ((PageIndex - 1) * PageCapacity);
            str = "select top " + PageCapacity + " * ";
            str = str + "from (";
            str = str + "select top " + num.ToString() + " ";
            str = str + SQL;
            str = str + " order by " + OrderData + " asc) my ";
            str = str + " order by my." + OrderData + " desc";
            DataTable returnDataTable = DBO.getInstance().GetReturnDataTable(str);
            return returnDataTable;
        }

        public static DataTable GetRecordByPageIndex(int TotalRow, int PageIndex, string SQL, string OrderData, string table)
        {
            string str = string.Empty;
            int num = TotalRow - ((PageIndex - 1) * PageCapacity);
            str = "select top " + PageCapacity + " * ";
            str = str + "from (";
            str = str + "select top " + num.ToString() + " ";
            str = str + SQL;
            DataTable dataTable = new DataTable();
            // The inner order-by column is qualified with the table name, and the outer one goes
            // through the "my" alias.
            str = str + " order by " + table + "." + OrderData + " asc) my ";
            str = str + " order by my." + OrderData + " desc";
            dataTable = DBO.getInstance().GetReturnDataTable(str);
            return dataTable;
        }

        public static int[] GetPageNum(string SQL)
        {
            string strSQL = "select count(*) from (select " + SQL + ")";
            int result = 0;
            int.TryParse(DBO.getInstance().GetExcuteScalar(strSQL), out result);
            // For 750 rows, 750/300 is 2.5, which rounds up to 3 pages; a count that cannot be
            // parsed leaves both entries at 0.
            double num2 = ((double) result) / ((double) PageCapacity);
            int num3 = (int) Math.Ceiling(num2);
            int[] numArray = new int[] { result, num3 };
            return numArray;
        }
    }
}
