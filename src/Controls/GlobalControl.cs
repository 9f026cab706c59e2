/*
 * Keeps the signed-in operator's session (site symbol, employee id, user name) in static fields,
 * and through one lazily created instance runs the data work of a venue that rents desks by time
 * or by game. That work covers employees, desks and desk types, member cards and levels, price
 * bands, goods stock and sales, equipment rental, coach sessions, pauses and receipt text at
 * checkout. Most methods build a SQL string, scope it to the current symbol and hand it to
 * DBO.getInstance() to read or execute. IsAccess picks between Access syntax (IIF, CStr, cint,
 * #date#) and the other dialect (CASE, convert, quoted dates). symbol must be set before any call.
 * The fare methods chain: refreshSumFare calls the per-category refresh methods, which reuse the
 * receipt builders for their totals and write each total back to t_Play.
 */
using System;
using System.Text;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using BelbeTix.Forms;
using DevComponents.DotNetBar.Controls;

namespace BelbeTix.Controls
{
    /// <summary>
    /// Every instance method reads the static session fields, so any instance behaves the same.
    /// Callers reach it through getInstance; the implicit public constructor would give an object
    /// that shares all of that static state.
    /// </summary>
    public class GlobalControl
    {
        #region change
        /// <summary>
        /// Cached instance handed out by getInstance; null until the first call creates it.
        /// </summary>
        private static GlobalControl _this = null;

        /// <summary>
        /// Creates the instance on first use, with no locking. Because all state the methods touch
        /// is static, an extra instance would behave exactly like the cached one.
        /// </summary>
        public static GlobalControl getInstance()
        {
            if (_this == null)
                _this = new GlobalControl();
            return _this;
        }


        public static ArrayList ArrLightUp = new ArrayList();

        /// <summary>
        /// 打开的结账窗体
        /// </summary>
        public static ArrayList frmArr = new ArrayList();

        public static ArrayList ArrAertRecord = new ArrayList();

        /// <summary>
        /// 场地ID
        /// </summary>
        private static string _site = "";
        public static String site
        {
            set { _site = value; }
            get { return _site; }
        }

        /// <summary>
        /// 员工ID
        /// </summary>
        private static String _Emp_id = "";
        /// <summary>
        /// Session employee id; changeTable writes it into start_emp_id of the new play row it
        /// opens on the target desk.
        /// </summary>
        public static String Emp_id
        {
            set { _Emp_id = value; }
            get { return _Emp_id; }
        }

        private static DateTime _logTime;  //登录时间
        public static DateTime logTime
        {
            set { _logTime = value; }
            get { return _logTime; }
        }

        private static String _UserName = "";
        /// <summary>
        /// Session user name; isManagerLog compares it with a fixed literal, and modifyEmp replaces
        /// it when the signed-in employee is renamed.
        /// </summary>
        public static String UserName
        {
            set { _UserName = value; }
            get { return _UserName; }
        }

        private static String _password = "";
        public static String Password
        {
            set { _password = value; }
            get { return _password; }
        }

        private static String _sym = "";
        /// <summary>
        /// Site key concatenated into nearly every query as quoted text. getCardLevelList() and
        /// bindSiteList(combo) also pass it to Int32.Parse, so it must hold digits before either of
        /// those runs.
        /// </summary>
        public static String symbol
        {
            set { _sym = value; }
            get { return _sym; }
        }

        /// <summary>
        /// 判断数据库是否access
        /// </summary>
        public static bool IsAccess = true;

        #endregion
        #region *方法
        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="name"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool login(string name, string password)
        {
            // Name and password pass through quoteSqlText, so an apostrophe in either stays inside
            // its literal. The login succeeds when the read reports a t_Emp row matching both
            // values for the current symbol.
            string strsql = "select * from t_Emp where emp_name='" + quoteSqlText(name) + "' and password='" + quoteSqlText(password) + "' and symbol='" + symbol + "'";
            if (DBO.getInstance().GetExcuteRead(strsql) == true)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 将字符串中的单引号转义为SQL字符串常量
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string quoteSqlText(string value)
        {
            // Doubles every single quote so the value stays one SQL string literal, e.g. it's
            // becomes it''s. A null input is returned as null, and concatenation then adds nothing
            // to the query.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 是否为经理登陆
        /// </summary>
        /// <returns></returns>
        public bool isManagerLog()
        {
            // Manager rights depend only on the session user name being the literal 经理; no role
            // column is consulted.
            if (UserName == "经理")
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 获取所有员工信息
        /// </summary>
        /// <returns></returns>
        public DataSet getEmpList()
        {
            string strsql = "SELECT id,emp_name,Cantact FROM t_Emp where symbol='" + symbol + "'";
            DataSet ds = DBO.getInstance().GetReturnDataSet(strsql);
            return ds;
        }

        /// <summary>
        /// 添加员工信息
        /// </summary>
        /// <returns></returns>
        public bool addEmp(string[] strPara)
        {
            string strsql = "";
            // strPara holds name, password and contact in that order. A name already used within
            // the current symbol returns false before anything is inserted, which keeps employee
            // names unique per site.
            strsql = "select * from t_emp where emp_name='" + quoteSqlText(strPara[0]) + "' and symbol='" + symbol + "'";
            if (DBO.getInstance().GetExcuteRead(strsql) == true)
            {
                return false;
            }
            else
            {
                // All three values are escaped; [Password] is bracketed so the column name is read
                // as an identifier, and symbol fills the last column.
                strsql = "insert into t_Emp (emp_name,[Password],Cantact,symbol) values ('" + quoteSqlText(strPara[0]) + "','" + quoteSqlText(strPara[1]) + "','" + quoteSqlText(strPara[2]) + "','" + symbol + "')";
                DBO.getInstance().GetExcuteSqlStr(strsql);
                return true;
            }
        }

        /// <summary>
        /// 更改员工信息
        /// </summary>
        /// <returns></returns>
        public bool modifyEmp(string[] strPara)
        {
            string strsql = "";

            // strPara is old name, new name, password, contact. The duplicate check runs only when
            // the name actually changes, so saving an employee under their own name never
            // conflicts with their own row.
            if (strPara[0] != strPara[1])
            {
                strsql = "select * from t_emp where emp_name='" + strPara[1] + "' and symbol='" + symbol + "'";
                if (DBO.getInstance().GetExcuteRead(strsql) == true)
                {
                    return false;
                }
            }

            // The row is found by the old name, strPara[0], and all three editable fields are
            // overwritten in one statement.
            strsql = "update t_Emp set emp_name='" + strPara[1] + "',[Password]='" + strPara[2] + "',Cantact='" + strPara[3] + "' where emp_name='" + strPara[0] + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);

            // Keeps the session in step when the signed-in employee renames themselves, so
            // isManagerLog and later lookups see the new name.
            if (UserName == strPara[0])
            {
                UserName = strPara[1];
            }
            return true;
        }

        /// <summary>
        /// 删除员工的信息
        /// </summary>
        /// <returns></returns>
        public void deleteEmpInfoByEmpName(string empName)
        {
            string strsql = "";

            //备份
            strsql = "insert into t_Emp_Del select * from t_Emp where emp_name='" + empName + "' and symbol='" + symbol + "'";
            // The backup copy must run before the delete because it selects from t_Emp.
            // getCardList and getMemberInfoByCardNo union t_emp with t_emp_del, so cards issued by
            // a removed employee keep showing who issued them.
            DBO.getInstance().GetExcuteSqlStr(strsql);

            //移除			
            strsql = "delete from t_Emp where emp_name='" + empName + "' and symbol='" + symbol + "'";
            // Removes the employee only after the copy in t_Emp_Del exists.
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 通过员工名字获取员工的基本信息
        /// </summary>
        /// <returns></returns>
        public DataSet getEmpInfoByEmpName(string empName)
        {
            string strsql = "select * from t_Emp where emp_name='" + empName + "' and symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 通过员工的名字获取员工的编号
        /// </summary>
        /// <returns></returns>
        public string getEmpIDByName(string name)
        {
            // Returns the scalar result as given by DBO; callers in this class treat an empty
            // string as "not found".
            string strsql = "select id from t_Emp where emp_name='" + name + "' and symbol='" + symbol + "'";
            return DBO.getInstance().GetExcuteScalar(strsql);
        }

        /// <summary>
        /// 得到所有桌位的状况
        /// </summary>
        /// <returns></returns>
        public DataSet getAllDesk(string refreshSet)
        {
            string strsql = "";
            // refreshSet picks the result shape: "0" gives idle desks (room state '2') joined by
            // UNION ALL with open plays, "1" gives only open plays, and "2" gives only idle desks.
            // Any other value leaves strsql empty, and that empty string is what reaches the DBO.
            switch (refreshSet)
            {
                case "0":
                    strsql += "select * from(";
                    // The null columns pad the idle-desk branch to the same count and order as the
                    // play branch below, which UNION ALL requires. Adding a column to either
                    // branch needs a matching column at the same position in the other.
                    strsql += "select null as small_ticket_no,tr.image_index, null as aa_no,null as start_time, tr.id,tr.desk_no, null as ispause, null as deposit, null as alert_time, null as desk_fare, null as good_fare, null as waiter_fare, null as hire_fare, null as combine_bill_fare";
                    strsql += ", null as orignal_cash, null as card_no, null as game_count, null as total_play_time ,null as play_type,null as balance, tdt.Descripte as desk_type,null as member_name, null as card_level, null as card_type ";
                    strsql += ",null as maxtimes,null as max_times, null as dead_time ";
                    strsql += "FROM t_Room tr ,t_Desk_Type tdt where  tr.state='2' and tdt.type=tr.desk_type and tr.symbol=tdt.symbol and tr.symbol='" + symbol + "'" + " union all ";
                    if (IsAccess)
                    {
                        // Under Access start_time is converted to text with cstr. The other
                        // dialect returns the stored value; both stay in the fourth position to
                        // line up with the null start_time above.
                        strsql += "SELECT tp.small_ticket_no, tp.image_index, tp.aa_no, cstr(tp.start_time),tr.id,tp.desk_no, tp.ispause, tp.deposit, tp.alert_time, tp.desk_fare, tp.good_fare, tp.waiter_fare, tp.hire_fare, tp.combine_bill_fare, tp.orignal_cash";
                    }
                    else
                        strsql += "SELECT tp.small_ticket_no, tp.image_index, tp.aa_no, tp.start_time,tr.id,tp.desk_no, tp.ispause, tp.deposit, tp.alert_time, tp.desk_fare, tp.good_fare, tp.waiter_fare, tp.hire_fare, tp.combine_bill_fare, tp.orignal_cash";
                    // Member data comes from t_Card and its level and type tables by inner join.
                    // An open play is listed only if its card_no has a t_Card row, so the
                    // no-member value '-1' used elsewhere in this class needs such a row too.
                    strsql += ", tp.card_no,tp.game_count, tp.total_play_time, tp.play_type ,tc.balance,tdp.Descripte as desk_type,tc.member_name,tcl.name as Card_level";
                    strsql += ",tct.Descripte as Card_type,tc.maxtimes,tc.max_times,tc.dead_time ";
                    strsql += "FROM t_Play tp,t_Room tr,t_Desk_Type tdp,t_Card tc,t_Card_Level tcl,t_Card_type tct ";
                    if (IsAccess)
                    {
                        // Card levels are compared after CStr on both sides under Access. The play
                        // must still have no end_time, and every joined table must share the
                        // play's symbol.
                        strsql += "WHERE tr.Desk_no=tp.Desk_no AND tdp.type=tr.Desk_type AND tc.card_no=tp.card_no AND CStr(tc.card_level)=CStr(tcl.card_level) AND tp.end_time is null and tct.Card_type=tc.Card_type  and tp.symbol=tr.symbol and tr.symbol=tdp.symbol and tr.symbol=tc.symbol and tc.symbol=tcl.symbol and tc.symbol=tct.symbol and tr.symbol='" + symbol + "') ";
                    }
                    else
                        strsql += "WHERE tr.Desk_no=tp.Desk_no AND tdp.type=tr.Desk_type AND tc.card_no=tp.card_no AND tc.card_level=tcl.card_level AND tp.end_time is null and tct.Card_type=tc.Card_type  and tp.symbol=tr.symbol and tr.symbol=tdp.symbol and tr.symbol=tc.symbol and tc.symbol=tcl.symbol and tc.symbol=tct.symbol and tr.symbol='" + symbol + "') ";
                    // The union becomes the derived table aaaaaaa so the outer query can sort the
                    // combined rows. Ordering by room id and then aa_no keeps a desk's main play
                    // next to its AA sub-plays.
                    strsql += " aaaaaaa order by id,aa_no";
                    break;
                case "1":
                    if (IsAccess)
                    {
                        strsql += "SELECT tp.small_ticket_no, tp.image_index, tp.aa_no, cstr(tp.start_time) as start_time,tr.id,tp.desk_no, tp.ispause, tp.deposit, tp.alert_time, tp.desk_fare, tp.good_fare, tp.waiter_fare, tp.hire_fare, tp.combine_bill_fare, tp.orignal_cash";
                    }
                    else
                        strsql += "SELECT tp.small_ticket_no, tp.image_index, tp.aa_no, tp.start_time,tp.desk_no, tp.ispause, tp.deposit, tp.alert_time, tp.desk_fare, tp.good_fare, tp.waiter_fare, tp.hire_fare, tp.combine_bill_fare, tp.orignal_cash";
                    strsql += ", tp.card_no,tp.game_count, tp.total_play_time, tp.play_type ,tc.balance,tdp.Descripte as desk_type,tc.member_name,tcl.name as Card_level";
                    strsql += ",tct.Descripte as Card_type,tc.max_times,tc.maxtimes,tc.dead_time ";
                    strsql += "FROM t_Play tp,t_Room tr,t_Desk_Type tdp,t_Card tc,t_Card_Level tcl,t_Card_type tct ";
                    if (IsAccess)
                    {
                        // Same open-play filter as case "0", but without the union; the symbol
                        // chain is appended on the next line for both dialects.
                        strsql += "WHERE tr.Desk_no=tp.Desk_no AND tdp.type=tr.Desk_type AND tc.card_no=tp.card_no AND CStr(tc.card_level)=CStr(tcl.card_level) AND tp.end_time is null and tct.Card_type=tc.Card_type ";
                    }
                    else
                        strsql += "WHERE tr.Desk_no=tp.Desk_no AND tdp.type=tr.Desk_type AND tc.card_no=tp.card_no AND tc.card_level=tcl.card_level AND tp.end_time is null and tct.Card_type=tc.Card_type ";
                    strsql += "and tp.symbol=tr.symbol and tr.symbol=tdp.symbol and tdp.symbol=tc.symbol and tc.symbol=tcl.symbol and tcl.symbol=tct.symbol and tr.symbol='" + symbol + "'";
                    // Sorted by room id and AA number, the same order case "0" gives for its play
                    // rows.
                    strsql += " order by tr.id,aa_no";
                    break;
                case "2":
                    // Idle desks only. start_time sits after desk_no in this branch, so callers
                    // should read these columns by name rather than by position.
                    strsql += "select null as small_ticket_no,tr.image_index, null as aa_no, tr.id,tr.desk_no,null as start_time ,null as ispause, null as deposit, null as alert_time, null as desk_fare, null as good_fare, null as waiter_fare, null as hire_fare, null as combine_bill_fare";
                    strsql += ", null as orignal_cash, null as card_no, null as game_count, null as total_play_time ,null as play_type,null as balance, tdt.Descripte as desk_type,null as member_name, null as card_level, null as card_type ";
                    strsql += ",null as maxtimes,null as max_times,null as dead_time ";
                    strsql += "FROM t_Room tr ,t_Desk_Type tdt where  tr.state='2' and tdt.type=tr.desk_type and tr.symbol=tdt.symbol and tr.symbol='" + symbol + "'";
                    strsql += " order by tr.id";
                    break;
            }
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 得到桌位类别
        /// </summary>
        /// <returns></returns>
        public DataSet getDeskTypeList()
        {
            string strsql = "select Descripte from t_Desk_Type where symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 通过桌位类别名称获取桌位类型编号
        /// </summary>
        /// <returns></returns>
        public string getDescripteByDeskType(string type)
        {
            // Maps a type key to its description in t_Desk_Type for the current symbol.
            string strsql = "select Descripte from t_Desk_Type where type='" + type + "' and symbol='" + symbol + "'";
            return DBO.getInstance().GetExcuteScalar(strsql);
        }

        /// <summary>
        /// 得到所有桌位的简单信息
        /// </summary>
        /// <returns></returns>
        public DataSet getDeskList()
        {
            // Inner joins on the image, state and type tables drop any room whose image_index,
            // state or desk_type has no row there for the same symbol. Results are in room id
            // order.
            string strsql = "select tr.desk_no,tdt.Descripte as desk_type,ti.image_type,tr.light_no,td.Descripte FROM t_Room tr , t_Image_Type ti,t_Desk_state td ,t_Desk_Type tdt where tr.image_index=ti.image_index and td.state=tr.state and tdt.type=tr.desk_type and tr.symbol=ti.symbol and ti.symbol=td.symbol and td.symbol=tdt.symbol and tr.symbol='" + symbol + "' order by tr.id";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 判断桌位是否存在
        /// </summary>
        /// <param name="deskNo"></param>
        /// <returns></returns>
        public bool deskIsExist(string deskNo)
        {
            string strsql = "select * from t_Room where desk_no='" + deskNo + "' and symbol='" + symbol + "'";
            bool b = DBO.getInstance().GetExcuteRead(strsql);
            return b;
        }

        /// <summary>
        /// 生成退台报表
        /// </summary>
        /// <param name="dtStart"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public DataTable getCheckOutRecord(DateTime dtStart, DateTime dtEnd, string card_no, ComboBoxEx combo)
        {
            string strSql = "";
            // flag switches on the End_time range filter. When it is set, the grouped query is
            // wrapped in select * from ( ... ) as temp_table so the range can test the aggregated
            // end time. The opening text here and the closing parenthesis added at the filter step
            // must stay paired.
            bool flag = (dtStart != DateTime.Now && dtEnd != DateTime.Now);
            if (flag)
            {//查询日期过滤
                strSql = "select * from (";
            }
            if (IsAccess)
            {
                // Rows are grouped per ticket, so a ticket with several t_play rows (desk changes
                // or AA plays) becomes one report line. max() picks a single card, deduction and
                // deposit value, with a null Deduct_from_card turned into empty text first.
                strSql += "select tp.small_ticket_no,max(card_no) as card_no,max(iif(isnull(tp.Deduct_from_card),'',tp.Deduct_from_card)) as Deduct_from_card,max(deposit) as deposit,";
            }
            else
                strSql += "select tp.small_ticket_no,max(card_no) as card_no,max(isnull(tp.Deduct_from_card,'')) as Deduct_from_card,max(deposit) as deposit,";

            // Site name comes from a correlated subquery on tp.symbol, which is one of the
            // grouping columns.
            strSql += "(select site_name from t_site where id=tp.symbol) as site_name, ";
            if (IsAccess)
            {
                // The desk label comes from the ticket's latest-ending row and joins its AA number
                // as desk-AA, e.g. desk 5 with AA 2 gives 5-2. With an empty or null AA_no the
                // condition is not true, so the plain desk number is used.
                strSql += "(select IIF(tpi.AA_no <>'',tpi.Desk_no+'-'+tpi.AA_no,tpi.Desk_no) as Desk_no ";
            }
            else
                strSql += "(select (case when tpi.AA_no <>'' then tpi.Desk_no+'-'+tpi.AA_no else tpi.Desk_no end) as Desk_no ";

            strSql += "from t_play tpi where tpi.small_ticket_no=tp.small_ticket_no and tpi.end_time=(select max(end_time) from t_play where small_ticket_no=tpi.small_ticket_no)) as Desk_no";
            // Earliest start, latest end and largest real_cash across the ticket's rows stand for
            // the whole ticket.
            strSql += ",min(tp.start_time) as start_time,";
            strSql += "max(tp.end_time) as end_time,";
            strSql += "max(tp.real_cash) as real_cash,";
            strSql += "te.emp_name  from t_play tp,t_emp te  ";
            if (IsAccess)
            {
                strSql += "where cint(tp.end_emp_id)=te.id ";
            }
            else
                strSql += "where tp.end_emp_id=te.id ";

            // Rows with no end_emp_id are left out, so only rows with a recorded closing employee
            // reach the report.
            strSql += "and tp.end_emp_id is not null ";
            // A given card_no limits the report to that card. Without one, and only when a site
            // combo is passed, rows with card '-1' are dropped.
            if (card_no != string.Empty)
            {
                strSql += " AND tp.Card_no='" + card_no + "'";
            }
            else
            {
                if (combo!=null)
                {
                    strSql += " and tp.card_no<>'-1'";
                }
            }
            

            // With a combo, index 0 (the 全部 row of GetSiteList) adds no site filter and any other
            // index is used directly as the symbol value. That picks the right site only while
            // site ids run 1, 2, 3 in list order; without a combo the session symbol is used.
            if (combo != null)
            {
                if (combo.SelectedIndex > 0)
                    strSql += " and tp.symbol='" + combo.SelectedIndex + "' ";
            }
            else
            {
                strSql += " and tp.symbol='" + symbol + "' ";
            }

            // Grouping also by employee and symbol gives separate lines if one ticket number
            // appears under two sites or two closing employees.
            strSql += " and tp.symbol=te.symbol group by tp.small_ticket_no,te.emp_name,tp.symbol";

            if (flag)
            {
                if (IsAccess)
                {
                    // Access gets #date# literals compared through cdate, the other dialect quoted
                    // text. Both use DateTime's default ToString, so the database must read the
                    // current culture's date format. Both bounds are exclusive.
                    strSql += ") as temp_table where cdate(End_time)>#" + dtStart + "# ";
                    strSql += " and cdate(End_time)<#" + dtEnd + "# ";
                }
                else
                {
                    strSql += ") as temp_table where End_time>'" + dtStart + "' ";
                    strSql += " and End_time<'" + dtEnd + "' ";
                }
            }
            // Newest checkouts first; End_time here is the grouped max(tp.end_time) alias.
            strSql += " order by End_time desc";

            DataTable ds = DBO.getInstance().GetReturnDataTable(strSql);
            return ds;
        }

        /// <summary>
        /// 判断灯号是否存在
        /// </summary>
        /// <param name="lightNo"></param>
        /// <returns></returns>
        public bool lightNoExist(string lightNo)
        {
            string strsql = "select * from t_Room where light_no='" + lightNo + "' and symbol='" + symbol + "'";
            bool b = DBO.getInstance().GetExcuteRead(strsql);
            return b;
        }

        /// <summary>
        /// 添加桌位功能
        /// </summary>
        /// <param name="strPara"></param>
        public void addDeskFunc(string[] strPara)
        {
            string strsql = "";
            // strPara is desk number, type, light number and image index. New desks start in state
            // '2', the value getAllDesk lists as idle and deskIsUsing treats as free.
            strsql = "insert into t_Room (Desk_no,desk_type,light_no,image_index,state,symbol) values ('" + strPara[0] + "', '" + strPara[1] + "','" + strPara[2] + "','" + strPara[3] + "','2','" + symbol + "')";
            DBO.getInstance().GetExcuteSqlStr(strsql);

            // Clears any backup of this desk number left in t_room_del by an earlier
            // deleteDeskFunc, so re-adding a removed desk leaves no stale copy.
            strsql = "delete from t_room_del where desk_no='" + strPara[0] + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 添加桌位类别
        /// </summary>
        /// <param name="descripte"></param>
        public string[] addDeskType(string descripte)
        {
            string[] str = new string[2];
            string Type;
            // Returns {type key, flag}. The flag is "0" when the description already exists and
            // its type is reused, and "1" when a new type was created together with default
            // prices.
            string strsql = "select type from t_Desk_Type where Descripte='" + descripte + "' and symbol='" + symbol + "'";
            if (DBO.getInstance().GetExcuteRead(strsql))
            {
                // Runs the same select a second time to fetch the type value the read has just
                // confirmed.
                str[0] = DBO.getInstance().GetExcuteScalar(strsql);
                str[1] = "0";
            }
            else
            {

                if (IsAccess)
                {
                    // Next key is the site's highest numeric type plus one, or 1 when the site has
                    // none, e.g. types 1, 2 and 5 give 6. The Access form converts with CInt first
                    // so text keys compare as numbers.
                    strsql = "select IIF(max(CInt(type)) is null,0,max(CInt(type)))+1 from t_Desk_Type where symbol='" + symbol + "'";
                }
                else
                {
                    strsql = "select isnull(max(type),0)+1 from t_Desk_Type where symbol='" + symbol + "'";
                }
                Type = DBO.getInstance().GetExcuteScalar(strsql).ToString();

                // Positional insert, so t_Desk_Type's columns must be type, description and symbol
                // in that order.
                strsql = "insert into t_Desk_Type values('" + Type + "','" + descripte + "','" + symbol + "')";
                DBO.getInstance().GetExcuteSqlStr(strsql);

                // Drops any backup of the same key left in t_desk_type_del, so a reused number
                // carries no stale backup.
                strsql = "delete from t_desk_type_del where type='" + Type + "' and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);

                // Seeds one t_price row so the new type can be billed at once. Time_unit '0' makes
                // getFareBetweenTwoTimeInOneDay bill by the second, Time_unit_valid '0' gives no
                // free minutes, and the per-game price is 10.
                strsql = "insert into t_price(Desk_type,Time_unit,Time_unit_valid,price_per_game,default_start_method,default_alert_money,default_alert_time,Default_time_method,Default_money_method,Default_Checkout_method,symbol) values (";
                strsql += "'" + Type + "',";
                strsql += "'0','0','10','0','0.00','0','1','0','0','" + symbol + "')";
                DBO.getInstance().GetExcuteSqlStr(strsql);

                // Seeds one all-day band from 00:00 to 23:59 at 20.00 in each weekday column and
                // the festival column. Without a band getFareBetweenTwoTimeInOneDay finds nothing
                // to charge.
                strsql = "insert into t_price_detail values(";
                strsql += "'" + Type + "',";
                strsql += "'第1时段',";
                strsql += "'00:00',";
                strsql += "'23:59',";
                strsql += "'20.00',";
                strsql += "'20.00',";
                strsql += "'20.00',";
                strsql += "'20.00',";
                strsql += "'20.00',";
                strsql += "'20.00',";
                strsql += "'20.00',";
                strsql += "'20.00','" + symbol + "')";
                DBO.getInstance().GetExcuteSqlStr(strsql);

                str[0] = Type;
                str[1] = "1";
            }

            return str;
        }

        /// <summary>
        /// 修改桌位功能
        /// </summary>
        /// <param name="strPara"></param>
        public string modifyDeskFrun(string[] strPara, string deskNo)
        {
            // strPara is new number, type, light and image; deskNo is the current number. Returns
            // "1" when another desk of the site already has the new number, and "0" after
            // updating.
            string strsql = "";
            string deskTypeNo;

            // desk_no<>deskNo excludes the desk being edited, so keeping its current number is
            // never reported as a clash.
            strsql = "select * from t_Room where desk_no<>'" + deskNo + "' and desk_no='" + strPara[0] + "' and symbol='" + symbol + "'";
            if (DBO.getInstance().GetExcuteRead(strsql))
            {
                return "1";
            }
            else
            {
                // The old type is read before the update so it can be checked for orphaning once
                // the room has moved to its new type.
                strsql = "select desk_type from t_room where desk_no='" + deskNo + "' and symbol='" + symbol + "'";
                deskTypeNo = DBO.getInstance().GetExcuteScalar(strsql);

                strsql = "update t_Room set desk_no='" + strPara[0] + "',desk_type='" + strPara[1] + "',light_no='" + strPara[2] + "',image_index='" + strPara[3] + "' where desk_no='" + deskNo + "' and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);

                // If this room was the last one of the old type, that type and its prices are
                // removed. When the type is unchanged the room still uses it and nothing is
                // deleted.
                Delete_Unuse_DeskType_Record(deskTypeNo);

                return "0";
            }
        }

        /// <summary>
        /// 删除桌位的功能
        /// </summary>
        /// <param name="deskNo"></param>
        public void deleteDeskFunc(string deskNo)
        {
            string strsql = "";
            string deskTypeNo;

            strsql = "select desk_type from t_room where desk_no='" + deskNo + "' and symbol='" + symbol + "'";
            // Type is read before the room disappears, because afterwards there is no row left to
            // ask.
            deskTypeNo = DBO.getInstance().GetExcuteScalar(strsql);

            // Backs the room up into t_room_del first; addDeskFunc later removes the backup if the
            // same number is added again.
            strsql = "insert into t_room_del select * from t_Room where desk_no='" + deskNo + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);

            strsql = "delete from t_Room where desk_no='" + deskNo + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);

            // Removes the desk's type and prices if no other room of the site uses that type.
            Delete_Unuse_DeskType_Record(deskTypeNo);
        }

        /// <summary>
        /// 删除无用桌台组类别
        /// </summary>
        /// <param name="desk_type"></param>
        /// <returns></returns>
        public bool Delete_Unuse_DeskType_Record(String desk_type)
        {
            // Acts only when no room of this site still uses the type. It copies the type into
            // t_desk_type_del, then deletes the type, its t_price row and its t_price_detail rows;
            // the price rows get no backup. The result is true on both paths.
            string strsql = "select * from t_room where desk_type='" + desk_type + "' and symbol='" + symbol + "'";
            if (!DBO.getInstance().GetExcuteRead(strsql))
            {
                strsql = "insert into t_desk_type_del select * from t_desk_type where type ='" + desk_type + "' and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);

                strsql = "delete from t_desk_type where type ='" + desk_type + "' and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);

                strsql = "delete from t_price where desk_type ='" + desk_type + "' and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);

                strsql = "delete from t_price_detail where desk_type ='" + desk_type + "' and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);
            }

            return true;
        }

        /// <summary>
        /// 获取单个桌位的功能
        /// </summary>
        /// <param name="deskNo"></param>
        public DataSet getSingleDeskFunc(string deskNo)
        {
            string strsql = "select tr.*,tdp.Descripte from t_Room tr,t_Desk_Type tdp where tr.desk_no='" + deskNo + "' and tdp.type=tr.desk_type and tr.symbol=tdp.symbol and tr.symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 判断桌位状态
        /// </summary>
        /// <param name="deskNo"></param>
        /// <returns></returns>
        public bool deskIsUsing(string deskNo)
        {
            string strsql = "select state from t_Room where desk_no='" + deskNo + "' and symbol='" + symbol + "'";
            // Any state other than '2' counts as in use, including '0' (open) and '1' (paused).
            // For an unknown desk the scalar is not "2" either, so it reports true.
            string state = DBO.getInstance().GetExcuteScalar(strsql);
            if (state != "2")
                return true;
            else
                return false;
        }

        /// <summary>
        /// 获取会员类别
        /// </summary>
        /// <returns></returns>
        public DataSet getCardLevelList()
        {
            // Parses symbol as the site id, so this overload keeps only levels whose create_site
            // is the current site.
            return getCardLevelList(Int32.Parse(symbol));
        }
        public DataSet getCardLevelList(Int32 aSiteId)
        {
            // name<>'' hides levels with an empty name; the create_site id is shown as that site's
            // name through a subquery.
            string strsql = "select Card_level,name,Desk_rebate,Good_rebate,Waiter_rebate,Hire_rebate,(select site_name from t_site where id=t_Card_Level.create_site) as create_site from t_Card_Level where name<>'' and symbol='" + symbol + "'";
            // A positive aSiteId keeps only levels created by that site. Zero or below lists every
            // level of the current symbol.
            if (aSiteId > 0)
            {
                strsql += " and create_site='" + aSiteId + "'";
            }
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 添加会员类别
        /// </summary>
        /// <param name="strPara"></param>
        public bool addCardLevle(string[] strPara)
        {
            string strsql = "";
            // The name check has no symbol filter, so a level name is unique across all sites.
            // This matches addCardLevle inserting the level under every symbol.
            strsql = "select * from t_card_level where name='" + strPara[0] + "'";
            if (DBO.getInstance().GetExcuteRead(strsql))
            {
                return false;
            }
            else
            {
                // New level number is the maximum over all sites plus one, e.g. levels 1 to 4 give
                // 5. With no levels at all, max is null, the cell is DBNull and strCardLevel
                // becomes an empty string.
                strsql = "select max(card_level)+1 from t_card_level";

                DataTable dt = DBO.getInstance().GetReturnDataTable(strsql);

                string strCardLevel = dt.Rows[0][0].ToString();

                strsql = "insert into t_Card_Level (";
                strsql += "create_site,";
                strsql += "card_level,";
                strsql += "Name,";
                strsql += "Desk_rebate,";
                strsql += "Good_rebate,";
                strsql += "Waiter_rebate,";
                strsql += "Hire_rebate,";
                strsql += "Upgrade_money,";
                strsql += "Rebate_desk_fare,";
                strsql += "Rebate_good_fare,";
                strsql += "Rebate_waiter_fare,";
                strsql += "Rebate_hire_fare,";
                strsql += "Upgrade_time,";
                strsql += "canUpgrade,";
                strsql += "symbol) values (";
                // create_site records the creating site. The statement stops before the symbol
                // value so the loop below can append a different one each time.
                strsql += "'" + symbol + "',";
                // strPara: 0 name, 1 to 4 desk/good/waiter/hire rebates, 5 upgrade money, 6 to 9
                // rebate fare flags, 10 upgrade time, 11 canUpgrade. updateCardLevel expects the
                // same order.
                strsql += "'" + strCardLevel + "',";
                strsql += "'" + strPara[0] + "',";
                strsql += "'" + strPara[1] + "',";
                strsql += "'" + strPara[2] + "',";
                strsql += "'" + strPara[3] + "',";
                strsql += "'" + strPara[4] + "',";
                strsql += "'" + strPara[5] + "',";
                strsql += "'" + strPara[6] + "',";
                strsql += "'" + strPara[7] + "',";
                strsql += "'" + strPara[8] + "',";
                strsql += "'" + strPara[9] + "',";
                strsql += "'" + strPara[10] + "',";
                strsql += "'" + strPara[11] + "'";

                // Inserts one copy of the level for each symbol found in t_param_setting, all with
                // the same level number. Every site can then join its cards to the level under its
                // own symbol.
                string[] RelativeSymbols = GetSymbols();
                for (int i = 0; i < RelativeSymbols.Length; i++)
                {
                    string sqlStr = strsql + ",'" + RelativeSymbols[i] + "')";
                    DBO.getInstance().GetExcuteSqlStr(sqlStr);
                }

                // Removes any backup of this level number left by deleteCardLevel. Under Access
                // the key is compared through CStr to match the text value built above.
                strsql = "delete from t_Card_Level_Del where card_level='" + strCardLevel + "'";
                if (IsAccess)
                {
                    strsql = "delete from t_Card_Level_Del where CStr(card_level)='" + strCardLevel + "'";
                }
                DBO.getInstance().GetExcuteSqlStr(strsql);

                return true;
            }
        }

        /// <summary>
        /// Puts a synthetic row (id '0', 全部) ahead of the real sites. distinct reduces it to one
        /// row however many sites exist, and the union is sorted by id.
        /// </summary>
        public DataTable GetSiteList
        {
            get
            {
                string sql = "select distinct  '0' as id, '全部' as site_name from t_site "
                    + "union select id,site_name from t_site order by id";
                DataTable mydt = DBO.getInstance().GetReturnDataTable(sql);
                return mydt;
            }
        }

        public void bindSiteList(ComboBoxEx combo)
        {
            // Selects the combo row whose position equals the numeric symbol. That is the right
            // site only while real sites have ids 1..n in order after the 全部 row.
            bindSiteList(combo, Int32.Parse(symbol));
        }

        public void bindSiteList(ComboBoxEx combo, Int32 _index)
        {
            // DataSource is set before SelectedIndex because the index refers to rows of the bound
            // table.
            combo.DataSource = this.GetSiteList;
            combo.DisplayMember = "site_name";
            combo.SelectedIndex = _index;
        }

        /// <summary>
        /// 修改会员类别
        /// </summary>
        /// <param name="strPara"></param>
        public void updateCardLevel(string[] strPara)
        {
            string strsql = "";

            // Rows are matched by Name with no symbol filter, which updates every site's copy made
            // by addCardLevle. strPara has addCardLevle's order, with strPara[0] only used as the
            // key.
            strsql = "update t_Card_Level set Desk_rebate='" + strPara[1] + "',";
            strsql += "Good_rebate='" + strPara[2] + "',";
            strsql += "Waiter_rebate='" + strPara[3] + "',";
            strsql += "Hire_rebate='" + strPara[4] + "',";
            strsql += "Upgrade_money='" + strPara[5] + "',";
            strsql += "Rebate_desk_fare='" + strPara[6] + "',";
            strsql += "Rebate_good_fare='" + strPara[7] + "',";
            strsql += "Rebate_waiter_fare='" + strPara[8] + "',";
            strsql += "Rebate_hire_fare='" + strPara[9] + "',";
            strsql += "canUpgrade='" + strPara[11] + "',";
            strsql += "Upgrade_time='" + strPara[10] + "'";
            strsql += " where Name='" + strPara[0] + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 删除会员类别
        /// </summary>
        /// <param name="cardLevel"></param>
        public bool deleteCardLevel(string cardLevel)
        {

            //判断是否有会员持有该类型的会员证
            string strsql = "select * from t_Card where card_level='" + cardLevel + "'";
            // Refuses while any card of any site still holds the level. card_level is placed
            // unquoted in the backup and delete below, so it must be numeric text.
            if (DBO.getInstance().GetExcuteRead(strsql))
            {
                return false;
            }
            else
            {
                //备份							
                strsql = "insert into t_Card_Level_Del select * from t_Card_Level where card_level=" + cardLevel;
                // Copies every site's rows of the level to t_Card_Level_Del before deleting them;
                // addCardLevle clears this backup if the number is reused.
                DBO.getInstance().GetExcuteSqlStr(strsql);

                //移除
                strsql = "delete from t_Card_Level where card_level=" + cardLevel;
                DBO.getInstance().GetExcuteSqlStr(strsql);
            }
            return true;
        }

        /// <summary>
        /// 获取会员卡类型信息
        /// </summary>
        /// <param name="card_level"></param>
        /// <returns></returns>
        public DataSet getSingleCardTypeRecord(string card_level)
        {
            string strsql = "select * from t_Card_Level ";
            if (IsAccess)
            {
                // Under Access the stored level goes through CStr so it can be compared with the
                // quoted text key.
                strsql += "where CStr(card_level)='" + card_level + "' and symbol='" + symbol + "'";
            }
            else
                strsql += "where card_level='" + card_level + "' and symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 得到所有会员信息清单
        /// </summary>
        /// <returns></returns>
        public DataSet getCardList()
        {
            // Lists cards of all sites with no symbol filter. Issuers come from t_emp united with
            // t_emp_del so a deleted employee's cards still show a name; card '-1' is left out.
            string strsql = "select tc.card_code,tc.card_no,tc.Member_name,tc.balance,tc.score,tc.Send_time,tc.dead_time,tc.birthday,tc.MaxTimes,tc.Max_times,tc.State,tcl.name,te.emp_name,tct.Descripte as cardType ";
            strsql += " from t_Card tc,t_Card_Level tcl,(select * from t_emp union select * from t_emp_del) te,t_Card_type tct ";
            strsql += "where tc.Card_level=CStr(tcl.Card_level) and tc.emp_id=CStr(te.id) and card_no<>'-1' and tct.Card_type=tc.Card_type ";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 根据会员级别名字获取级别编号
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string getCardLevelByName(string name)
        {
            string strsql = "select Card_level from t_Card_Level where name='" + name + "' and symbol='" + symbol + "'";
            return DBO.getInstance().GetExcuteScalar(strsql);
        }

        /// <summary>
        /// 新增会员卡			
        /// </summary>
        /// <param name="strPara"></param>
        public bool addCardInfo(string[] strPara)
        {
            string strsql = "";

            // Rejects the new card if its number or code matches any existing number or code, in
            // either direction and across all sites. For example, new number 100 clashes with an
            // existing card whose code is 100.
            strsql = "select card_no from t_Card where (card_no='" + strPara[0] + "' or card_code='" + strPara[13] + "' or card_no='" + strPara[13] + "' or card_code='" + strPara[0] + "')";

            if (DBO.getInstance().GetExcuteRead(strsql) == true) return false;

            // strPara: 0 number, 1 level, 2 name, 3 phone, 4 id number, 5 birthday, 6 password, 7
            // issuing employee, 8 card type, 9 send time, 10 dead time, 11 MaxTimes, 12 Max_times,
            // 13 code, 14 opening balance.
            strsql = "insert into t_Card (";
            strsql += " create_site,Balance,Score,Sum_desk_fare,Sum_good_fare,Sum_hire_fare,Sum_waiter_fare,Sum_play_time,Card_no,Card_level,Member_name,Phone,Id_card_no,Birthday,[Password],Emp_id,Card_type,Send_time,Dead_time,MaxTimes,Max_times,Card_code,state";
            strsql += " ,Create_time,symbol) values (";
            strsql += "'" + symbol + "',";
            // Opening balance is strPara[14]; score and the five running totals start at zero.
            strsql += "'" + strPara[14] + "',";
            strsql += "'0',";
            strsql += "'0.00',";
            strsql += "'0.00',";
            strsql += "'0.00',";
            strsql += "'0.00',";
            strsql += "'0',";
            strsql += "'" + strPara[0] + "',";
            strsql += "'" + strPara[1] + "',";
            strsql += "'" + strPara[2] + "',";
            strsql += "'" + strPara[3] + "',";
            strsql += "'" + strPara[4] + "',";
            strsql += "'" + strPara[5] + "',";
            strsql += "'" + strPara[6] + "',";
            strsql += "'" + strPara[7] + "',";
            strsql += "'" + strPara[8] + "',";
            strsql += "'" + strPara[9] + "',";
            // An empty dead time is stored as SQL null rather than empty text.
            if (strPara[10] == "")
            {
                strsql += "null,";
            }
            else
            {
                strsql += "'" + strPara[10] + "',";
            }
            strsql += "'" + strPara[11] + "',";
            strsql += "'" + strPara[12] + "',";
            strsql += "'" + strPara[13] + "',";
            // New cards start in state '1'. CheckCardOverdue treats '2' as expired and
            // CheckCardLossCancel treats '0' as lost or cancelled.
            strsql += "'1',";
            // Create_time is written with DateTime's default ToString, so the stored text follows
            // the current culture.
            strsql += "'" + DateTime.Now.ToString() + "',";

            // As with card levels, one copy of the card is inserted per symbol, each with the same
            // number and code.
            string[] RelativeSymbols = GetSymbols();
            for (int i = 0; i < RelativeSymbols.Length; i++)
            {
                string sqlStr = strsql + " '" + RelativeSymbols[i] + "')";
                DBO.getInstance().GetExcuteSqlStr(sqlStr);
            }

            // The backup cleanup matches the card number with no symbol filter.
            string deltString = "delete from t_card_Del where card_no='" + strPara[0] + "'";
            DBO.getInstance().GetExcuteSqlStr(deltString);

            return true;
        }

        /// <summary>
        /// 修改会员卡信息
        /// </summary>
        /// <param name="strPara"></param>
        public bool updateCardInfo(string[] strPara, string cardNo)
        {
            string strsql = "";
            // strPara: 0 new number, 1 level, 2 name, 3 phone, 4 id, 5 birthday, 6 password, 7
            // code, 8 send time, 9 dead time. Collisions are checked only when the number changes,
            // excluding the card itself.
            if (cardNo != strPara[0])
            {
                strsql = "select * from t_Card where card_no<>'" + cardNo + "' and (card_no='" + strPara[0] + "' or card_code='" + strPara[0] + "' or card_no='" + strPara[7] + "' or card_code='" + strPara[7] + "')";
                if (DBO.getInstance().GetExcuteRead(strsql))
                    return false;
            }

            strsql = "update t_Card set ";
            strsql += " card_code='" + strPara[7] + "',";
            strsql += " card_no='" + strPara[0] + "',";
            strsql += " Card_level='" + strPara[1] + "',";
            strsql += " Member_name='" + strPara[2] + "',";
            strsql += " Phone='" + strPara[3] + "',";
            strsql += " Id_card_no='" + strPara[4] + "',";
            strsql += " Birthday='" + strPara[5] + "',";
            // Under Access an empty send or dead time leaves that column unchanged. The other
            // dialect always writes both, empty strings included.
            if (IsAccess)
            {
                if (strPara[8] != "")
                {
                    strsql += " Send_time=#" + strPara[8] + "#,";
                }
                if (strPara[9] != "")
                {
                    strsql += " Dead_time=#" + strPara[9] + "#,";
                }
            }
            else
            {
                strsql += " Send_time='" + strPara[8] + "',";
                strsql += " Dead_time='" + strPara[9] + "',";
            }
            strsql += " [Password]='" + strPara[6] + "'";
            // Matched by the current number with no symbol filter, so every site's copy of the
            // card is updated together.
            strsql += " where card_no='" + cardNo + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);

            // A dead time later than today revives an expired card, turning state '2' into '1'.
            // Today is taken as midnight by formatting the current date as yyyy-MM-dd and parsing
            // it back, so a dead time of today does not count.
            if (strPara[9] != "" && DateTime.Parse(strPara[9]) > DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd")))
            {
                // Uses the new number, strPara[0], because the update above has already renamed
                // the card.
                string strState = "select state from t_card where card_no='" + strPara[0] + "'";
                if (DBO.getInstance().GetExcuteScalar(strState) == "2")
                {
                    string UpdateState = "update t_card set state='1' where card_no='" + strPara[0] + "'";
                    DBO.getInstance().GetExcuteSqlStr(UpdateState);
                }
            }
            return true;
        }

        /// <summary>
        /// 判断会员卡号是否已经存在
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        private bool cardNoExist(string cardNo)
        {
            // True when a card with this number exists under the current symbol.
            string strsql = "select * from t_Card where card_no='" + cardNo + "' and symbol='" + symbol + "'";
            if (DBO.getInstance().GetExcuteRead(strsql))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 通过会员卡号得到会员信息
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        public DataSet getMemberInfoByCardNo(string aPara, string type)
        {
            string strsql = "";
            // type "1" looks the card up by card_code and "2" by card_no; any other type leaves
            // strsql empty. The value is escaped with quoteSqlText, and card '-1' never matches.
            if (type == "1")
            {
                // Issuer names come from t_emp united with t_emp_del, and the site name from
                // create_site, so cards issued by a deleted employee or another site still
                // resolve.
                strsql = "select (select site_name from t_site where id=tc.create_site) as site_name,tc.*, tcl.name,te.emp_name from t_Card tc,(select * from t_emp union select * from t_emp_del) te,t_Card_Level tcl ";
                if (IsAccess)
                    strsql += "where CStr(tc.card_level)=CStr(tcl.card_level)  and CStr(tc.emp_id)=CStr(te.id) and tc.card_code='" + quoteSqlText(aPara) + "' and tc.Card_no<>'-1' and tc.symbol=tcl.symbol and tc.symbol='" + symbol + "'";
                else
                    strsql += "where tc.card_level=tcl.card_level  and tc.emp_id=te.id and tc.card_code='" + quoteSqlText(aPara) + "' and tc.Card_no<>'-1' and tc.symbol=tcl.symbol and tc.symbol='" + symbol + "'";
            }
            else if (type == "2")
            {
                strsql = "select (select site_name from t_site where id=tc.create_site) as site_name,tc.*, tcl.name,te.emp_name from t_Card tc,(select * from t_emp union select * from t_emp_del) te,t_Card_Level tcl ";
                if (IsAccess)
                    strsql += "where CStr(tc.card_level)=CStr(tcl.card_level)  and CStr(tc.emp_id)=CStr(te.id) and tc.card_no='" + quoteSqlText(aPara) + "' and tc.Card_no<>'-1' and tc.symbol=tcl.symbol and tc.symbol='" + symbol + "'";
                else
                    strsql += "where tc.card_level=tcl.card_level  and tc.emp_id=te.id and tc.card_no='" + quoteSqlText(aPara) + "' and tc.Card_no<>'-1' and tc.symbol=tcl.symbol and tc.symbol='" + symbol + "'";
            }
            return DBO.getInstance().GetReturnDataSet(strsql);
        }


        /// <summary>
        /// 添加一定范围内的会员证
        /// </summary>
        /// <param name="beginNo"></param>
        /// <param name="endNo"></param>
        /// <param name="cardLevel"></param>
        /// <param name="emp_id"></param>
        /// <returns></returns>
        public decimal addRangeCard(decimal beginNo, decimal endNo, string cardLevel, string card_type, string emp_id)
        {
            // Issues one card per step from beginNo to endNo inclusive, using the number as both
            // card number and code, with balance 0.00. Returns how many were inserted; collisions
            // are skipped, so 100 to 104 with 102 taken returns 4.
            decimal addCount = 0;
            // Today as yyyy-MM-dd is used for both send time and dead time of every card in the
            // range.
            string str = DateTime.Now.ToString("yyyy-MM-dd");
            string str2 = DateTime.Now.ToString("yyyy-MM-dd");

            // The number text keeps beginNo's decimal scale: beginNo 100.0 yields "100.0", "101.0"
            // and so on, while 100 yields "100", "101".
            for (decimal i = beginNo; i <= endNo; i++)
            {
                if (card_type == "1")
                {
                    // Laid out as addCardInfo expects: index 13 is the code (same as the number)
                    // and index 14 the balance.
                    string[] strPara = new string[] { i.ToString(), cardLevel, "", "", "", "", "", emp_id, card_type, str, str2, "0", "0", i.ToString(), "0.00" };
                    if (addCardInfo(strPara))
                    {
                        addCount++;
                    }
                }
                else
                {
                    string[] strPara = new string[] { i.ToString(), cardLevel, "", "", "", "", "", emp_id, card_type, str, str2, "0", "0", i.ToString(), "0.00" };
                    if (addCardInfo(strPara))
                    {
                        addCount++;
                    }
                }
            }
            return addCount;
        }

        /// <summary>
        /// 获取会员卡充值历史记录
        /// </summary>
        /// <returns></returns>
        public DataSet getStoreMoneyHistory(string cardNo)
        {
            // Top-ups of the current site joined to the employee who made them. An empty cardNo
            // returns every top-up of the site.
            string strsql = "select tsm.*,te.Emp_name from t_Store_Money tsm,t_Emp te ";
            if (IsAccess)
            {
                strsql += "where tsm.Emp_id=CStr(te.id) and tsm.symbol=te.symbol and te.symbol='" + symbol + "'";
            }
            else
                strsql += "where tsm.Emp_id=te.id and tsm.symbol=te.symbol and te.symbol='" + symbol + "'";

            if (cardNo != "")
            {
                strsql += " and tsm.Card_no='" + cardNo + "'";
            }
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 得到积分设置
        /// </summary>
        /// <returns></returns>
        public DataSet getScoreSetting()
        {
            string strsql = "select * from t_Setting_Score where symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 设置积分设置			
        /// </summary>
        /// <param name="strPara"></param>
        public void setScoreSetting(string[] strPara)
        {
            // Replaces rather than updates: the site's row is deleted and one new row inserted.
            // getAddScoreByStoreMoney then reads it as row 0.
            string strsql = "DELETE FROM t_Setting_Score where symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            // strPara order: store money, store money score, fare money, fare money score, then
            // the desk, good, hire, waiter and combine flags.
            strsql = "insert into t_setting_score  (store_money,store_money_score,fare_money,fare_money_score,DeskFare,GoodFare,HireFare,WaiterFare,CombineFare,symbol) values(";
            strsql += "'" + strPara[0] + "',";
            strsql += "'" + strPara[1] + "',";
            strsql += "'" + strPara[2] + "',";
            strsql += "'" + strPara[3] + "',";
            strsql += "'" + strPara[4] + "',";
            strsql += "'" + strPara[5] + "',";
            strsql += "'" + strPara[6] + "',";
            strsql += "'" + strPara[7] + "',";
            strsql += "'" + strPara[8] + "',";
            strsql += "'" + symbol + "')";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 充值			
        /// </summary>
        /// <param name="strPara"></param>
        public string[] addMoney(string[] strPara)
        {
            // strPara: 0 card number, 1 top-up time, 2 original amount, 3 amount actually paid, 4
            // employee. The bonus score is computed from the original amount, while the balance
            // grows by the paid amount.
            string addScore = getAddScoreByStoreMoney(strPara[2]);
            string strsql = "";

            strsql += "insert into t_Store_Money(card_no,store_time,orignal_cash,real_cash,add_score,emp_id,symbol) values(";
            strsql += " '" + strPara[0] + "',";
            strsql += " '" + strPara[1] + "',";
            strsql += " '" + strPara[2] + "',";
            strsql += " '" + strPara[3] + "',";
            strsql += "'" + addScore + "',";
            strsql += " '" + strPara[4] + "','";
            strsql += symbol + "')";
            DBO.getInstance().GetExcuteSqlStr(strsql);

            // Score and balance are read, summed in code and written back, e.g. score 30 plus
            // bonus 20 gives 50, and balance 12.50 plus 100 gives 112.50, stored as "112.50".
            int score = int.Parse(getScoreByCardNo(strPara[0])) + int.Parse(addScore);
            float money = float.Parse(getBalanceByCardNo(strPara[0])) + float.Parse(strPara[3]);
            //修改会员表，修改“余额”和“积分”两个字段
            strsql = "update t_Card set Balance='" + money.ToString("#0.00") + "',Score='" + score.ToString("#0") + "' where Card_no='" + strPara[0] + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);

            // Returns {bonus just added, new total score}.
            string[] scoreAndBalance = new string[2];
            scoreAndBalance[0] = addScore;
            scoreAndBalance[1] = score.ToString();
            return scoreAndBalance;
        }

        /// <summary>
        /// 根据充值的金额计算所赠送的积分
        /// </summary>
        /// <returns></returns>
        private string getAddScoreByStoreMoney(string money)
        {
            string strsql = "select Store_money,Store_money_score from t_Setting_Score where symbol='" + symbol + "'";

            DataSet ds = DBO.getInstance().GetReturnDataSet(strsql);
            // Reads row 0 of the site's settings, so setScoreSetting must have run for this
            // symbol. Both values go through int.Parse and must be whole numbers.
            int storeMoney = int.Parse(ds.Tables["myTable"].Rows[0]["Store_money"].ToString());
            int scoreCount = int.Parse(ds.Tables["myTable"].Rows[0]["Store_money_score"].ToString());

            // A zero block size means top-ups earn no points; returning here also avoids dividing
            // by zero.
            if (storeMoney == 0)
            {
                return "0";
            }
            // Each whole block of Store_money earns Store_money_score points. With blocks of 50
            // worth 10 points, a 120 top-up gives (int)(120/50) = 2 blocks, so 20 points.
            return (((int)(double.Parse(money) / storeMoney)) * scoreCount).ToString();
        }

        /// <summary>
        /// 通过会员卡号获取会员的积分
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        private string getScoreByCardNo(string cardNo)
        {
            string strsql;
            string score;
            strsql = "select Score from t_Card where card_no='" + cardNo + "' and symbol='" + symbol + "'";
            score = DBO.getInstance().GetExcuteScalar(strsql);

            // No card, or an empty score, maps to "0" so int.Parse in addMoney succeeds.
            if (score == "")
                return "0";
            else
                return score;
        }

        /// <summary>
        /// 得到会员卡余额
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        public string getBalanceByCardNo(string cardNo)
        {
            string strsql, balance;
            strsql = "select Balance from t_Card where card_no='" + cardNo + "' and symbol='" + symbol + "'";
            balance = DBO.getInstance().GetExcuteScalar(strsql);

            // No card, or an empty balance, maps to "0" so float.Parse in addMoney succeeds.
            if (balance == "")
                return "0";
            else
                return balance;
        }

        /// <summary>
        /// 获取价格信息
        /// </summary>
        /// <returns></returns>
        public DataSet getPriceDetail()
        {
            string strsql = "";
            if (IsAccess)
            {
                // Under Access the weekday and festival columns are converted with CDbl so the
                // grid receives numbers. Bands are joined to their type description and, after the
                // symbol filter below, ordered by type and then band start.
                strsql = "select tpd.Desk_type,tpd.Time_Step,tpd.Time_start,tpd.Time_end,CDbl(tpd.Monday) as Monday,CDbl(tpd.Tuesday) as Tuesday,CDbl(tpd.Wednesday) as Wednesday,CDbl(tpd.Thursday) as Thursday,CDbl(tpd.Friday) as Friday,CDbl(tpd.Saturday) as Saturday,CDbl(tpd.Sunday) as Sunday,CDbl(tpd.Festival) as Festival,tdt.Descripte from t_Price_Detail tpd ,t_desk_type tdt where tpd.Desk_type=tdt.type";
            }
            else
                strsql = "select tpd.Desk_type,tpd.Time_Step,tpd.Time_start,tpd.Time_end,tpd.Monday as Monday,tpd.Tuesday as Tuesday,tpd.Wednesday as Wednesday,tpd.Thursday as Thursday,tpd.Friday as Friday,tpd.Saturday as Saturday,tpd.Sunday as Sunday,tpd.Festival as Festival,tdt.Descripte from t_Price_Detail tpd ,t_desk_type tdt where tpd.Desk_type=tdt.type";
            strsql += " and tpd.symbol=tdt.symbol and tpd.symbol='" + symbol + "' order by tpd.desk_type,tpd.time_start";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 获取编辑单价所需的单价信息
        /// </summary>
        /// <param name="deskType"></param>
        /// <returns></returns>
        public DataSet getPriceByDeskType(string deskType)
        {
            string strsql = "";
            strsql = "select * from t_Price where desk_type='" + deskType + "' and symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 获取单价的明细信息
        /// </summary>
        /// <param name="deskType"></param>
        /// <returns></returns>
        public DataSet getPriceDetailByDeskType(string deskType)
        {
            string strsql = "";
            strsql = "select tpd.*,tdt.Descripte from t_Price_Detail tpd ,t_desk_type tdt where tpd.Desk_type=tdt.type and tpd.desk_type='" + deskType + "' and tpd.symbol=tdt.symbol and tpd.symbol='" + symbol + "' order by time_start";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 删除单价信息
        /// </summary>
        /// <param name="deskType"></param>
        public void deletePriceByDeskType(string deskType)
        {
            // Detail rows are removed before the header row. modifyPriceDetailByDeskType and
            // modifyPriceByDeskType only insert, so editing a price means deleting here and
            // inserting again.
            string strsql1, strsql2;
            strsql1 = "delete from t_Price_Detail where Desk_type='" + deskType + "' and symbol='" + symbol + "'";
            strsql2 = "delete from t_Price where Desk_type='" + deskType + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql1);
            DBO.getInstance().GetExcuteSqlStr(strsql2);
        }

        /// <summary>
        /// 根据类别修改单价明细信息
        /// </summary>
        /// <param name="strPara"></param>
        public void modifyPriceDetailByDeskType(string[] strPara)
        {
            // Positional insert: strPara is type, band name, start, end, Monday to Sunday,
            // festival, which is the layout addDeskType seeds and getPriceDetail reads.
            string strsql = "insert into t_Price_Detail values (";
            strsql += "'" + strPara[0] + "',";
            strsql += "'" + strPara[1] + "',";
            strsql += "'" + strPara[2] + "',";
            strsql += "'" + strPara[3] + "',";
            strsql += "'" + strPara[4] + "',";
            strsql += "'" + strPara[5] + "',";
            strsql += "'" + strPara[6] + "',";
            strsql += "'" + strPara[7] + "',";
            strsql += "'" + strPara[8] + "',";
            strsql += "'" + strPara[9] + "',";
            strsql += "'" + strPara[10] + "',";
            strsql += "'" + strPara[11] + "','" + symbol + "')";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 根据桌位类型修改单价信息
        /// </summary>
        /// <param name="strPara"></param>
        public void modifyPriceByDeskType(string deskType, string Time_unit, string Price_per_game, string Time_unit_valid, string Default_start_method, string Default_alert_money, string Default_alert_time, string Default_time_method, string Default_money_method, string Default_Checkout_method)
        {
            // Inserts only. Callers clear the type's existing row first with deletePriceByDeskType
            // to keep one t_Price row per type and symbol, which get_price_per_game and
            // getDeskFareBetweenTwoTimes read as a single row.
            string strsql = "insert into t_Price (Desk_type,Time_unit,Price_per_game,Time_unit_valid, Default_start_method,Default_alert_money,Default_alert_time,Default_time_method,Default_money_method,Default_Checkout_method,symbol) values (";
            strsql += "'" + deskType + "',";
            strsql += "'" + Time_unit + "',";
            strsql += "'" + Price_per_game + "',";
            strsql += "'" + Time_unit_valid + "',";
            strsql += "'" + Default_start_method + "',";
            strsql += "'" + Default_alert_money + "',";
            strsql += "'" + Default_alert_time + "',";
            strsql += "'" + Default_time_method + "',";
            strsql += "'" + Default_money_method + "',";
            strsql += "'" + Default_Checkout_method + "',";
            strsql += "'" + symbol + "')"; ;

            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 获得未设置单价的桌台类型
        /// </summary>
        /// <returns></returns>
        public string getUndefinePriceDesk()
        {
            // Collects the distinct desk types that rooms of this site actually use.
            DataSet ds = DBO.getInstance().GetReturnDataSet("select distinct desk_type from t_Room where symbol='" + symbol + "'");
            string[] deskTypes = new string[ds.Tables["myTable"].Rows.Count];
            for (int i = 0; i < ds.Tables["myTable"].Rows.Count; i++)
            {
                deskTypes[i] = ds.Tables["myTable"].Rows[i][0].ToString();
            }
            string strsql;
            for (int i = 0; i < deskTypes.Length; i++)
            {
                strsql = "select * from t_Price where desk_type='" + deskTypes[i] + "' and symbol='" + symbol + "'";
                // Returns the first used type with no t_Price row, or "-1" when every used type
                // has a price. The order follows what the distinct query returns.
                if (!DBO.getInstance().GetExcuteRead(strsql))
                {
                    return deskTypes[i];
                }
            }
            return "-1";
        }

        /// <summary>
        /// 得到库存清单
        /// </summary>
        /// <returns></returns>
        public DataSet getGoodsList(string good_type)
        {
            // An empty good_type lists all goods of the site. IsRebate '0' shows as 否 and any
            // other value as 是; goods whose type or unit row is missing are dropped by the inner
            // joins.
            string strsql = "";
            if (IsAccess)
            {
                strsql = "select tg.Good_name,tg.Good_no,tg.Good_code,CDbl(tg.Buy_price) as Buy_price,CDbl(tg.Inner_price) as Inner_price,CDbl(tg.Outer_price) as Outer_price,IIF(tg.IsRebate='0','否','是') as IsRebate,";
            }
            else
                strsql = "select tg.Good_name,tg.Good_no,tg.Good_code,tg.Buy_price as Buy_price,tg.Inner_price as Inner_price,tg.Outer_price as Outer_price,(case when tg.IsRebate='0' then '否' else '是' end) as IsRebate,";

            strsql += "tg.IncomeAcount,tg.SaleAcount,tg.StorageAcount,tgt.Descripte as Good_type,tgu.Descripte as Good_unit ";
            strsql += "from t_Goods tg,t_Goods_Type tgt,t_Goods_Unit tgu ";
            strsql += "where tgt.type=tg.Good_type and tgu.type=tg.Good_unit and tg.symbol=tgt.symbol and tg.symbol=tgu.symbol and tg.symbol='" + symbol + "'";
            if (good_type != "")
            {
                strsql += " and tg.Good_type='" + good_type + "'";
            }
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 得到商品的种类清单
        /// </summary>
        /// <returns></returns>
        public DataSet getGoodTypeList()
        {
            string strsql = "select Type,Descripte from t_Goods_Type where symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 得到商品的单位清单
        /// </summary>
        /// <returns></returns>
        public DataSet getGoodUnitList()
        {
            string strsql = "select Type,Descripte from t_Goods_Unit where symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 添加商品种类
        /// </summary>
        /// <param name="goodType"></param>
        public string addGoodType(string goodType)
        {
            string strsql = "";
            // Returns the existing key when the description is already known for this site.
            // Otherwise a new key is made from the site's maximum plus one.
            strsql = "select Type from t_Goods_Type where Descripte='" + goodType + "' and symbol='" + symbol + "'";
            if (DBO.getInstance().GetExcuteRead(strsql))
            {
                return DBO.getInstance().GetExcuteScalar(strsql);
            }
            else
            {
                // Access converts the key with cint so text keys compare as numbers; the other
                // dialect takes max(type) directly.
                strsql = "select max(cint(type))+1 from t_Goods_Type where symbol='" + symbol + "'";

                if (!IsAccess)
                {
                    strsql = "select max(type)+1 from t_Goods_Type where symbol='" + symbol + "'";
                }
                string Type = DBO.getInstance().GetExcuteScalar(strsql).ToString();

                //没有商品种类记录时，type为空，从1开始编号
                if (Type == "")
                    Type = "1";

                // Positional insert of key, description and symbol; the following delete clears
                // any backup of the same key.
                strsql = "insert into t_Goods_Type values('" + Type + "','" + goodType + "' ,'" + symbol + "')";
                DBO.getInstance().GetExcuteSqlStr(strsql);

                strsql = "delete from t_Goods_Type_Del where type='" + Type + "' and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);

                return Type;
            }
        }

        /// <summary>
        /// 添加商品单位
        /// </summary>
        /// <param name="goodUnit"></param>
        public string addGoodUnit(string goodUnit)
        {
            string strsql = "";
            strsql = "select Type from t_Goods_Unit where Descripte='" + goodUnit + "' and symbol='" + symbol + "'";
            if (DBO.getInstance().GetExcuteRead(strsql))
            {
                return DBO.getInstance().GetExcuteScalar(strsql);
            }
            else
            {
                // Unlike addGoodType, the next unit number is taken over all sites, so units of
                // different sites never share a number.
                strsql = "select max(cint(type))+1 from t_Goods_Unit";

                if (!IsAccess)
                {
                    strsql = "select max(type)+1 from t_Goods_Unit";
                }
                // An empty scalar means no unit rows exist anywhere; the check below then starts
                // numbering at "1".
                string Type = DBO.getInstance().GetExcuteScalar(strsql);

                //没有商品单位记录时，type为空，从1开始编号
                if (Type == "")
                    Type = "1";

                strsql = "insert into t_Goods_Unit values('" + Type + "','" + goodUnit + "' ,'" + symbol + "')";
                DBO.getInstance().GetExcuteSqlStr(strsql);

                strsql = "delete from t_Goods_Unit_Del where type='" + Type + "' and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);

                return Type;
            }
        }

        /// <summary>
        /// 添加商品
        /// </summary>
        /// <param name="goodType"></param>
        public void addGood(string[] strPara)
        {
            string strsql = "";
            // strPara uses modifyGood's order: 0 name, 1 type, 2 unit, 3 buy, 4 inner, 5 outer
            // price, 6 rebate flag, 7 code, 8 number. The insert is positional, placing code and
            // number right after the name and three '0' values after the rebate flag.
            strsql = "insert into t_Goods values(";
            strsql += "'" + strPara[0] + "',";
            strsql += "'" + strPara[7] + "',";
            strsql += "'" + strPara[8] + "',";
            strsql += "'" + strPara[1] + "',";
            strsql += "'" + strPara[2] + "',";
            strsql += "'" + strPara[3] + "',";
            strsql += "'" + strPara[4] + "',";
            strsql += "'" + strPara[5] + "',";
            strsql += "'" + strPara[6] + "',";
            strsql += "'0',";
            strsql += "'0',";
            strsql += "'0','" + symbol + "')";
            DBO.getInstance().GetExcuteSqlStr(strsql);

            // Clears any backup of the same name left in t_Goods_Del by deleteGood.
            strsql = "delete from t_Goods_Del where good_name='" + strPara[0] + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 商品入库
        /// </summary>
        /// <param name="goodName"></param>
        /// <param name="acount"></param>
        public void goodIn(string goodName, string acount, string empId, string reson)
        {
            string strsql;
            DataTable dt;
            int incomeAcount;
            int storageAcount;
            strsql = "select IncomeAcount,StorageAcount from t_Goods where good_name='" + goodName + "' and symbol='" + symbol + "'";
            dt = DBO.getInstance().GetReturnDataTable(strsql);
            // Adds the quantity to both the received total and the stock, e.g. received 40 and
            // stock 12 plus 10 give 50 and 22. Row 0 is read directly, so the good must exist.
            incomeAcount = int.Parse(dt.Rows[0]["IncomeAcount"].ToString()) + int.Parse(acount);
            storageAcount = int.Parse(dt.Rows[0]["StorageAcount"].ToString()) + int.Parse(acount);

            strsql = "update t_Goods set IncomeAcount='" + incomeAcount + "',StorageAcount='" + storageAcount + "' where good_name='" + goodName + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);

            string dt2 = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Logs the receipt with a yyyy-MM-dd HH:mm:ss timestamp; positional values are name,
            // quantity, time, employee, symbol, reason.
            strsql = "insert into t_Goods_In values ('" + goodName + "','" + acount + "','" + dt2 + "','" + empId + "','" + symbol + "','" + reson + "')";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 修改商品
        /// </summary>
        /// <param name="goodType"></param>
        public void modifyGood(string[] strPara)
        {
            string strsql = "";
            strsql = "update t_Goods set ";
            strsql += "Good_type='" + strPara[1] + "',";
            strsql += "Good_unit='" + strPara[2] + "',";
            strsql += "Buy_price='" + strPara[3] + "',";
            strsql += "Inner_price='" + strPara[4] + "',";
            strsql += "Outer_price='" + strPara[5] + "',";
            strsql += "Good_code='" + strPara[7] + "',";
            strsql += "Good_no='" + strPara[8] + "',";
            strsql += "IsRebate='" + strPara[6] + "' ";
            // The good's name is the key here, so renaming is not done by this method.
            strsql += "where Good_name='" + strPara[0] + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 指定的小票是否有打开的结账界面，刷新所有打开的结账界面
        /// </summary>
        public void refreshAllOpenCheckoutWindow()
        {

        }

        /// <summary>
        /// 指定的小票是否有打开的结账界面，刷新指定的小票打开的结账界面
        /// </summary>
        /// <param name="_ticket"></param>
        public void refreshOpenedCheckoutWindowByTicketNo(string _ticket)
        {
            // Calls initData on every open checkout form registered in frmArr whose ticket
            // matches, so several windows on one ticket are all refreshed.
            foreach (ClsCheckoutItem tmpI in frmArr)
            {
                if (tmpI.ticketNo == _ticket)
                {
                    FrmBalance tmpFrmI = tmpI.frmBalance;
                    tmpFrmI.initData();
                }
            }
        }

        /// <summary>
        /// 删除指定商品
        /// </summary>
        /// <param name="goodName"></param>
        public void deleteGood(string goodName)
        {
            string strsql;
            string goodType;
            string goodUnit;
            // Type and unit are read first because after the delete the good's row no longer
            // exists to ask.
            strsql = "select good_type,good_unit from t_goods where good_name='" + goodName + "' and symbol='" + symbol + "'";
            goodType = DBO.getInstance().GetReturnDataTable(strsql).Rows[0][0].ToString();
            goodUnit = DBO.getInstance().GetReturnDataTable(strsql).Rows[0][1].ToString();

            // Copies the good to t_Goods_Del before deleting it; addGood clears that copy if the
            // name comes back.
            strsql = "insert into t_Goods_Del select * from t_Goods where good_name='" + goodName + "'" + " and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            strsql = "delete from t_Goods where good_name='" + goodName + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);

            // If no remaining good of the site uses the type, the type is backed up to
            // t_goods_type_del and removed.
            strsql = "select * from t_goods where good_type ='" + goodType + "' and symbol='" + symbol + "'";
            if (!DBO.getInstance().GetExcuteRead(strsql))
            {
                strsql = "insert into t_goods_type_del select * from t_goods_type where type ='" + goodType + "' and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);

                strsql = "delete from t_goods_type where type ='" + goodType + "' and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);
            }

            // Same cleanup for the unit, into t_goods_unit_Del.
            strsql = "select * from t_goods where good_unit='" + goodUnit + "' and symbol='" + symbol + "'";
            if (!DBO.getInstance().GetExcuteRead(strsql))
            {
                strsql = "insert into t_goods_unit_Del select * from t_goods_unit where type ='" + goodUnit + "' and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);

                strsql = "delete from t_goods_unit where type ='" + goodUnit + "' and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);
            }
        }

        /// <summary>
        /// 通过指定的商品名称获取商品的信息
        /// </summary>
        /// <param name="goodName"></param>
        /// <returns></returns>
        public DataSet getGoodInfoByGoodName(string goodName)
        {
            string strsql = "select tg.Good_name,tg.Good_code,tg.Good_no,tg.Buy_price,tg.Inner_price,tg.Outer_price,tg.IsRebate,";
            strsql += "tg.IncomeAcount,tg.SaleAcount,tg.StorageAcount,tgt.Descripte as Good_type,tgu.Descripte as Good_unit ";
            strsql += "from t_Goods tg,t_Goods_Type tgt,t_Goods_Unit tgu ";
            // Type and unit are shown by description; a good whose type or unit row is missing
            // returns no rows.
            strsql += "where tgt.type=tg.Good_type and tgu.type=tg.Good_unit and Good_name='" + goodName + "' and tg.symbol=tgt.symbol and tgt.symbol=tgu.symbol and tg.symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 判断商品是否存在
        /// </summary>
        /// <param name="goodName"></param>
        /// <returns></returns>
        public bool goodIsExist(string goodName)
        {
            string strsql = "";
            strsql = "select * from t_Goods where good_name='" + goodName + "' and symbol='" + symbol + "'";
            if (DBO.getInstance().GetExcuteRead(strsql))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 获取教练的信息
        /// </summary>
        /// <returns></returns>
        public DataSet getWaiters()
        {
            string strsql = "";
            if (IsAccess)
            {
                // Under Access fare and brokerage are converted with CDbl so the grid shows
                // numbers.
                strsql = "select Name,CDbl(Fare) as Fare,CDbl(Brokerage) as Brokerage from t_Waiter where symbol='" + symbol + "'";
            }
            else
                strsql = "select Name,Fare as Fare,Brokerage as Brokerage from t_Waiter where symbol='" + symbol + "'";

            return DBO.getInstance().GetReturnDataSet(strsql);

        }

        /// <summary>
        /// 添加陪打教练的信息			
        /// </summary>
        /// <param name="strPara"></param>
        public bool addWaiter(string[] strPara)
        {
            string strsql = "";
            // Coach names are unique per site. The positional insert below is name, fare,
            // brokerage, symbol.
            strsql = "select * from t_Waiter where Name='" + strPara[0] + "' and symbol='" + symbol + "'";
            if (DBO.getInstance().GetExcuteRead(strsql)) //判断是否已经存在
                return false;
            else
            {
                strsql = "insert into t_Waiter values('" + strPara[0] + "','" + strPara[1] + "','" + strPara[2] + "','" + symbol + "')";
                DBO.getInstance().GetExcuteSqlStr(strsql);
                return true;
            }
        }

        /// <summary>
        /// 通过教练名（教球师名）获取教练（教球师）的信息
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataSet getWaiterByName(string name)
        {
            string strsql = "select * from t_Waiter where Name='" + name + "' and symbol='" + symbol + "'";

            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 删除指定的教练信息
        /// </summary>
        /// <param name="name"></param>
        public void deleteWaiterByName(string name)
        {
            string strsql;
            //备份
            strsql = "insert into t_Waiter_Del select * from t_Waiter where Name='" + name + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);

            //移除
            strsql = "delete from t_Waiter where Name='" + name + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 修改陪打教练的信息			
        /// </summary>
        /// <param name="strPara"></param>
        public void modifyWaiter(string[] strPara)
        {
            string strsql;
            strsql = "update t_Waiter set Fare='" + strPara[1] + "',Brokerage='" + strPara[2] + "' where Name='" + strPara[0] + "' and symbol='" + symbol + "'";

            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 得到出租器材的清单
        /// </summary>
        /// <returns></returns>
        public DataSet getEquipment()
        {
            string strsql = "";
            if (IsAccess)
            {
                // Fare_Unit '0' is shown as 每次 (per use), and any other value N as 每N分钟 (per N
                // minutes); the stored number is left unchanged.
                strsql = "select Name,IIF(Fare_Unit='0','每次','每'+Fare_unit+'分钟') as Fare_Unit,CDbl(Fare) as Fare,Free_Time from t_Equipment where symbol='" + symbol + "'";
            }
            else
                strsql = "select Name,(case when Fare_Unit='0' then '每次' else '每'+convert(varchar(20),Fare_unit)+'分钟' end) as Fare_Unit,Fare,Free_Time from t_Equipment where symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 添加出租器材			
        /// </summary>
        /// <param name="strPara"></param>
        public bool addEquipment(string[] strPara)
        {
            string strsql = "";
            // Equipment names are unique per site. strPara is name, fare unit, fare and free time,
            // inserted by position.
            strsql = "select * from t_Equipment where Name='" + strPara[0] + "' and symbol='" + symbol + "'";
            if (DBO.getInstance().GetExcuteRead(strsql)) //判断是否已经存在
                return false;
            else
            {
                strsql = "insert into t_Equipment values (";
                strsql += "'" + strPara[0] + "',";
                strsql += "'" + strPara[1] + "',";
                strsql += "'" + strPara[2] + "',";
                strsql += "'" + strPara[3] + "','" + symbol + "')";
                DBO.getInstance().GetExcuteSqlStr(strsql);
                return true;
            }
        }

        /// <summary>
        /// 修改出租器材
        /// </summary>
        /// <param name="strPara"></param>
        /// <param name="name"></param>
        public void modifyEquipment(string[] strPara, string name)
        {
            // The equipment may be renamed: the row is found by the old name and Name is set to
            // strPara[0].
            string strsql = "update t_Equipment set ";
            strsql += "Name='" + strPara[0] + "',";
            strsql += "Fare_Unit='" + strPara[1] + "',";
            strsql += "Fare='" + strPara[2] + "',";
            strsql += "Free_Time='" + strPara[3] + "' ";
            strsql += "where Name='" + name + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 删除指定的器材记录
        /// </summary>
        /// <param name="name"></param>
        public void deleteEquipment(string name)
        {
            string strsql;
            // Deletes without writing a backup copy first.
            strsql = "delete from t_Equipment where Name='" + name + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 根据指定的器材名称获取器材的信息
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataSet getEquipmentByName(string name)
        {
            string strsql;
            strsql = "select Name,Fare_Unit,Fare,Free_Time from t_Equipment where Name='" + name + "' and symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 开台
        /// </summary>
        /// <param name="strPara"></param>
        public void openDesk(string[] strPara)
        {
            // getSmallTicket only computes the next number. Writing it back to t_ticket_no at the
            // end of this method is what advances the counter, so that last update must stay.
            string small_ticket_no = getSmallTicket();	//小票号
            string desk_no = strPara[0]; 				//桌位号
            string play_type = strPara[1];				//计费类型
            string image_index = strPara[2];			//操作图片路径
            string sDeposit = strPara[3];				//押金
            string sAlert = strPara[4];					//报警时间
            string sCard = strPara[5];					//卡号
            string sEmp_id = strPara[6];				//操作员
            string strsql = "insert into t_Play (Small_ticket_no,Start_time,Desk_no,Play_type,Deposit,Alert_time,Card_no,Image_index,Start_emp_id,IsPause,desk_fare,good_fare,waiter_fare,hire_fare,combine_bill_fare,orignal_cash,symbol) ";
            strsql += "values(";
            strsql += "'" + small_ticket_no + "',";
            if (IsAccess)
            {
                // Access gets a #date# literal and the other dialect quoted text, both from
                // DateTime's default formatting.
                strsql += "#" + DateTime.Now + "#,";
            }
            else
                strsql += "'" + DateTime.Now + "',";
            strsql += "'" + desk_no + "',";
            strsql += "'" + play_type + "',";
            strsql += "'" + sDeposit + "',";
            strsql += "'" + sAlert + "',";
            strsql += "'" + sCard + "',";
            strsql += "'" + image_index + "',";
            strsql += "'" + sEmp_id + "',";
            // IsPause starts at '0' and the six fare fields at 0.00; refreshSumFare fills the
            // fares in later.
            strsql += "'0',";
            strsql += "'0.00',";
            strsql += "'0.00',";
            strsql += "'0.00',";
            strsql += "'0.00',";
            strsql += "'0.00',";
            strsql += "'0.00',";
            strsql += "'" + symbol + "')";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            // Room state '0' marks the desk in use; deskPause sets '1' and '2' is idle.
            strsql = "update t_Room set state='0' where Desk_no='" + desk_no + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            //如果是计局则设置游戏数为1
            if (play_type == "1")
            {
                // refreshRoundDeskFare later charges the per-game price times Game_count, so the
                // first game is billed from the moment of opening.
                strsql = "UPDATE t_Play set Game_count='1' WHERE Small_ticket_no='" + small_ticket_no + "' and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);
            }
            strsql = "update t_ticket_no set small_ticket_no='" + small_ticket_no + "' where symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 开启AA分计时开台
        /// </summary>
        public void openSubAAPlayDesk(string val1, string val2, string val3, string val4, string val5, string val6, string val7, string val8)
        {
            // Opens an AA sub-play under parent ticket val1, with its own ticket number and play
            // type "3"; the room's state is not touched.
            string strsql = string.Empty;
            DateTime start_time = DateTime.Now;
            string small_ticket_no = getSmallTicket();	//小票号
            string parent_small_ticket_no = val1; 				//父小票号
            string desk_no = val2; 				//桌位号
            string image_index = val3;			//操作图片路径
            string deposit = val4;				//押金
            string aa_no = val5;				//AA号
            string IsPause = "0";				//小票是否暂停
            string play_type = "3";				//小票计费类型
            // Values are placed positionally after this column list. val6, val7 and val8 land in
            // Deposit, Alert_time and Card_no, and Game_count receives "0".
            strsql = "INSERT INTO t_Play (Small_ticket_no,Image_index,Parent_small_ticket_no,Start_time,Desk_no,AA_no,IsPause,Deposit,Alert_time,Card_no,Start_emp_id,Play_type,Game_count,desk_fare,good_fare,waiter_fare,hire_fare,combine_bill_fare,orignal_cash,total_play_time,symbol) VALUES (";
            strsql += "'" + small_ticket_no + "',";
            strsql += "'" + image_index + "',";
            strsql += "'" + parent_small_ticket_no + "',";
            // The start time is quoted in both dialects here, unlike openDesk's #date# form for
            // Access.
            strsql += "'" + start_time + "',";
            strsql += "'" + desk_no + "',";
            strsql += "'" + aa_no + "',";
            strsql += "'0',";
            strsql += "'" + val6 + "',";
            strsql += "'" + val7 + "',";
            strsql += "'" + val8 + "',";
            strsql += "'" + deposit + "',";
            strsql += "'" + play_type + "',";
            strsql += "'" + IsPause + "',";
            strsql += "'0.00',";
            strsql += "'0.00',";
            strsql += "'0.00',";
            strsql += "'0.00',";
            strsql += "'0.00',";
            strsql += "'0.00',";
            strsql += "'0'";
            strsql += ",'" + symbol + "')";
            DBO.getInstance().GetExcuteSqlStr(strsql);

            // Advances the site's ticket counter to the number just used, as openDesk does.
            strsql = "update t_ticket_no set small_ticket_no='" + small_ticket_no + "' where symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 获取小票号
        /// </summary>
        /// <returns></returns>
        private string getSmallTicket()
        {
            string strsql = string.Empty;
            if (IsAccess)
            {
                // Next number is the site's maximum plus one; Access converts with CLng so text
                // values compare as numbers.
                strsql = "select max(CLng(small_ticket_no))+1 from t_ticket_no where symbol='" + symbol + "'";
            }
            else
                strsql = "select max(small_ticket_no)+1 from t_ticket_no where symbol='" + symbol + "'";

            string v_smailTicketNo = string.Empty;
            v_smailTicketNo = DBO.getInstance().GetExcuteScalar(strsql);

            // No counter row yet: seeds '1' so the update at the end of openDesk or
            // openSubAAPlayDesk has a row to change, and hands out "1".
            if (v_smailTicketNo == string.Empty)
            {
                strsql = "insert into t_ticket_no (small_ticket_no,symbol) values ('1','" + symbol + "')";
                DBO.getInstance().GetExcuteSqlStr(strsql);
            }

            return (v_smailTicketNo == string.Empty ? "1" : v_smailTicketNo);
        }

        /// <summary>
        /// 从正在使用的桌位获取指定的小票
        /// </summary>
        /// <param name="desk_no"></param>
        /// <returns></returns>
        public string getSmallTicketNoFromOpenningDesk(string desk_no)
        {
            string sqlStr;
            DataTable myDtTable;

            // Finds the desk's open main play: no AA number, no end time and play type other than
            // "1". Per-game tickets are therefore never returned. "-1" means none was found;
            // otherwise the first row wins.
            sqlStr = "SELECT Small_ticket_no from t_Play WHERE Desk_no='" + desk_no + "' AND aa_no is null AND end_time is null AND Play_type<>'1' and symbol='" + symbol + "'";
            myDtTable = DBO.getInstance().GetReturnDataSet(sqlStr).Tables["myTable"];
            if (myDtTable.Rows.Count < 1)
                return "-1";
            else
                return myDtTable.Rows[0][0].ToString();
        }

        /// <summary>
        /// 商品销售
        /// </summary>
        /// <param name="goodName"></param>
        /// <returns></returns>
        public bool goodSale(string[] strPara)
        {
            // strPara: 0 ticket, 1 good, 2 inner price, 3 quantity, 4 amount. It returns false and
            // changes nothing when stock would go negative, e.g. stock 3 with a sale of 5 gives
            // -2.
            string small_ticket_no = strPara[0];
            DateTime sale_time = DateTime.Now;						//销售时间
            string good_name = strPara[1];
            string Buy_price;
            string Inner_price = strPara[2];
            string acount = strPara[3];
            string fare = strPara[4];
            string strsql;

            strsql = "select Buy_price from t_Goods where Good_name='" + good_name + "' and symbol='" + symbol + "'";
            Buy_price = DBO.getInstance().GetExcuteScalar(strsql).ToString();

            strsql = "select SaleAcount,StorageAcount from t_Goods where Good_name='" + good_name + "' and symbol='" + symbol + "'";
            int SaleAcount = int.Parse(DBO.getInstance().GetReturnDataTable(strsql).Rows[0][0].ToString());
            int StorageAcount = int.Parse(DBO.getInstance().GetReturnDataTable(strsql).Rows[0][1].ToString());

            int cha = StorageAcount - int.Parse(acount);
            int he = SaleAcount + int.Parse(acount);

            if (cha < 0)
            {
                return false;
            }
            else
            {
                // Stock and sold count move together: sold 10 and stock 8 with 3 sold become 13
                // and 5.
                strsql = "update t_Goods set SaleAcount='" + he + "',StorageAcount='" + cha + "' where Good_name='" + good_name + "' and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);

                // Sales on one ticket merge into one t_Goods_Out row per good, buy price and inner
                // price. Selling the same item again at the same prices adds to acount and fare
                // rather than adding a row.
                strsql = "select Buy_price,Inner_price,Emp_id,acount,fare from t_Goods_Out where small_ticket_no='" + small_ticket_no + "' and Good_name='"
                             + good_name + "' and Buy_price='" + Buy_price + "' and Inner_price='" + Inner_price + "' and symbol='" + symbol + "'";
                if (DBO.getInstance().GetExcuteRead(strsql))
                {
                    DataSet sa = DBO.getInstance().GetReturnDataSet(strsql);
                    int oldAcount = int.Parse(sa.Tables["myTable"].Rows[0]["acount"].ToString());
                    double oldfare = double.Parse(sa.Tables["myTable"].Rows[0]["fare"].ToString());
                    int newAcount = oldAcount + int.Parse(acount);
                    double newfare = oldfare + double.Parse(fare);
                    strsql = "update t_Goods_Out set acount='" + newAcount.ToString() + "',fare='" + newfare.ToString("#0.00") + "' where small_ticket_no='" + small_ticket_no + "' and Good_name='" + good_name + "' and Buy_price='" + Buy_price + "' and Inner_price='" + Inner_price + "' and symbol='" + symbol + "'";
                    DBO.getInstance().GetExcuteSqlStr(strsql);

                }
                else
                {
                    strsql = "insert into t_Goods_Out (Small_ticket_no,Sale_time,Good_name,Buy_price,Inner_price,Acount,Fare,symbol) values(";
                    strsql += "'" + small_ticket_no + "',";
                    // Sale_time uses DateTime's default text; goodRefund later finds the row by
                    // this exact time.
                    strsql += "'" + sale_time + "',";
                    strsql += "'" + good_name + "',";
                    // New rows store both prices with two decimals, the form goodRefund reformats
                    // inner_price into before matching.
                    strsql += "'" + double.Parse(Buy_price).ToString("#0.00") + "',";
                    strsql += "'" + double.Parse(Inner_price).ToString("#0.00") + "',";
                    strsql += "'" + acount + "',";
                    strsql += "'" + fare + "',";
                    strsql += "'" + symbol + "')";
                    DBO.getInstance().GetExcuteSqlStr(strsql);
                }
                return true;
            }
        }

        /// <summary>
        /// 商品退货
        /// </summary>
        /// <returns></returns>
        public int goodRefund(string _goodname, string _ticketNo, string _refundAcount, string _fare, string _innerPrice, DateTime _saleTime)
        {
            // Returns 0 when no matching sale row exists, 1 when refunding more than was sold, and
            // 2 after a refund. For example, sold 5 with 2 refunded leaves a row of 3 and puts 2
            // back into stock.
            string small_ticket_no = _ticketNo;				//小票号
            string goodname = _goodname;					//商品名称
            DateTime sale_time = _saleTime;					//销售时间
            string acount = _refundAcount;					//数量
            string fare = _fare;							//金额
            string strsql;
            DataSet ds;
            int oldAcount;		//原来销售数量
            double oldfare;		//原来销售金额
            int newAcount;		//销售更改后数量
            double newfare;		//销售更改后金额
            string outOldAcount;//原来销售数量
            string outStorageAcount;//原来库存数量
            int outNewAcount;	//销售更改后数量
            int outNewStorageAcount;//库存更改后数量

            // Reformats the inner price to two decimals to match the way goodSale stores it.
            string inner_price = double.Parse(_innerPrice).ToString("#0.00");

            if (IsAccess)
            {
                // The sale row is found by ticket, exact sale time, good, inner price and symbol;
                // Access needs the time as a #date# literal.
                strsql = "SELECT Acount,Fare FROM t_Goods_Out WHERE small_ticket_no='" + small_ticket_no + "' and sale_time = #" + sale_time + "# and Good_name='" + goodname + "'" +
                    "  AND Inner_price='" + inner_price + "' and symbol='" + symbol + "'";
            }
            else
                strsql = "SELECT Acount,Fare FROM t_Goods_Out WHERE small_ticket_no='" + small_ticket_no + "' and sale_time = '" + sale_time + "' and Good_name='" + goodname + "'" +
                      "  AND Inner_price='" + inner_price + "' and symbol='" + symbol + "'";
            ds = DBO.getInstance().GetReturnDataSet(strsql);
            if (ds.Tables["myTable"].Rows.Count < 1)
            {
                return 0;
            }
            else
            {
                oldAcount = int.Parse(ds.Tables["myTable"].Rows[0][0].ToString());
                oldfare = double.Parse(ds.Tables["myTable"].Rows[0][1].ToString());
                if (oldAcount < int.Parse(acount)) //如果销售的数量小于要退货的数量
                {
                    return 1;
                }
                else
                {
                    // A full refund deletes the sale row; a partial one lowers quantity and
                    // amount, the amount written with two decimals.
                    if (oldAcount == int.Parse(acount))
                    {
                        //销售数量等于退货数量
                        if (IsAccess)
                        {
                            strsql = "DELETE from t_Goods_Out WHERE small_ticket_no='" + small_ticket_no + "' and Good_name='" + goodname + "'" + "  AND sale_time=#" + sale_time + "# and symbol='" + symbol + "'";
                        }
                        else
                            strsql = "DELETE from t_Goods_Out WHERE small_ticket_no='" + small_ticket_no + "' and Good_name='" + goodname + "'" + "  AND sale_time='" + sale_time + "' and symbol='" + symbol + "'";
                        DBO.getInstance().GetExcuteSqlStr(strsql);

                    }
                    else
                    {
                        newAcount = oldAcount - int.Parse(acount);
                        newfare = oldfare - double.Parse(fare);
                        if (IsAccess)
                        {
                            strsql = "UPDATE t_Goods_Out set Acount='" + newAcount + "',Fare='" + newfare.ToString("#0.00") + "'" +
                                   "  WHERE small_ticket_no='" + small_ticket_no + "' and Good_name='" + goodname + "'" + "  AND sale_time=#" + sale_time + "# AND symbol='" + symbol + "'";
                        }
                        else
                            strsql = "UPDATE t_Goods_Out set Acount='" + newAcount + "',Fare='" + newfare.ToString("#0.00") + "'" +
                                   "  WHERE small_ticket_no='" + small_ticket_no + "' and Good_name='" + goodname + "'" + "  AND sale_time='" + sale_time + "' AND symbol='" + symbol + "'";
                        DBO.getInstance().GetExcuteSqlStr(strsql);

                    }

                    // In both cases the refunded quantity leaves the sold count and returns to
                    // stock, read and written back from this client.
                    strsql = "SELECT SaleAcount,StorageAcount FROM t_Goods WHERE Good_name='" + goodname + "' and symbol='" + symbol + "'";
                    outOldAcount = DBO.getInstance().GetReturnDataTable(strsql).Rows[0][0].ToString();
                    outStorageAcount = DBO.getInstance().GetReturnDataTable(strsql).Rows[0][1].ToString();
                    outNewAcount = int.Parse(outOldAcount) - int.Parse(acount);
                    outNewStorageAcount = int.Parse(outStorageAcount) + int.Parse(acount);
                    strsql = "UPDATE t_Goods set SaleAcount='" + outNewAcount + "',StorageAcount='" + outNewStorageAcount + "' WHERE Good_name='" + goodname + "' and symbol='" + symbol + "'";
                    DBO.getInstance().GetExcuteSqlStr(strsql);

                    return 2;
                }
            }
        }

        /// <summary>
        /// 小卖部商品销售
        /// </summary>
        /// <param name="goodName"></param>
        /// <returns></returns>
        public bool goodOuterSale(string[] strPara)
        {
            // Counter sale not tied to a desk ticket: small_ticket_no stays null and
            // Ticket_out_sale takes its number from SELECT_MAX_TICKET_OUT_SALE. strPara is good,
            // inner price, quantity, amount.
            DateTime sale_time = DateTime.Now;						//销售时间
            string good_name = strPara[0];
            string Buy_price;
            string Inner_price = strPara[1];
            string acount = strPara[2];
            string fare = strPara[3];
            string strsql;

            strsql = "select Buy_price from t_Goods where Good_name='" + good_name + "' and symbol='" + symbol + "'";
            Buy_price = DBO.getInstance().GetExcuteScalar(strsql);

            strsql = "select SaleAcount,StorageAcount from t_Goods where Good_name='" + good_name + "' and symbol='" + symbol + "'";
            DataTable dt = DBO.getInstance().GetReturnDataTable(strsql);
            int SaleAcount = int.Parse(dt.Rows[0][0].ToString());
            int StorageAcount = int.Parse(dt.Rows[0][1].ToString());

            int newSaleAcount = SaleAcount + int.Parse(acount);
            int newStorageAcount = StorageAcount - int.Parse(acount);

            // Nothing is changed when stock would go below zero; the method just returns false.
            if (newStorageAcount < 0)
            {
                return false;
            }
            else
            {
                strsql = "UPDATE t_Goods SET SaleAcount='" + newSaleAcount + "',StorageAcount='" + newStorageAcount + "' WHERE Good_name='" + good_name + "' and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);

                strsql = "INSERT INTO t_Goods_Out (Ticket_out_sale,Sale_time,Good_name,Buy_price,Inner_price,Acount,Fare,symbol) VALUES (";
                strsql += "'" + SELECT_MAX_TICKET_OUT_SALE() + "',";  //取得当前小票号可用的最大单号
                strsql += "'" + sale_time + "',";
                strsql += "'" + good_name + "',";
                strsql += "'" + double.Parse(Buy_price).ToString("#0.00") + "',";
                strsql += "'" + double.Parse(Inner_price).ToString("#0.00") + "',";
                strsql += "'" + acount + "',";
                strsql += "'" + fare + "',";
                strsql += "'" + symbol + "')";
                DBO.getInstance().GetExcuteSqlStr(strsql);
                return true;
            }
        }

        /// <summary>
        /// 取得当前小票号可用的最大单号
        /// </summary>
        private string SELECT_MAX_TICKET_OUT_SALE()
        {
            // Three cases decide the counter-sale number. No counter sale exists yet gives "1". An
            // open counter sale (no employee and no ticket) gives the current maximum, so new
            // items join that open sale. Otherwise the maximum plus one starts a new sale, e.g. 1
            // to 4 all closed gives 5.
            string strsql = string.Empty;
            string v_id = string.Empty;

            strsql = "select * from t_goods_out where Ticket_out_sale is not null and symbol='" + symbol + "'";
            if (DBO.getInstance().GetExcuteRead(strsql))
            {
                strsql = "select * from t_goods_out where emp_id is null and small_ticket_no is null and symbol='" + symbol + "'";
                if (DBO.getInstance().GetExcuteRead(strsql))
                {
                    if (IsAccess)
                    {
                        // Access converts the number with CLng and treats null as 0; the other
                        // dialect uses Convert(int, ...).
                        strsql = "select max(CLng(iif(Ticket_out_sale is null,0,Ticket_out_sale))) from t_goods_out where emp_id is null and symbol='" + symbol + "'";
                    }
                    else
                        strsql = "select max(Convert(int,Ticket_out_sale)) from t_goods_out where emp_id is null and symbol='" + symbol + "'";
                    v_id = DBO.getInstance().GetExcuteScalar(strsql);

                }
                else
                {
                    if (IsAccess)
                    {
                        strsql = "select max(CLng(iif(Ticket_out_sale is null,0,Ticket_out_sale)))+1 from t_goods_out where symbol='" + symbol + "'";
                    }
                    else
                        strsql = "select max(Convert(int,Ticket_out_sale))+1 from t_goods_out where symbol='" + symbol + "'";
                    v_id = DBO.getInstance().GetExcuteScalar(strsql);
                }
            }
            else
            {
                v_id = "1";
            }

            return v_id;
        }

        /// <summary>
        /// 小卖部商品退货
        /// </summary>
        /// <param name="sale_time"></param>
        /// <param name="good_name"></param>
        /// <param name="acount"></param>
        /// <param name="fare"></param>
        /// <returns></returns>
        public int goodOuterRefund(DateTime sale_time, string good_name, string acount, string fare)
        {
            // Returns 1 when no matching sale exists, 0 when refunding more than was sold, and 2
            // on success. These codes differ from goodRefund, where 0 means no row and 1 means too
            // many.
            string strsql = string.Empty;

            strsql = "select Buy_price,outer_price from t_Goods where Good_name='" + good_name + "' and symbol='" + symbol + "'";
            DataTable dt = DBO.getInstance().GetReturnDataTable(strsql);

            string buy_price = dt.Rows[0]["buy_price"].ToString();
            // inner_price holds the good's current outer_price. Below it is matched against the
            // sale's stored inner_price, so the row is found only while those prices are unchanged
            // since the sale.
            string inner_price = dt.Rows[0]["outer_price"].ToString();

            strsql = "SELECT Acount,Fare FROM t_Goods_Out ";
            if (IsAccess)
            {
                strsql += "WHERE Sale_time=#" + sale_time + "# AND Good_name='" + good_name + "' and buy_price='" + buy_price + "' and inner_price='" + inner_price + "' and symbol='" + symbol + "'";
            }
            else
                strsql += "WHERE Sale_time='" + sale_time + "' AND Good_name='" + good_name + "' and buy_price='" + buy_price + "' and inner_price='" + inner_price + "' and symbol='" + symbol + "'";

            DataTable dt2 = DBO.getInstance().GetReturnDataTable(strsql);
            if (dt2.Rows.Count < 1)
            {
                return 1;
            }
            else
            {
                int old_acount = int.Parse(dt2.Rows[0]["Acount"].ToString());
                double old_fare = double.Parse(dt2.Rows[0]["Fare"].ToString());
                int refund_acount = int.Parse(acount);

                int new_acount = old_acount - refund_acount;

                if (new_acount < 0)
                {
                    return 0;
                }
                else
                {
                    // Refunding everything deletes the sale row; a partial refund lowers the
                    // quantity and the amount.
                    if (new_acount == 0)
                    {
                        strsql = "DELETE from t_Goods_Out ";
                        if (IsAccess)
                        {
                            strsql += "WHERE Sale_time=#" + sale_time + "# AND Good_name='" + good_name + "' and symbol='" + symbol + "'";
                        }
                        else
                            strsql += "WHERE Sale_time='" + sale_time + "' AND Good_name='" + good_name + "' and symbol='" + symbol + "'";
                        DBO.getInstance().GetExcuteSqlStr(strsql);
                    }
                    else
                    {
                        int new_acount2 = new_acount;
                        double new_fare = old_fare - double.Parse(fare);

                        if (IsAccess)
                        {
                            strsql = "UPDATE t_Goods_Out SET Acount='" + new_acount2 + "',Fare='" + new_fare + "' WHERE Sale_time=#" + sale_time + "# AND Good_name='" + good_name + "' and symbol='" + symbol + "'";
                        }
                        else
                            strsql = "UPDATE t_Goods_Out SET Acount='" + new_acount2 + "',Fare='" + new_fare + "' WHERE Sale_time='" + sale_time + "' AND Good_name='" + good_name + "' and symbol='" + symbol + "'";
                        DBO.getInstance().GetExcuteSqlStr(strsql);

                    }

                    if (IsAccess)
                    {
                        // The stock update is done in SQL rather than read-then-write. Under
                        // Access the text counters are converted with cint, adjusted and turned
                        // back with cstr.
                        strsql = "UPDATE t_Goods SET SaleAcount=cstr(cint(SaleAcount)-" + refund_acount + "),StorageAcount=cstr(cint(StorageAcount)+" + refund_acount + ")";
                    }
                    else
                        strsql = "UPDATE t_Goods SET SaleAcount=SaleAcount-" + refund_acount + ",StorageAcount=StorageAcount+" + refund_acount;
                    strsql += " WHERE Good_name='" + good_name + "' and symbol='" + symbol + "'";
                    DBO.getInstance().GetExcuteSqlStr(strsql);

                    return 2;
                }
            }
        }

        /// <summary>
        /// 器材出租
        /// </summary>
        /// <param name="small_ticket_no"></param>
        /// <param name="name"></param>
        public void equipmentRent(string small_ticket_no, string name)
        {
            // Copies the equipment's current Fare_unit into the rent row's Type, along with its
            // Fare and Free_time, so later price edits do not change an open rental. Acount is
            // fixed at "1".
            string strsql;
            string Fare_unit;
            string fare;
            string Free_time;
            strsql = "SELECT Fare_unit,Fare,Free_time FROM t_Equipment WHERE Name='" + name + "' and symbol='" + symbol + "'";
            string type = "1";
            Fare_unit = DBO.getInstance().GetReturnDataTable(strsql).Rows[0][0].ToString();
            fare = DBO.getInstance().GetReturnDataTable(strsql).Rows[0][1].ToString();
            Free_time = DBO.getInstance().GetReturnDataTable(strsql).Rows[0][2].ToString();

            strsql = "INSERT INTO t_Equipment_Rent (Small_ticket_no,Name,Start_time,Type,Acount,Fare,Free_time,symbol) VALUES( ";
            strsql += "'" + small_ticket_no + "',";
            strsql += "'" + name + "',";
            if (IsAccess)
            {
                strsql += "#" + DateTime.Now + "#,";
            }
            else
                strsql += "'" + DateTime.Now + "',";
            strsql += "'" + Fare_unit + "',";
            strsql += "'" + type + "',";
            strsql += "'" + fare + "',";
            strsql += "'" + Free_time + "',";
            strsql += "'" + symbol + "')";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 器材退货
        /// </summary>
        /// <param name="sRentNo"></param>
        /// <returns></returns>
        public void equipmentRefund(string sRentNo, DateTime endTime)
        {
            // Computes and stores SumFare when a rented item comes back. Type "0" is a flat
            // per-use fare; otherwise Type is the billing unit in minutes and fare the price per
            // unit. Rent_no is placed unquoted and must be numeric.
            string strsql = string.Empty;
            if (IsAccess)
            {
                strsql = "SELECT Type,Fare,Start_time,Free_time ";
            }
            else
                strsql = "SELECT Type,Fare,Start_time,Free_time ";

            strsql += "FROM t_Equipment_Rent WHERE Rent_no=" + sRentNo + " and symbol='" + symbol + "'";
            DataTable dt = DBO.getInstance().GetReturnDataTable(strsql);
            string type = dt.Rows[0][0].ToString();

            double fare = double.Parse(dt.Rows[0][1].ToString());
            DateTime start_time = DateTime.Parse(dt.Rows[0][2].ToString());
            DateTime end_time = endTime;
            double free_time = double.Parse(dt.Rows[0][3].ToString());
            double fare1 = 0, fare2 = 0;

            // A flat per-use item costs its fare once, however long it was kept.
            if (type == "0")  //不计分钟计次数
            {
                fare1 = fare;
                fare2 = fare;
            }
            else
            {
                TimeSpan span = end_time - start_time;
                // fare1 is the hourly rate: a 15-minute unit at 5.00 gives 60/15 * 5 = 20.00 per
                // hour. int.Parse requires the unit to be a whole number.
                fare1 = 60.0 / int.Parse(type) * fare;
                //足部分钟数
                int span1 = (int)(span.TotalMinutes / double.Parse(type));
                //不足部分
                double span2 = span.TotalMinutes % double.Parse(type);
                //判断是否在免费时间内
                if (free_time == 0)
                {
                    // No free minutes: the hours, rounded to two decimals, are charged at the
                    // hourly rate, so 100 minutes at 20.00 per hour gives 1.67 * 20 = 33.40.
                    fare2 = Math.Round(span.TotalHours, 2) * fare1;
                }
                else
                {
                    //超过免费时间，要计费
                    if (span2 >= free_time)
                    {
                        // A leftover at least free_time long counts as one more whole unit. 40
                        // minutes with a 15-minute unit and 5 free minutes gives 2 units plus a
                        // leftover of 10, which is at least 5, so 3 units at 5.00 = 15.00.
                        span1 = span1 + 1;
                    }
                    fare2 = fare2 + span1 * fare;
                }

            }

            if (IsAccess)
            {
                // Stores the return time and the fare with two decimals on the rent row.
                strsql = "UPDATE t_Equipment_Rent SET End_time=#" + end_time + "#,SumFare='" + fare2.ToString("#0.00") + "' WHERE Rent_no=" + sRentNo + " and symbol='" + symbol + "'";
            }
            else
                strsql = "UPDATE t_Equipment_Rent SET End_time='" + end_time + "',SumFare='" + fare2.ToString("#0.00") + "' WHERE Rent_no=" + sRentNo + " and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 陪打开始
        /// </summary>
        /// <param name="small_ticket_no"></param>
        /// <param name="name"></param>
        /// <param name="emp_id"></param>
        public string waiterPlay(string small_ticket_no, string name, string emp_id)
        {
            string strsql;
            // Looks for an open coach session of this coach on any open ticket of the site.
            strsql = "select tp.Desk_no FROM t_play tp,t_Waiter_Play twp where twp.Name='" + name + "' AND twp.End_time is null and tp.Small_ticket_no=twp.Small_ticket_no and tp.end_time is null and twp.symbol=tp.symbol and tp.symbol='" + symbol + "'";
            // Returns the desk where the coach is already busy, or "-1" after starting a new
            // session on small_ticket_no.
            if (DBO.getInstance().GetExcuteRead(strsql))
                return DBO.getInstance().GetExcuteScalar(strsql);
            else
            {
                DateTime Start_time = DateTime.Now;//陪打开始时间
                strsql = "INSERT INTO t_Waiter_Play (Small_ticket_no,Name,Start_time,Start_emp_id,symbol) VALUES (";
                strsql += "'" + small_ticket_no + "',";
                strsql += "'" + name + "',";
                if (IsAccess)
                {
                    strsql += "#" + DateTime.Now + "#,";
                }
                else
                    strsql += "'" + DateTime.Now + "',";
                strsql += "'" + emp_id + "','" + symbol + "')";
                DBO.getInstance().GetExcuteSqlStr(strsql);
                return "-1";
            }
        }

        /// <summary>
        /// 陪打结束
        /// </summary>
        /// <param name="small_ticket_no"></param>
        /// <param name="name"></param>
        /// <param name="emp_id"></param>
        public void waiterEndPlay(string small_ticket_no, string name, string emp_id, DateTime Start_time, DateTime dtCheckout)
        {
            // Duration is rounded to hours with two decimals before pricing. 1 h 20 min gives 1.33
            // h, so at fare 60.00 and brokerage 10.00 the totals are 79.80 and 13.30. Both the
            // unit rates and the totals are stored.
            DateTime End_time = dtCheckout;//结束时间
            string H_Minutues = (End_time - Start_time).TotalHours.ToString("#0.00");
            string strsql = "select Fare,Brokerage from t_Waiter where Name='" + name + "' and symbol='" + symbol + "'";
            DataRow sa = DBO.getInstance().GetReturnDataTable(strsql).Rows[0];
            double fare = double.Parse(sa["Fare"].ToString());//陪打费用
            double Brokerage = double.Parse(sa["Brokerage"].ToString());//提成
            double sPaiDaFareAll = double.Parse(H_Minutues) * fare;
            double sBrokerage = double.Parse(H_Minutues) * Brokerage;
            strsql = "UPDATE t_Waiter_Play SET ";
            if (IsAccess)
            {
                strsql += "End_time=#" + End_time + "#,";
                strsql += "Time_long='" + H_Minutues + "',";
                strsql += "MyFare='" + fare.ToString("#0.00") + "',";
                strsql += "MyBrokerage='" + Brokerage.ToString("#0.00") + "',";
                strsql += "Fare='" + sPaiDaFareAll.ToString("#0.00") + "',";
                strsql += "Brokerage='" + sBrokerage.ToString("#0.00") + "',";
                strsql += "End_emp_id='" + emp_id + "'  ";
                // The session is found by ticket, coach name and exact start time, so Start_time
                // must equal the stored value.
                strsql += "WHERE Small_ticket_no='" + small_ticket_no + "' AND Name='" + name + "' AND Start_time=#" + Start_time + "# and symbol='" + symbol + "'";

            }
            else
            {
                strsql += "End_time='" + End_time + "',";
                strsql += "Time_long='" + H_Minutues + "',";
                strsql += "MyFare='" + fare.ToString("#0.00") + "',";
                strsql += "MyBrokerage='" + Brokerage.ToString("#0.00") + "',";
                strsql += "Fare='" + sPaiDaFareAll.ToString("#0.00") + "',";
                strsql += "Brokerage='" + sBrokerage.ToString("#0.00") + "',";
                strsql += "End_emp_id='" + emp_id + "'  ";
                strsql += "WHERE Small_ticket_no='" + small_ticket_no + "' AND Name='" + name + "' AND Start_time='" + Start_time + "' and symbol='" + symbol + "'";

            }

            DBO.getInstance().GetExcuteSqlStr(strsql);

        }

        /// <summary>
        /// 获取指定小票的商品消费记录
        /// </summary>
        /// <param name="small_ticket_no"></param>
        /// <returns></returns>
        public DataSet getGoodsSaleRecord(string small_ticket_no)
        {
            string strsql = string.Empty;
            if (IsAccess)
            {
                strsql = "select Small_ticket_no,Sale_time,Good_name,CDbl(Buy_price) as Buy_price,CDbl(Inner_price) as Inner_price,Acount,CDbl(Fare) as Fare from t_Goods_Out where small_ticket_no='"
                + small_ticket_no + "'" + "  and symbol='" + symbol + "'";
            }
            else
                strsql = "select Small_ticket_no,Sale_time,Good_name,Buy_price,Inner_price,Acount,Fare from t_Goods_Out where small_ticket_no='"
                + small_ticket_no + "' and symbol='" + symbol + "'";

            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 获取小卖部未结账的商品销售记录
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public DataSet getGoodsOuterSaleRecord(DateTime time)
        {
            // Lists counter sales of the site (no ticket) that have no checkouttime yet; under
            // Access prices and amounts are converted with CDbl.
            string strsql = string.Empty;
            if (IsAccess)
            {
                strsql = "SELECT Ticket_out_sale,Sale_time,Good_name,CDbl(Inner_price) as Inner_price,Acount,CDbl(Fare) as Fare FROM t_Goods_Out WHERE small_ticket_no is null and symbol='" + symbol + "' and checkouttime is null";
            }
            else
                strsql = "SELECT Ticket_out_sale,Sale_time,Good_name,Inner_price,Acount,Fare FROM t_Goods_Out WHERE small_ticket_no is null and symbol='" + symbol + "' and checkouttime is null";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 获取指定小票的器材出租记录
        /// </summary>
        /// <param name="small_ticket_no"></param>
        /// <returns></returns>
        public DataSet getEquipmentRentRecord(string small_ticket_no)
        {
            string strsql;
            strsql = "SELECT * FROM t_Equipment_Rent WHERE small_ticket_no='" + small_ticket_no + "' and symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 获取指定小票的陪打记录
        /// </summary>
        /// <param name="small_ticket_no"></param>
        /// <returns></returns>
        public DataSet getWaiterPlayRecord(string small_ticket_no)
        {
            string strsql = "SELECT twp.Name,twp.Start_time,twp.End_time,";
            if (IsAccess)
            {
                // Start and end employee names come from subqueries on t_Emp alone, so a deleted
                // employee's name shows as null.
                strsql += "(SELECT Emp_name FROM t_Emp WHERE CStr(t_Emp.id)=twp.Start_emp_id) as Start_emp_name,";
                strsql += "(SELECT Emp_name FROM t_Emp WHERE CStr(t_Emp.id)=twp.End_emp_id) as End_emp_name ";
            }
            else
            {
                strsql += "(SELECT Emp_name FROM t_Emp WHERE t_Emp.id=twp.Start_emp_id) as Start_emp_name,";
                strsql += "(SELECT Emp_name FROM t_Emp WHERE t_Emp.id=twp.End_emp_id) as End_emp_name ";
            }
            strsql += "FROM t_Waiter_Play twp ";
            strsql += "WHERE Small_ticket_no='" + small_ticket_no + "'" + "  and symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 获取指定小票的并单记录
        /// </summary>
        /// <param name="small_ticket_no"></param>
        /// <returns></returns>
        public DataSet getCombineBill(string small_ticket_no)
        {
            string strsql;
            strsql = "SELECT small_ticket_no,combine_ticket_no,Start_time,End_time,Desk_no,CDbl(Cash) AS Cash FROM t_Combine WHERE Small_ticket_no='" + small_ticket_no + "' and symbol='" + symbol + "'";
            if (!IsAccess)
            {
                strsql = "SELECT small_ticket_no,combine_ticket_no,Start_time,End_time,Desk_no,Cash AS Cash FROM t_Combine WHERE Small_ticket_no='" + small_ticket_no + "' and symbol='" + symbol + "'";
            }
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 桌位暂停
        /// </summary>
        /// <param name="desk_no"></param>
        /// <param name="image_index"></param>
        public void deskPause(string desk_no, string image_index)
        {
            // Marks the room '1', flags the open main play as paused with the given image, and
            // logs the pause time. Checkout pricing and getRealPlayTime later split or subtract
            // around these t_Pause rows.
            string Small_ticket_no = getSmallTicketNoFromOpenningDesk(desk_no);

            string strsql1, strsql2, strsql3;
            int lightNo;

            strsql1 = "UPDATE t_Room SET state='1' WHERE Desk_no='" + desk_no + "' and symbol='" + symbol + "'";
            strsql2 = "UPDATE t_Play SET isPause='1',Image_index='" + image_index + "' WHERE Small_ticket_no='" + Small_ticket_no + "' and symbol='" + symbol + "'";
            strsql3 = "INSERT INTO t_Pause(Small_ticket_no,Pause_time,symbol) VALUES (";
            strsql3 += "'" + Small_ticket_no + "',";
            if (IsAccess)
            {
                strsql3 += "#" + DateTime.Now + "#,'" + symbol + "')";
            }
            else
                strsql3 += "'" + DateTime.Now + "','" + symbol + "')";
            DBO.getInstance().GetExcuteSqlStr(strsql1);
            DBO.getInstance().GetExcuteSqlStr(strsql2);
            DBO.getInstance().GetExcuteSqlStr(strsql3);

            // Switches the desk's light off by passing its light number, converted through
            // comm.getByteFromInt, to comm.lightOff.
            lightNo = getLightNo(desk_no);
            comm.lightOff(comm.getByteFromInt(lightNo));
        }

        /// <summary>
        /// 桌位恢复
        /// </summary>
        /// <param name="desk_no"></param>
        /// <param name="image_index"></param>
        public void deskRestore(string desk_no, string image_index)
        {
            // Reverses deskPause: room back to '0', play unpaused with the new image, and the
            // desk's light switched back on.
            string Small_ticket_no = getSmallTicketNoFromOpenningDesk(desk_no);

            string strsql1, strsql2, strsql3;
            int lightNo;

            strsql1 = "UPDATE t_Room SET state='0' WHERE Desk_no='" + desk_no + "' and symbol='" + symbol + "'";
            strsql2 = "UPDATE t_Play SET isPause='0',Image_index='" + image_index + "' WHERE Small_ticket_no='" + Small_ticket_no + "' and symbol='" + symbol + "'";
            if (IsAccess)
            {
                // Fills Restore_time on the ticket's still-open pause rows, which closes the
                // interval deskPause opened.
                strsql3 = "UPDATE t_Pause SET Restore_time=#" + DateTime.Now + "# WHERE Small_ticket_no='" + Small_ticket_no + "' AND Restore_time is null and symbol='" + symbol + "'";
            }
            else
                strsql3 = "UPDATE t_Pause SET Restore_time='" + DateTime.Now + "' WHERE Small_ticket_no='" + Small_ticket_no + "' AND Restore_time is null and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql1);
            DBO.getInstance().GetExcuteSqlStr(strsql2);
            DBO.getInstance().GetExcuteSqlStr(strsql3);

            lightNo = getLightNo(desk_no);
            comm.lightUp(comm.getByteFromInt(lightNo));
        }

        /// <summary>
        /// 查看系统参数设置
        /// </summary>
        /// <returns></returns>
        public DataSet viewMinOddment()
        {
            // Cross-joins one single-column subquery per parameter, giving one row with a column
            // per setting. If any parameter row is missing for the site, the cross join returns no
            // rows at all.
            string strsql = "select * from (select param_value as app_address from t_param_setting where param_name='app_address' and symbol='" + symbol + "') as app_address,"
            + "(select param_value as app_name from t_param_setting where param_name='app_name' and symbol='" + symbol + "') as app_name,"
            + "(select param_value as app_phone from t_param_setting where param_name='app_phone' and symbol='" + symbol + "') as app_phone,"
            + "(select param_value as app_start_time from t_param_setting where param_name='app_start_time' and symbol='" + symbol + "') as app_start_time,"
            + "(select param_value as balance_audio_on from t_param_setting where param_name='balance_audio_on' and symbol='" + symbol + "') as balance_audio_on, "
            + "(select param_value as ignore_ogment from t_param_setting where param_name='ignore_ogment' and symbol='" + symbol + "') as ignore_ogment,"
            + "(select param_value as Manager_pwd from t_param_setting where param_name='Manager_pwd' and symbol='" + symbol + "') as Manager_pwd, "
            + "(select param_value as min_oddment from t_param_setting where param_name='min_oddment' and symbol='" + symbol + "') as min_oddment, "

            //返回结账单保留小数点
            + "(select param_value as ticket_marge_rebate from t_param_setting where param_name='ticket_marge_rebate' and symbol='" + symbol + "') as ticket_marge_rebate";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 修改结账参数设置
        /// </summary>
        /// <returns></returns>
        public void updateMinOddment(string val1, string val2, string val3, string val4)
        {
            string strsql1, strsql2, strsql3, strsql4;
            // val1 minimum oddment, val2 ignore-oddment flag, val3 balance audio, val4 ticket
            // rebate setting. Only existing parameter rows are updated; none are created.
            strsql1 = "update t_param_setting set param_value='" + val1 + "' where param_name='Min_oddment' and symbol='" + symbol + "'";
            strsql2 = "update t_param_setting set param_value='" + val2 + "' where param_name='Ignore_ogment' and symbol='" + symbol + "'";
            strsql3 = "update t_param_setting set param_value='" + val3 + "' where param_name='Balance_audio_on' and symbol='" + symbol + "'";
            strsql4 = "update t_param_setting set param_value='" + val4 + "' where param_name='Ticket_marge_rebate' and symbol='" + symbol + "'";

            DBO.getInstance().GetExcuteSqlStr(strsql1);
            DBO.getInstance().GetExcuteSqlStr(strsql2);
            DBO.getInstance().GetExcuteSqlStr(strsql3);
            DBO.getInstance().GetExcuteSqlStr(strsql4);
        }

        /// <summary>
        /// 查看应收折扣模版
        /// </summary>
        /// <returns></returns>
        public DataSet viewRebateTemp()
        {
            // Flags '1' show as 是 and anything else as 否; the other dialect uses CASE for the same
            // mapping.
            string strSql = "SELECT Descrip,Rate,IIF(rebate_desk_fare='1','是','否') AS rebate_desk_fare,IIF(rebate_good_fare='1','是','否') AS rebate_good_fare,IIF(rebate_hire_fare='1','是','否') AS rebate_hire_fare,IIF(rebate_waiter_fare='1','是','否') AS rebate_waiter_fare FROM t_rebate_temp where symbol='" + symbol + "'";

            if (!IsAccess)
            {
                strSql = "SELECT Descrip,Rate,(case when rebate_desk_fare='1' then '是' else '否' end) AS rebate_desk_fare,(case when rebate_good_fare='1' then '是' else '否' end) AS rebate_good_fare,(case when rebate_hire_fare='1' then '是' else '否' end) AS rebate_hire_fare,(case when rebate_waiter_fare='1' then '是' else '否' end) AS rebate_waiter_fare FROM t_rebate_temp where symbol='" + symbol + "'";
            }

            return DBO.getInstance().GetReturnDataSet(strSql);
        }

        /// <summary>
        /// 查看应收折扣模版
        /// </summary>
        /// <returns></returns>
        public DataTable viewRebateTempByRebateName(string rebateName)
        {
            string strSql;
            strSql = "SELECT * FROM t_rebate_temp WHERE Descrip='" + rebateName + "' and symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataSet(strSql).Tables["myTable"];
        }

        /// <summary>
        /// 添加应收折扣模版
        /// </summary>
        /// <param name="descrip">名字</param>
        /// <param name="rate">折扣倍率</param>
        /// <param name="rebate_desk_fare">是否打折桌位费</param>
        /// <param name="rebate_good_fare">是否打折商品费</param>
        /// <param name="rebate_hire_fare">是否打折器材出租费</param>
        /// <param name="rebate_waiter_fare">是否打折教练费</param>
        /// <returns></returns>
        public bool addRebateTemp(string descrip, string rate, string rebate_desk_fare,
            string rebate_good_fare, string rebate_hire_fare, string rebate_waiter_fare)
        {
            string strsql;
            // Descriptions are unique per site; a duplicate returns false before inserting.
            strsql = "select * from t_rebate_temp where descrip='" + descrip + "' and symbol='" + symbol + "'";
            if (DBO.getInstance().GetReturnDataSet(strsql).Tables["myTable"].Rows.Count > 0)
            {
                return false;
            }

            strsql = "insert into t_rebate_temp(descrip, rate, rebate_desk_fare,rebate_good_fare,rebate_hire_fare,rebate_waiter_fare,symbol) "
                + " values('" + descrip + "', '" + rate + "', '" + rebate_desk_fare + "','" + rebate_good_fare + "','" + rebate_hire_fare + "','" + rebate_waiter_fare + "','" + symbol + "')";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            return true;
        }

        /// <summary>
        /// 更改应收折扣模版
        /// </summary>
        /// <param name="descrip">名字</param>
        /// <param name="rate">折扣倍率</param>
        /// <param name="rebate_desk_fare">是否打折桌位费</param>
        /// <param name="rebate_good_fare">是否打折商品费</param>
        /// <param name="rebate_hire_fare">是否打折器材出租费</param>
        /// <param name="rebate_waiter_fare">是否打折教练费</param>
        /// <returns></returns>
        public bool updateRebateTemp(string orgDescrip, string descrip, string rate, string rebate_desk_fare,
            string rebate_good_fare, string rebate_hire_fare, string rebate_waiter_fare)
        {
            string strsql;
            // The uniqueness check runs only when renaming, and the row is located by its original
            // description.
            if (orgDescrip != descrip)
            {
                strsql = "select * from t_rebate_temp where descrip='" + descrip + "' and symbol='" + symbol + "'";
                if (DBO.getInstance().GetReturnDataSet(strsql).Tables["myTable"].Rows.Count > 0)
                {
                    return false;
                }
            }
            strsql = "update t_rebate_temp set descrip='" + descrip + "', rate='" + rate + "' "
                +",rebate_desk_fare='" + rebate_desk_fare + "' "
                + ",rebate_good_fare='" + rebate_good_fare + "' "
                 + ",rebate_hire_fare='" + rebate_hire_fare + "' "
                 + ",rebate_waiter_fare='" + rebate_waiter_fare + "' "
                 + " where descrip='" + orgDescrip + "'  and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            return true;
        }

        /// <summary>
        /// 删除应收折扣模版
        /// </summary>
        /// <param name="descrip">名字</param>
        /// <returns></returns>
        public bool deleteRebateTemp(string descrip)
        {
            string strsql;
            // Deletes without checking use and reports true in every case.
            strsql = "delete from t_rebate_temp where descrip='" + descrip + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            return true;
        }

        /// <summary>
        /// 查看其他扣款模版
        /// </summary>
        /// <returns></returns>
        public DataSet viewBalanceOther()
        {
            // Allow_modify_cash '1' shows as 是 and anything else as 否.
            string strsql = "SELECT Descrip,IIF(Allow_modify_cash='1','是','否') AS Allow_modify_cash FROM T_balance_other where symbol='" + symbol + "'";

            if (!IsAccess)
            {
                strsql = "SELECT Descrip,(case when Allow_modify_cash='1' then '是' else '否' end) AS Allow_modify_cash FROM T_balance_other where symbol='" + symbol + "'";
            }

            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 查看其他扣款模版
        /// </summary>
        /// <returns></returns>
        public DataSet viewBalanceOtherByRebateName(string rebateName)
        {
            string strsql;
            strsql = "SELECT * FROM t_Balance_other WHERE Descrip='" + rebateName + "' and symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 添加其他扣款模版
        /// </summary>
        /// <param name="descrip">名字</param>
        /// <param name="allowModifyCash">是否允许修改</param>
        /// <returns></returns>
        public bool addBalanceOther(string descrip, string allowModifyCash)
        {
            string strsql;
            // Descriptions are unique per site; a duplicate returns false.
            strsql = "select * from T_balance_other where descrip='" + descrip + "' and symbol='" + symbol + "'";
            if (DBO.getInstance().GetReturnDataSet(strsql).Tables["myTable"].Rows.Count > 0)
            {
                return false;
            }

            strsql = "insert into T_balance_other(descrip, Allow_modify_cash,symbol) values('" + descrip + "', '" + allowModifyCash + "','" + symbol + "')";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            return true;
        }

        /// <summary>
        /// 更改其他扣款模版
        /// </summary>
        /// <param name="descrip">名字</param>
        /// <param name="allowModifyCash">是否允许修改</param>
        /// <returns></returns>
        public bool updateBalanceOther(string orgDescrip, string descrip, string allowModifyCash)
        {
            string strsql;
            // The duplicate check runs only when the description changes; the row is found by the
            // original description.
            if (orgDescrip != descrip)
            {
                strsql = "select * from T_balance_other where descrip='" + descrip + "' and symbol='" + symbol + "'";
                if (DBO.getInstance().GetReturnDataSet(strsql).Tables["myTable"].Rows.Count > 0)
                {
                    return false;
                }
            }

            strsql = "update T_balance_other set descrip='" + descrip + "', Allow_modify_cash='" + allowModifyCash + "' where descrip='" + orgDescrip + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            return true;
        }

        /// <summary>
        /// 删除其他扣款模版
        /// </summary>
        /// <param name="descrip">名字</param>
        /// <returns></returns>
        public bool deleteBalanceOther(string descrip)
        {
            string strsql;
            // Deletes and reports true whether or not a row matched.
            strsql = "delete from T_balance_other where descrip='" + descrip + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            return true;
        }

        /// <summary>
        /// 获取灯号
        /// </summary>
        /// <param name="desk_no"></param>
        /// <returns></returns>
        public int getLightNo(string desk_no)
        {
            string strsql, lightNo;
            strsql = "select light_no from t_room where desk_no='" + desk_no + "' and symbol='" + symbol + "'";
            lightNo = DBO.getInstance().GetExcuteScalar(strsql);
            // int.Parse throws when the desk has no light number or a non-numeric one, which also
            // stops deskPause, deskRestore and changeTable before the light call.
            return int.Parse(lightNo);
        }

        /// <summary>
        /// 换台
        /// </summary>
        /// <param name="ticketNo"></param>
        /// <param name="newDeskNo"></param>
        public void changeTable(string ticketNo, string newDeskNo, string imageIndex)
        {
            // Moves an open ticket to another desk by closing the current play row and opening a
            // new one with the same ticket number. Checkout later sees one row per desk segment.
            string strsql;
            DataRow dr;
            DateTime End_time;
            string card_no, Game_count, desk_no;
            DateTime Start_time;
            strsql = "select * from t_Play where Small_ticket_no='" + ticketNo + "' and End_time is null and symbol='" + symbol + "'";
            // Reads the open row first because its deposit, alert time, card and play type are
            // copied onto the new row.
            dr = DBO.getInstance().GetReturnDataSet(strsql).Tables["myTable"].Rows[0];
            End_time = DateTime.Now;

            card_no = dr["Card_no"].ToString();
            Game_count = dr["Game_count"].ToString();
            desk_no = dr["desk_no"].ToString();
            Start_time = DateTime.Parse(dr["Start_time"].ToString());

            //退掉原来桌台的时间
            if (IsAccess)
            {
                // The old segment ends at End_time, the same instant the new segment starts, so no
                // time is lost or counted twice.
                strsql = "update t_Play set End_time=#" + End_time + "# where Small_ticket_no='" + ticketNo + "' and End_time is null and symbol='" + symbol + "'";
            }
            else
                strsql = "update t_Play set End_time='" + End_time + "' where Small_ticket_no='" + ticketNo + "' and End_time is null and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);

            //修改新桌台信息
            strsql = "update t_Room set state='0' where Desk_no='" + newDeskNo + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            strsql = "update t_Room set state='2' where Desk_no='" + dr["Desk_no"] + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);

            if (IsAccess)
            {
                // Closes any open pause at the switch moment, so the new segment starts unpaused.
                strsql = "update t_Pause set Restore_time=#" + End_time + "# where Restore_time is null and small_ticket_no='" + ticketNo + "' and symbol='" + symbol + "'";
            }
            else
                strsql = "update t_Pause set Restore_time='" + End_time + "' where Restore_time is null and small_ticket_no='" + ticketNo + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            strsql = "insert into t_Play(Small_ticket_no,Image_index,Start_time,Desk_no,Deposit,Alert_time,Card_no,Play_type,IsPause,Game_count,desk_fare,good_fare,waiter_fare,hire_fare,combine_bill_fare,orignal_cash,symbol,start_emp_id) ";
            if (IsAccess)
            {
                // Game_count restarts at '1' and fares at 0.00 on the new segment; start_emp_id
                // comes from the session's Emp_id.
                strsql += "values('" + ticketNo + "','" + imageIndex + "',#" + End_time + "#,'" + newDeskNo + "','" + dr["Deposit"] + "','" + dr["Alert_time"] + "','" + card_no + "','" + dr["Play_type"] + "','0','1','0.00','0.00','0.00','0.00','0.00','0.00','" + symbol + "','" + Emp_id + "')";
            }
            else
                strsql += "values('" + ticketNo + "','" + imageIndex + "','" + End_time + "','" + newDeskNo + "','" + dr["Deposit"] + "','" + dr["Alert_time"] + "','" + card_no + "','" + dr["Play_type"] + "','0','1','0.00','0.00','0.00','0.00','0.00','0.00','" + symbol + "','" + Emp_id + "')";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            // Switches the old desk's light off, waits one second, then lights the new desk; the
            // calling thread blocks for that second.
            comm.lightOff(comm.getByteFromInt(getLightNo(desk_no)));
            System.Threading.Thread.Sleep(1000);
            comm.lightUp(comm.getByteFromInt(getLightNo(newDeskNo)));
        }

        public void AADeskChangeDesk(string ticketNo, string newDeskNo, string imageIndex)
        {
        }

        /// <summary>
        /// 查看押金
        /// </summary>
        /// <param name="ticketNo"></param>
        /// <returns></returns>
        public string[] viewDeposit(string ticketNo)
        {
            string[] str = new string[2];   //第一个为告警时间 第二个为押金
            string strsql;
            DataRow dr;
            strsql = "select Deposit, Alert_time from t_Play where Small_ticket_no='" + ticketNo + "' and End_time is null and symbol='" + symbol + "'";
            // Reads Rows[0] directly, so it throws when the ticket has no open play row.
            dr = DBO.getInstance().GetReturnDataSet(strsql).Tables["myTable"].Rows[0];
            str[0] = dr["alert_time"].ToString();
            str[1] = dr["Deposit"].ToString();
            return str;
        }

        /// <summary>
        /// 增加押金设置
        /// </summary>
        /// <param name="ticketNo"></param>
        /// <param name="deposit"></param>
        public void addDeposit(string ticketNo, string deposit)
        {
            string strsql;
            // Adds in SQL, so deposit must be plain numeric text, e.g. 50 plus "20" gives 70.
            // Every row of the ticket is updated, closed segments included.
            strsql = "update t_Play set Deposit=Deposit+" + deposit + " where Small_ticket_no='" + ticketNo + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 增加告警时间设置
        /// </summary>
        /// <param name="ticketNo"></param>
        /// <param name="alertTime"></param>
        public void addAlertTime(string ticketNo, string alertTime)
        {
            string strsql;
            // Overwrites the alert time with the given value on every row of the ticket.
            strsql = "update t_Play set Alert_time= '" + alertTime + "' where Small_ticket_no='" + ticketNo + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        public void endPlay(string ticketNo)
        {
            string strsql;
            DataTable dt;
            double myCombineFare;
            int i;

            strsql = "select * from t_Play where Small_ticket_no='" + ticketNo + "' and End_time is not null and symbol='" + symbol + "'";
            dt = DBO.getInstance().GetReturnDataSet(strsql).Tables["myTable"];
            myCombineFare = 0;
            for (i = 0; i < dt.Rows.Count; i++)
            {
                myCombineFare += 0;
            }

            strsql = "select * from t_Play where Small_ticket_no='" + ticketNo + "' and End_time is null and symbol='" + symbol + "'";
            DataRow dr = DBO.getInstance().GetReturnDataSet(strsql).Tables["myTable"].Rows[0];
            myCombineFare += 0;

        }

        /// <summary>
        /// 增加会员证
        /// </summary>
        /// <param name="small_ticket_no"></param>
        /// <param name="cardNo"></param>
        public void showCard(string small_ticket_no, string cardNo)
        {
            string strsql;
            // Sets the card on every row of the ticket.
            strsql = "UPDATE t_Play SET Card_no='" + cardNo + "' WHERE Small_ticket_no='" + small_ticket_no + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 本机设置
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <param name="val3"></param>
        /// <param name="val4"></param>
        public void setNormalSetting(string val1, string val2, string val3, string val4)
        {
            string strsql1, strsql2, strsql3, strsql4;
            // val1 name, val2 address, val3 phone, val4 start time; only existing parameter rows
            // are updated.
            strsql1 = "update t_param_setting set param_value='" + val1 + "' where param_name='App_name' and symbol='" + symbol + "'";
            strsql2 = "update t_param_setting set param_value='" + val2 + "' where param_name='App_address' and symbol='" + symbol + "'";
            strsql3 = "update t_param_setting set param_value='" + val3 + "' where param_name='App_phone' and symbol='" + symbol + "'";
            strsql4 = "update t_param_setting set param_value='" + val4 + "' where param_name='App_start_time' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql1);
            DBO.getInstance().GetExcuteSqlStr(strsql2);
            DBO.getInstance().GetExcuteSqlStr(strsql3);
            DBO.getInstance().GetExcuteSqlStr(strsql4);
        }

        /// <summary>
        /// 计局增加游戏局数
        /// </summary>
        /// <param name="ticket_no"></param>
        /// <param name="desk_no"></param>
        public void addGameCount(string ticket_no, string desk_no)
        {
            string strsql;
            // Adds one game in SQL on the ticket's row for this desk; refreshRoundDeskFare and
            // roundDeskCheckOut multiply the per-game price by this count.
            strsql = "UPDATE t_Play SET Game_count=Game_count+1 WHERE Small_ticket_no='" + ticket_no + "' and desk_no='" + desk_no + "' and symbol='" + symbol + "'"; ;
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 获取指定小票的所有AA号
        /// </summary>
        /// <param name="ticket_no"></param>
        /// <returns></returns>
        public DataSet getAANoRecord(string ticket_no)
        {
            string strsql;
            // Open AA sub-plays are found through their Parent_small_ticket_no and listed in AA
            // order.
            strsql = "SELECT AA_no FROM t_Play WHERE Parent_small_ticket_no='" + ticket_no + "' AND End_time is null and symbol='" + symbol + "' ORDER BY AA_no";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="logText"></param>
        public void writeEventLog(string logText)
        {
            string strsql;
            // Positional insert of time, text and symbol; Access gets a #date# literal, the other
            // dialect quoted text.
            strsql = "INSERT INTO t_EventLog VALUES (#" + DateTime.Now + "#,'" + logText + "','" + symbol + "')";
            if (!IsAccess)
            {
                strsql = "INSERT INTO t_EventLog VALUES ('" + DateTime.Now + "','" + logText + "','" + symbol + "')";
            }
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 查看日志
        /// </summary>
        public DataSet getEventLog()
        {
            string strsql = "SELECT * FROM t_EventLog where symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataSet(strsql);
        }

        /// <summary>
        /// 清空日志
        /// </summary>
        public void deleteEventLog()
        {
            string strsql = "DELETE FROM t_EventLog where symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
        }

        /// <summary>
        /// 修改员工密码
        /// </summary>
        /// <returns></returns>
        public bool modifyEmpPassword(string empName, string oldPwd, string newPwd)
        {
            // Checks the old password with a matching row before updating, and escapes all three
            // inputs. Returns false when the old password does not match.
            string strsql = "SELECT * FROM t_Emp WHERE emp_name='" + quoteSqlText(empName) + "' AND password='" + quoteSqlText(oldPwd) + "' and symbol='" + symbol + "'";
            if (DBO.getInstance().GetExcuteRead(strsql))
            {
                strsql = "UPDATE t_Emp SET [Password]='" + quoteSqlText(newPwd) + "' WHERE Emp_name='" + quoteSqlText(empName) + "' and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 计时平台，获取结束结账信息。
        /// 无论结账还是打印小票
        /// </summary>
        /// <param name="small_ticket_no"></param>
        /// <param name="dtCheckout"></param>
        /// <returns></returns>
        public string[] timeDeskCheckOut(string small_ticket_no, DateTime dtCheckout)
        {
            // Builds the receipt text for a timed ticket as ';'-separated lines and prices each
            // desk segment. Each segment's fare is stored with UpdateDeskFare, and the result is
            // {total desk fare, text}. Everything is priced up to dtCheckout, whether this is a
            // checkout or only a print.
            string text = "小票号:" + small_ticket_no + ";";
            string strsql = "";
            double sumDeskFare = 0;//总桌位费
            #region 获得具体的一个桌位小票信息
            // One row per desk segment of the ticket, ordered by start time. The inner join on
            // t_Card needs a card row for every segment, '-1' included.
            strsql = @"SELECT tp.*,tc.balance,tp.isPause,tdp.Descripte,tc.member_name,tcl.name as Card_type,tr.Desk_type " +
                "FROM t_Play tp,t_Room tr,t_Desk_Type tdp,t_Card tc,t_Card_Level tcl ";
            if (IsAccess)
            {
                strsql += "WHERE tr.Desk_no=tp.Desk_no AND tdp.type=tr.Desk_type AND tc.card_no=tp.card_no AND CStr(tc.card_level)=CStr(tcl.card_level) ";
            }
            else
                strsql += "WHERE tr.Desk_no=tp.Desk_no AND tdp.type=tr.Desk_type AND tc.card_no=tp.card_no AND tc.card_level=tcl.card_level ";
            #endregion
            strsql += " AND Small_ticket_no='" + small_ticket_no + "' and tp.symbol=tr.symbol and tr.symbol=tdp.symbol and tdp.symbol=tc.symbol and tc.symbol=tcl.symbol and tcl.symbol='" + symbol + "' order by tp.start_time";
            DataTable dt = DBO.getInstance().GetReturnDataTable(strsql);

            #region 扣款情况
            // Member lines come from the first segment and are left out for card '-1' or an empty
            // card.
            string cardNo = dt.Rows[0]["Card_no"].ToString();		//会员卡号
            string sMemberName = dt.Rows[0]["member_name"].ToString();//会员姓名
            string sCardType = dt.Rows[0]["Card_type"].ToString();	//会员卡级别
            if (cardNo != "-1" && cardNo != "")
            {
                text += "会员卡号:" + cardNo + ";";
                text += "会员级别:" + sCardType + ";";
                text += "会员姓名:" + sMemberName + ";";
            }
            #endregion

            text += "计费模式:计时;";
            text += "-----------------------------" + ";";

            double Fare = 0;//每一个桌位的价格
            double deskFare = 0;//每一个桌位的费用

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DateTime Start_time = DateTime.Parse(dt.Rows[i]["Start_time"].ToString());		//开台时间
                string desk_no = dt.Rows[i]["desk_no"].ToString();			//桌位号
                string aa_no = dt.Rows[i]["aa_no"].ToString();			//AA号
                string sDeskType = dt.Rows[i]["Descripte"].ToString();		//桌台类型
                DateTime End_time;
                // A closed segment is labelled as a combined desk when t_combine has a row with
                // exactly that end time, otherwise as a desk change. The open segment is priced up
                // to dtCheckout.
                if (dt.Rows[i]["End_time"].ToString() != "")
                {
                    if (isCombineDesk(dt.Rows[i]["End_time"].ToString()))
                    {
                        text += "(并)桌台号:";
                    }
                    else
                    {
                        text += "(转)桌台号:";
                    }
                    End_time = DateTime.Parse(dt.Rows[i]["End_time"].ToString());
                }
                else
                {
                    text += "桌台号:";
                    End_time = dtCheckout;
                }

                // Only pauses strictly inside the segment's start and end are used to split it.
                strsql = @"SELECT * FROM t_Pause WHERE Small_ticket_no='" + small_ticket_no + "' AND Pause_time>#" + Start_time + "# AND Pause_time<#" + End_time + "# and symbol='" + symbol + "'";
                if (!IsAccess)
                {
                    strsql = @"SELECT * FROM t_Pause WHERE Small_ticket_no='" + small_ticket_no + "' AND Pause_time>'"
                        + Start_time + "' AND Pause_time<'" + End_time + "' and symbol='" + symbol + "'";
                }
                DataTable dt2 = DBO.getInstance().GetReturnDataTable(strsql);

                #region 暂停使用桌台
                text += desk_no + "(" + sDeskType + ")" + ";";
                // With pauses, the segment is cut into played pieces: start to first pause, each
                // restore to the next pause, and last restore to the end. Paused spans are not
                // charged, so 10:00 to 12:00 with a pause from 10:40 to 11:00 charges 10:00 to
                // 10:40 and 11:00 to 12:00.
                if (dt2.Rows.Count > 0)
                {
                    text += "开始时间:" + Start_time.ToString("yyyy-MM-dd HH:mm") + ";";
                    text += "结束时间:" + DateTime.Parse(dt2.Rows[0]["Pause_time"].ToString()).ToString("yyyy-MM-dd HH:mm") + ";";
                    Fare = getDeskFareBetweenTwoTimes(dt.Rows[i]["Desk_type"].ToString(), Start_time, DateTime.Parse(dt2.Rows[0]["Pause_time"].ToString()));
                    sumDeskFare += Fare;
                    deskFare = Fare;
                    text += "金额:" + Fare.ToString("#0.00") + "元;";
                    for (int j = 1; j < dt2.Rows.Count; j++)
                    {
                        DateTime tmpd1 = DateTime.Parse(dt2.Rows[j]["Pause_time"].ToString());
                        DateTime tmpd2;
                        if (dt2.Rows[j]["Restore_time"].ToString() == "")
                        {
                            tmpd2 = End_time;
                        }
                        else
                        {
                            tmpd2 = DateTime.Parse(dt2.Rows[j]["Restore_time"].ToString());
                        }
                        text += "桌台号:" + desk_no + "(" + sDeskType + ")" + ";";
                        // Uses the previous row's Restore_time as the start of the next piece, so
                        // every pause before the last must already be restored.
                        text += "开始时间:" + DateTime.Parse(dt2.Rows[j - 1]["Restore_time"].ToString()).ToString("yyyy-MM-dd HH:mm") + ";";
                        text += "结束时间:" + DateTime.Parse(dt2.Rows[j]["Pause_time"].ToString()).ToString("yyyy-MM-dd HH:mm") + ";";
                        Fare = getDeskFareBetweenTwoTimes(dt.Rows[i]["Desk_type"].ToString(), DateTime.Parse(dt2.Rows[j - 1]["Restore_time"].ToString()), DateTime.Parse(dt2.Rows[j]["Pause_time"].ToString()));

                        deskFare += Fare;

                        sumDeskFare += Fare;
                        text += "金额:" + Fare.ToString("#0.00") + "元;";
                    }
                    string strLastRestore = dt2.Rows[dt2.Rows.Count - 1]["Restore_time"].ToString();
                    // If the last pause was never restored, nothing after it is charged for this
                    // segment.
                    if (strLastRestore != "")
                    {
                        DateTime restore_time = DateTime.Parse(strLastRestore);
                        text += "桌台号:" + desk_no + "(" + sDeskType + ")" + ";";
                        text += "开始时间:" + DateTime.Parse(strLastRestore).ToString("yyyy-MM-dd HH:mm") + ";";
                        text += "结束时间:" + End_time.ToString("yyyy-MM-dd HH:mm") + ";";
                        restore_time = DateTime.Parse(dt2.Rows[dt2.Rows.Count - 1]["Restore_time"].ToString());
                        Fare = getDeskFareBetweenTwoTimes(dt.Rows[i]["Desk_type"].ToString(), restore_time, DateTime.Parse(End_time.ToString()));
                        deskFare += Fare;
                        sumDeskFare += Fare;
                        text += "金额:" + Fare.ToString("#0.00") + "元;";
                    }
                }
                #endregion
                else
                {
                    text += "开始时间:" + Start_time.ToString("yyyy-MM-dd HH:mm") + ";";
                    text += "结束时间:" + End_time.ToString("yyyy-MM-dd HH:mm") + ";";
                    Fare = getDeskFareBetweenTwoTimes(dt.Rows[i]["Desk_type"].ToString(), Start_time, End_time);
                    deskFare = Fare;
                    sumDeskFare += Fare;
                    text += "金额:" + Fare.ToString("#0.00") + "元;";
                }
                // Stores this segment's fare on its own t_play row, found by ticket and start
                // time.
                UpdateDeskFare(small_ticket_no, deskFare, Start_time);
            }

            text += "桌台费:";
            // Pads to a 29-byte line, counting each full-width character as two bytes through
            // getByteLength. If label and amount already fill 29 bytes, no spaces are added.
            for (int i = 0; i < 29 - getByteLength("总费用:") - getByteLength("￥" + Fare.ToString("#0.00")); i++)
            {
                text += " ";
            }
            text += "￥" + sumDeskFare.ToString("#0.00") + ";";
            text += "-----------------------------" + ";";

            #region 返回
            // Returns {total desk fare as #0.00, receipt text}.
            string[] str = new string[2];
            str[0] = sumDeskFare.ToString("#0.00");
            str[1] = text;
            #endregion
            return str;
        }

        /// <summary>
        /// 获取计费信息
        /// </summary>
        /// <param name="small_ticket_no"></param>
        /// <returns></returns>
        public string[] getPlayInfo(string small_ticket_no)
        {
            // Returns {card, deposit} from the ticket's first row; Rows[0] is read directly, so
            // the ticket must exist.
            string strsql = "SELECT card_no,Deposit FROM t_Play WHERE small_ticket_no='" + small_ticket_no + "' and symbol='" + symbol + "'";
            DataTable dt = DBO.getInstance().GetReturnDataTable(strsql);
            string[] str = new string[2];
            str[0] = dt.Rows[0][0].ToString();//卡号
            str[1] = dt.Rows[0][1].ToString();//押金
            return str;
        }

        /// <summary>
        /// 计局平台，获取结束结账信息。
        /// 无论结账还是打印小票
        /// </summary>
        /// <param name="small_ticket_no"></param>
        /// <param name="dtCheckout"></param>
        /// <returns></returns>
        public string[] roundDeskCheckOut(string small_ticket_no, DateTime dtCheckout)
        {
            // Per-game counterpart of timeDeskCheckOut: each segment costs price_per_game times
            // its Game_count, rounded to cents, e.g. 3 games at 15.00 give 45.00. Duration is
            // printed but not charged.
            string text = "小票号:" + small_ticket_no + ";";
            string strsql = "";
            if (IsAccess)
            {
                strsql += "SELECT tp.*,tc.balance,IIF(tp.isPause='0','正在使用','暂停使用') as state,tdp.type as desk_type,tdp.descripte as type_des,tc.member_name,tcl.name as Card_type ";
            }
            else
                strsql += "SELECT tp.*,tc.balance,(case when tp.isPause='0' then '正在使用' else '暂停使用' end) as state,tdp.type as desk_type,tdp.descripte as type_des,tc.member_name,tcl.name as Card_type ";

            #region 具体的小票信息
            strsql += "FROM t_Play tp,t_Room tr,t_Desk_Type tdp,t_Card tc,t_Card_Level tcl ";
            if (IsAccess)
            {
                strsql += "WHERE tr.Desk_no=tp.Desk_no AND tdp.type=tr.Desk_type AND tc.card_no=tp.card_no AND CStr(tc.card_level)=CStr(tcl.card_level) ";
            }
            else
                strsql += "WHERE tr.Desk_no=tp.Desk_no AND tdp.type=tr.Desk_type AND tc.card_no=tp.card_no AND tc.card_level=tcl.card_level ";
            #endregion
            #region 扣款情况
            // Rows are limited to this ticket and symbol; the card must have a t_Card row for the
            // join to keep the segment.
            strsql += " AND Small_ticket_no='" + small_ticket_no + "' and tp.symbol=tr.symbol and tr.symbol=tdp.symbol and tdp.symbol=tcl.symbol and tc.symbol=tcl.symbol and tr.symbol='" + symbol + "'";
            DataTable dt = DBO.getInstance().GetReturnDataTable(strsql);

            string cardNo = dt.Rows[0]["Card_no"].ToString();		//会员卡号
            string sMemberName = dt.Rows[0]["member_name"].ToString();//会员姓名
            string sCardType = dt.Rows[0]["Card_type"].ToString();	//会员卡级别

            if (cardNo != "-1" && cardNo != "")
            {
                text += "会员卡号:" + cardNo + ";";
                text += "会员级别:" + sCardType + ";";
                text += "会员姓名:" + sMemberName + ";";
            }
            #endregion
            text += "计费模式:计局;";
            text += "-----------------------------" + ";";
            double totalFare = 0;
            double Fare = 0;//每个桌位的费用
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DateTime Start_time = DateTime.Parse(dt.Rows[i]["Start_time"].ToString());
                string desk_no = dt.Rows[i]["desk_no"].ToString();
                DateTime End_time;     //结束时间
                string deskType = dt.Rows[i]["Desk_type"].ToString();
                // The per-game price comes from t_Price for the desk's type; get_price_per_game
                // throws if the type has no price row.
                double price_per_game = get_price_per_game(deskType);   //每局价格 
                if (dt.Rows[i]["End_time"].ToString() == "")
                {
                    text += "桌台号:" + desk_no + "(" + dt.Rows[i]["type_des"].ToString() + ");";
                    End_time = dtCheckout;
                }
                else
                {
                    if (isCombineDesk(dt.Rows[i]["End_time"].ToString()))
                    {
                        text += "(并)桌台号:" + desk_no + "(" + dt.Rows[i]["type_des"].ToString() + ");";
                    }
                    else
                    {
                        text += "(转)桌台号:" + desk_no + "(" + dt.Rows[i]["type_des"].ToString() + ");";
                    }

                    End_time = DateTime.Parse(dt.Rows[i]["End_time"].ToString());
                }

                // Game_count must hold an integer, since Int32.Parse reads it directly.
                int Game_count = Int32.Parse(dt.Rows[i]["Game_count"].ToString());                    //局数
                TimeSpan elapedTime = End_time - Start_time;

                text += "开始时间:" + Start_time.ToString("yyyy-MM-dd HH:mm") + ";";
                text += "结束时间:" + End_time.ToString("yyyy-MM-dd HH:mm") + ";";
                text += "消费时长:" + getTime(elapedTime.TotalMinutes.ToString("#0")) + ";";
                text += "局数:" + Game_count.ToString() + "局;";
                text += "单价:" + price_per_game.ToString("#0.00") + "元/局;";
                text += "金额:";
                // Rounded to cents before it is printed and stored with UpdateDeskFare.
                Fare = Math.Round(price_per_game * Game_count, 2);

                for (int j = 0; j < 29 - getByteLength("金额:") - getByteLength("￥" + Fare.ToString("#0.00")); j++)
                {
                    text += " ";
                }
                text += "￥" + Fare.ToString("#0.00") + ";";
                text += " ;";

                //得到桌位费的总计
                totalFare += Fare;

                //修改桌位费
                UpdateDeskFare(small_ticket_no, Fare, Start_time);
            }

            text += "桌台费:";
            for (int i = 0; i < 29 - getByteLength("总费用:") - getByteLength("￥" + totalFare.ToString("#0.00")); i++)
            {
                text += " ";
            }
            text += "￥" + totalFare.ToString("#0.00") + ";";
            text += "-----------------------------" + ";";

            string[] str = new string[2];
            // "#.00" drops the leading zero, so 0.50 is returned as ".50" and a zero total as
            // ".00".
            str[0] = totalFare.ToString("#.00");
            str[1] = text;
            return str;
        }

        /// <summary>
        /// AA分桌台费
        /// </summary>
        /// <param name="small_ticket_no"></param>
        /// <param name="dtCheckout"></param>
        /// <returns></returns>
        public string[] AADeskCheckOut(string small_ticket_no, DateTime dtCheckout)
        {
            // Prices an AA sub-play from its first row alone: per-game price times Game_count,
            // labelled desk-AA such as 5-2. Member name is not printed, only card number and
            // level.
            string text = "小票号:" + small_ticket_no + ";";
            string strsql = "";
            if (IsAccess)
            {
                strsql += "SELECT tp.*,tc.balance,IIF(tp.isPause='0','正在使用','暂停使用') as state,tdp.type as desk_type,tdp.descripte as type_des,tc.member_name,tcl.name as Card_type ";
            }
            else
                strsql += "SELECT tp.*,tc.balance,(case when tp.isPause='0' then '正在使用' else '暂停使用' end) as state,tdp.type as desk_type,tdp.descripte as type_des,tc.member_name,tcl.name as Card_type ";

            #region  具体的小票信息
            strsql += "FROM t_Play tp,t_Room tr,t_Desk_Type tdp,t_Card tc,t_Card_Level tcl ";
            if (IsAccess)
            {
                strsql += "WHERE tr.Desk_no=tp.Desk_no AND tdp.type=tr.Desk_type AND tc.card_no=tp.card_no AND CStr(tc.card_level)=CStr(tcl.card_level) ";
            }
            else
                strsql += "WHERE tr.Desk_no=tp.Desk_no AND tdp.type=tr.Desk_type AND tc.card_no=tp.card_no AND tc.card_level=tcl.card_level ";
            #endregion

            #region 扣款情况
            strsql += " AND Small_ticket_no='" + small_ticket_no + "' and tp.symbol=tr.symbol and tr.symbol=tdp.symbol and tdp.symbol=tc.symbol and tc.symbol=tcl.symbol and tcl.symbol='" + symbol + "'";
            DataTable dt = DBO.getInstance().GetReturnDataTable(strsql);
            DateTime Start_time = DateTime.Parse(dt.Rows[0]["Start_time"].ToString());		//开始时间
            DateTime End_time = dtCheckout;													//结束时间
            string cardNo = dt.Rows[0]["Card_no"].ToString();		//会员卡号
            string sMemberName = dt.Rows[0]["member_name"].ToString();//会员姓名
            string sCardType = dt.Rows[0]["Card_type"].ToString();	//会员卡级别
            int Game_count = int.Parse(dt.Rows[0]["Game_count"].ToString());//参与次数
            // The label joins desk number and AA number with a hyphen, e.g. 5-2.
            string desk_no = dt.Rows[0]["desk_no"].ToString() + "-" + dt.Rows[0]["AA_no"].ToString();		//桌位号
            string deskType = dt.Rows[0]["Desk_type"].ToString();								//桌台类型
            double price_per_game = get_price_per_game(deskType);                  //每局价格

            TimeSpan consunTime = End_time - Start_time;											//消费时长
            text += "桌台号:" + desk_no + "(" + dt.Rows[0]["type_des"].ToString() + ");";

            if (cardNo != "-1" && cardNo != "")
            {
                text += "会员卡号:" + cardNo + ";";
                text += "会员级别:" + sCardType + ";";
            }
            #endregion
            text += "-----------------------------" + ";";
            text += "开始时间:" + Start_time.ToString("yyyy-MM-dd HH:mm") + ";";
            text += "结束时间:" + End_time.ToString("yyyy-MM-dd HH:mm") + ";";
            text += "消费时长:" + getTime(consunTime.TotalMinutes.ToString("#0")) + ";";
            text += "计费模式:计局;";
            text += "局数:" + Game_count.ToString() + "局;";
            text += "单价:" + price_per_game.ToString("#0.00") + "元/局;";
            text += "桌台费:";
            // Rounded to cents, printed with 29-byte padding, then stored on the row with
            // UpdateDeskFare.
            double Fare = Math.Round(price_per_game * Game_count, 2);

            for (int i = 0; i < 29 - getByteLength("桌台费:") - getByteLength("￥" + Fare.ToString("#0.00")); i++)
            {
                text += " ";
            }
            text += "￥" + Fare.ToString("#0.00") + ";";
            text += "-----------------------------" + ";";

            UpdateDeskFare(small_ticket_no, Fare, Start_time);

            string[] str = new string[2];
            // Uses "#.00", so amounts under 1 lose the leading zero, as in roundDeskCheckOut.
            str[0] = Fare.ToString("#.00");
            str[1] = text;
            return str;
        }

        /// <summary>
        /// 修改小票上指定小票的桌位费到数据库
        /// </summary>
        /// <param name="ticketNo"></param>
        /// <param name="fare"></param>
        /// <param name="startTime"></param>
        private void UpdateDeskFare(string ticketNo, double fare, DateTime startTime)
        {
            // Matches the segment by ticket and exact start time, so startTime must format to the
            // same text the row holds. Access gets #date#, the other dialect a quoted string; the
            // fare uses double's default text.
            string sqlStr = string.Empty;
            if (IsAccess)
            {
                sqlStr = "update t_play set desk_fare='" + fare + "' where small_ticket_no='"
                    + ticketNo + "' and start_time=#" + startTime + "# and symbol='" + symbol + "'";
            }
            else
                sqlStr = "update t_play set desk_fare='" + fare + "' where small_ticket_no='"
                    + ticketNo + "' and start_time='" + startTime + "' and symbol='" + symbol + "'";

            DBO.getInstance().GetExcuteSqlStr(sqlStr);
        }

        /// <summary>
        /// 取得指定小票的商品费用
        /// </summary>
        /// <returns>总金额，小票，可打折商品金额，不可打折商品金额</returns>
        public string[] getGoodsFare(string small_ticket_no)
        {
            // Returns {total, receipt text, discountable total, non-discountable total}. With no
            // sales all three amounts are "0.00" and the text is empty.
            string strsql = "SELECT tgo.Good_name,tgo.Inner_price,tgo.Acount,tgo.Fare,tg.IsRebate FROM t_Goods_out tgo,t_Goods tg WHERE tgo.Good_name=tg.Good_name AND tgo.Small_ticket_no='"
            + small_ticket_no + "' and tgo.symbol=tg.symbol and tg.symbol='" + symbol + "'";
            DataTable dt = DBO.getInstance().GetReturnDataTable(strsql);
            string[] str = new string[4];
            if (dt.Rows.Count < 1)
            {
                str[0] = "0.00";
                str[1] = "";
                str[2] = "0.00";
                str[3] = "0.00";
                return str;
            }

            string text = "商品名称   单价   数量   金额;";
            double sumFare = 0;	//总金额
            double isRebate_sumFare = 0;//允许打折的商品金额总和		
            double noRebate_sumFare = 0;//不允许打折的商品金额总和
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                //商品名称Good_name 单价Inner_price 数量Acount 金额Fare
                string Good_name = dt.Rows[i]["Good_name"].ToString();
                double Inner_price = double.Parse(dt.Rows[i]["Inner_price"].ToString());
                string Acount = dt.Rows[i]["Acount"].ToString();
                double Fare = double.Parse(dt.Rows[i]["Fare"].ToString());
                strsql = "select isRebate from t_goods where good_name='" + Good_name + "' and symbol='" + symbol + "'";
                string isRebate = DBO.getInstance().GetExcuteScalar(strsql);
                // Goods with isRebate "1" add to the discountable total; any other value adds to
                // the non-discountable one.
                if (isRebate == "1")
                {
                    isRebate_sumFare += Fare;
                }
                else
                {
                    noRebate_sumFare += Fare;
                }
                sumFare += Fare;

                //商品名称长，用;分割下行
                int spaceNum = 0;
                // Names over 9 bytes get their own line and the price is right-aligned in 15 bytes
                // on the next. Shorter names share the line, e.g. a 6-byte name and "5.00" leave
                // 15 - 6 - 4 = 5 spaces.
                if (getByteLength(Good_name) > 9)
                {
                    text += Good_name + ";";
                    spaceNum = 15 - getByteLength(Inner_price.ToString("#0.00"));
                    for (int j = 0; j < spaceNum; j++)
                    {
                        text += " ";
                    }
                }
                else
                {
                    text += Good_name;
                    spaceNum = 15 - getByteLength(Good_name) - getByteLength(Inner_price.ToString("#0.00"));
                    for (int j = 0; j < spaceNum; j++)
                    {
                        text += " ";
                    }
                }

                text += Inner_price.ToString("#0.00");

                // Quantity and amount are each right-aligned in 7-byte columns.
                spaceNum = 7 - getByteLength(Acount);
                for (int j = 0; j < spaceNum; j++)
                {
                    text += " ";
                }
                text += Acount;

                spaceNum = 7 - getByteLength(Fare.ToString("#0.00"));
                for (int j = 0; j < spaceNum; j++)
                {
                    text += " ";
                }
                text += Fare.ToString("#0.00") + ";";

            }
            text += "商品费:";

            //得到会员卡卡号
            strsql = "SELECT Card_no FROM t_Play WHERE Small_ticket_no='" + small_ticket_no + "' and symbol='" + symbol + "'";
            string cardNo = DBO.getInstance().GetReturnDataTable(strsql).Rows[0][0].ToString();

            for (int i = 0; i < 29 - getByteLength("商品费:") - getByteLength("￥" + sumFare.ToString("#0.00")); i++)
            {
                text += " ";
            }
            text += "￥" + sumFare.ToString("#0.00") + ";";
            text += "-----------------------------" + ";";

            str[0] = sumFare.ToString("#0.00");
            str[1] = text;
            str[2] = isRebate_sumFare.ToString("#0.00");
            str[3] = noRebate_sumFare.ToString("#0.00");
            return str;
        }

        /// <summary>
        /// 获取指定小票的器材费
        /// </summary>
        /// <param name="small_ticket_no"></param>
        /// <returns></returns>
        public string[] getEquipmentFare(string small_ticket_no, DateTime dtCheckout)
        {
            // Prices rentals live, up to dtCheckout for items not yet returned, with
            // equipmentRefund's rules. Returns {total, text}; with no rentals it gives "0.00" and
            // empty text.
            DataTable dt = getEquipmentRentRecord(small_ticket_no).Tables["myTable"];
            string[] str = new string[2];
            if (dt.Rows.Count < 1)
            {
                str[0] = "0.00";
                str[1] = "";
                return str;
            }
            string text = "器材名称   单价   数量   金额;";
            double Fare = 0;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string Name = dt.Rows[i]["Name"].ToString();
                DateTime Start_time = DateTime.Parse(dt.Rows[i]["Start_time"].ToString());
                DateTime End_time;
                if (dt.Rows[i]["End_time"].ToString() == "")
                    End_time = dtCheckout;
                else
                    End_time = DateTime.Parse(dt.Rows[i]["End_time"].ToString());
                string type = dt.Rows[i]["type"].ToString();
                int Acount = int.Parse(dt.Rows[i]["Acount"].ToString());
                double fare = double.Parse(dt.Rows[i]["Fare"].ToString());
                int free_time = int.Parse(dt.Rows[i]["Free_time"].ToString());
                string infoPrice = ""; //器材每小时和每分钟价格         
                double fare1 = 0, totalFare = 0;
                string infoTime = "";	//器材使用时间
                // A per-use item costs Acount times its fare and is shown as one use.
                if (type == "0")  //不计分钟计次数
                {
                    fare1 = fare;
                    infoPrice = fare.ToString("#0.00") + "/次";
                    infoTime = "1次";
                    totalFare = Acount * fare1;
                }
                else
                {
                    TimeSpan span = End_time - Start_time;
                    // fare1 is the hourly rate shown on the receipt: a 15-minute unit at 5.00
                    // shows 20.00/时.
                    fare1 = 60.0 / int.Parse(type) * fare;
                    infoPrice = fare1.ToString("#0.00") + "/时";

                    infoTime = span.TotalHours.ToString("#0.00") + "时";

                    //足部分钟数
                    int span1 = (int)(span.TotalMinutes / double.Parse(type));
                    //不足部分
                    double span2 = span.TotalMinutes % double.Parse(type);
                    //判断是否在免费时间内
                    if (free_time == 0)
                    {
                        // No free minutes: hours rounded to two decimals times the hourly rate,
                        // the same as equipmentRefund.
                        totalFare = Math.Round(span.TotalHours, 2) * fare1;
                    }
                    else
                    {
                        //超过免费时间，要计费
                        if (span2 >= free_time)
                        {
                            // A leftover at least free_time long counts as one more unit, e.g. 40
                            // minutes with a 15-minute unit and 5 free minutes gives 3 units.
                            span1 = span1 + 1;
                        }
                        totalFare += span1 * fare;
                    }
                }

                //器材名称长，用;分割下行
                int spaceNum = 0;
                // Names over 7 bytes break onto their own line so the price column stays aligned.
                if (getByteLength(Name) > 7)
                {
                    text += Name + ";";
                    spaceNum = 15 - getByteLength(infoPrice);
                    for (int j = 0; j < spaceNum; j++)
                    {
                        text += " ";
                    }
                }
                else
                {
                    text += Name;
                    spaceNum = 15 - getByteLength(Name + infoPrice);
                    for (int j = 0; j < spaceNum; j++)
                    {
                        text += " ";
                    }
                }

                text += infoPrice;

                spaceNum = 7 - getByteLength(infoTime);
                for (int j = 0; j < spaceNum; j++)
                {
                    text += " ";
                }
                text += infoTime.ToString();

                spaceNum = 7 - getByteLength(totalFare.ToString("#0.00"));
                for (int j = 0; j < spaceNum; j++)
                {
                    text += " ";
                }
                text += totalFare.ToString("#0.00") + ";";

                Fare += totalFare;
            }


            text += "出租费:";

            // Pads the total so label and amount fill 29 bytes.
            for (int i = 0; i < 29 - getByteLength("出租费:￥" + Fare.ToString("#0.00")); i++)
            {
                text += " ";
            }
            text += "￥" + Fare.ToString("#0.00") + ";";
            text += "-----------------------------" + ";";

            str[0] = Fare.ToString("#0.00");
            str[1] = text;
            return str;
        }

        /// <summary>
        /// 获取并单费
        /// </summary>
        /// <param name="Small_ticket_no"></param>
        /// <returns></returns>
        public string[] getCombineFare(string Small_ticket_no)
        {
            // Sums Cash of every t_Combine row merged into this ticket, listing each merged ticket
            // number. Returns {total, text}; Cash must parse as a number.
            string text = "";
            string strsql = "SELECT * FROM t_Combine WHERE Small_ticket_no='" + Small_ticket_no + "' and symbol='" + symbol + "'";
            DataTable dt = DBO.getInstance().GetReturnDataTable(strsql);
            string[] str = new string[2];
            double Fare = 0;
            if (dt.Rows.Count < 1)
            {
                str[0] = "0.00";
                str[1] = "";
                return str;
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string combine_ticket_no = dt.Rows[i]["Combine_ticket_no"].ToString();
                // Reads the merged ticket's first play row; Rows[0] is read directly, so the
                // merged ticket must still have a t_Play row.
                strsql = "select play_type,deposit from t_Play where small_ticket_no='" + combine_ticket_no + "' and symbol='" + symbol + "'";
                string play_type = DBO.getInstance().GetReturnDataTable(strsql).Rows[0][0].ToString();

                text += "并入小票号:[" + combine_ticket_no + "];";
                string Cash = dt.Rows[i]["Cash"].ToString();
                text += "应收现金:";
                for (int j = 0; j < 29 - getByteLength("实收现金:￥" + Cash); j++)
                {
                    text += " ";
                }
                text += "￥" + Cash + ";";
                text += ";";
                Fare += double.Parse(Cash);
            }
            text += "并单费:";
            for (int i = 0; i < 29 - getByteLength("并单费:￥" + Fare.ToString("#0.00")); i++)
            {
                text += " ";
            }
            text += "￥" + Fare.ToString("#0.00") + ";";

            text += "-----------------------------" + ";";

            str[0] = Fare.ToString("#0.00");
            str[1] = text;
            return str;
        }

        /// <summary>
        /// Coach charge per session is the hourly Fare times hours rounded to two decimals, e.g. 45
        /// minutes is 0.75 h, which at 80.00 gives 60.00. Open sessions run to dtCheckout.
        /// </summary>
        public string[] getWaiterFare(string Smal_ticket_no, DateTime dtCheckout)
        {
            string strsql = "SELECT * FROM t_Waiter_Play WHERE Small_ticket_no='" + Smal_ticket_no + "' and symbol='" + symbol + "'";
            DataTable dt = DBO.getInstance().GetReturnDataTable(strsql);
            string[] str = new string[2];
            if (dt.Rows.Count < 1)
            {
                str[0] = "0.00";
                str[1] = "";
                return str;
            }
            string text = "教练陪打   单价   时长   金额;";
            double Fare = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string Name = dt.Rows[i]["name"].ToString();
                DateTime Start_time = DateTime.Parse(dt.Rows[i]["Start_time"].ToString());
                DateTime End_time;
                if (dt.Rows[i]["End_time"].ToString() == "")
                    End_time = dtCheckout;
                else
                    End_time = DateTime.Parse(dt.Rows[i]["End_time"].ToString());
                TimeSpan elapedTime = End_time - Start_time;
                // The hourly fare is looked up by coach name with no symbol filter, and the first
                // result is used.
                strsql = "SELECT Fare FROM t_Waiter WHERE Name='" + Name + "'";
                double price_per_game_hour = double.Parse(DBO.getInstance().GetExcuteScalar(strsql));

                //陪打名称长，用;分割下行
                int spaceNum = 0;
                if (getByteLength(Name) > 7)
                {
                    text += Name + ";";
                    spaceNum = 15 - getByteLength(price_per_game_hour.ToString("#0.00/时"));
                    for (int j = 0; j < spaceNum; j++)
                    {
                        text += " ";
                    }
                }
                else
                {
                    text += Name;
                    spaceNum = 15 - getByteLength(Name + price_per_game_hour.ToString("#0.00/时"));
                    for (int j = 0; j < spaceNum; j++)
                    {
                        text += " ";
                    }
                }

                text += price_per_game_hour.ToString("#0.00") + "/时";

                spaceNum = 7 - getByteLength(elapedTime.TotalHours.ToString("#0.00") + "分");
                for (int j = 0; j < spaceNum; j++)
                {
                    text += " ";
                }
                text += elapedTime.TotalHours.ToString("#0.00") + "时";

                double hire = price_per_game_hour * double.Parse(elapedTime.TotalHours.ToString("#0.00"));

                spaceNum = 7 - getByteLength(hire.ToString("#0.00"));
                for (int j = 0; j < spaceNum; j++)
                {
                    text += " ";
                }
                text += hire.ToString("#0.00") + ";";

                Fare += hire;
            }


            text += "陪打费:";
            for (int i = 0; i < 29 - getByteLength("陪打费:￥" + Fare.ToString("#0.00")); i++)
            {
                text += " ";
            }
            text += "￥" + Fare.ToString("#0.00") + ";";
            // Closes the coach section with a double rule, where the other sections use dashes.
            text += "=============================" + ";";
            str[0] = Fare.ToString("#0.00");
            str[1] = text;
            return str;
        }

        /// <summary>
        /// 返回字符串长度
        /// 全角字符算两个字节
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private int getByteLength(string str)
        {
            // Uses the system's default ANSI code page. Under a double-byte code page a Chinese
            // character counts 2 and an ASCII character 1, which keeps the receipt columns aligned
            // in fixed-width print.
            return System.Text.Encoding.Default.GetBytes(str).Length;
        }

        /// <summary>
        /// 时间转换
        /// </summary>
        /// <param name="totalMinutes"></param>
        /// <returns></returns>
        private string getTime(string totalMinutes)
        {
            // Turns a minute count into hours and minutes text: "135" gives 2时15分, "60" gives 1时,
            // "0" gives 0分, and empty input gives empty text.
            if (totalMinutes == "")
                return "";
            int intHh = (int)((double.Parse(totalMinutes)) / 60.0);//小时
            int intMm = (int)(double.Parse(totalMinutes) % 60.0);//分钟
            string HH = "";
            string MM = "";
            if (intHh > 0)
            {
                HH = intHh.ToString() + "时";
            }
            if (intMm > 0)
            {
                MM = intMm.ToString() + "分";
            }
            string time = HH + MM;
            if (time == "") time = "0分";
            return time;
        }

        /// <summary>
        /// 获取每局的价格
        /// </summary>
        /// <param name="desk_type"></param>
        /// <returns></returns>
        private double get_price_per_game(string desk_type)
        {
            string strsql;
            string price_per_game;
            strsql = "SELECT price_per_game FROM t_Price WHERE Desk_type='" + desk_type + "' and symbol='" + symbol + "'";
            price_per_game = DBO.getInstance().GetExcuteScalar(strsql);
            // double.Parse throws when the type has no price row or an empty price.
            return double.Parse(price_per_game);
        }

        /// <summary>
        /// 根据会员卡号得到返点
        /// </summary>
        /// <param name="card_no"></param>
        /// <returns></returns>
        private DataTable getRebate(string card_no)
        {
            string strsql;
            string Card_level;
            strsql = "SELECT Card_level FROM t_Card WHERE Card_no='" + card_no + "'" + " and symbol='" + symbol + "'";
            Card_level = DBO.getInstance().GetExcuteScalar(strsql);
            // Card_level goes into the query unquoted, so the card must exist and have a numeric
            // level.
            strsql = "SELECT * FROM t_Card_level WHERE Card_level=" + Card_level + " and symbol='" + symbol + "'";
            return DBO.getInstance().GetReturnDataTable(strsql);
        }

        /// <summary>
        /// For each open play row of the site, recomputes goods, coach, rental and combine fares,
        /// each writing its own column. The desk fare follows the play type: "0" timed, "1" and "3"
        /// per game, anything else 0. The sum is stored as Orignal_cash, e.g. 40.00 + 12.00 + 0 +
        /// 5.00 + 0 = 57.00.
        /// </summary>
        public void refreshSumFare()
        {
            string strsql = "SELECT * FROM t_Play WHERE End_time IS NULL and symbol='" + symbol + "'";
            DataTable dt = DBO.getInstance().GetReturnDataTable(strsql);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                double sum_fare = 0;
                string small_ticket_no = dt.Rows[i]["Small_ticket_no"].ToString();	//小票号
                string desk_no = dt.Rows[i]["Desk_no"].ToString();					//桌位号
                DateTime start = DateTime.Parse(dt.Rows[i]["Start_time"].ToString());//开台时间
                DateTime end = DateTime.Now;										//结束时间
                double goodFare = refreshGoodFare(small_ticket_no);
                double waiterFare = refreshWaiterFare(small_ticket_no);
                double hireFare = refreshHireFare(small_ticket_no);
                double combineFare = refreshCombineFare(small_ticket_no);
                double originalcash = 0;
                //计时部分
                switch (dt.Rows[i]["Play_type"].ToString())
                {
                    case "0":
                        sum_fare = refreshTimeDeskFare(small_ticket_no, desk_no, start, end);
                        break;
                    case "1":
                        sum_fare = refreshRoundDeskFare(small_ticket_no, desk_no);
                        break;
                    case "3":
                        sum_fare = refreshRoundDeskFare(small_ticket_no, desk_no);
                        break;
                }
                // The five parts are added in code and written with two decimals to the ticket's
                // open row.
                originalcash = sum_fare + waiterFare + hireFare + combineFare + goodFare;
                strsql = "UPDATE t_Play SET Orignal_cash='" + originalcash.ToString("#0.00") + "' WHERE Small_ticket_no='" + small_ticket_no + "' AND End_time IS NULL and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);
            }
        }

        /// <summary>
        /// 刷新未结束的计局消费情况
        /// </summary>
        /// <param name="small_ticket_no"></param>
        /// <param name="desk_no"></param>
        private double refreshRoundDeskFare(string small_ticket_no, string desk_no)
        {
            // Uses the desk's current type to find the per-game price, then writes Desk_fare as
            // price times games and Total_play_time as whole minutes since start. The write goes
            // to every row of the ticket.
            string strsql;
            string deskType;
            int Game_count;
            DateTime start, end;
            double price, sum_fare;
            TimeSpan span;
            strsql = "SELECT Desk_type FROM t_Room WHERE Desk_no='" + desk_no + "' and symbol='" + symbol + "'";
            deskType = DBO.getInstance().GetExcuteScalar(strsql);
            strsql = "SELECT Game_count,Start_time FROM t_Play WHERE Small_ticket_no='" + small_ticket_no + "' and symbol='" + symbol + "'";
            Game_count = int.Parse(DBO.getInstance().GetReturnDataTable(strsql).Rows[0][0].ToString());         //局数
            start = DateTime.Parse(DBO.getInstance().GetReturnDataTable(strsql).Rows[0][1].ToString());     //开始时间
            end = DateTime.Now;                                                     //结束时间
            strsql = "SELECT Price_per_game FROM t_Price WHERE Desk_Type='" + deskType + "' and symbol='" + symbol + "'";
            price = double.Parse(DBO.getInstance().GetExcuteScalar(strsql));
            sum_fare = price * Game_count;
            span = end - start;
            strsql = "UPDATE t_Play SET Desk_fare='" + sum_fare.ToString("#0.00") + "',Total_play_time='" + span.TotalMinutes.ToString("#0") + "' " +
                    " WHERE Small_ticket_no='" + small_ticket_no + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            return sum_fare;
        }

        /// <summary>
        /// 刷新未结束记时模式信息
        /// </summary>
        /// <param name="desk_no"></param>
        private double refreshTimeDeskFare(string small_ticket_no, string desk_no, DateTime start, DateTime end)
        {
            //得到桌位上次退费的时间		
            double sum_fare = 0;
            // Pauses after start are read oldest first; each one ends a charged piece and its
            // restore time begins the next.
            string strsql = "SELECT Pause_time,Restore_time FROM t_Pause WHERE Pause_time >#" + start + "# AND Small_ticket_no='" + small_ticket_no + "' and symbol='" + symbol + "' ORDER BY Pause_time asc";

            DataTable dt = DBO.getInstance().GetReturnDataTable(strsql);
            TimeSpan play_time = new TimeSpan();
            strsql = "SELECT Desk_type FROM t_Room WHERE Desk_no='" + desk_no + "' and symbol='" + symbol + "'";
            string deskType = DBO.getInstance().GetExcuteScalar(strsql);
            // No pauses: the whole span from start to end is charged and counted as play time.
            if (dt.Rows.Count < 1)
            {
                play_time = end - start;
                sum_fare += getDeskFareBetweenTwoTimes(deskType, start, end);

            }
            //其间暂停过
            else
            {
                // Charges start to each pause, then moves start to that pause's restore time, and
                // after the last restored pause charges up to end. An unrestored pause stops
                // charging there. With start 9:00, a pause from 9:30 to 9:45 and end 10:15, 60
                // minutes are charged.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DateTime paust = DateTime.Parse(dt.Rows[i]["Pause_time"].ToString());//暂停时间
                    sum_fare += getDeskFareBetweenTwoTimes(deskType, start, paust);
                    string tmp_restore_time = dt.Rows[i]["Restore_time"].ToString();  //恢复时间
                    TimeSpan play_time1 = paust - start;
                    play_time = play_time.Add(play_time1);
                    if (tmp_restore_time != "")
                    {
                        start = DateTime.Parse(tmp_restore_time);
                        if (i == dt.Rows.Count - 1)
                        {
                            sum_fare += getDeskFareBetweenTwoTimes(deskType, start, end);
                            play_time = play_time.Add(end - start);
                        }
                    }
                    else
                    {
                        break;
                    }
                }

            }
            // Stores the fare with two decimals and the played minutes rounded to whole numbers on
            // the ticket's open row.
            strsql = "UPDATE t_Play SET Desk_fare='" + sum_fare.ToString("#0.00") + "',Total_play_time='" + play_time.TotalMinutes.ToString("#0") + "' " +
                    " WHERE Small_ticket_no='" + small_ticket_no + "' AND End_time IS NULL and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            return sum_fare;
        }

        /// <summary>
        /// 刷新商品费的消费情况
        /// </summary>
        /// <param name="small_ticket_no"></param>
        private double refreshGoodFare(string small_ticket_no)
        {
            // Reuses the receipt builder only for its total, index 0, and stores it as Good_fare.
            double allGoodFare = double.Parse(getGoodsFare(small_ticket_no)[0]);
            string strsql;
            strsql = "UPDATE t_Play SET Good_fare='" + allGoodFare.ToString("#0.00")
                    + "' WHERE Small_ticket_no='" + small_ticket_no + "' AND End_time IS NULL and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            return allGoodFare;
        }

        /// <summary>
        /// 刷新陪打费的消费情况
        /// </summary>
        /// <param name="small_ticket_no"></param>
        private double refreshWaiterFare(string small_ticket_no)
        {
            // Prices coach sessions up to now and stores the total as Waiter_fare.
            double allWaiterFare = double.Parse(getWaiterFare(small_ticket_no, DateTime.Now)[0]);
            string strsql;
            strsql = "UPDATE t_Play SET Waiter_fare='" + allWaiterFare.ToString("#0.00")
                    + "' WHERE Small_ticket_no='" + small_ticket_no + "' AND End_time IS NULL and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            return allWaiterFare;
        }

        /// <summary>
        /// 刷新出租费的消费情况
        /// </summary>
        /// <param name="small_ticket_no"></param>
        private double refreshHireFare(string small_ticket_no)
        {
            // Prices rentals up to now and stores the total as Hire_fare.
            double allHireFare = double.Parse(getEquipmentFare(small_ticket_no, DateTime.Now)[0]);
            string strsql;
            strsql = "UPDATE t_Play SET Hire_fare='" + allHireFare.ToString("#0.00") + "' " +
                    "WHERE Small_ticket_no='" + small_ticket_no + "' AND End_time IS NULL and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            return allHireFare;
        }

        /// <summary>
        /// 刷新并台费的消费情况
        /// </summary>
        /// <param name="small_ticket_no"></param>
        private double refreshCombineFare(string small_ticket_no)
        {
            // Stores the merged tickets' cash total as Combine_bill_fare.
            double allCombineFare = double.Parse(getCombineFare(small_ticket_no)[0]);
            string strsql;
            strsql = "UPDATE t_Play SET Combine_bill_fare='" + allCombineFare.ToString("#0.00")
                    + "' WHERE Small_ticket_no='" + small_ticket_no + "' AND End_time IS NULL and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql);
            return allCombineFare;
        }

        private double getDeskFareBetweenTwoTimes(string desk_type, DateTime start, DateTime end)
        {
            // Time_unit and Time_unit_valid come from the type's t_Price row, which must exist and
            // hold whole numbers.
            string strsql = "SELECT Time_unit,Time_unit_valid FROM t_Price WHERE Desk_Type='" + desk_type + "' and symbol='" + symbol + "'";
            int time_unit = int.Parse(DBO.getInstance().GetReturnDataTable(strsql).Rows[0][0].ToString());
            int time_unit_valid = int.Parse(DBO.getInstance().GetReturnDataTable(strsql).Rows[0][1].ToString());
            TimeSpan span = end - start;
            double totalFare = 0;
            // A span no longer than Time_unit_valid minutes is free as a whole, e.g. valid 5 with
            // 4 minutes played gives 0.
            if (span.TotalMinutes <= time_unit_valid)
            {
                return 0;
            }
            else
            {
                // Spans over several dates are cut at midnight. The first day is charged to
                // 23:59:59, full middle days from 00:00:00 to 23:59:59, and the last day from
                // 00:00:00. Each piece is priced by getFareBetweenTwoTimeInOneDay and the sum is
                // rounded to cents.
                int daySpan = GetDaySpan(start, end);
                if (daySpan == 1)
                {
                    totalFare = getFareBetweenTwoTimeInOneDay(desk_type, start, end, time_unit, time_unit_valid);
                }
                else
                {
                    totalFare += getFareBetweenTwoTimeInOneDay(desk_type, start, new DateTime(start.Year, start.Month, start.Day, 23, 59, 59), time_unit, time_unit_valid);//起始日价格
                    totalFare += getFareBetweenTwoTimeInOneDay(desk_type, new DateTime(end.Year, end.Month, end.Day, 0, 0, 0), end, time_unit, time_unit_valid);//终止日价格
                    // Middle days are those strictly between the first and last date, e.g. 3 dates
                    // touched leaves one full middle day.
                    int tmpDays = daySpan - 2;
                    for (int i = 1; i <= tmpDays; i++)
                    {
                        DateTime tmpD = start.AddDays(i);
                        DateTime StartTime = new DateTime(tmpD.Year, tmpD.Month, tmpD.Day, 0, 0, 0);
                        DateTime EndTime = new DateTime(tmpD.Year, tmpD.Month, tmpD.Day, 23, 59, 59);
                        totalFare += getFareBetweenTwoTimeInOneDay(desk_type, StartTime, EndTime, time_unit, time_unit_valid);
                    }
                }
                return Math.Round(totalFare, 2);
            }
        }

        /// <summary>
        /// 日期间隔
        /// </summary>
        /// <param name="_start"></param>
        /// <param name="_end"></param>
        /// <returns></returns>
        public int GetDaySpan(DateTime _start, DateTime _end)
        {
            // Counts calendar dates touched, both ends included: the same day gives 1, 23:00 to
            // 01:00 the next day gives 2, and an end before the start gives 0.
            DateTime start = new DateTime(_start.Year, _start.Month, _start.Day);
            DateTime end = new DateTime(_end.Year, _end.Month, _end.Day);
            int tmpI = 0;
            while (start.AddDays(tmpI) <= end)
            {
                tmpI++;
            }
            return tmpI;
        }

        /// <summary>
        /// 取得两个时间之间的桌台费
        /// </summary>
        private double getFareBetweenTwoTimeInOneDay(string desk_type, DateTime start, DateTime end, int time_unit, int time_unit_valid)
        {
            // Milliseconds are dropped so span arithmetic works in whole seconds. Each loop pass
            // charges one price band: it finds the band holding start's clock time, charges up to
            // the band's end or to end, then continues from the band end.
            start = start.AddMilliseconds(-start.Millisecond);
            end = end.AddMilliseconds(-end.Millisecond);
            double sumFare = 0;     //计费总和    
            string strsql = string.Empty;
            bool bolOne = false;
            bool flag = true;
            while (flag)
            {
                #region 得到退台时间的价格信息

                //时间的规范(年份都以第一价格日期为基准，以保证对应时间在同一天)
                if (IsAccess)
                {
                    strsql = "select cdate(time_start) from t_price_detail where symbol='" + symbol + "'";
                }
                else
                    strsql = "select convert(datetime,time_start) from t_price_detail where symbol='" + symbol + "'";
                // Converts one band's stored start to a date, then places the start and end clock
                // times on that same date so they can be compared with the converted band bounds.
                DateTime dtTmp = DateTime.Parse(DBO.getInstance().GetReturnDataTable(strsql).Rows[0][0].ToString());

                DateTime tmpD1 = new DateTime(dtTmp.Year, dtTmp.Month, dtTmp.Day, start.Hour, start.Minute, 0);
                DateTime tmpD2 = new DateTime(dtTmp.Year, dtTmp.Month, dtTmp.Day, end.Hour, end.Minute, 0);
                strsql = "SELECT * FROM t_Price_Detail WHERE Desk_type='" + desk_type + "'";
                if (IsAccess)
                {
                    // The band is chosen with Time_start <= start < Time_end. If no band covers
                    // start, the loop ends and only what was already charged is returned.
                    strsql += " AND cdate(Time_start)<=#" + tmpD1 + "# AND cdate(Time_end)>#" + tmpD1 + "# and symbol='" + symbol + "'";
                }
                else
                    strsql += " AND convert(datetime, Time_start)<='" + tmpD1 + "' AND convert(datetime, Time_end)>'" + tmpD1 + "' and symbol='" + symbol + "'";

                DataTable dt = DBO.getInstance().GetReturnDataTable(strsql);
                if (dt.Rows.Count < 1)
                {
                    break;
                }
                DateTime tmpTimeStart = DateTime.Parse(dt.Rows[0]["time_start"].ToString());
                // The band's end time is moved onto end's date so it can be compared with the real
                // end.
                DateTime newStartTime = new DateTime(start.Year, start.Month, start.Day, tmpTimeStart.Hour, tmpTimeStart.Minute, tmpTimeStart.Second);
                DateTime tmpTimeEnd = DateTime.Parse(dt.Rows[0]["time_end"].ToString());
                DateTime newEndTime = new DateTime(end.Year, end.Month, end.Day, tmpTimeEnd.Hour, tmpTimeEnd.Minute, tmpTimeEnd.Second);
                double pricePerHour = 0;
                //得到该日该时的平均价格：假如该日为一个节日，那么取平均价为节日时价；否则为普通价格。
                strsql = "SELECT * FROM t_Festival WHERE Month='" + start.Month.ToString() + "' AND Day='" + start.Day.ToString() + "' and symbol='" + symbol + "'";
                TimeSpan span = new TimeSpan();
                if (DBO.getInstance().GetExcuteRead(strsql))
                {
                    pricePerHour = double.Parse(dt.Rows[0]["Festival"].ToString());
                }
                else
                {
                    pricePerHour = double.Parse(dt.Rows[0][start.DayOfWeek.ToString()].ToString());
                }

                #endregion

                DateTime tmp = new DateTime(end.Year, end.Month, end.Day, end.Hour, end.Minute, 0);//转换为年月日时分
                // If the band reaches end, charge to end and stop; an end at second 59 is pushed
                // one second so a band ending at 23:59 bills the whole last minute. Otherwise
                // charge to the band end and move start there.
                if (newEndTime >= tmp)
                {
                    if (end.Second == 59)
                    {
                        end = end.AddSeconds(1);
                    }
                    span = end - start;
                    flag = false;
                    bolOne = false;
                }
                else
                {
                    span = newEndTime - start;
                    start = start.AddMilliseconds(span.TotalMilliseconds);
                    bolOne = true;
                }
                //计算小时间单位的价格                
                if (time_unit == 0)    //两个时间之间的时间为time_unit
                {
                    // Time_unit 0 bills by the second: 90 minutes at 20.00 per hour gives 5400 *
                    // 20 / 3600 = 30.00.
                    sumFare += span.TotalSeconds * pricePerHour / 3600;
                }
                else
                {
                    // Otherwise it charges whole hours at the hourly price plus whole units of the
                    // leftover minutes. The remainder counts as a full unit when valid is 0 or the
                    // remainder reaches it; on a band-boundary pass it is otherwise billed by the
                    // minute. 1 h 40 min, unit 15, valid 5, 20.00/h: 20.00 + 3 units of 5.00 =
                    // 35.00.
                    int tmpHour = (int)span.TotalHours;

                    double tmpminutes_unit = span.TotalMinutes - tmpHour * 60;
                    double time_unit_Fare = pricePerHour / 60 * time_unit;//每时间单位价格
                    double Fare_min = pricePerHour / 60;//每分钟间单位价格 

                    int span2 = (int)(tmpminutes_unit / time_unit);
                    double span3 = tmpminutes_unit % time_unit;//不足部分	
                    //判断是否在免费时间内
                    if (time_unit_valid == 0 && span3 > 0)
                    {
                        span2++;
                    }
                    else
                    {
                        //超过免费时间，要计费
                        if (span3 > 0 && span3 >= time_unit_valid)
                        {
                            span2++;
                        }
                        else
                        {
                            if (bolOne)
                                sumFare += span3 * Fare_min;
                        }
                    }
                    sumFare += tmpHour * pricePerHour + span2 * time_unit_Fare;
                }
            }

            // Truncates rather than rounds to cents, so 35.006 becomes 35.00.
            return Math.Floor(sumFare * 100) / 100;
        }

        /// <summary>
        /// 获取所有的配置id
        /// </summary>
        /// <returns></returns>
        public string[] GetSymbols()
        {
            // Distinct symbols that have parameter rows; addCardLevle and addCardInfo insert one
            // copy per symbol returned.
            string strSql = "select distinct symbol from t_param_setting";
            DataSet mydt = DBO.getInstance().GetReturnDataSet(strSql);
            string[] str = new string[mydt.Tables[0].Rows.Count];
            for (int i = 0; i < mydt.Tables[0].Rows.Count; i++)
            {
                str[i] = mydt.Tables[0].Rows[i]["symbol"].ToString();
            }
            return str;
        }

        /// <summary>
        /// 判断会员卡是否过期
        /// </summary>
        /// <returns></returns>
        public static bool CheckCardOverdue(string sCard)
        {
            // Matches by number or code across all sites and checks only the first row: state '2'
            // means expired, and no card gives false.
            string strSql = "select state from t_card where card_no='" + sCard + "' or card_code='" + sCard + "'";
            DataTable mydt = DBO.getInstance().GetReturnDataTable(strSql);
            if (mydt.Rows.Count > 0)
            {
                if (mydt.Rows[0]["state"].ToString() == "2")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 检查会员卡是否正在挂失/是否退卡
        /// </summary>
        /// <param name="aCard"></param>
        /// <returns></returns>
        public static bool CheckCardLossCancel(string aCard)
        {
            // State '0' marks a lost or cancelled card; only the first matching row is checked and
            // no card gives false.
            string strSql = "select state from t_card where card_no='" + aCard + "' or card_code='" + aCard + "'";
            DataTable mydt = DBO.getInstance().GetReturnDataTable(strSql);
            if (mydt.Rows.Count > 0)
            {
                if (mydt.Rows[0]["state"].ToString() == "0")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 取得小票的实际消费时长（从开台时间起算的总时长减去暂停的时长）
        /// </summary>
        /// <param name="aPara">小票号</param>
        /// <returns>实际消费时长，单位秒</returns>
        public int getRealPlayTime(string aPara)
        {
            int totalSecond = 0;//总计时时长
            int pauseTime = 0;  //暂停桌台的时长
            int diffTime = 0;    //实际消费时长
            string strSql = string.Empty;
            // Starts from the ticket's earliest segment, so desk changes do not reset the clock;
            // DateTime.Parse throws when the ticket has no rows.
            strSql = "select min(start_time) as start_time from t_play where small_ticket_no='" + aPara + "' and symbol='" + symbol + "'";
            DateTime startTime = DateTime.Parse(DBO.getInstance().GetExcuteScalar(strSql));
            TimeSpan tmpTs = DateTime.Now - startTime;
            totalSecond = (int)tmpTs.TotalSeconds;

            #region 获得暂停的时长
            strSql = "select * from t_pause where small_ticket_no='" + aPara + "' and symbol='" + symbol + "'";
            DataTable dt = DBO.getInstance().GetReturnDataTable(strSql);
            int iCount = dt.Rows.Count;
            string dateTimeStart = string.Empty;
            string dateTimeEnd = string.Empty;
            TimeSpan tmpTsPause = new TimeSpan();
            // Adds up every pause of the ticket, counting an open pause up to now, e.g. 3600 s
            // since start with one 600 s pause gives 3000 s.
            for (int i = 0; i < iCount; i++)
            {
                dateTimeStart = dt.Rows[i]["Pause_time"].ToString();
                dateTimeEnd = dt.Rows[i]["Restore_time"].ToString();
                DateTime dateTStart = DateTime.Parse(dateTimeStart);
                DateTime dateTEnd = (dateTimeEnd == string.Empty) ? DateTime.Now : DateTime.Parse(dateTimeEnd);
                tmpTsPause = dateTEnd - dateTStart;
                pauseTime += (int)tmpTsPause.TotalSeconds;//转换为秒
            }
            #endregion

            //修正的实际消费时间，为总计时间去掉暂停消费时间
            diffTime = totalSecond - pauseTime;
            return diffTime;
        }

        /// <summary>
        /// 处理无用单价信息
        /// </summary>
        public void deleteUnUsedPriceRecord()
        {
            // For each desk type of the site with no room, deletes its price detail, price and
            // type rows, without the backup copy that Delete_Unuse_DeskType_Record makes.
            string strsql = "select distinct type from t_desk_type where symbol = '" + symbol + "'";
            DataTable dtTmpAll = DBO.getInstance().GetReturnDataTable(strsql);
            for (int i = 0; i < dtTmpAll.Rows.Count; i++)
            {
                string deskType = dtTmpAll.Rows[i][0].ToString();
                if (IsUsingDeskType(deskType) == false)
                {
                    deletePriceRecordByDeskType(deskType);
                }
            }
        }

        /// <summary>
        /// 判断桌台组名是否有对应桌台
        /// </summary>
        /// <param name="deskType"></param>
        /// <returns></returns>
        bool IsUsingDeskType(string deskType)
        {
            string strsql;
            strsql = "select * from t_room where desk_type ='" + deskType + "' and symbol='" + symbol + "'";
            if (DBO.getInstance().GetExcuteRead(strsql))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 删除价格设置信息
        /// </summary>
        /// <param name="deskType"></param>
        private void deletePriceRecordByDeskType(string deskType)
        {
            string strsql1, strsql2, strsql3;
            strsql1 = "delete from t_Price_Detail where desk_type='" + deskType + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql1);
            strsql2 = "delete from t_Price where desk_type='" + deskType + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql2);
            strsql3 = "delete from t_desk_type where type='" + deskType + "' and symbol='" + symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(strsql3);
        }

        /// <summary>
        /// 刷新所有结账窗体
        /// </summary>
        public void RefreshCheckout()
        {
            // Every frmArr entry must be a ClsCheckoutItem; calls initData on each registered
            // form.
            foreach (object obj in frmArr)
            {
                ((ClsCheckoutItem)obj).frmBalance.initData();
            }
        }

        /// <summary>
        /// 启动传输
        /// </summary>
        public static void StartTransion()
        {
            // Launches FrmTran.exe from the application's base directory; Process.Start throws if
            // the file is missing.
            string exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FrmTran.exe");
            System.Diagnostics.Process.Start(exePath);
        }

        /// <summary>
        /// 结束传输
        /// </summary>
        public static void EndTransion()
        {
            // Kills every process whose name contains FrmTran, so any process with that text in
            // its name is ended too.
            System.Diagnostics.Process[] p = System.Diagnostics.Process.GetProcesses();
            foreach (System.Diagnostics.Process p1 in p)
            {
                try
                {
                    // A process that ends during the scan throws on ProcessName.
                    if (p1.ProcessName.ToString().Contains("FrmTran"))
                        p1.Kill();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 校正开台时间超过16天的异常记录
        /// </summary>
        public static void ValidateRecordTimeSpan()
        {
            // Plays spanning more than 16 days, with open ones measured to today, are closed at
            // start plus 15 days with zero cash, and their desks set idle. The room update must
            // run first: once end times move to start plus 15, those plays no longer match the
            // over-16 test.
            string strsql = string.Empty;
            if (IsAccess)
            {
                // Access date subtraction gives days, so 16 here is days; date() stands in for a
                // missing end time.
                strsql = "update t_room set state='2' where desk_no in (select desk_no from t_play where abs((iif(end_time is null, date(), end_time) - start_time)) > 16 and symbol='" + symbol + "')";
                DBO.getInstance().GetExcuteSqlStr(strsql);
                strsql = "update t_play set Orignal_cash='0.00',Real_cash='0.00',end_time=start_time+15 where abs((iif(end_time is null, date(), end_time) - start_time)) > 16 and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);
            }
            else
            {
                // The other dialect counts days with datediff and uses getdate() for a missing end
                // time.
                strsql = "update t_room set state='2' where desk_no in (select desk_no from t_play where abs(datediff(day, start_time, isnull(end_time, getdate()))) > 16 and symbol='" + symbol + "')";
                DBO.getInstance().GetExcuteSqlStr(strsql);
                strsql = "update t_play set Orignal_cash='0.00',Real_cash='0.00',end_time=dateadd(day, 15, start_time) where abs(datediff(day, start_time, isnull(end_time, getdate()))) > 16 and symbol='" + symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(strsql);
            }
        }

        /// <summary>
        /// 判断桌台是否合台并台
        /// </summary>
        /// <param name="strEndTime"></param>
        /// <returns></returns>
        private bool isCombineDesk(string strEndTime)
        {
            string strsql = string.Empty;
            if (IsAccess)
            {
                // A combined desk is recognised by a t_combine row whose end time equals the
                // segment's end time exactly, as formatted text.
                strsql = "select * from t_combine where end_time=#" + strEndTime + "# and symbol='" + symbol + "'";
            }
            else
                strsql = "select * from t_combine where end_time='" + strEndTime + "' and symbol='" + symbol + "'";

            if (DBO.getInstance().GetExcuteRead(strsql))
            {
                return true;
            }
            else
                return false;
        }
        #endregion
    }
}
