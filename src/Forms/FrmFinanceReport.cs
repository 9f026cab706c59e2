/*
 * Builds a text finance report from billing, card top-up and takeaway tables, and lays out the
 * accordion panels on the left side of the form. On load, the tvCash tree is built with a
 * time-selection root, a "全部" node and one node per employee, each carrying seven settlement-type
 * leaves. A click on the root opens FrmTimeSpan. A click on an employee-level node runs
 * fillCashReport_All, which queries several tables, folds the rows into running totals and appends
 * formatted lines to an ArrayList. fillDataTable turns that list into a one-column table for
 * dgTextReport. Every report reads the StartTime/EndTime pair set through initSearchTime, and the
 * full report runs between GlobalControl.StartTransion and EndTransion.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using BelbeTix.Controls;
using DevComponents.DotNetBar;

namespace BelbeTix.Forms
{
    public partial class FrmFinanceReport : Office2007Form
    {
        private System.ComponentModel.IContainer components = null;

        // 《设计模式》 ---单例模式：
        public static FrmFinanceReport getInstance()
        {
            // Creates the form lazily on the first call; later calls return that same object, so
            // the time range and selected node stay with it between showings.
            if (_this == null)
                _this = new FrmFinanceReport();
            return _this;
        }

        public FrmFinanceReport()
        {
            InitializeComponent();
        }
       
        #region ---部分界面显示设置---
        /// <summary>
        /// Each of these five handlers collapses all panels just before one expands. Collapsing
        /// raises this event with NewExpandedValue false, which does nothing, so there is no
        /// recursion. The pending expansion then opens only the requested panel, which keeps at
        /// most one panel open.
        /// </summary>
        private void expandablePanel5_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue)
            {
                unExpandedAll();
            }
        }

        private void expandablePanel4_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue)
            {
                unExpandedAll();
            }
        }

        private void expandablePanel3_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue)
            {
                unExpandedAll();
            }
        }

        private void expandablePanel2_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue)
            {
                unExpandedAll();
            }
        }

        private void expandablePanel1_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue)
            {
                unExpandedAll();
            }
        }

        /// <summary>
        /// This also collapses the panel that is about to open. That is harmless because the
        /// event's own change is applied after this handler returns.
        /// </summary>
        private void unExpandedAll()
        {
            expandablePanel1.Expanded = false;
            expandablePanel2.Expanded = false;
            expandablePanel3.Expanded = false;
            expandablePanel4.Expanded = false;
            expandablePanel5.Expanded = false;
        }

        /// <summary>
        /// The panel that opens is sized from pnlLeft, for example 600 - 104 = 496 pixels. The
        /// handlers for panels 2 to 5 below apply the same rule.
        /// </summary>
        private void expandablePanel1_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue == true)
            {
                this.expandablePanel1.Height = this.pnlLeft.Height - 104;
            }
        }

        private void expandablePanel2_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue == true)
            {
                this.expandablePanel2.Height = this.pnlLeft.Height - 104;
            }
        }

        private void expandablePanel3_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue == true)
            {
                this.expandablePanel3.Height = this.pnlLeft.Height - 104;
            }
        }

        private void expandablePanel4_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue == true)
            {
                this.expandablePanel4.Height = this.pnlLeft.Height - 104;
            }
        }

        private void expandablePanel5_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue == true)
            {
                this.expandablePanel5.Height = this.pnlLeft.Height - 104;
            }
        }

        /// <summary>
        /// Reapplies the same height rule to whichever panel is expanded, so it follows pnlLeft as
        /// the form is resized; collapsed panels keep their size.
        /// </summary>
        private void FrmFinanceReport_Resize(object sender, EventArgs e)
        {
            if (this.expandablePanel1.Expanded)
            {
                this.expandablePanel1.Height = this.pnlLeft.Height - 104;
            }
            if (this.expandablePanel2.Expanded)
            {
                this.expandablePanel2.Height = this.pnlLeft.Height - 104;
            }
            if (this.expandablePanel3.Expanded)
            {
                this.expandablePanel3.Height = this.pnlLeft.Height - 104;
            }
            if (this.expandablePanel4.Expanded)
            {
                this.expandablePanel4.Height = this.pnlLeft.Height - 104;
            }
            if (this.expandablePanel5.Expanded)
            {
                this.expandablePanel5.Height = this.pnlLeft.Height - 104;
            }
        }
        #endregion---------------

        //随时响应改变 时间范围
        public void initSearchTime(DateTime st, DateTime et)
        {
            // Sets the range that every query and report header below reads. Nothing here checks
            // that st comes before et.
            this.StartTime = st;
            this.EndTime = et;
        }

        private void FrmFinanceReport_Load(object sender, EventArgs e)
        {
            // Sets the caption font, then builds tvCash. The next two lines require tvGoods and
            // tvWaiters to already hold at least one root node, or Nodes[0] throws.
            this.CaptionFont = new Font("宋体", 10.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            initTvCash();
            tvGoods.Nodes[0].ExpandAll();
            tvWaiters.Nodes[0].ExpandAll();
        }

        private void initTvCash()
        {
            // Clears the tree first so that a repeated call rebuilds it instead of adding
            // duplicates.
            tvCash.Nodes.Clear();

            // The tree has three depths: the root (image 0), then "全部" and each employee (image
            // 1), then seven leaves keyed "branch" (image 2). The click handler tells these levels
            // apart by their parent and child counts.
            DataTable dt_emp = GlobalControl.getInstance().getEmpList().Tables["myTable"];

            TreeNode tnCash = new TreeNode("按任意时间统计(单击选择时间)", 0, 0);
            tvCash.Nodes.Add(tnCash);
            TreeNode tn1 = new TreeNode("全部", 1, 1);
            tnCash.Nodes.Add(tn1);
            tn1.Nodes.Add("branch", "现金结算", 2, 2);
            tn1.Nodes.Add("branch", "并单结算", 2, 2);
            tn1.Nodes.Add("branch", "临时打折", 2, 2);
            tn1.Nodes.Add("branch", "其它结算", 2, 2);
            tn1.Nodes.Add("branch", "包场结算", 2, 2);
            tn1.Nodes.Add("branch", "会员储值", 2, 2);
            tn1.Nodes.Add("branch", "临时外卖", 2, 2);
            // One level-1 node per employee row, labelled with Emp_name. The report later turns
            // that label back into an ID via getEmpIDByName.
            for (int i = 0; i < dt_emp.Rows.Count; i++)
            {
                string _empName = dt_emp.Rows[i]["Emp_name"].ToString();
                TreeNode tn = new TreeNode(_empName, 1, 1);
                tnCash.Nodes.Add(tn);

                tn.Nodes.Add("branch", "现金结算", 2, 2);
                tn.Nodes.Add("branch", "并单结算", 2, 2);
                tn.Nodes.Add("branch", "临时打折", 2, 2);
                tn.Nodes.Add("branch", "其它结算", 2, 2);
                tn.Nodes.Add("branch", "包场结算", 2, 2);
                tn.Nodes.Add("branch", "会员储值", 2, 2);
                tn.Nodes.Add("branch", "临时外卖", 2, 2);
            }

            tvCash.ExpandAll();
        }

        #region ---现金流水明细统计---
        private void tvCash_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The root has no parent, so it opens the time-range dialog modally.
            if (e.Node.Parent == null)
            {
                FrmTimeSpan.getInstance().ShowDialog();
            }
            else if (e.Node.Nodes.Count > 0 && e.Node.Parent != null)
            {
                // A node with children under the root is "全部" or an employee, so the whole report
                // runs for that label. SelectedNodeText is stored before the time check, even when
                // the check fails.
                SelectedNodeText = e.Node.Text;
                if (IsTimeNotSet())
                {
                    // With no range set, only lblTime shows the prompt, and the grid keeps
                    // whatever it showed before.
                    emptyReportFunc("请指定查询的起止时间");
                    return;
                }
                fillCashReport_All(e.Node.Text);
            }
            else
            {
                SelectedNodeText = e.Node.Text;
                if (IsTimeNotSet())
                {
                    emptyReportFunc("请指定查询的起止时间");
                    return;
                }
                // A leaf passes its parent's text as the employee. "会员储值" and "临时外卖" have their
                // own reports, and the other five settlement types share fillCashReport_Branch.
                string txt = e.Node.Text;
                if (txt == "会员储值")
                {
                    fillMemberStoreReport(e.Node.Parent.Text);
                }
                else if (txt == "临时外卖")
                {
                    fillTempSaleReport(e.Node.Parent.Text);
                }
                else
                {
                    fillCashReport_Branch(e.Node.Text, e.Node.Parent.Text);
                }
            }
        }

        private void emptyReportFunc(string aString)
        {
            lblTime.Text = aString;
        }

        /// <summary>
        /// Emits one row per list entry in list order under the single column PrintText. An empty
        /// list gives an empty table that still has the column.
        /// </summary>
        private DataTable fillDataTable(ArrayList paraArr)
        {
            DataTable dtPrint = new DataTable();
            DataColumn dc = new DataColumn("PrintText");
            dtPrint.Columns.Add(dc);
            for (int i = 0; i < paraArr.Count; i++)
            {
                DataRow dr = dtPrint.NewRow();
                dr[0] = paraArr[i].ToString();
                dtPrint.Rows.Add(dr);
            }
            return dtPrint;
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so that the value can sit inside a '...' SQL literal, e.g.
            // O'Brien becomes O''Brien. Null stays null, and C# concatenation treats it as an
            // empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        // 现金流水统计--全部
        private void fillCashReport_All(string empName)
        {
            // Nothing in this method catches exceptions; EndTransion still runs in the finally
            // block when a parse or query fails.
            GlobalControl.StartTransion();
            try
            {
            // Collects the report lines in print order, starting with a title and the from/to
            // lines.
            ArrayList PrintTextArr = new ArrayList();

            string strsql = "";
            PrintTextArr.Add("营业报表");
            PrintTextArr.Add("从" + StartTime.ToString());
            PrintTextArr.Add("到" + EndTime.ToString());

            // Every query in this method filters on this symbol.
            string symbol = EscapeSql(GlobalControl.symbol);
            string empId = "";
            // For "全部", empId stays empty and none of the employee filters below are appended.
            if (empName != "全部")
            {
                empId = EscapeSql(GlobalControl.getInstance().getEmpIDByName(empName));
            }

            #region 房台费用汇总
            // Unions live tables with their cache/deleted counterparts so that bills whose room or
            // desk type was moved there still join. The rebate_* columns become the fare fields,
            // and the undiscounted desk_fare is kept as orideskfare for the per-type section.
            strsql = "SELECT tp.Small_ticket_no,tdt.Descripte AS Desk_type,tdt.type as Desk_type_id,tp.Card_no,tp.Deposit,tp.rebate_desk_fare as Desk_fare,tp.desk_fare as orideskfare,tp.rebate_good_fare as Good_fare,tp.rebate_hire_fare as Hire_fare,tp.rebate_waiter_fare as Waiter_fare,tp.Combine_bill_fare,tp.Deduct_from_card";
            strsql += ",tp.Orignal_cash,tp.Cash_method,tp.Favourable_name,tp.Favourable_rebate_rate,tp.Real_cash,tp.Cash_time ";
            strsql += " FROM (select * from t_play union select * from t_play_cache) tp,(select * from t_desk_type union select * from t_desk_type_del) tdt,(select * from t_room union select * from t_room_del) tr";

            // Access needs #...# date literals and other backends take quoted strings. Both bounds
            // are exclusive, and End_emp_id <> '' limits the rows to checked-out bills.
            if (GlobalControl.IsAccess)
            {
                strsql += " WHERE tp.Desk_no=tr.Desk_no AND tdt.type=tr.Desk_type AND tp.End_time>#" + StartTime + "# AND tp.End_time<#" + EndTime + "# AND tp.End_emp_id <>'' ";
            }
            else
            {
                strsql += " WHERE tp.Desk_no=tr.Desk_no AND tdt.type=tr.Desk_type AND tp.End_time>'" + StartTime + "' AND tp.End_time<'" + EndTime + "' AND tp.End_emp_id <>'' ";
            }
            if (empName != "全部")
            {
                strsql += " AND tp.End_emp_id='" + empId + "'";
            }
            strsql += " and tp.symbol=tdt.symbol and tdt.symbol=tr.symbol and tr.symbol='" + symbol + "' ";
            // Sorting by ticket puts repeated rows of one ticket next to each other, which the
            // skip in the main loop relies on.
            strsql += "  ORDER BY tp.Small_ticket_no asc";
            DataTable dt_play = DBO.getInstance().GetReturnDataTable(strsql);
            #endregion

            #region 现金滴水表
            // Card top-ups in range. The Access form is built first and replaced when the backend
            // is not Access.
            strsql = "SELECT add_times,add_timelong,Orignal_cash,Real_cash,Extand_timelong  FROM t_Store_Money WHERE Store_time>#" + StartTime + "# AND Store_time<#" + EndTime + "#  and symbol='" + symbol + "'";
            if (!GlobalControl.IsAccess)
            {
                strsql = "SELECT add_times,add_timelong,Orignal_cash,Real_cash,Extand_timelong  FROM t_Store_Money WHERE Store_time>'" + StartTime + "' AND Store_time<'" + EndTime + "'  and symbol='" + symbol + "'";
            }
            if (empName != "全部")
            {
                strsql += " AND Emp_id='" + empId + "'";
            }
            DataTable dt_card = DBO.getInstance().GetReturnDataTable(strsql);
            #endregion

            #region 点菜滴水表
            // Goods rows with no ticket number are the takeaway sales totalled below as
            // cardTimeFareSum.
            strsql = "SELECT small_ticket_no,Buy_price,Inner_price,Fare FROM t_Goods_Out WHERE checkouttime>#" + StartTime + "# AND checkouttime<#" + EndTime + "# AND small_ticket_no IS NULL and symbol='" + symbol + "'";
            if (!GlobalControl.IsAccess)
            {
                strsql = "SELECT small_ticket_no,Buy_price,Inner_price,Fare FROM t_Goods_Out WHERE checkouttime>'" + StartTime + "' AND checkouttime<'" + EndTime + "' AND small_ticket_no IS NULL and symbol='" + symbol + "'";
            }
            if (empName != "全部")
            {
                strsql += " AND Emp_id='" + empId + "'";
            }
            DataTable dt_goods = DBO.getInstance().GetReturnDataTable(strsql);
            #endregion

            // The plain *Sum fares collect bills with card_no "-1", and the *_fee fares collect
            // bills with any other card number.
            double deskFareSum = 0;
            double goodFareSum = 0;
            double hireFareSum = 0;
            double waiterFareSum = 0;
            double timeFareSum = 0;

            double minuteSum = 0;
            double hourSum = 0;
            double cmtfSum = 0;

            string deductFromCard = string.Empty;

            double deskFareSum_fee = 0;
            double goodFareSum_fee = 0;
            double hireFareSum_fee = 0;
            double waiterFareSum_fee = 0;

            double sumOriFare = 0;//原价消费合计
            double sumRealAdd = 0;//实收现金合计
            double cardOriSum = 0;//储值收取现金合计
            double cardRealSum = 0;//储值存入金额合计
            double cardTimeFareSum = 0;//临时外卖合计
            double tmpDcSum = 0;
            double othDcSum = 0;
            double pcjsSum = 0;
            double sumDeposit = 0;//会员台费预订条目合计

            double cardTime = 0;//储值时长
            double cardCount = 0;//储值次数
            double cardDay = 0;//储值增加日期

            // Counts only bills that reach the totals, after duplicate rows and open merged bills
            // are skipped.
            int playRecord = 0;

            for (int i = 0; i < dt_play.Rows.Count; i++)
            {
                string ticketNo = dt_play.Rows[i]["small_ticket_no"].ToString();
                // An empty column, which is what DBNull.ToString() gives, counts as 0. Non-numeric
                // text throws, and the finally block still ends the transaction.
                double deskFare = double.Parse(dt_play.Rows[i]["Desk_fare"].ToString() == "" ? "0" : dt_play.Rows[i]["Desk_fare"].ToString());
                double hireFare = double.Parse(dt_play.Rows[i]["Hire_fare"].ToString() == "" ? "0" : dt_play.Rows[i]["Hire_fare"].ToString());
                double waiterFare = double.Parse(dt_play.Rows[i]["Waiter_fare"].ToString() == "" ? "0" : dt_play.Rows[i]["Waiter_fare"].ToString());
                double goodFare = double.Parse(dt_play.Rows[i]["Good_fare"].ToString() == "" ? "0" : dt_play.Rows[i]["Good_fare"].ToString());
                double realFare = double.Parse(dt_play.Rows[i]["real_cash"].ToString() == "" ? "0" : dt_play.Rows[i]["real_cash"].ToString());
                double oriFare = double.Parse(dt_play.Rows[i]["orignal_cash"].ToString() == "" ? "0" : dt_play.Rows[i]["orignal_cash"].ToString());
                double deposit = double.Parse(dt_play.Rows[i]["deposit"].ToString() == "" ? "0" : dt_play.Rows[i]["deposit"].ToString());
                string cashm = dt_play.Rows[i]["cash_method"].ToString();//cash_method
                string cardNo = dt_play.Rows[i]["card_no"].ToString();

                // Only the first row of each ticket counts. The values parsed above are dropped
                // for the repeated rows.
                if (i > 0)
                {
                    if (dt_play.Rows[i]["small_ticket_no"].ToString() == dt_play.Rows[i - 1]["small_ticket_no"].ToString())
                    {
                        continue;
                    }
                }

                // A merged bill counts only when ParentBillIsCheckout returns true. Its oriFare is
                // then zeroed, so it adds nothing to the original-price total while its other
                // fares still add. Otherwise the bill is skipped entirely.
                if (cashm == "并单结算")
                {
                    if (ParentBillIsCheckout(ticketNo))
                        oriFare = 0;
                    else
                        continue;
                }

                playRecord++;
                //桌台时间计算
                deductFromCard = dt_play.Rows[i]["Deduct_from_card"].ToString();
                // The card deduction is read by its unit characters. "2时30分" adds 2 hours and 30
                // minutes, "45分" adds 45 minutes, "3次" adds 3 uses, and a bare number such as
                // "12.5" adds money. A unit at index 0 is not matched, because each check needs an
                // index greater than 0.
                if (deductFromCard != string.Empty && deductFromCard != "无")
                {
                    int indexH = deductFromCard.IndexOf("时");
                    int indexM = deductFromCard.IndexOf("分");
                    int indexC = deductFromCard.IndexOf("次");
                    if (indexH > 0)
                    {
                        hourSum += double.Parse(deductFromCard.Substring(0, indexH));
                        if (indexM > 0)
                            minuteSum += double.Parse(deductFromCard.Substring(indexH + 1, indexM - indexH - 1));
                    }
                    else if (indexM > 0)
                    {
                        minuteSum += double.Parse(deductFromCard.Substring(0, deductFromCard.Length - 1));
                    }
                    else if (indexC > 0)
                    {
                        cmtfSum += int.Parse(deductFromCard.Substring(0, deductFromCard.Length - 1));
                    }
                    else
                    {
                        timeFareSum += double.Parse(deductFromCard);
                    }
                }

                // Each discount is the original price minus the amount received, e.g. 100 - 80
                // adds 20 to tmpDcSum.
                if (cashm == "临时打折")
                {
                    tmpDcSum += oriFare - realFare;
                }
                else if (cashm == "其它结算")
                {
                    othDcSum += oriFare - realFare;
                }
                else if (cashm == "包场结算")
                {
                    pcjsSum += oriFare - realFare;
                }


                // Card number "-1" is the same value the card list query excludes. These totals
                // feed the member versus non-member section.
                if (cardNo == "-1")
                {
                    deskFareSum += deskFare;
                    hireFareSum += hireFare;
                    waiterFareSum += waiterFare;
                    goodFareSum += goodFare;
                }
                else
                {
                    deskFareSum_fee += deskFare;
                    hireFareSum_fee += hireFare;
                    waiterFareSum_fee += waiterFare;
                    goodFareSum_fee += goodFare;
                }


                // Deposits are summed separately and added to both the original and the real total
                // after the loop.
                sumDeposit += deposit;
                sumRealAdd += realFare;//Sum_Real_Cash
                sumOriFare += oriFare;
            }

            PrintTextArr.Add("结账记录:" + playRecord);
            PrintTextArr.Add("储值记录:" + dt_card.Rows.Count);

            // Counts distinct checkout times rather than item rows, so items that share one
            // checkout time count as one takeaway.
            strsql = "select distinct checkouttime from t_goods_out where  checkouttime>#" + StartTime + "# AND checkouttime<#" + EndTime + "# AND small_ticket_no is null and symbol='" + symbol + "'";
            if (!GlobalControl.IsAccess)
            {
                strsql = "select distinct checkouttime from t_goods_out where  checkouttime>'" + StartTime + "' AND checkouttime<'" + EndTime + "' AND small_ticket_no is null and symbol='" + symbol + "'";
            }
            if (empName != "全部")
            {
                strsql += " and emp_id='" + empId + "'";
            }
            DataTable dt_out = DBO.getInstance().GetReturnDataTable(strsql);
            PrintTextArr.Add("临时外卖:" + dt_out.Rows.Count);
            PrintTextArr.Add("统计收银员:" + empName);
            PrintTextArr.Add("-------------------------");
            PrintTextArr.Add("〖现金收入〗");

            // The printed fare totals add the member and non-member sums together.
            double deskFareTotal = deskFareSum + deskFareSum_fee;
            double goodFareTotal = goodFareSum + goodFareSum_fee;
            double hireFareTotal = hireFareSum + hireFareSum_fee;
            double waiterFareTotal = waiterFareSum + waiterFareSum_fee;
            double tfSum = deskFareTotal + goodFareTotal + hireFareTotal + waiterFareTotal;

            sumOriFare = sumOriFare + sumDeposit;
            sumRealAdd = sumRealAdd + sumDeposit;

            // Evaluated before the top-up and takeaway loops, while cardOriSum and cardTimeFareSum
            // are still 0. For example, sumOriFare 500 + timeFareSum 50 - tfSum 520 prints 30 as
            // 取舍费用.
            double totalFare = sumOriFare + timeFareSum + cardOriSum + cardTimeFareSum - tfSum;
            for (int i = 0; i < dt_card.Rows.Count; i++)
            {
                // Real_cash and Orignal_cash are parsed with no empty check, so an empty value
                // throws here.
                cardRealSum += double.Parse(dt_card.Rows[i]["Real_cash"].ToString());//cfRealSum
                cardOriSum += double.Parse(dt_card.Rows[i]["Orignal_cash"].ToString());//cfOriSum

                string cardAddTimes = dt_card.Rows[i]["add_times"].ToString();
                double at = 0;
                if (cardAddTimes != string.Empty)
                {
                    // Drops one trailing unit character, so "5次" gives 5. When TryParse fails, at
                    // stays 0.
                    string ats = cardAddTimes.Substring(0, cardAddTimes.Length - 1);
                    double.TryParse(ats, out at);
                    cardCount += at;
                }

                string min = dt_card.Rows[i]["add_timelong"].ToString();
                double mtf = 0;
                if (min != string.Empty)
                {
                    // Drops two trailing characters, so "3小时" gives 3. A one-character value makes
                    // Substring throw.
                    string mts = min.Substring(0, min.Length - 2);
                    double.TryParse(mts, out mtf);
                    cardTime += mtf;
                }

                string add_day = dt_card.Rows[i]["extand_timelong"].ToString();
                if (add_day != string.Empty)
                {
                    // Drops one trailing character and uses Parse, so a value that is not numeric
                    // throws, unlike the two fields above.
                    cardDay += double.Parse(add_day.Substring(0, add_day.Length - 1));
                }
            }


            for (int i = 0; i < dt_goods.Rows.Count; i++)
            {
                // DBNull gives an empty string, so every row returned by the IS NULL filter passes
                // this check.
                if (dt_goods.Rows[i]["small_ticket_no"].ToString() == "")
                {
                    cardTimeFareSum += double.Parse(dt_goods.Rows[i]["Fare"].ToString());
                }
            }
            // Carries whole hours out of the minutes, e.g. 135 minutes adds 2 hours and leaves 15
            // minutes. The casts truncate.
            hourSum += (int)((minuteSum / 60.0));
            minuteSum = (int)(minuteSum % 60.0);
            // Expected cash and received cash both include top-up cash and takeaway sales on top
            // of bills and deposits.
            sumOriFare = sumOriFare + cardOriSum + cardTimeFareSum;
            sumRealAdd = sumRealAdd + cardOriSum + cardTimeFareSum;

            // "#0.00" always shows at least one integer digit and two decimals, e.g. 0.5 becomes
            // "0.50".
            PrintTextArr.Add("桌台费用:￥" + deskFareTotal.ToString("#0.00"));
            PrintTextArr.Add("商品费用:￥" + goodFareTotal.ToString("#0.00"));
            PrintTextArr.Add("出租费用:￥" + hireFareTotal.ToString("#0.00"));
            PrintTextArr.Add("陪打费用:￥" + waiterFareTotal.ToString("#0.00"));
            PrintTextArr.Add("总计费用:￥" + tfSum.ToString("#0.00"));
            PrintTextArr.Add("取舍费用:￥" + totalFare.ToString("#0.00"));
            PrintTextArr.Add("卡内扣除:￥" + timeFareSum.ToString("#0.00"));
            PrintTextArr.Add("会员储值:￥" + cardOriSum.ToString("#0.00"));
            PrintTextArr.Add("临时外卖:￥" + cardTimeFareSum.ToString("#0.00"));
            PrintTextArr.Add("应收现金:￥" + sumOriFare.ToString("#0.00"));
            PrintTextArr.Add("临时打折优惠：￥" + tmpDcSum.ToString("#0.00"));
            PrintTextArr.Add("其它结算优惠：￥" + othDcSum.ToString("#0.00"));
            PrintTextArr.Add("包场结算优惠：￥" + pcjsSum.ToString("#0.00"));
            PrintTextArr.Add("实收现金:￥" + sumRealAdd.ToString("#0.00"));
            PrintTextArr.Add("-------------------------");
            PrintTextArr.Add("〖会员储值消费〗");
            PrintTextArr.Add("储值,收取现金：" + cardOriSum.ToString("#0.00") + "元");
            PrintTextArr.Add("储值,存入金额：" + cardRealSum.ToString("#0.00") + "元");
            PrintTextArr.Add("储值,存入时长：" + cardTime.ToString("#0.00") + "小时");
            PrintTextArr.Add("储值,存入次数：" + cardCount.ToString() + "次");
            PrintTextArr.Add("储值,存入天数：" + cardDay.ToString() + "天");
            PrintTextArr.Add("消费,卡内扣除：" + timeFareSum.ToString("#0.00") + "元");
            PrintTextArr.Add("消费,计次扣除：" + cmtfSum.ToString() + "次");
            PrintTextArr.Add("消费,计时扣除：" + hourSum + "小时" + minuteSum.ToString() + "分钟");
            PrintTextArr.Add("-------------------------");
            PrintTextArr.Add("〖各种桌台费用比例〗");
            PrintTextArr.Add("总计桌台费用:￥" + deskFareTotal.ToString("#0.00"));
            // Includes deleted desk types so that older bills still find their type. dt_sum holds
            // one total per type, by row index.
            strsql = "SELECT type as Desk_type_id,Descripte AS Desk_type FROM (select * from t_desk_type union select * from t_desk_type_del) t_desk_type where symbol='" + symbol + "'";
            DataTable dt_dt = DBO.getInstance().GetReturnDataTable(strsql);
            double[] dt_sum = new double[dt_dt.Rows.Count];

            //统计各类台费用
            for (int i = 0; i < dt_dt.Rows.Count; i++)
            {
                // This pass reads every row of dt_play, including repeated ticket rows and merged
                // bills that the main loop skips, and adds up the undiscounted orideskfare.
                for (int j = 0; j < dt_play.Rows.Count; j++)
                {
                    if (dt_play.Rows[j]["Desk_type_id"].ToString() != "")
                    {
                        if (dt_play.Rows[j]["Desk_type_id"].ToString() == dt_dt.Rows[i]["Desk_type_id"].ToString())
                        {
                            dt_sum[i] += double.Parse(dt_play.Rows[j]["orideskfare"].ToString() == "" ? "0" : dt_play.Rows[j]["orideskfare"].ToString());
                        }
                    }
                }
                PrintTextArr.Add("[" + dt_dt.Rows[i]["Desk_type"].ToString() + "]:￥" + dt_sum[i].ToString("#0.00"));
            }

            #region 比较会员与非会员的消费比例
            PrintTextArr.Add("-------------------------");
            PrintTextArr.Add("〖非会员与会员的消费比例〗");
            PrintTextArr.Add("非会员桌台费:￥" + deskFareSum.ToString("#0.00") + ",会员桌台费:￥" + deskFareSum_fee.ToString("#0.00"));
            PrintTextArr.Add("非会员商品费:￥" + goodFareSum.ToString("#0.00") + ",会员商品费:￥" + goodFareSum_fee.ToString("#0.00"));
            PrintTextArr.Add("非会员出租费:￥" + hireFareSum.ToString("#0.00") + ",会员出租费:￥" + hireFareSum_fee.ToString("#0.00"));
            PrintTextArr.Add("非会员陪打费:￥" + waiterFareSum.ToString("#0.00") + ",会员陪打费:￥" + waiterFareSum_fee.ToString("#0.00"));
            PrintTextArr.Add("-------------------------");
            #endregion

            #region 会员卡列表

            PrintTextArr.Add("〖发放会员卡〗");
            if (GlobalControl.IsAccess)
            {
                // Access compares Card_level through CInt. These bounds are inclusive, unlike the
                // exclusive bounds used in the other queries.
                strsql = "SELECT tc.Card_no,tc.Member_name,tcl.name AS Card_level,tct.descripte as Card_type FROM t_card tc,t_card_level tcl,t_card_type tct WHERE CInt(tc.Card_level)=tcl.Card_level and tc.card_type=tct.card_type AND tc.Card_no<>'-1' AND tc.Create_time>=#" + StartTime + "# AND tc.Create_time<=#" + EndTime + "#";
            }
            else
            {
                strsql = "SELECT tc.Card_no,tc.Member_name,tcl.name AS Card_level,tct.descripte as Card_type FROM t_card tc,t_card_level tcl,t_card_type tct WHERE tc.Card_level=tcl.Card_level and tc.card_type=tct.card_type AND tc.Card_no<>'-1' AND tc.Create_time>='" + StartTime + "' AND tc.Create_time<='" + EndTime + "'";
            }
            if (empName != "全部")
            {
                strsql += " AND tc.Emp_id='" + empId + "'";
            }
            // create_site = symbol keeps only the cards issued at this site.
            strsql += " and tc.symbol=tcl.symbol and tcl.symbol=tct.symbol and tc.create_site=tc.symbol and tct.symbol='" + symbol + "'";
            strsql += " order by tc.card_no";
            DataTable dt_cardHy = DBO.getInstance().GetReturnDataTable(strsql);
            // The "0 cards" line appears only when the list is empty. Otherwise each card gets one
            // line, and an empty level or name prints as 无.
            if (dt_cardHy.Rows.Count < 1)
            {
                PrintTextArr.Add("共发放了0张会员卡");
            }
            else
            {
                for (int i = 0; i < dt_cardHy.Rows.Count; i++)
                {
                    string cardNo = dt_cardHy.Rows[i]["Card_no"].ToString();
                    string memberName = dt_cardHy.Rows[i]["Member_name"].ToString() == "" ? "" : dt_cardHy.Rows[i]["Member_name"].ToString();
                    string cardLevel = dt_cardHy.Rows[i]["Card_level"].ToString();
                    string cardType = dt_cardHy.Rows[i]["Card_type"].ToString();


                    string temp = "会员卡号:" + cardNo
                    + "，会员种类:" + cardType
                    + "，会员级别:" + (cardLevel == "" ? "无" : cardLevel)
                    + "，会员姓名:" + (memberName == "" ? "无" : memberName);
                    PrintTextArr.Add(temp);
                }

            }
            #endregion

            // Reached only after every query and parse has succeeded. The lines become the grid
            // content and the range plus employee becomes the header.
            SetCurrentDataGird(dgTextReport, fillDataTable(PrintTextArr));
            SetTimeArea("从" + StartTime.ToString() + "  到 " + EndTime.ToString() + "  〖" + empName + "〗");
            }
            finally
            {
                // Runs on success or failure, so every StartTransion above is paired with an
                // EndTransion.
                GlobalControl.EndTransion();
            }
        }

        //判断该单是否已经结账
        private bool ParentBillIsCheckout(string _ticketNo)
        {
            // Looks in t_play, not t_play_cache, for a play row with no end time that is combined
            // into this ticket, limited to this site. A true result from GetExcuteRead makes the
            // method return false, and the caller then skips the merged bill.
            string sql = "select top 1 * from t_play tp,t_combine tc where tp.small_ticket_no=tc.small_ticket_no and tc.combine_ticket_no='" + EscapeSql(_ticketNo) + "' and tp.end_time is null and tc.symbol='" + EscapeSql(GlobalControl.symbol) + "' and tp.symbol='" + EscapeSql(GlobalControl.symbol) + "'";
            if (DBO.getInstance().GetExcuteRead(sql))
                return false;
            else
                return true;
        }
        #endregion
    }
}
