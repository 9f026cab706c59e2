/*
 * Builds SQL for the finance report grids and hands each query to SetCurrentDataGird: cash takings
 * by payment method, member top-ups, untied goods deductions, goods stock, intake and sales, and
 * equipment rental. Each builder first calls IsTimeNotSet; if no range is set, it passes a prompt
 * to emptyReportFunc and stops. Otherwise it uses Access syntax when GlobalControl.IsAccess is
 * true (# date delimiters, CDbl, CInt, IIF) and quoted dates with CASE when it is false. Every
 * time-filtered query keeps only rows strictly between StartTime and EndTime. Two tree-node click
 * handlers pick a builder from the node text and record that text in SelectedNodeText.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using System;

using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 报表输出窗体
    /// </summary>
	public partial class FrmFinanceReport : Office2007Form
    {
        #region【现金收入，会员储值】<现金，储值卡，信用卡，支票，签单，会员储值>
        /// <summary>
        /// 【现金，储值卡，信用卡，支票，签单】现金收入明细、见签单明细
        /// </summary>
        /// <param name="cashMethod">所选现金付款方式（"现金"，"储值卡",...."积分换券"）</param>
        /// <param name="parentNodeText">所选操作人姓名</param>
        private void fillCashReport_Branch(string cashMethod, string parentNodeText)
        {
            // Both query bounds come from StartTime and EndTime. When they are unset, the grid
            // gets only the prompt and the method returns before StartTransion, so no EndTransion
            // call is needed.
            if (IsTimeNotSet())
            {
                emptyReportFunc("请指定查询的起止时间"); return;
            }
            // StartTransion and EndTransion bracket the query build and the grid fill. Any new
            // early return placed after this line must also call EndTransion.
            GlobalControl.StartTransion();
            // Doubling each single quote keeps the method text inside its SQL string literal, so
            // a'b becomes a''b. A null stays null and concatenates as empty text, which gives the
            // condition Cash_method=''.
            cashMethod = cashMethod == null ? null : cashMethod.Replace("'", "''");
            #region<String.构建sql语句>

            // The text starts at the column list, with no SELECT keyword, and is passed to
            // SetCurrentDataGird in that form.
            String sql = string.Empty;
            // Both branches union t_play with t_play_cache, so live and cached play records are
            // both counted. The derived table main groups rows by ticket and operator, keeping the
            // earliest start, the latest end and the summed desk_fare. The outer join on
            // small_ticket_no and end_time keeps only the row that ended last. For example, a
            // ticket with rows ending at 12:00 (desk 10) and 13:00 (desk 15, hire 5) gives one
            // row: desk_fare 25 and sumFare 30 plus that row's goods and waiter fares.
            if (GlobalControl.IsAccess)
                sql = " tp.Small_ticket_no,main.Start_time,tp.End_time,IIF(tp.AA_no<>'',tp.Desk_no+'-'+tp.AA_no,tp.Desk_no) AS Desk_no,"
                + "tp.Card_no,CDbl(tp.Orignal_cash) as Orignal_cash,tp.Deduct_from_card,CDbl(tp.Real_cash) as Real_cash,main.Emp_name,"
                + "CDbl(tp.Deposit) as Deposit,tp.cash_method,tp.favourable_name,tp.favourable_rebate_rate,CDbl(main.desk_fare)+CDbl(tp.hire_fare)+CDbl(tp.good_fare)+CDbl(tp.waiter_fare) as sumFare,CDbl(main.desk_fare) as desk_fare,CDbl(tp.good_fare) as good_fare,"
                + "CDbl(tp.hire_fare) as hire_fare,CDbl(tp.waiter_fare) as waiter_fare,CDbl(tp.rebate_desk_fare) as rebate_desk_fare,CDbl(tp.rebate_good_fare) AS rebate_good_fare,"
                + "CDbl(tp.rebate_hire_fare) AS rebate_hire_fare,CDbl(tp.rebate_waiter_fare) AS rebate_waiter_fare,CDbl(tp.Combine_bill_fare) as combine_bill_fare,"
                + "tct.descripte as card_type from (select * from t_play as tp where tp.End_time>#" + StartTime
                + "# AND tp.End_time<#" + EndTime + "# AND tp.Cash_method='" + cashMethod + "' and tp.symbol='" + GlobalControl.symbol + "' union select * from t_play_cache as tp where tp.End_time>#" + StartTime
                + "# AND tp.End_time<#" + EndTime + "# AND tp.Cash_method='" + cashMethod + "' and tp.symbol='" + GlobalControl.symbol + "') tp,(select * from t_card union select * from t_card_del) tc,t_card_type tct,"
                + "(SELECT tp.Small_ticket_no,Emp_name,min(tp.Start_time) as Start_time,max(tp.End_time) as End_time,sum(desk_fare) as desk_fare"
                + " from (select Small_ticket_no,start_time,end_time,desk_fare,End_emp_id,symbol from t_play as tp where tp.End_time>#" + StartTime
                + "# AND tp.End_time<#" + EndTime + "# AND tp.Cash_method='" + cashMethod + "' and tp.symbol='" + GlobalControl.symbol + "' union select Small_ticket_no,start_time,end_time,desk_fare,End_emp_id,symbol from t_play_cache as tp where tp.End_time>#" + StartTime
                + "# AND tp.End_time<#" + EndTime + "# AND tp.Cash_method='" + cashMethod + "' and tp.symbol='" + GlobalControl.symbol + "') "
                + "tp ,(select * from t_emp union select * from t_emp_del) te WHERE tp.End_emp_id=CStr(te.id) and tp.symbol=te.symbol "
                + "group by tp.small_ticket_no,Emp_name) as main "
                + "where tp.small_ticket_no=main.small_ticket_no and tp.end_time=main.end_time and tct.symbol='" + GlobalControl.symbol + "' and tc.symbol='" + GlobalControl.symbol + "' and tp.card_no=tc.card_no and tc.card_type=tct.card_type";
            else
                sql = " tp.Small_ticket_no,main.Start_time,tp.End_time,(case when tp.AA_no<>'' then tp.Desk_no+'-'+tp.AA_no else tp.Desk_no end) AS Desk_no,"
                + "tp.Card_no,tp.Orignal_cash,tp.Deduct_from_card,tp.Real_cash,main.Emp_name,"
                 + "tp.Deposit,tp.cash_method,tp.favourable_name,tp.favourable_rebate_rate,main.desk_fare+tp.hire_fare+tp.good_fare+tp.waiter_fare as sumFare,main.desk_fare,tp.good_fare,"
                + "tp.hire_fare,tp.waiter_fare,tp.rebate_desk_fare,tp.rebate_good_fare,tp.rebate_hire_fare,tp.rebate_waiter_fare,tp.combine_bill_fare,"
                  + "tct.descripte as card_type from (select * from t_play as tp where tp.End_time>'" + StartTime
                + "' AND tp.End_time<'" + EndTime + "' AND tp.Cash_method='" + cashMethod + "' and tp.symbol='" + GlobalControl.symbol + "' union select * from t_play_cache as tp where tp.End_time>'" + StartTime
                + "' AND tp.End_time<'" + EndTime + "' AND tp.Cash_method='" + cashMethod + "' and tp.symbol='" + GlobalControl.symbol + "') tp,(select * from t_card union select * from t_card_del) tc,t_card_type tct,"
                + "(SELECT tp.Small_ticket_no,Emp_name,min(tp.Start_time) as Start_time,max(tp.End_time) as End_time,sum(desk_fare) as desk_fare"
                + " from (select Small_ticket_no,start_time,end_time,desk_fare,End_emp_id,symbol from t_play as tp where tp.End_time>'" + StartTime
                + "' AND tp.End_time<'" + EndTime + "' AND tp.Cash_method='" + cashMethod + "' and tp.symbol='" + GlobalControl.symbol + "' union select Small_ticket_no,start_time,end_time,desk_fare,End_emp_id,symbol from t_play_cache as tp where tp.End_time>'" + StartTime
                + "' AND tp.End_time<'" + EndTime + "' AND tp.Cash_method='" + cashMethod + "' and tp.symbol='" + GlobalControl.symbol + "') "
                + "tp ,(select * from t_emp union select * from t_emp_del) te "
                + "WHERE tp.End_emp_id=te.id and tp.symbol=te.symbol "
                + "group by tp.small_ticket_no,Emp_name) as main "
                + "where tp.small_ticket_no=main.small_ticket_no and tp.end_time=main.end_time and tct.symbol='" + GlobalControl.symbol + "' and tc.symbol='" + GlobalControl.symbol + "' and tp.card_no=tc.card_no and tc.card_type=tct.card_type";
            // "全部" means all operators, so no condition is added. Any other text, null included,
            // adds an operator filter. The appended AND joins the outer WHERE clause, because the
            // string ends inside that clause.
            if (parentNodeText != "全部")//选择操作人
            {
                // Play rows store End_emp_id rather than a name, so the selected name is first
                // resolved to an employee ID.
                string empID = GlobalControl.getInstance().getEmpIDByName(parentNodeText);
                sql += " AND tp.End_emp_id='" + empID + "'";
            }


            #endregion

            // The query goes to the cash grid with End_time as the sort column and tp as the alias
            // that the query uses.
            this.SetCurrentDataGird(this.dgCashReport, sql, "End_time", "tp");

            // The label shows the range followed by the chosen operator name in 〖〗 brackets.
            this.SetTimeArea("从" + StartTime.ToString() + "  到 " + EndTime.ToString() + "  〖" + parentNodeText + "〗");
            GlobalControl.EndTransion();
        }


        #region 会员储值统计
        /// <summary>
        /// 会员储值统计
        /// </summary>
        /// <param name="parentNodeText"></param>
        private void fillMemberStoreReport(string parentNodeText)
        {
            if (IsTimeNotSet())
            {
                emptyReportFunc("请指定查询的起止时间"); return;
            }
            GlobalControl.StartTransion();


            // site_name comes from a correlated subquery that looks up t_site by the top-up row's
            // symbol, once for each result row.
            String sql = "  tct.descripte as card_type,tsm.Card_no,tsm.Store_time,"
               + "(select site_name from t_site where id=tsm.symbol) as site_name,";


            // In Access, cdate converts Store_time before it is compared with the # date literals,
            // and CInt converts Emp_id so it can match the numeric te.id.
            if (GlobalControl.IsAccess)
                sql += "CDbl(tsm.Orignal_cash) AS Orignal_cash,CDbl(Real_cash) AS Real_cash,tsm.Add_score,te.Emp_name,tsm.add_times,tsm.add_timelong,"
                + "tsm.extand_timelong "
                + "FROM t_Store_Money tsm,(select * from t_emp union select * from t_emp_del) te,t_card_type tct,"
                + "(select * from t_card union select * from t_card_del) tc "
                + "WHERE tc.card_no=tsm.card_no and CInt(tsm.Emp_id)=te.id "
                + "AND cdate(tsm.Store_time)>#" + StartTime + "# AND cdate(tsm.Store_time)<#" + EndTime + "# and tct.card_type=tc.card_type";
            else
                sql += "tsm.Orignal_cash AS Orignal_cash,Real_cash AS Real_cash,tsm.Add_score,te.Emp_name,tsm.add_times,tsm.add_timelong,"
                + "tsm.extand_timelong "
                + "FROM t_Store_Money tsm,(select * from t_emp union select * from t_emp_del) te,t_card_type tct,"
                + "(select * from t_card union select * from t_card_del) tc "
                + "WHERE tc.card_no=tsm.card_no and tsm.Emp_id=te.id "
                + "AND tsm.Store_time>'" + StartTime + "' AND tsm.Store_time<'" + EndTime + "' and tct.card_type=tc.card_type";

            // These conditions tie the card type, the top-up row and the card to the employee's
            // symbol. No GlobalControl.symbol constant is applied, so matching rows from every
            // symbol are listed, and the site_name column tells them apart.
            sql += " and tct.symbol=te.symbol and tsm.symbol=te.symbol and tc.symbol=te.symbol ";
            if (parentNodeText != "全部")//选择操作人
            {
                // This report filters on the employee name directly, with quotes doubled. A null
                // name becomes empty text, which gives Emp_name=''.
                sql += " AND te.Emp_name='" + (parentNodeText ?? string.Empty).Replace("'", "''") + "'";
            }
            // The label is set before the grid fill here. Both calls run only after the range
            // check has passed.
            this.SetTimeArea("从" + StartTime.ToString() + "  到 " + EndTime.ToString() + "  〖" + parentNodeText + "〗");

            this.SetCurrentDataGird(this.dgStoreDetailReport, sql, "Store_time", "tsm");
            GlobalControl.EndTransion();
        }
        #endregion
        #endregion


        #region【临时扣数信息,商品库存，商品入库，商品销售】

        #region 临时扣数信息
        /// <summary>
        /// 临时扣数信息
        /// </summary>
        /// <param name="parentNodeText">操作人姓名</param>
        private void fillTempSaleReport(string parentNodeText)
        {
            if (IsTimeNotSet())
            {
                emptyReportFunc("请指定查询的起止时间"); return;
            }
            GlobalControl.StartTransion();
            String sql = "";
            // The condition Small_ticket_no IS NULL selects goods-out rows that are not attached
            // to any play ticket, which are the temporary deductions this report lists. Employees
            // are read from both t_emp and t_emp_del, so staff who have since been removed still
            // resolve.
            if (GlobalControl.IsAccess)
            {
                sql = " tgo.Ticket_out_sale,tgo.checkouttime,tgo.Good_name,CDbl(tgo.Inner_price) AS Inner_price,tgo.Acount,CDbl(tgo.Fare) AS Fare,te.Emp_name "
                + "FROM t_Goods_Out tgo,(select * from t_emp union select * from t_emp_del) te "
                + "WHERE tgo.Small_ticket_no IS NULL AND te.id=CInt(tgo.Emp_Id) "
                + " AND tgo.checkouttime>#" + StartTime + "# AND tgo.checkouttime<#" + EndTime + "# and tgo.symbol=te.symbol and te.symbol='" + GlobalControl.symbol + "'";
            }
            else
            {
                sql = " tgo.Ticket_out_sale,tgo.checkouttime,tgo.Good_name,tgo.Inner_price AS Inner_price,tgo.Acount,tgo.Fare AS Fare,te.Emp_name "
                + "FROM t_Goods_Out tgo,(select * from t_emp union select * from t_emp_del) te "
                + "WHERE tgo.Small_ticket_no IS NULL AND te.id=tgo.Emp_Id "
                + " AND tgo.checkouttime>'" + StartTime + "' AND tgo.checkouttime<'" + EndTime + "' and tgo.symbol=te.symbol and te.symbol='" + GlobalControl.symbol + "'";
            }
            if (parentNodeText != "全部")//选择操作人
            {
                sql += " AND te.Emp_name='" + (parentNodeText ?? string.Empty).Replace("'", "''") + "'";
            }
            // Rows are sorted by checkouttime under the alias tgo.
            this.SetCurrentDataGird(this.dgTempSaleReport, sql, "checkouttime", "tgo");


            this.SetTimeArea("从" + StartTime.ToString() + "  到 " + EndTime.ToString() + "  〖" + parentNodeText + "〗");
            GlobalControl.EndTransion();
        }
        #endregion


        /// <summary>
        /// The goods tree dispatches on the exact node text. The time node opens the range dialog
        /// modally, and each report node runs its builder and stores the node text in
        /// SelectedNodeText. Text that matches no case does nothing. SelectedNodeText is set even
        /// when the builder returned early because no range was set.
        /// </summary>
        private void tvGoods_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            switch (e.Node.Text)
            {
                case "单击选择时间":
                    FrmTimeSpan.getInstance().ShowDialog();
                    break;
                case "商品库存":
                    this.fillGoodsStorageReport(); SelectedNodeText = e.Node.Text;
                    break;
                case "商品入库明细":
                    this.fillGoodsInReport(); SelectedNodeText = e.Node.Text;
                    break;
                case "商品入库汇总":
                    this.fillGoodsInSummaryReport(); SelectedNodeText = e.Node.Text;
                    break;
                case "商品销售明细":
                    this.fillGoodsOutReport(); SelectedNodeText = e.Node.Text;
                    break;
                case "商品销售汇总":
                    this.fillGoodsOutSummaryReport(); SelectedNodeText = e.Node.Text;
                    break;
                case "商品销售按类别汇总":
                    SelectedNodeText = e.Node.Text;
                    fillGoodsOutSumaryByTypeReport();
                    break;
            }
        }

        #region
        /// <summary>
        /// 商品库存报表
        /// </summary>
        private void fillGoodsStorageReport()
        {
            if (IsTimeNotSet())
            {
                emptyReportFunc("请指定查询的起止时间"); return;
            }
            // The goods builders use the wait cursor instead of StartTransion and EndTransion.
            this.Cursor = Cursors.WaitCursor;
            // The stock query reads current quantities from t_goods and has no time condition. The
            // range check only decides whether the report runs, and the range then fills the
            // label.
            String sql = " good_name, StorageAcount, good_unit, Buy_price, Cost, Inner_price, ExpectedAmount ";
            if (GlobalControl.IsAccess)
            {
                // The outer query computes ExpectedProfit from aliases defined in the inner query.
                // For example, Buy_price 2, Inner_price 5 and StorageAcount 10 give Cost 20,
                // ExpectedAmount 50 and ExpectedProfit 30. Units are joined from both the live and
                // the deleted unit tables.
                sql += ",CDbl(ExpectedAmount-Cost) AS ExpectedProfit from (";
                sql += "SELECT tg.Good_name,tg.StorageAcount,tgu.Descripte AS Good_unit,CDbl(tg.Buy_price) AS Buy_price,CDbl(tg.Buy_price*tg.StorageAcount) AS Cost,"
                + "CDbl(tg.Inner_price) AS Inner_price,CDbl(tg.Inner_price*tg.StorageAcount) AS ExpectedAmount "
                + "FROM t_goods tg,(select * from t_goods_unit union select * from t_goods_unit_del) tgu WHERE tg.Good_unit=tgu.Type and tg.symbol=tgu.symbol and tg.symbol='" + GlobalControl.symbol + "'"
                + ") as temp_table";
            }
            else
            {
                sql += ",ExpectedAmount-Cost AS ExpectedProfit from (";
                sql += "SELECT tg.Good_name,tg.StorageAcount,tgu.Descripte AS Good_unit,tg.Buy_price AS Buy_price,tg.Buy_price*tg.StorageAcount AS Cost,"
                + "tg.Inner_price AS Inner_price,tg.Inner_price*tg.StorageAcount AS ExpectedAmount "
                + "FROM t_goods tg,(select * from t_goods_unit union select * from t_goods_unit_del) tgu WHERE tg.Good_unit=tgu.Type and tg.symbol=tgu.symbol and tg.symbol='" + GlobalControl.symbol + "'"
                + ") as temp_table";
            }

            // An empty alias is passed because every column comes from the derived temp_table.
            this.SetCurrentDataGird(this.dgGoodsInOutReport, sql, "good_name", string.Empty);

            this.SetTimeArea("从" + StartTime.ToString() + "  到 " + EndTime.ToString());
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 商品入库明细表
        /// </summary>
        private void fillGoodsInReport()
        {
            if (IsTimeNotSet())
            {
                emptyReportFunc("请指定查询的起止时间"); return;
            }
            this.Cursor = Cursors.WaitCursor;
            // Intake rows are joined to the employee that recorded them, including deleted
            // employees, and are limited to GlobalControl.symbol.
            String sql = " tgi.Good_name,tgi.reson,tgi.IncomeAcount,tgi.IncomeTime,te.Emp_Name";
            sql += " FROM t_Goods_In tgi,(select * from t_emp union select * from t_emp_del) te ";
            if (GlobalControl.IsAccess)
                sql += "WHERE CInt(tgi.Emp_id)=te.id AND tgi.IncomeTime>#"
            + StartTime + "# AND tgi.IncomeTime<#" + EndTime + "# and tgi.symbol=te.symbol and te.symbol='" + GlobalControl.symbol + "'";
            else
                sql += "WHERE tgi.Emp_id=te.id AND tgi.IncomeTime>'"
            + StartTime + "' AND tgi.IncomeTime<'" + EndTime + "' and tgi.symbol=te.symbol and te.symbol='" + GlobalControl.symbol + "'";
            this.SetCurrentDataGird(this.dgGoodsInReport, sql, "IncomeTime", "tgi");

            this.SetTimeArea("从" + StartTime.ToString() + "  到 " + EndTime.ToString());
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 商品入库汇总表
        /// </summary>
        private void fillGoodsInSummaryReport()
        {
            if (IsTimeNotSet())
            {
                emptyReportFunc("请指定查询的起止时间"); return;
            }
            this.Cursor = Cursors.WaitCursor;
            // Intake quantities are summed per good name within the range. For example, intakes of
            // 10 and 5 for the same good show as 15.
            String sql = " Good_name,SUM(IncomeAcount) AS IncomeAcount FROM t_Goods_In";

            if (GlobalControl.IsAccess)
                sql += " WHERE IncomeTime>#" + StartTime + "# AND IncomeTime<#" + EndTime + "# and symbol='" + GlobalControl.symbol + "'";
            else
                sql += " WHERE IncomeTime>'" + StartTime + "' AND IncomeTime<'" + EndTime + "' and symbol='" + GlobalControl.symbol + "'";

            sql += " GROUP BY Good_name";
            this.SetCurrentDataGird(this.dgGoodsInSummaryReport, sql, "Good_name", string.Empty);

            this.SetTimeArea("从" + StartTime.ToString() + "  到 " + EndTime.ToString());
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 商品销售明细表
        /// </summary>
        private void fillGoodsOutReport()
        {
            if (IsTimeNotSet())
            {
                emptyReportFunc("请指定查询的起止时间"); return;
            }
            this.Cursor = Cursors.WaitCursor;
            String sql = "";
            if (GlobalControl.IsAccess)
            {
                // Profit is Fare minus Acount times Buy_price. For example, Fare 30, Acount 3 and
                // Buy_price 6 give 12. The condition emp_id is not null drops rows that have no
                // operator.
                sql = " tgo.Ticket_out_sale,tgo.small_ticket_no,tgo.Good_name,tgo.Sale_time,tgo.checkouttime,CDbl(tgo.Inner_price) AS Inner_price,CDbl(tgo.Buy_price) AS Buy_price,tgo.Acount,CDbl(tgo.Fare) AS Fare,te.Emp_name,CDbl(Fare-tgo.Acount*tgo.Buy_price) AS Profit";
                sql += " FROM t_Goods_Out tgo,(select * from t_emp union select * from t_emp_del) te WHERE tgo.emp_id is not null and CInt(tgo.Emp_id)=te.id AND tgo.checkouttime>#"
                    + StartTime + "# AND tgo.checkouttime<#" + EndTime + "# and tgo.symbol=te.symbol and te.symbol='" + GlobalControl.symbol + "'";
            }
            else
            {
                sql = " tgo.Ticket_out_sale,tgo.small_ticket_no,tgo.Good_name,tgo.Sale_time,tgo.checkouttime,tgo.Inner_price AS Inner_price,tgo.Buy_price AS Buy_price,tgo.Acount,tgo.Fare AS Fare,te.Emp_name,Fare-tgo.Acount*tgo.Buy_price AS Profit";
                sql += " FROM t_Goods_Out tgo,(select * from t_emp union select * from t_emp_del) te WHERE tgo.emp_id is not null and tgo.Emp_id=te.id AND tgo.checkouttime>'"
                    + StartTime + "' AND tgo.checkouttime<'" + EndTime + "' and tgo.symbol=te.symbol and te.symbol='" + GlobalControl.symbol + "'";
            }



            this.SetCurrentDataGird(this.dgGoodsOutReport, sql, "checkouttime", "tgo");

            this.SetTimeArea("从" + StartTime.ToString() + "  到 " + EndTime.ToString());
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 商品销售汇总表
        /// </summary>
        private void fillGoodsOutSummaryReport()
        {
            if (IsTimeNotSet())
            {
                emptyReportFunc("请指定查询的起止时间"); return;
            }
            this.Cursor = Cursors.WaitCursor;

            String sql = "";


            if (GlobalControl.IsAccess)
            {
                // Sales are grouped by name together with both prices, so one good sold at two
                // price pairs gives two rows. Fare is recomputed as Acount times Inner_price
                // rather than summed from the stored Fare. For example, 3 and 2 units sold at 5
                // and bought at 3 give Acount 5, Fare 25 and profit 10.
                sql = " Good_name,Inner_price,Buy_price,Acount,Acount*Inner_price as Fare,Acount*Inner_price-Acount*Buy_price as profit from (";
                // In Access, each Acount is converted with CInt before it is summed.
                sql += "SELECT Good_name,Inner_price,Buy_price,SUM(CInt(Acount)) AS Acount";
                sql += " FROM t_Goods_Out WHERE emp_id is not null and checkouttime>#" + StartTime
                    + "# AND checkouttime<#" + EndTime + "# and symbol='" + GlobalControl.symbol + "'"
                    + "  GROUP BY Good_name,inner_price,Buy_price";
                sql += ") aaa";
            }
            else
            {
                sql = " Good_name,Inner_price,Buy_price,Acount,Acount*Inner_price as Fare,Acount*Inner_price-Acount*Buy_price as profit from (";
                sql += "SELECT Good_name,Inner_price,Buy_price,sum(Acount) as Acount";
                sql += " FROM t_Goods_Out WHERE emp_id is not null and  checkouttime>'" + StartTime
                + "' AND checkouttime<'" + EndTime + "' and symbol='" + GlobalControl.symbol + "'"
                + "  GROUP BY Good_name,inner_price,Buy_price";
                sql += ") aaa";
            }
            this.SetCurrentDataGird(this.dgGoodsOutSummaryReport, sql, "Good_name", string.Empty);

            this.SetTimeArea("从" + StartTime.ToString() + "  到 " + EndTime.ToString());
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 商品销售按类别汇总表
        /// </summary>
        private void fillGoodsOutSumaryByTypeReport()
        {
            if (IsTimeNotSet())
            {
                emptyReportFunc("请指定查询的起止时间"); return;
            }
            this.Cursor = Cursors.WaitCursor;
            String sql = "";
            if (GlobalControl.IsAccess)
            {
                // The inner query sums quantity, stored Fare and Acount times Buy_price for each
                // category. The outer query derives profit as fare minus cost. Goods and types
                // come from both their live and deleted tables, and they are matched to sales by
                // good name.
                sql = " good_type,acount,fare,cost,fare-cost as profit from (";
                sql += "SELECT tgt.Descripte AS Good_Type,SUM(tgo.Acount) AS Acount,CDbl(SUM(tgo.Fare)) AS Fare,CDbl(SUM(tgo.Acount*tgo.Buy_price)) AS Cost";
                sql += " FROM (select * from t_goods_type union select * from t_goods_type_del) tgt,(select * from t_goods union select * from t_goods_del) tg,t_Goods_Out tgo";
                sql += " WHERE tgo.emp_id is not null and tg.Good_name=tgo.Good_name AND tg.Good_type=tgt.Type AND tgo.checkouttime>#"
                + StartTime + "# AND tgo.checkouttime<#" + EndTime + "#";
            }
            else
            {
                sql = " good_type,acount,fare,cost,fare-cost as profit from (";
                sql += "SELECT tgt.Descripte AS Good_Type,SUM(tgo.Acount) AS Acount,SUM(tgo.Fare) AS Fare,SUM(tgo.Acount*tgo.Buy_price) AS Cost";
                sql += " FROM (select * from t_goods_type union select * from t_goods_type_del) tgt,(select * from t_goods union select * from t_goods_del) tg,t_Goods_Out tgo";
                sql += " WHERE tgo.emp_id is not null and tg.Good_name=tgo.Good_name AND tg.Good_type=tgt.Type AND tgo.checkouttime>'"
                + StartTime + "' AND tgo.checkouttime<'" + EndTime + "'";
            }
            // Appended after either branch, this line adds the symbol conditions, groups by the
            // category description and closes the derived table aaa.
            sql += " and tgt.symbol=tg.symbol and tg.symbol=tgo.symbol and tgo.symbol='" + GlobalControl.symbol + "' GROUP BY tgt.Descripte";
            sql += " ) aaa";
            this.SetCurrentDataGird(this.dgGoodsOutSummaryByTypeReport, sql, "good_type", string.Empty);

            this.SetTimeArea("从" + StartTime.ToString() + "  到 " + EndTime.ToString());
            this.Cursor = Cursors.Default;
        }
        #endregion

        #endregion


        #region 报表表单
        /// <summary>
        /// The staff tree works like the goods tree: the time node opens the range dialog, and each
        /// report node runs its builder and records its text. Unmatched text does nothing.
        /// </summary>
        private void tvWaiters_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            switch (e.Node.Text)
            {
                case "单击选择时间":
                    FrmTimeSpan.getInstance().ShowDialog();
                    break;
                case "器械出租明细":
                    SelectedNodeText = e.Node.Text; fillEquipmentReport();
                    break;
                case "器械出租汇总":
                    fillEquipmentSummaryRepory(); SelectedNodeText = e.Node.Text;
                    break;
                case "陪打提成明细":
                    fillWaiterPlayReport(); SelectedNodeText = e.Node.Text;
                    break;
                case "陪打提成汇总":
                    fillWaiterPlaySummaryReport(); SelectedNodeText = e.Node.Text;
                    break;
            }

        }

        #region
        /// <summary>
        /// 器械出租明细
        /// </summary>
        private void fillEquipmentReport()
        {
            if (IsTimeNotSet())
            {
                emptyReportFunc("请指定查询的起止时间"); return;
            }
            this.Cursor = Cursors.WaitCursor;
            String sql = "";
            if (GlobalControl.IsAccess)
            {
                // Only finished rentals, those with a non-null end_time, are listed. They are
                // filtered by end time within the range and by GlobalControl.symbol.
                sql = " small_ticket_no,Name,Start_time,End_time,Acount,CDbl(SumFare) AS SumFare FROM t_Equipment_Rent ";
                sql += "WHERE end_time is not null and end_time>#" + StartTime + "# AND end_time<#" + EndTime + "# and symbol='" + GlobalControl.symbol + "'";
            }
            else
            {
                sql = " small_ticket_no,Name,Start_time,End_time,Acount,SumFare FROM t_Equipment_Rent ";
                sql += "WHERE end_time is not null and end_time>'" + StartTime + "' AND end_time<'" + EndTime + "' and symbol='" + GlobalControl.symbol + "'";
            }

            // The grid is sorted by end_time. The alias is empty because the query reads
            // t_Equipment_Rent without one.
            this.SetCurrentDataGird(this.dgEquipmentHireReport, sql, "end_time", string.Empty);

            this.SetTimeArea("从" + StartTime.ToString() + "  到 " + EndTime.ToString());
            this.Cursor = Cursors.Default;
        }

        #endregion

        #endregion
    }
}
