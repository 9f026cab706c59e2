/*
 * Drives the finance report window against a freshly reset database that the constructor seeds
 * with one record of each kind at In and a twin of each at Out, so every report must list only the
 * In copy once Period has set a one-day search range. Show walks a tree by node texts, calls that
 * tree's private NodeMouseClick handler by reflection, and returns the one visible grid in
 * pnlRight; Column and Totals then read what the report shows. Every test calls Period before
 * Show, except where the empty range itself is asserted. Dispose closes the single form the
 * constructor opened.
 */
extern alias app;

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using app::BelbeTix.Controls;
using app::BelbeTix.Forms;
using Xunit;
using static BelbeTix.Tests.Ui;

namespace BelbeTix.Tests
{
    /// <summary>
    /// The finance reports (job 44): each tree of the report window is clicked for a period that
    /// holds one record of each kind, with a second record of each kind outside the period.
    /// </summary>
    [Collection("db")]
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// In falls inside the range Period sets, while Out lies four days later, so its copy of
        /// every record must be filtered out.
        /// </summary>
        static readonly DateTime In = new DateTime(2024, 3, 1, 12, 0, 0);
        static readonly DateTime Out = new DateTime(2024, 3, 5, 12, 0, 0);
        readonly FrmFinanceReport form;

        public ReportTests()
        {
            TestDb.Fresh();
            // Registers desk A1 under a newly added desk type; the t_play rows below refer to it
            // by desk_no.
            GlobalControl.getInstance().addDeskFunc(new[] { "A1", GlobalControl.getInstance().addDeskType("台球")[0], "1", "6" });
            foreach (DateTime t in new[] { In, Out })
            {
                // The ticket number is the day of the month, so In's records carry "1" and Out's
                // carry "5"; the ticket columns below expect "1" alone.
                string no = t.Day.ToString();
                // A play that starts an hour before t and is cashed at t; its desk 30 + goods 12 +
                // waiter 20 + hire 5 add up to the 67.00 charged, and its card_no of -1 is what
                // the checkout search looks up.
                Sql("insert into t_play (small_ticket_no,desk_no,play_type,start_time,end_time,cash_time,deposit,card_no,start_emp_id,end_emp_id,desk_fare,good_fare,waiter_fare,hire_fare,combine_bill_fare,orignal_cash,real_cash,rebate_desk_fare,rebate_good_fare,rebate_waiter_fare,rebate_hire_fare,deduct_from_card,cash_method,symbol) values (?,'A1','0',?,?,?,'0.00','-1','2','2','30.00','12.00','20.00','5.00','0.00','67.00','67.00','30.00','12.00','20.00','5.00','','现金结算','1')",
                    no, t.AddHours(-1), t, t);
                // A sale tied to the ticket: 3 items at 4.00, bought at 2.00, giving a fare of
                // 12.00 and a profit of (4-2)*3 = 6.
                Sql("insert into t_goods_out (small_ticket_no,sale_time,good_name,buy_price,inner_price,acount,fare,emp_id,checkouttime,symbol) values (?,?,'可乐','2.00','4.00','3','12.00','2',?,'1')", no, t, t);
                // A sale with no ticket: 6.00 at a buy price of 3.00, adding profit 3, so the
                // sales reports total 18.00 and 9.00.
                Sql("insert into t_goods_out (small_ticket_no,sale_time,good_name,buy_price,inner_price,acount,fare,emp_id,checkouttime,symbol) values (null,?,'红茶','3.00','6.00','1','6.00','2',?,'1')", t, t);
                // Positional insert whose second value, 24, is the quantity the stock-in summary
                // must show.
                Sql("insert into t_goods_in values ('可乐','24',?,'2','1','进货')", t);
                Sql("insert into t_store_money (card_no,store_time,orignal_cash,real_cash,add_score,emp_id,add_times,add_timelong,extand_timelong,symbol) values ('-1',?,'100.00','120.00','0','2','','','','1')", t);
                Sql("insert into t_equipment_rent (small_ticket_no,name,start_time,end_time,acount,sumfare,symbol) values (?,'球杆',?,?,'1','5.00','1')", no, t.AddHours(-1), t);
                Sql("insert into t_waiter_play (small_ticket_no,name,start_time,end_time,start_emp_id,end_emp_id,time_long,myfare,mybrokerage,fare,brokerage,symbol) values (?,'小王',?,?,'2','2','1.00','20.00','8.00','20.00','8.00','1')", no, t.AddHours(-1), t);
                // The shift ends at t and starts eight hours earlier; its header text carries the
                // ticket number, so the handover test can tell which record opened.
                Sql("insert into t_handover (emp_id,start_time,end_time,headerdata,symbol) values ('2',?,?,?,'1')", t.AddHours(-8), t, "交班" + no + "\r\n");
            }
            // A waiter row whose name matches the t_waiter_play records above.
            Sql("insert into t_waiter values ('小王','20.00','8.00','1')");
            form = FrmFinanceReport.getInstance();
            form.Show();
            // Lets the window's queued messages, such as its load, run before any test clicks.
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
        }

        static void Sql(string sql, params object[] v)
        {
            // Each ? placeholder is filled from v in order.
            DBO.getInstance().GetExcuteSqlStr(sql, v);
        }

        void Period()
        {
            // The range runs from In's midnight to the next midnight, which leaves Out outside it.
            form.initSearchTime(In.Date, In.Date.AddDays(1));
        }

        /// <summary>Clicks the node at the given text path of a tree and returns the grid shown.</summary>
        DataGridView Show(string tree, params string[] path)
        {
            TreeView tv = C<TreeView>(form, tree);
            TreeNodeCollection nodes = tv.Nodes;
            TreeNode node = null;
            foreach (string text in path)
            {
                // First throws when no node at this level has the text, so a renamed node fails
                // the test here.
                node = nodes.Cast<TreeNode>().First(n => n.Text == text);
                nodes = node.Nodes;
            }
            // The handler name is built from the tree's name and called with a left single click
            // on the found node, so no screen position is needed.
            typeof(FrmFinanceReport).GetMethod(tree + "_NodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { tv, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
            Application.DoEvents();
            // SingleOrDefault gives null when no grid is visible, which the first cash assertion
            // relies on, and throws if more than one is visible.
            return form.Controls.Find("pnlRight", true)[0].Controls.OfType<DataGridView>().SingleOrDefault(g => g.Visible);
        }

        static string[] Column(DataGridView g, string name)
        {
            // Convert.ToString turns a null or DBNull cell into "", which is why the ticketless
            // sale shows an empty ticket.
            return g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[name].Value)).ToArray();
        }

        string Totals
        {
            get { return C<TextBox>(form, "txtSumaryData").Text; }
        }

        [Fact]
        public void CashReportsShowThePeriodOnly()
        {
            // Before any range is chosen, the click leaves no grid visible and the label asks for
            // the times.
            Assert.Null(Show("tvCash", "按任意时间统计(单击选择时间)", "全部", "现金结算"));
            Assert.Equal("请指定查询的起止时间", C<Label>(form, "lblTime").Text);

            Period();
            DataGridView g = Show("tvCash", "按任意时间统计(单击选择时间)", "全部", "现金结算");
            Assert.Equal("dgCashReport", g.Name);
            Assert.Equal(new[] { "1" }, Column(g, "Column1"));
            Assert.Contains("桌台费:￥30.00", Totals);
            Assert.Contains("商品费:￥12.00", Totals);

            g = Show("tvCash", "按任意时间统计(单击选择时间)", "收银员", "会员储值");
            // Parsing as a double makes "100.00" and "100" compare alike; the expected value is
            // the store record's orignal_cash, not its real_cash of 120.
            Assert.Equal(new[] { "100" }, Column(g, "Column18").Select(v => double.Parse(v).ToString()).ToArray());
            Assert.Contains("收取现金￥100.00", Totals);

            g = Show("tvCash", "按任意时间统计(单击选择时间)", "全部", "临时外卖");
            // 6 is the fare of the ticketless sale.
            Assert.Equal(new[] { "6" }, Column(g, "Column25").Select(v => double.Parse(v).ToString()).ToArray());

            // Clicking the parent node shows a summary grid whose text rows are joined and
            // searched for counts of one.
            g = Show("tvCash", "按任意时间统计(单击选择时间)", "全部");
            string text = string.Join("\n", Column(g, "ColumnText"));
            Assert.Contains("结账记录:1", text);
            Assert.Contains("储值记录:1", text);
            Assert.Contains("临时外卖:1", text);
            Assert.Contains("桌台费用:￥30.00", text);
        }

        [Fact]
        public void GoodsReportsShowThePeriodOnly()
        {
            Period();
            DataGridView g = Show("tvGoods", "单击选择时间", "商品销售明细");
            // The ticketed and the ticketless sale from In; sorting in descending order puts "1"
            // ahead of "" whatever order the grid uses.
            Assert.Equal(new[] { "1", "" }, Column(g, "dataGridViewTextBoxColumn1").OrderByDescending(s => s).ToArray());
            Assert.Contains("合计金额￥18.00", Totals);
            Assert.Contains("合计利润￥9.00", Totals);

            g = Show("tvGoods", "单击选择时间", "商品销售汇总");
            // One summary row per goods name: 可乐 and 红茶.
            Assert.Equal(2, g.Rows.Count);
            Assert.Contains("合计金额￥18.00", Totals);

            g = Show("tvGoods", "单击选择时间", "商品入库明细");
            Assert.Single(g.Rows);
            g = Show("tvGoods", "单击选择时间", "商品入库汇总");
            Assert.Equal("24", Column(g, "dataGridViewTextBoxColumn14").Single());
        }

        [Fact]
        public void EquipmentAndCoachReportsShowThePeriodOnly()
        {
            Period();
            DataGridView g = Show("tvWaiters", "单击选择时间", "器械出租明细");
            Assert.Equal(new[] { "1" }, Column(g, "Column64"));
            Assert.Contains("合计租金￥5.00", Totals);

            g = Show("tvWaiters", "单击选择时间", "陪打提成明细");
            Assert.Equal(new[] { "1" }, Column(g, "Column65"));
            Assert.Contains("合计陪打提成￥8.00", Totals);

            g = Show("tvWaiters", "单击选择时间", "陪打提成汇总");
            Assert.Contains("合计陪打金额￥20.00", Totals);
        }

        [Fact]
        public void DepositsHeldOnOpenDesksAreListed()
        {
            // A play still open at In, with no end or cash time, holding a 50.00 deposit.
            Sql("insert into t_play (small_ticket_no,desk_no,play_type,start_time,deposit,card_no,start_emp_id,symbol) values ('9','A1','0',?,'50.00','-1','2','1')", In);
            Period();
            DataGridView g;
            using (new Dialogs())
                g = Show("tvOthers", "台内预收押金");
            Assert.Equal(new[] { "A1" }, Column(g, "Column62"));
            Assert.Contains("合计押金￥50.00", Totals);
        }

        [Fact]
        public void CheckoutRecordsOfACardAreListed()
        {
            FrmCheckoutInfo f = FrmCheckoutInfo.getInstance();
            f.Show();
            C<DateTimePicker>(f, "dtpStart").Value = In.Date;
            C<DateTimePicker>(f, "dtpEnd").Value = In.Date.AddDays(1);
            C<TextBox>(f, "txtCardNo").Text = "-1";
            C<Button>(f, "btnSearch").PerformClick();
            string[] tickets = Column(C<DataGridView>(f, "dgCheckout"), "colTicket");
            // Closed before the assertion so a failure doesn't leave the window open.
            f.Close();
            Assert.Equal(new[] { "1" }, tickets);
        }

        [Fact]
        public void HandoversOfThePeriodAreListedAndShown()
        {
            Period();
            using (new Dialogs())
                Show("tvHandOver", "交接班记录(单击选择时间)");
            TreeNode root = C<TreeView>(form, "tvHandOver").Nodes[0];
            // Clicking the root loads the period's handovers as child nodes; Out's shift is
            // outside the range, so only one appears.
            Assert.Single(root.Nodes);
            DataGridView g = Show("tvHandOver", root.Text, root.Nodes[0].Text);
            // The first text row is the header line "交班1" from In's handover.
            Assert.Equal("交班1", Column(g, "ColumnText")[0]);
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            // Depth first: each control, then all of its descendants, which reaches controls of
            // the save dialog whose names are unknown.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        [Fact]
        public void ExportedFileHoldsTheReportRowsAndARowReprintsItsTicket()
        {
            Period();
            DataGridView g = Show("tvGoods", "单击选择时间", "商品销售明细");
            string file = Path.Combine(Path.GetTempPath(), "report-export.xls");
            // Removes a file from an earlier run so the read below sees only this export;
            // File.Delete doesn't throw when the file is missing.
            File.Delete(file);
            // The save dialog gets the file's path typed in and its Save button pressed; the
            // "查看?" question that follows is declined.
            using (new Dialogs(f =>
            {
                All(f).OfType<ComboBox>().First(c => c.Text.EndsWith(".xls")).Text = file;
                // Posted with BeginInvoke so the click runs after this handler has returned and
                // the typed path is in place.
                f.BeginInvoke((Action)(() => All(f).OfType<Button>().First(b => b.Text == "Save").PerformClick()));
            }, Dialogs.Close(DialogResult.Cancel)))
                C<Button>(form, "btnExport").PerformClick();
            string[] lines = File.ReadAllLines(file);
            Assert.Contains(lines, l => l.Contains("可乐") && l.Contains("12"));
            Assert.Contains(lines, l => l.Contains("红茶"));
            // Neither date format of Out may appear, so only In's rows were exported.
            Assert.DoesNotContain(lines, l => l.Contains("2024-03-05") || l.Contains("03/05/2024"));

            g.Rows[0].Selected = true;
            using (Dialogs d = new Dialogs())
            {
                typeof(FrmFinanceReport).GetMethod("dgGoodsOutReport_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { g, EventArgs.Empty });
                // Double-clicking a selected row must open a window whose Seen entry starts with
                // FrmViewPrint.
                Assert.Contains(d.Seen, s => s.StartsWith("FrmViewPrint"));
            }
        }

        [Fact]
        public void PagingMovesThroughALongReport()
        {
            for (int i = 0; i < 305; i++)
                Sql("insert into t_goods_in values ('可乐','1',?,'2','1','进货')", In.AddSeconds(i + 1));
            Period();
            DataGridView g = Show("tvGoods", "单击选择时间", "商品入库明细");
            ComboBox current = C<ComboBox>(form, "current");
            // At 300 rows a page, 306 rows make two pages: 300 on the first and 6 on the second.
            Assert.Equal(2, current.Items.Count);
            Assert.Equal(300, g.Rows.Count);
            C<Button>(form, "next").PerformClick();
            Assert.Equal(6, g.Rows.Count);
            C<Button>(form, "all").PerformClick();
            Assert.Equal(306, g.Rows.Count);
        }
    }
}
