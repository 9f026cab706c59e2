/*
 * Recomputes the running charges of every open play record (t_Play rows with no End_time) for each
 * symbol listed in t_emp, and writes each fare category and their sum back to t_Play.
 * refreshSumFare loops over the symbols under a static lock and stores each one in the instance
 * field symbol, which every query then uses as a filter. refresh then handles each unlocked open
 * ticket: it calls the goods, waiter, hire and combine helpers and one desk-fare method chosen by
 * Play_type. Each helper writes its own column and returns its amount. Elapsed-time desk fares
 * pass through getDeskFareBetweenTwoTimes, which splits a span into calendar days, and
 * getFareBetweenTwoTimeInOneDay, which walks the t_Price_Detail rate segments. The public get*Fare
 * and *CheckOut methods return a two-element string array whose first element is the amount as
 * text.
 */
using System;
using System.Data;
using System.Text;

namespace BelbeTix.Controls.FileOperate
{
    public class ClsRefreshFare
    {
        /// <summary>
        /// Filter value appended as symbol='...' to every query in the class. Within this class it
        /// is assigned only in refreshSumFare, so public methods called directly use whichever
        /// symbol was set last on the shared instance.
        /// </summary>
        private string symbol = "";
        /// <summary>
        /// Lazily created single instance returned by getInstance; the symbol field therefore lives
        /// on this one object for all callers that use it.
        /// </summary>
        private static ClsRefreshFare _this = null;
        /// <summary>
        /// Held for the whole of refreshSumFare. Each iteration overwrites the shared symbol field,
        /// so two runs entering through that method cannot interleave their symbol values.
        /// </summary>
        public static object locObj = new object();
        /// <summary>
        /// Creates the instance on first call and returns the same object on every call after that.
        /// </summary>
        public static ClsRefreshFare getInstance()
        {
            if (_this == null)
            {
                _this = new ClsRefreshFare();
            }
            return _this;
        }

        /// <summary>
        /// Doubles each single quote so a value placed inside a quoted SQL literal stays inside it,
        /// e.g. O'Neil becomes O''Neil. Null passes through as null, which string concatenation
        /// then treats as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void refreshSumFare()
        {
            lock (locObj)
            {
                // The distinct symbols in t_emp decide which partitions get refreshed. A symbol
                // that has open play rows but no t_emp row is not visited.
                string SQL = "select distinct symbol from t_emp";
                DataTable dt = new DBO().GetReturnDataTable(SQL);
                for (int i = 0; i < dt.Rows.Count;i++ )
                {
                    string symbol = dt.Rows[i][0].ToString();
                    // Must be set before refresh, because refresh and every helper read
                    // this.symbol rather than taking it as a parameter.
                    this.symbol = symbol;
                    refresh();
                }
            }
        }
        /// <summary>
        /// 刷新场地费
        /// </summary>
        public void refresh()
        {
            // Only open records (End_time IS NULL) are recomputed. Closed tickets keep the fares
            // they were stored with.
            string sql = "SELECT * FROM t_Play WHERE End_time IS NULL and symbol='" + EscapeSql(symbol) + "'";
            DataTable dtb = new DBO().GetReturnDataTable(sql);
            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                string small_ticket_no = dtb.Rows[i]["Small_ticket_no"].ToString();
                // A lock value of "1" skips the ticket entirely, so none of its fare columns are
                // rewritten on this pass.
                string state = GetLockState(small_ticket_no);
                if (state == "1")
                {
                    continue;
                }
                double deskfare = 0.0;
                string desk_no = dtb.Rows[i]["Desk_no"].ToString();
                // Parsed here and passed to refreshTimeDeskFare, which uses it only for the
                // play-minutes total when the ticket has no pauses.
                DateTime start = DateTime.Parse(dtb.Rows[i]["Start_time"].ToString());
                DateTime end = DateTime.Now;
                // Each call updates its own t_Play column (Good_fare, Waiter_fare, Hire_fare,
                // Combine_bill_fare) before returning, so the order of these four calls does not
                // matter.
                double goods_fare = refreshGoodFare(small_ticket_no);
                double waiter_fare = refreshWaiterFare(small_ticket_no);
                double hire_fare = refreshHireFare(small_ticket_no);
                double combine_fare = refreshCombineFare(small_ticket_no);
                double originalcash = 0.0;
                // Play_type "0" charges by elapsed time through the price segments; "1" and "3"
                // charge price per game times Game_count. Any other value leaves deskfare at 0, so
                // only the other fees are summed.
                switch (dtb.Rows[i]["Play_type"].ToString())
                {
                    case "0":
                        deskfare = refreshTimeDeskFare(small_ticket_no, desk_no, start, end);
                        break;
                    case "1":
                        deskfare = refreshRoundDeskFare(small_ticket_no, desk_no);
                        break;
                    case "3":
                        deskfare = refreshRoundDeskFare(small_ticket_no, desk_no);
                        break;
                }
                // Example: desk 30.00 + goods 12.50 + hire 5.00 + combine 0 + waiter 20.00 gives
                // 67.50, which is written as the text "67.50".
                originalcash = deskfare + goods_fare + hire_fare + combine_fare + waiter_fare;
                sql = "UPDATE t_Play SET Orignal_cash='" + originalcash.ToString("#0.00") + "'" +
                 " WHERE Small_ticket_no='" + EscapeSql(small_ticket_no) + "' AND End_time IS NULL and symbol='" + EscapeSql(symbol) + "'";
                new DBO().GetExcuteSqlStr(sql);

            }
        }
        /// <summary>
        /// Returns the lock column of the first t_play row for the ticket, as text. refresh skips
        /// the ticket only when this equals "1".
        /// </summary>
        private string GetLockState(string _ticket)
        {
            string sql = "select top 1 lock from t_play where small_ticket_no='" + EscapeSql(_ticket) + "' and symbol='" + EscapeSql(symbol) + "'";
            return DBO.getInstance().GetExcuteScalar(sql);
        }
        #region 刷新AA计数场地费
        /// <summary>
        /// 刷新AA计数场地费
        /// </summary>
        /// <param name="small_ticket_no"></param>
        private double refreshRoundDeskFare(string small_ticket_no, string desk_no)
        {
            // Looks up the desk type in t_Room, then Game_count and Start_time in t_Play, then the
            // price per game for that type in t_Price. Example: price 8 and 3 games give 24.00;
            // 95.6 elapsed minutes are written as "96", because the "#0" format rounds.
            string sql;
            sql = "SELECT Desk_type FROM t_Room WHERE Desk_no='" + EscapeSql(desk_no) + "' and symbol='" + EscapeSql(symbol) + "'";
            string desk_type = new DBO().GetExcuteScalar(sql);
            sql = "SELECT Game_count,Start_time FROM t_Play WHERE Small_ticket_no='" + EscapeSql(small_ticket_no) + "' and symbol='" + EscapeSql(symbol) + "'";
            // The same query runs twice, once for each column of its first row. int.Parse throws
            // if Game_count is empty or not a whole number, and Rows[0] throws if the ticket has
            // no row.
            int count = int.Parse(new DBO().GetReturnDataSet(sql).Tables["myTable"].Rows[0][0].ToString());
            DateTime start = DateTime.Parse(new DBO().GetReturnDataSet(sql).Tables["myTable"].Rows[0][1].ToString());
            DateTime end = DateTime.Now;
            sql = "SELECT Price_per_game FROM t_Price WHERE Desk_Type='" + EscapeSql(desk_type) + "' and symbol='" + EscapeSql(symbol) + "'";
            double price_per_game = double.Parse(new DBO().GetExcuteScalar(sql));
            double deskfare = price_per_game * count;
            TimeSpan gameTime = end - start;
            // This update filters only by ticket and symbol; it has no End_time condition, unlike
            // the other updates in this class.
            sql = "UPDATE t_Play SET Desk_fare='" + deskfare.ToString("#0.00") + "',Total_play_time='" + gameTime.TotalMinutes.ToString("#0") + "'" +
                " WHERE Small_ticket_no='" + EscapeSql(small_ticket_no) + "' and symbol='" + EscapeSql(symbol) + "'";
            new DBO().GetExcuteSqlStr(sql);

            return deskfare;
        }
        #endregion

        #region 刷新计时场地费
        /// <summary>
        /// 刷新计时场地费
        /// </summary>
        /// <param name="small_ticket_no"></param>
        private double refreshTimeDeskFare(string small_ticket_no, string desk_no, DateTime start, DateTime end)
        {
            string sql;
            // Joins the play record to its room and desk type to get the start time and type code
            // of the open record. Rows[0] throws if the ticket has no open row or its desk has no
            // matching type.
            sql = "select tp.start_time,tdt.type from t_play tp,t_desk_type tdt,t_room tr where tp.desk_no=tr.desk_no and tr.desk_type=tdt.type and tp.symbol=tr.symbol and tr.symbol=tdt.symbol and tp.symbol='" + EscapeSql(symbol) + "' and tp.small_ticket_no='" + EscapeSql(small_ticket_no) + "' and tp.end_time is null";
            DataTable orderDtb = DBO.getInstance().GetReturnDataTable(sql);
            DateTime orderStart = DateTime.Parse(orderDtb.Rows[0]["Start_time"].ToString());
            DateTime orderEnd = DateTime.Now;
            string desk_type = orderDtb.Rows[0]["type"].ToString();
            double deskfare = 0;
            double TotalTime = 0;
            // Date literals use # delimiters on the Access path and quotes otherwise. The DateTime
            // values are concatenated as text in the current culture's default format.
            if (GlobalControl.IsAccess)
            {
                sql = "SELECT * FROM t_Pause WHERE Small_ticket_no='" + EscapeSql(small_ticket_no) + "' AND Pause_time>#" + orderStart + "# AND Pause_time<#" + orderEnd + "# and symbol='" + EscapeSql(symbol) + "'";
            }
            else
            {
                sql = "SELECT * FROM t_Pause WHERE Small_ticket_no='" + EscapeSql(small_ticket_no) + "' AND Pause_time>'" + orderStart + "' AND Pause_time<'" + orderEnd + "' and symbol='" + EscapeSql(symbol) + "'";
            }
            DataTable pauseDtb = DBO.getInstance().GetReturnDataTable(sql);
            // Charged segments are start to first pause, then each earlier restore to the next
            // pause, then the last restore to now; paused stretches are never charged. Rows are
            // taken as chronological in the order returned. Example: start 10:00, pause 10:40
            // restore 11:00, pause 11:30 restore 11:45, now 12:15 charges 40 + 30 + 30 = 100
            // minutes.
            if (pauseDtb.Rows.Count > 0)
            {
                deskfare = getDeskFareBetweenTwoTimes(desk_type, orderStart, DateTime.Parse(pauseDtb.Rows[0]["Pause_time"].ToString()));
                TotalTime = (DateTime.Parse(pauseDtb.Rows[0]["Pause_time"].ToString()) - orderStart).TotalMinutes;
                for (int i = 1; i < pauseDtb.Rows.Count; i++)
                {
                    DateTime pause = DateTime.Parse(pauseDtb.Rows[i]["Pause_time"].ToString());
                    DateTime restore;
                    if (pauseDtb.Rows[i]["Restore_time"].ToString() == "")
                    {
                        restore = orderEnd;
                    }
                    else
                    {
                        restore = DateTime.Parse(pauseDtb.Rows[i]["Restore_time"].ToString());
                    }
                    // Parsing the previous row's Restore_time throws if any pause other than the
                    // last has no restore time.
                    deskfare += getDeskFareBetweenTwoTimes(desk_type, DateTime.Parse(pauseDtb.Rows[i - 1]["Restore_time"].ToString()), DateTime.Parse(pauseDtb.Rows[i]["Pause_time"].ToString()));
                    TotalTime += (DateTime.Parse(pauseDtb.Rows[i]["Pause_time"].ToString()) - DateTime.Parse(pauseDtb.Rows[i - 1]["Restore_time"].ToString())).TotalMinutes;
                }
                string str = pauseDtb.Rows[pauseDtb.Rows.Count - 1]["Restore_time"].ToString();
                // If the last pause has no restore time, the ticket is still paused, so nothing
                // after that pause is charged.
                if (str != "")
                {
                    DateTime restore = DateTime.Parse(str);
                    restore = DateTime.Parse(pauseDtb.Rows[pauseDtb.Rows.Count - 1]["Restore_time"].ToString());

                    // Round-tripping orderEnd through its string form drops the sub-second part
                    // before the span is priced.
                    deskfare += getDeskFareBetweenTwoTimes(desk_type, restore, DateTime.Parse(orderEnd.ToString()));

                    TotalTime += (DateTime.Parse(orderEnd.ToString()) - restore).TotalMinutes;
                }
            }
            else
            {
                // With no pauses the whole span from start to now is priced, and the minutes total
                // is measured from the start passed in by refresh.
                deskfare = getDeskFareBetweenTwoTimes(desk_type, orderStart, orderEnd);
                TimeSpan play_time = orderEnd - start;
                TotalTime = play_time.TotalMinutes;
            }
            // The (int) cast truncates the minutes, e.g. 99.9 is stored as 99.
            sql = "UPDATE t_Play SET Desk_fare='" + deskfare.ToString("#0.00") + "',Total_play_time='" + (int)TotalTime + "' WHERE Small_ticket_no='" + EscapeSql(small_ticket_no) +
            "' AND End_time IS NULL and symbol='" + EscapeSql(symbol) + "'";
            DBO.getInstance().GetExcuteSqlStr(sql);

            return deskfare;
        }
        #endregion

        #region 刷新小票商品总额
        /// <summary>
        /// 刷新小票商品总额
        /// </summary>
        /// <param name="small_ticket_no">小票号</param>
        /// <returns>小票商品总额</returns>
        private double refreshGoodFare(string small_ticket_no)
        {
            // Takes element 0 of getGoodsFare, which is "0.00" when the ticket has no goods, and
            // writes it as Good_fare.
            double Goods_fare = double.Parse(getGoodsFare(small_ticket_no)[0]);
            string sql1 = "UPDATE t_Play SET Good_fare='" + Goods_fare.ToString("#0.00") + "' WHERE Small_ticket_no='" + EscapeSql(small_ticket_no) +
            "' AND End_time IS NULL and symbol='" + EscapeSql(symbol) + "'";
            new DBO().GetExcuteSqlStr(sql1);

            return Goods_fare;
        }
        #endregion

        #region 刷新小票服务费
        /// <summary>
        /// 刷新小票服务费
        /// </summary>
        /// <param name="small_ticket_no">小票号</param>
        /// <returns>小票服务费</returns>
        private double refreshWaiterFare(string small_ticket_no)
        {
            // Element 0 of getWaiterFare is the summed hourly service charge; it is written as
            // Waiter_fare.
            double waiter_fare = double.Parse(getWaiterFare(small_ticket_no)[0]);
            string sql1 = "UPDATE t_Play SET Waiter_fare='" + waiter_fare.ToString("#0.00") + "' WHERE Small_ticket_no='" + EscapeSql(small_ticket_no) +
            "' AND End_time IS NULL and symbol='" + EscapeSql(symbol) + "'";
            new DBO().GetExcuteSqlStr(sql1);
            return waiter_fare;
        }
        #endregion

        #region 刷新小票借物品总额
        /// <summary>
        /// 刷新小票借物品总额
        /// </summary>
        /// <param name="small_ticket_no">小票号</param>
        /// <returns>小票借物品总额</returns>
        private double refreshHireFare(string small_ticket_no)
        {
            // Element 0 of getEquipmentFare is the rental total after free-time and unit rules; it
            // is written as Hire_fare.
            double hire_fare = double.Parse(getEquipmentFare(small_ticket_no)[0]);
            string sql1 = "UPDATE t_Play SET Hire_fare='" + hire_fare.ToString("#0.00") + "' WHERE Small_ticket_no='" + EscapeSql(small_ticket_no) +
            "' AND End_time IS NULL and symbol='" + EscapeSql(symbol) + "'";
            new DBO().GetExcuteSqlStr(sql1);

            return hire_fare;
        }
        #endregion

        #region 刷新小票其他费用总额
        /// <summary>
        /// 刷新小票其他费用总额
        /// </summary>
        /// <param name="small_ticket_no">小票号</param>
        /// <returns>小票其他费用总额</returns>
        private double refreshCombineFare(string small_ticket_no)
        {
            // Element 0 of getCombineFare is the sum of t_Combine Cash for the ticket; it is
            // written as Combine_bill_fare.
            double combine_fare = double.Parse(getCombineFare(small_ticket_no)[0]);
            string sql1 = "UPDATE t_Play SET Combine_bill_fare='" + combine_fare.ToString("#0.00") + "' WHERE Small_ticket_no='" + EscapeSql(small_ticket_no) +
            "' AND End_time IS NULL and symbol='" + EscapeSql(symbol) + "'";
            new DBO().GetExcuteSqlStr(sql1);
            return combine_fare;
        }
        #endregion

        #region 获取小票借物品记录
        /// <summary>
        /// 获取小票借物品记录
        /// </summary>
        /// <param name="small_ticket_no">小票号</param>
        /// <returns>小票借物品记录</returns>
        public DataSet getEquipmentRentRecord(string small_ticket_no)
        {
            string sql;
            // Callers read the table named "myTable" from the returned DataSet.
            sql = "SELECT * FROM t_Equipment_Rent WHERE small_ticket_no='" + EscapeSql(small_ticket_no) + "' and symbol='" + EscapeSql(symbol) + "'";
            return new DBO().GetReturnDataSet(sql);
        }
        #endregion

        private int getByteLength(string str)
        {
            // Counts bytes in the platform default encoding, so characters that need several bytes
            // count as more than one; ASCII "abc" gives 3.
            return System.Text.Encoding.Default.GetBytes(str).Length;
        }

        #region 获取会员折扣
        /// <summary>
        /// 获取会员折扣
        /// </summary>
        /// <param name="card_no">会员卡号</param>
        /// <returns>会员折扣</returns>
        private DataTable getRebate(string card_no)
        {
            string sql, card_level;
            // Resolves the card's level in t_Card, then returns that level's t_Card_level rows.
            // card_level is inserted without quotes, so it must be a numeric literal.
            sql = "SELECT Card_level FROM t_Card WHERE Card_no='" + EscapeSql(card_no) + "' and symbol='" + EscapeSql(symbol) + "'";
            card_level = new DBO().GetExcuteScalar(sql);
            sql = "SELECT * FROM t_Card_level WHERE Card_level=" + card_level + " and symbol='" + EscapeSql(symbol) + "'";
            return new DBO().GetReturnDataSet(sql).Tables["myTable"];
        }
        #endregion

        #region 获取小票商品费用详情
        /// <summary>
        /// 获取小票商品费用详情
        /// </summary>
        /// <param name="small_ticket_no">小票号</param>
        /// <returns>小票商品总额</returns>
        public string[] getGoodsFare(string small_ticket_no)
        {
            string sql;
            // Joins outgoing goods to the goods table by name within the symbol. Only the Fare
            // column is summed; Inner_price is still parsed, so a non-numeric value there throws.
            sql = "SELECT tgo.Good_name,tgo.Inner_price,tgo.Acount,tgo.Fare,tg.IsRebate FROM t_Goods_out tgo,t_Goods tg " +
                 "WHERE tgo.Good_name=tg.Good_name AND tgo.Small_ticket_no='" + EscapeSql(small_ticket_no) + "' and tgo.symbol=tg.symbol and tg.symbol='" + EscapeSql(symbol) + "'";
            DataTable goodsfare_dtb = new DBO().GetReturnDataTable(sql);

            string[] value = new string[2];
            // No goods rows yields "0.00" and an empty second element. On the non-empty path,
            // value[1] stays null.
            if (goodsfare_dtb.Rows.Count < 1)
            {
                value[0] = "0.00";
                value[1] = "";
                return value;
            }
            double goods_fare = 0;
            for (int i = 0; i < goodsfare_dtb.Rows.Count; i++)
            {
                string good_name = goodsfare_dtb.Rows[i]["Good_name"].ToString();
                double inner_price = double.Parse(goodsfare_dtb.Rows[i]["Inner_price"].ToString());
                string acount = goodsfare_dtb.Rows[i]["Acount"].ToString();
                double fare = double.Parse(goodsfare_dtb.Rows[i]["Fare"].ToString());

                // Example: Fare values 3.5 and 6 give "9.50".
                goods_fare += fare;
            }
            sql = "SELECT Card_no FROM t_Play WHERE Small_ticket_no='" + EscapeSql(small_ticket_no) + "' and symbol='" + EscapeSql(symbol) + "'";
            // Rows[0] throws if the ticket has no t_Play row for this symbol.
            string card_no = new DBO().GetReturnDataTable(sql).Rows[0][0].ToString();
            value[0] = goods_fare.ToString("#0.00");
            return value;
        }
        #endregion

        #region 获取小票借物品费用
        /// <summary>
        /// 获取小票借物品费用
        /// </summary>
        /// <param name="small_ticket_no">小票号</param>
        /// <returns>小票借物品费用</returns>
        public string[] getEquipmentFare(string small_ticket_no)
        {
            DataTable equipmentRent = getEquipmentRentRecord(small_ticket_no).Tables["myTable"];
            string[] value = new string[2];
            if (equipmentRent.Rows.Count < 1)
            {
                value[0] = "0.00";
                value[1] = "";
                return value;
            }
            double original_fee = 0;
            for (int i = 0; i < equipmentRent.Rows.Count; i++)
            {
                string name = equipmentRent.Rows[i]["Name"].ToString();
                // Each rental is measured from its start to its End_time, or to now while it is
                // still out.
                DateTime start = DateTime.Parse(equipmentRent.Rows[i]["Start_time"].ToString());
                DateTime end;
                if (equipmentRent.Rows[i]["End_time"].ToString() == "")
                    end = DateTime.Now;
                else
                    end = DateTime.Parse(equipmentRent.Rows[i]["End_time"].ToString());
                string type = equipmentRent.Rows[i]["type"].ToString();
                int acount = int.Parse(equipmentRent.Rows[i]["Acount"].ToString());
                double fare = double.Parse(equipmentRent.Rows[i]["Fare"].ToString());
                int Free_time = int.Parse(equipmentRent.Rows[i]["Free_time"].ToString());
                TimeSpan timeSpan = end - start;
                // Rentals shorter than Free_time minutes are not charged. When Free_time is 0,
                // every rental passes this check.
                if (timeSpan.TotalMinutes < Free_time)
                {
                    continue;
                }
                string spanRate = "";//费率
                double _price = 0;
                double _per_price = 0.0;
                string unit = "";
                // Type "0" charges per use: Acount times fare.
                if (type == "0") //计次
                {
                    _price = fare;
                    spanRate = fare.ToString("#0.00") + "/次";
                    unit = "1次";
                    _per_price = acount * _price;
                }
                else//计时
                {
                    // Otherwise type is the charging unit in minutes. 60 / type gives the units
                    // per hour, so a unit of 45 makes the shown hourly rate 1.33 times fare.
                    _price = 60.0 / int.Parse(type) * fare;
                    spanRate = _price.ToString("#0.00") + "/时";
                    unit = timeSpan.TotalHours.ToString("#0.00") + "时";
                    // length is the number of whole charging units; mod is the leftover minutes
                    // within the last unit.
                    int length = (int)(timeSpan.TotalMinutes / double.Parse(type));
                    double mod = timeSpan.TotalMinutes % double.Parse(type);
                    // With no free time, the charge is hours rounded to two decimals times the
                    // hourly rate. Example: unit 30 and fare 10 give 20 per hour; 95 minutes is
                    // 1.58 h, which gives 31.60.
                    if (Free_time == 0)
                    {
                        _per_price = Math.Round(timeSpan.TotalHours, 2) * _price;
                    }
                    else
                    {
                        // A leftover of at least Free_time minutes counts as one more unit.
                        // Example: unit 30, fare 10, Free_time 10: 95 minutes gives 3 units and 5
                        // left over, so 30.00; 100 minutes leaves 10 over, so 4 units and 40.00.
                        if (mod >= Free_time)
                        {
                            length++;
                        }
                        _per_price += length * fare;
                    }
                }
                original_fee += _per_price;
            }
            value[0] = original_fee.ToString("#0.00");
            return value;
        }
        #endregion
        #region 获取小票其他费用
        /// <summary>
        /// 获取小票其他费用
        /// </summary>
        /// <param name="small_ticket_no">小票号</param>
        /// <returns>小票其他费用</returns>
        public string[] getCombineFare(string Small_ticket_no)
        {
            string sql;
            // Sums the Cash column of every t_Combine row for the ticket. A non-numeric Cash value
            // throws.
            sql = "SELECT * FROM t_Combine WHERE Small_ticket_no='" + EscapeSql(Small_ticket_no) + "' and symbol='" + EscapeSql(symbol) + "'";
            DataTable dtb = new DBO().GetReturnDataTable(sql);
            string[] value = new string[2];
            double combine_fare = 0;
            if (dtb.Rows.Count < 1)
            {
                value[0] = "0.00";
                value[1] = "";
                return value;
            }
            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                combine_fare += double.Parse(dtb.Rows[i]["Cash"].ToString());
            }
            value[0] = combine_fare.ToString("#0.00");
            return value;
        }
        #endregion

        #region 计时场地费用结账
        /// <summary>
        /// 计时场地费用结账
        /// </summary>
        /// <param name="small_ticket_no">小票号</param>
        /// <returns></returns>
        public string[] timeDeskCheckOut(string small_ticket_no)
        {
            string sql = "";
            // Joins play, room, desk type, card and card level. A ticket whose card has no
            // matching t_Card or t_Card_Level row returns no rows, and Rows[0] then throws.
            sql += "SELECT tp.*,tc.balance,tp.isPause,tdp.Descripte,tc.member_name,tcl.name as Card_type,tr.Desk_type ";
            sql += "FROM t_Play tp,t_Room tr,t_Desk_Type tdp,t_Card tc,t_Card_Level tcl ";
            sql += "WHERE tr.Desk_no=tp.Desk_no AND tdp.type=tr.Desk_type AND tc.card_no=tp.card_no AND CStr(tc.card_level)=CStr(tcl.card_level) ";
            sql += " AND Small_ticket_no='" + EscapeSql(small_ticket_no) + "' and tp.symbol=tr.symbol and tr.symbol=tdp.symbol and tdp.symbol=tc.symbol and tc.symbol=tcl.symbol and tr.symbol='" + EscapeSql(symbol) + "'";
            DataTable dt = new DBO().GetReturnDataTable(sql);
            string card_no = dt.Rows[0]["Card_no"].ToString();
            string member_name = dt.Rows[0]["member_name"].ToString();
            string card_type = dt.Rows[0]["Card_type"].ToString();
            double play_fee = 0;
            double TotalPlayTime = 0;
            // Each matching row contributes its priced segments. TotalPlayTime accumulates fare
            // amounts, not minutes. The pause query here always uses # date delimiters, whatever
            // GlobalControl.IsAccess says.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DateTime start = DateTime.Parse(dt.Rows[i]["Start_time"].ToString());
                string desk_no = dt.Rows[i]["desk_no"].ToString();
                string desk_type = dt.Rows[i]["Descripte"].ToString();
                DateTime end;
                // A closed row is priced up to its End_time; an open row is priced up to now.
                if (dt.Rows[i]["End_time"].ToString() != "")
                {
                    end = DateTime.Parse(dt.Rows[i]["End_time"].ToString());
                }
                else
                {
                    end = DateTime.Now;
                }
                sql = "SELECT * FROM t_Pause WHERE Small_ticket_no='" + EscapeSql(small_ticket_no) + "' AND Pause_time>#" + start + "# AND Pause_time<#" + end + "# and symbol='" + EscapeSql(symbol) + "'";
                DataTable pause_dtb = new DBO().GetReturnDataTable(sql);
                if (pause_dtb.Rows.Count > 0)
                {
                    // Segments are split as in refreshTimeDeskFare and priced using the t_Room
                    // Desk_type code from the select list.
                    play_fee = getDeskFareBetweenTwoTimes(dt.Rows[i]["Desk_type"].ToString(), start, DateTime.Parse(pause_dtb.Rows[0]["Pause_time"].ToString()));
                    TotalPlayTime += play_fee;
                    for (int j = 1; j < pause_dtb.Rows.Count; j++)
                    {
                        DateTime pause = DateTime.Parse(pause_dtb.Rows[j]["Pause_time"].ToString());
                        DateTime restore;
                        if (pause_dtb.Rows[j]["Restore_time"].ToString() == "")
                        {
                            restore = end;
                        }
                        else
                        {
                            restore = DateTime.Parse(pause_dtb.Rows[j]["Restore_time"].ToString());
                        }
                        play_fee = getDeskFareBetweenTwoTimes(dt.Rows[i]["Desk_type"].ToString(), DateTime.Parse(pause_dtb.Rows[j - 1]["Restore_time"].ToString()), DateTime.Parse(pause_dtb.Rows[j]["Pause_time"].ToString()));
                        TotalPlayTime += play_fee;

                    }
                    DateTime restore_last;
                    // When the last pause has no restore time, the final segment starts at the
                    // current time instead of a restore time.
                    if (pause_dtb.Rows[pause_dtb.Rows.Count - 1]["Restore_time"].ToString() == "")
                        restore_last = DateTime.Now;
                    else
                        restore_last = DateTime.Parse(pause_dtb.Rows[pause_dtb.Rows.Count - 1]["Restore_time"].ToString());
                    //算最后一个点的时间
                    play_fee = getDeskFareBetweenTwoTimes(dt.Rows[i]["Desk_type"].ToString(), restore_last, DateTime.Parse(end.ToString()));
                    TotalPlayTime += play_fee;
                }
                else
                {
                    play_fee = getDeskFareBetweenTwoTimes(dt.Rows[i]["Desk_type"].ToString(), start, end);
                    TotalPlayTime += play_fee;
                }
            }
            string[] results = new string[2];
            results[0] = TotalPlayTime.ToString("#0.00");
            results[1] = "";
            return results;
        }
        #endregion

        #region 获取轮播场地费结账
        /// <summary>
        /// 获取轮播场地费结账
        /// </summary>
        /// <param name="small_ticket_no">小票号</param>
        /// <returns></returns>
        public string[] roundDeskCheckOut(string small_ticket_no)
        {
            string sql = "";
            // The desk description is selected under the alias desk_type, which is the form
            // get_price_per_game looks up.
            sql += "SELECT tp.*,tc.balance,IIF(tp.isPause='0','正在使用','暂停使用') as state,tdp.Descripte as desk_type,tc.member_name,tcl.name as Card_type ";
            sql += "FROM t_Play tp,t_Room tr,t_Desk_Type tdp,t_Card tc,t_Card_Level tcl ";
            sql += "WHERE tr.Desk_no=tp.Desk_no AND tdp.type=tr.Desk_type AND tc.card_no=tp.card_no AND CStr(tc.card_level)=CStr(tcl.card_level) ";
            sql += " AND Small_ticket_no='" + EscapeSql(small_ticket_no) + "' and tp.symbol=tr.symbol and tr.symbol=tdp.symbol and tdp.symbol=tc.symbol and tc.symbol=tcl.symbol and tp.symbol='" + EscapeSql(symbol) + "'";
            DataTable dt = new DBO().GetReturnDataTable(sql);
            string card_no = dt.Rows[0]["Card_no"].ToString();
            string member_name = dt.Rows[0]["member_name"].ToString();
            string card_type = dt.Rows[0]["Card_type"].ToString();
            double TotalPlayTime = 0.0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DateTime start = DateTime.Parse(dt.Rows[i]["Start_time"].ToString());
                DateTime end;
                if (dt.Rows[i]["End_time"].ToString() == "")
                    end = DateTime.Now;
                else
                    end = DateTime.Parse(dt.Rows[i]["End_time"].ToString());
                int game_count = int.Parse(dt.Rows[i]["Game_count"].ToString());
                string desk_no = dt.Rows[i]["desk_no"].ToString() + "-" + dt.Rows[i]["AA_no"].ToString();
                string desk_type = dt.Rows[i]["Desk_type"].ToString();
                double price_per_game = get_price_per_game(desk_type);
                TimeSpan playtime = end - start;
                // Per row, the fare is price per game times Game_count; elapsed time does not
                // affect it.
                double play_fee = price_per_game * game_count;
                TotalPlayTime += play_fee;
            }
            string[] results = new string[2];
            // "#.00" has no required integer digit, so 0.5 becomes ".50" and 0 becomes ".00".
            results[0] = TotalPlayTime.ToString("#.00");
            results[1] = "";
            return results;

        }
        #endregion

        //时间格式化
        private string getTime(string totalMinutes)
        {
            // Turns a count of minutes into hours and minutes: "125" gives "2时5分", "60" gives
            // "1时", and "0" gives "0分". Empty input returns empty, and non-numeric input throws.
            if (totalMinutes == "")
                return "";
            int hour = int.Parse(totalMinutes) / 60;
            int minute = int.Parse(totalMinutes) % 60;
            string time = "";
            string minutex = "";
            if (hour > 0)
            {
                time = hour.ToString() + "时" + "";
            }
            if (minute > 0)
            {
                minutex = minute.ToString() + "分";
            }
            string msg = time + minutex;
            if (msg == "")
                msg = "0分";
            return msg;
        }

        private double get_price_per_game(string desk_type)
        {
            string sql, type, price;
            // Maps a desk description to its type code in t_Desk_type, then reads that type's
            // price per game from t_Price. double.Parse throws if no price is found.
            sql = "SELECT type FROM t_Desk_type WHERE Descripte='" + EscapeSql(desk_type) + "' and symbol='" + EscapeSql(symbol) + "'";
            type = new DBO().GetExcuteScalar(sql);
            sql = "SELECT price_per_game FROM t_Price WHERE Desk_type='" + EscapeSql(type) + "' and symbol='" + EscapeSql(symbol) + "'";
            price = new DBO().GetExcuteScalar(sql);
            return double.Parse(price);
        }



        #region AA场地费用结账
        /// <summary>
        /// AA场地费用结账
        /// </summary>
        /// <param name="small_ticket_no">小票号</param>
        /// <returns></returns>
        public string[] AADeskCheckOut(string small_ticket_no)
        {

            #region 获取
            // Uses only the first joined row. Its price per game times its Game_count is the whole
            // fare, formatted with "#.00".
            string sql = "";
            sql += "SELECT tp.*,tc.balance,IIF(tp.isPause='0','正在使用','暂停使用') as state,tdp.Descripte as desk_type,tc.member_name,tcl.name as Card_type ";
            sql += "FROM t_Play tp,t_Room tr,t_Desk_Type tdp,t_Card tc,t_Card_Level tcl ";
            sql += "WHERE tr.Desk_no=tp.Desk_no AND tdp.type=tr.Desk_type AND tc.card_no=tp.card_no AND CStr(tc.card_level)=CStr(tcl.card_level) ";
            sql += " AND Small_ticket_no='" + EscapeSql(small_ticket_no) + "' and tp.symbol=tr.symbol and tr.symbol=tdp.symbol and tdp.symbol=tc.symbol and tc.symbol=tcl.symbol and tp.symbol='" + EscapeSql(symbol) + "'";
            DataTable dt = new DBO().GetReturnDataTable(sql);
            DateTime start = DateTime.Parse(dt.Rows[0]["Start_time"].ToString());
            DateTime end = DateTime.Now;
            string card_no = dt.Rows[0]["Card_no"].ToString();
            string member_name = dt.Rows[0]["member_name"].ToString();
            string card_type = dt.Rows[0]["Card_type"].ToString();
            int game_count = int.Parse(dt.Rows[0]["Game_count"].ToString());
            string desk_no = dt.Rows[0]["desk_no"].ToString() + "-" + dt.Rows[0]["AA_no"].ToString();
            string desk_type = dt.Rows[0]["Desk_type"].ToString();
            double price_per_game = get_price_per_game(desk_type);
            TimeSpan playtime = end - start;
            double play_fee = price_per_game * game_count;
            #endregion

            string[] results = new string[2];
            results[0] = play_fee.ToString("#.00");
            results[1] = "";
            return results;
        }
        #endregion
        #region 获取小票服务费
        /// <summary>
        /// 获取小票服务费
        /// </summary>
        /// <param name="Smal_ticket_no"></param>
        /// <returns></returns>
        public string[] getWaiterFare(string Smal_ticket_no)
        {
            // For each waiter assignment on the ticket, the waiter's hourly Fare times the elapsed
            // hours (up to now if still open) is added without per-row rounding. Example: rate 30
            // for 1 h 20 min adds 40.00.
            string sql = "SELECT * FROM t_Waiter_Play WHERE Small_ticket_no='" + EscapeSql(Smal_ticket_no) + "' and symbol='" + EscapeSql(symbol) + "'";
            DataTable waiterFareDtb = new DBO().GetReturnDataTable(sql);
            string[] value = new string[2];

            if (waiterFareDtb.Rows.Count < 1)
            {
                value[0] = "0.00";
                value[1] = "";
                return value;
            }
            double waiterFare = 0;
            for (int i = 0; i < waiterFareDtb.Rows.Count; i++)
            {
                string waiterName = waiterFareDtb.Rows[i]["name"].ToString();
                DateTime start = DateTime.Parse(waiterFareDtb.Rows[i]["Start_time"].ToString());

                DateTime end;
                if (waiterFareDtb.Rows[i]["End_time"].ToString() == "")
                    end = DateTime.Now;
                else
                    end = DateTime.Parse(waiterFareDtb.Rows[i]["End_time"].ToString());

                TimeSpan timeSpan = end - start;
                sql = "SELECT Fare FROM t_Waiter WHERE Name='" + EscapeSql(waiterName) + "' and symbol='" + EscapeSql(symbol) + "'";
                double price = double.Parse(new DBO().GetExcuteScalar(sql));
                double per_price = price * timeSpan.TotalHours;
                waiterFare += per_price;
            }
            sql = "SELECT Card_no FROM t_Play WHERE Small_ticket_no='" + EscapeSql(Smal_ticket_no) + "' and symbol='" + EscapeSql(symbol) + "'";
            // Rows[0] throws if the ticket has no t_Play row for this symbol.
            string card_no = new DBO().GetReturnDataTable(sql).Rows[0][0].ToString();
            value[0] = waiterFare.ToString("#0.00");
            return value;
        }
        #endregion
        #region 获取相隔天数
        /// <summary>
        /// 获取相隔天数
        /// </summary>
        /// <param name="_start"></param>
        /// <param name="_end"></param>
        /// <returns></returns>
        public int GetDaySpan(DateTime _start, DateTime _end)
        {
            // Counts the calendar days the span touches, inclusive of both ends: the same day
            // gives 1, the next day gives 2. An end date before the start date gives 0.
            DateTime firstday = new DateTime(_start.Year, _start.Month, _start.Day);
            DateTime sceondday = new DateTime(_end.Year, _end.Month, _end.Day);
            int result = 0;
            while (firstday.AddDays(result) <= sceondday)
            {
                result++;
            }
            return result;
        }
        #endregion
        #region 获取两个时间点的费用
        /// <summary>    
        ///获取两个时间点的费用
        /// </summary>
        /// <param name="desk_type">台籍号</param>
        /// <param name="start">起始时间</param>
        /// <param name="end">结束时间</param>
        /// <returns>费用</returns>
        private double getDeskFareBetweenTwoTimes(string desk_type, DateTime start, DateTime end)
        {
            string sql;
            // Reads the billing unit in minutes (Time_unit) and the threshold in minutes
            // (Time_unit_valid) for the desk type. The query runs once for each value, and Rows[0]
            // throws if the type has no t_Price row.
            sql = "SELECT Time_unit,Time_unit_valid FROM t_Price WHERE Desk_Type='" + EscapeSql(desk_type) + "' and symbol='" + EscapeSql(symbol) + "'";
            int interval = int.Parse(DBO.getInstance().GetReturnDataTable(sql).Rows[0][0].ToString());
            int valid = int.Parse(DBO.getInstance().GetReturnDataTable(sql).Rows[0][1].ToString());
            TimeSpan ts = end - start;
            double result = 0;
            // Spans no longer than the threshold are free, e.g. a 4-minute span with a threshold
            // of 5 costs 0.
            if (ts.TotalMinutes <= valid)
                return 0;
            //判断是否在一天内
            int span = GetDaySpan(start, end);
            // A multi-day span is split into the first day up to 23:59:59, the last day from
            // 00:00:00, and each full day in between. Each piece gets its own unit rounding.
            // Example: Mon 22:00 to Wed 01:30 gives span 3 and pieces Mon 22:00–23:59:59, Wed
            // 00:00–01:30 and all of Tue.
            if (span == 1)
            {
                result = getFareBetweenTwoTimeInOneDay(desk_type, start, end, interval, valid);
            }
            else
            {
                result += getFareBetweenTwoTimeInOneDay(desk_type, start, new DateTime(start.Year, start.Month, start.Day, 23, 59, 59), interval, valid);
                result += getFareBetweenTwoTimeInOneDay(desk_type, new DateTime(end.Year, end.Month, end.Day, 0, 0, 0), end, interval, valid);
                int length = span - 2;
                for (int i = 1; i <= length; i++)
                {
                    DateTime t = start.AddDays(i);
                    DateTime newStart = new DateTime(t.Year, t.Month, t.Day, 0, 0, 0);
                    DateTime newEnd = new DateTime(t.Year, t.Month, t.Day, 23, 59, 59);
                    result += getFareBetweenTwoTimeInOneDay(desk_type, newStart, newEnd, interval, valid);
                }
            }
            return Math.Round(result, 2);
        }
        #endregion

        #region 获取在同一片断计费
        /// <summary>
        /// 获取在同一片断计费
        /// </summary>
        /// <param name="desk_type">台籍</param>
        /// <param name="start">开始</param>
        /// <param name="end">结束</param>
        /// <param name="time_unit">计费间隔</param>
        /// <param name="time_unit_valid">有效时间</param>
        /// <returns>费用</returns>
        private double getFareBetweenTwoTimeInOneDay(string desk_type, DateTime start, DateTime end, int time_unit, int time_unit_valid)
        {
            //毫秒数设置为0
            start = start.AddMilliseconds(-start.Millisecond);
            // Milliseconds are cleared so the segment comparisons and interval arithmetic below
            // work in whole seconds.
            end = end.AddMilliseconds(-end.Millisecond);

            double result = 0;
            string sql = string.Empty;
            bool isnextday = false;
            bool isError = true;
            // Each pass finds the t_Price_Detail row whose time-of-day window contains start and
            // charges either up to end (last pass) or up to that window's end, then moves start
            // there. The loop also stops when no window covers start, returning what has
            // accumulated so far.
            while (isError)
            {
                if (GlobalControl.IsAccess)
                {
                    sql = "select cdate(time_start) from t_price_detail where symbol='" + EscapeSql(symbol) + "'";
                }
                else
                {
                    sql = "select convert(datetime,time_start) from t_price_detail where symbol='" + EscapeSql(symbol) + "'";
                }
                // Only the date part of the first price-detail time_start is used, as an anchor
                // date. Putting start's hour and minute on that date lets the window comparison
                // depend on time of day alone.
                DateTime dtmNow = DateTime.Parse(DBO.getInstance().GetReturnDataTable(sql).Rows[0][0].ToString());
                DateTime starttime = new DateTime(dtmNow.Year, dtmNow.Month, dtmNow.Day, start.Hour, start.Minute, 0);
                DateTime endtime = new DateTime(dtmNow.Year, dtmNow.Month, dtmNow.Day, end.Hour, end.Minute, 0);
                if (GlobalControl.IsAccess)
                    sql = "SELECT * FROM t_Price_Detail WHERE Desk_type='" + EscapeSql(desk_type) + "' AND cdate(Time_start)<=#" + starttime + "# AND cdate(Time_end)>#" + starttime + "# and symbol='" + EscapeSql(symbol) + "'";
                else
                    sql = "SELECT * FROM t_Price_Detail WHERE Desk_type='" + EscapeSql(desk_type) + "' AND convert(datetime, Time_start)<='" + starttime + "' AND convert(datetime, Time_end)>'" + starttime + "' and symbol='" + EscapeSql(symbol) + "'";
               

                DataTable dt = DBO.getInstance().GetReturnDataTable(sql);
                if (dt.Rows.Count < 1)
                {
                    break;
                }
                DateTime s = DateTime.Parse(dt.Rows[0]["time_start"].ToString());
                DateTime s_start = new DateTime(start.Year, start.Month, start.Day, s.Hour, s.Minute, s.Second);
                DateTime s_end = DateTime.Parse(dt.Rows[0]["time_end"].ToString());
                // The matched window's end time is placed on end's date, so it can be compared
                // directly with end.
                DateTime s_e = new DateTime(end.Year, end.Month, end.Day, s_end.Hour, s_end.Minute, s_end.Second);
                double fare = 0.0;
                //获取节假日
                sql = "SELECT * FROM t_Festival WHERE Month='" + start.Month + "' AND Day='" + start.Day + "' and symbol='" + EscapeSql(symbol) + "'";
                TimeSpan interval;
                // A t_Festival row for start's month and day selects the Festival rate column.
                // Otherwise the column named by DayOfWeek's English name, e.g. "Monday", is used.
                if (DBO.getInstance().GetExcuteRead(sql))
                {
                    fare = double.Parse(dt.Rows[0]["Festival"].ToString());
                }
                else
                {
                    fare = double.Parse(dt.Rows[0][start.DayOfWeek.ToString()].ToString());
                }
                DateTime _end = new DateTime(end.Year, end.Month, end.Day, end.Hour, end.Minute, 0);
                // If the window reaches end at minute precision, this is the final pass. An end at
                // second 59 is pushed to the next minute, so a caller's 00:00:00–23:59:59 day is
                // charged as a full 24 hours.
                if (s_e >= _end)
                {
                    if (end.Second == 59)
                    {
                        end = end.AddSeconds(1);
                    }
                    interval = end - start;
                    isError = false;
                    isnextday = false;
                }
                else
                {
                    // Otherwise the charge runs up to the window end and start advances to it;
                    // isnextday marks that more windows follow.
                    interval = s_e - start;
                    start = start.AddMilliseconds(interval.TotalMilliseconds);
                    isnextday = true;
                }

                // With no unit, charging is pro rata by the second at an hourly rate: fare 30 over
                // 50 minutes gives 25.
                if (time_unit == 0)
                {
                    result += interval.TotalSeconds * fare / 3600;
                }
                else
                {
                    // Whole hours are charged at the full rate and leftover minutes in units of
                    // time_unit at fare/60 per minute. Example: fare 30, unit 15, threshold 5, 80
                    // minutes: 1 hour, 20 minutes, 1 unit and 5 left over; 5 ≥ 5 makes 2 units, so
                    // 30 + 15 = 45.
                    int hour = (int)interval.TotalHours;
                    double minute = interval.TotalMinutes - hour * 60;
                    double price = fare / 60 * time_unit;
                    double uPrice = fare / 60;
                    int length = (int)(minute / time_unit);
                    double mod = minute % time_unit;
                    // With a zero threshold, any leftover rounds up to a full unit.
                    if (time_unit_valid == 0 && mod > 0)
                    {
                        length++;
                    }
                    else
                    {
                        if (mod > 0 && mod >= time_unit_valid)
                        {
                            length++;
                        }
                        else
                        {
                            // A leftover below the threshold is dropped on the final window. When
                            // more windows follow, it is charged per minute instead, e.g. 3
                            // minutes at 0.5 gives 1.5.
                            if (isnextday)
                            {
                                result += mod * uPrice;
                            }
                        }
                    }
                    result += hour * fare + length * price;
                }
            }
            // Truncates to cents rather than rounding: 45.678 gives 45.67.
            return Math.Floor(result * 100) / 100;
        }
        #endregion
    }
}
