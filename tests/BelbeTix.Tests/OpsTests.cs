/*
 * Tests shift handover, data clearing, compression, locking, backups, goods stock, password
 * change, reprints, the dongle check and quitting, mostly through the real forms. Each test starts
 * from a fresh database and the shown main window singleton, whose timers are stopped so ticks
 * happen only when a test calls a handler by name. Dialogs objects answer the windows and message
 * boxes that appear, one handler per appearance in order, and record what was shown; the database
 * is then read back through Q to check the outcome.
 */
extern alias app;

using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using app::BelbeTix.Controls;
using app::BelbeTix.Controls.FileOperate;
using app::BelbeTix.Forms;
using Xunit;
using static BelbeTix.Tests.Ui;

namespace BelbeTix.Tests
{
    /// <summary>
    /// Shift, data upkeep, lock, goods stock and reprints, driven through their windows and the main
    /// window's own handlers. Where a job ends in Environment.Exit (handover, lock exit, quit, the
    /// dongle's delayed exit) the step before the exit is tested.
    /// </summary>
    [Collection("db")]
    public class OpsTests
    {
        /// <summary>
        /// The main window singleton, shown once per test so its handlers and controls can be
        /// invoked directly.
        /// </summary>
        readonly FrmMain main;

        public OpsTests()
        {
            TestDb.Fresh();
            main = FrmMain.getInstance();
            main.Show();
            StartTests.StopTimers(main);
        }

        static string Q(string sql, params object[] v)
        {
            // Runs a scalar query with the values bound to the ? marks in order; tests compare the
            // result as a string, so counts read as "0", "1" and so on.
            return DBO.getInstance().GetExcuteScalar(sql, v);
        }

        /// <summary>Clicks a node of the main window's function tree, as the mouse does.</summary>
        void Node(string text)
        {
            Call(main, "tvFuncList_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(new TreeNode(text), MouseButtons.Left, 1, 0, 0));
        }

        static void AddGood(string name, string storage)
        {
            // The type and unit are created first and their returned values go into the good's
            // field array in the type and unit slots.
            string t = GlobalControl.getInstance().addGoodType("饮料"), u = GlobalControl.getInstance().addGoodUnit("瓶");
            GlobalControl.getInstance().addGood(new[] { name, t, u, "2.00", "3.00", "4.00", "0", "", "" });
            // Storage and income counts are both forced to the same figure; tests start at 10, so
            // a stock-in of 5 must read 15 in both.
            DBO.getInstance().GetExcuteSqlStr("update t_goods set StorageAcount=?,IncomeAcount=? where good_name=?", storage, storage, name);
        }

        [Fact]
        public void HandoverReportShowsTheShiftAndADeclinedHandoverKeepsItOpen()
        {
            // The cashier's shift (Emp_id 2) is moved two hours back so the play ending a minute
            // ago, with 30 in real cash, falls inside it: one checkout and 30.00 in the report.
            DBO.getInstance().GetExcuteSqlStr("update t_Handover set Start_time=? where Emp_id='2'", DateTime.Now.AddHours(-2));
            DBO.getInstance().GetExcuteSqlStr("insert into t_play(small_ticket_no,desk_no,start_time,end_time,Real_cash,Deposit,end_emp_id,symbol) values('77','A1',?,?,'30','0','2','1')",
                DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss"));
            string report = null;
            // The first handler copies the report text and clicks on; the confirmation that
            // follows is answered Cancel, declining the handover.
            using (Dialogs d = new Dialogs(f => { report = C<TextBox>(f, "txtContent").Text; Click(f, "buttonX1"); }, Dialogs.Close(DialogResult.Cancel)))
                FrmShift.getInstance().ShowDialog();
            Assert.Contains("本班收银员：收银员", report);
            Assert.Contains("结账记录：1", report);
            Assert.Contains("交接现金总计：￥30.00", report);
            // Exactly one shift row for the cashier still has no end time, so the shift stayed
            // open.
            Assert.Equal("1", Q("select count(*) from t_Handover where Emp_id='2' and end_time is null"));
        }

        [Fact]
        public void ClearDataRemovesOnlyThePeriod()
        {
            // Ticket 1 ends in March 2020 and ticket 2 in May; the chosen range of 1 March to 1
            // April takes only ticket 1.
            DBO.getInstance().GetExcuteSqlStr("insert into t_play(small_ticket_no,desk_no,start_time,end_time,symbol) values('1','A1','2020-03-10 10:00:00','2020-03-10 11:00:00','1')");
            DBO.getInstance().GetExcuteSqlStr("insert into t_play(small_ticket_no,desk_no,start_time,end_time,symbol) values('2','A1','2020-05-10 10:00:00','2020-05-10 11:00:00','1')");
            DBO.getInstance().GetExcuteSqlStr("insert into t_checkout_record values('1','a;b','1')");
            using (Dialogs d = new Dialogs(f =>
            {
                C<DateTimePicker>(f, "dtpStartDate").Value = new DateTime(2020, 3, 1);
                C<DateTimePicker>(f, "dtpEndDate").Value = new DateTime(2020, 4, 1);
                Click(f, "btnConfirm");
            }))
                FrmClearData.getInstance().ShowDialog();
            Assert.Equal("2", Q("select small_ticket_no from t_play"));
            Assert.Equal("0", Q("select count(*) from t_checkout_record"));

            // 本月 while a desk is still open is refused: this month's finished play stays.
            DateTime mid = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 15, 10, 0, 0);
            // Ticket 3 is finished this month, while ticket 4 on desk A2 has no end time, so a
            // desk is still open.
            DBO.getInstance().GetExcuteSqlStr("insert into t_play(small_ticket_no,desk_no,start_time,end_time,symbol) values('3','A1',?,?,'1')", mid, mid.AddHours(1));
            DBO.getInstance().GetExcuteSqlStr("insert into t_play(small_ticket_no,desk_no,start_time,symbol) values('4','A2',?,'1')", DateTime.Now.AddHours(-1));
            FrmClearData form = FrmClearData.getInstance();
            // On the refusal message the handler hooks its close to also close the clear-data
            // form, then answers OK; otherwise ShowDialog would not return.
            using (Dialogs d = new Dialogs(f => Click(f, "btnThisMonth"), f => { f.FormClosed += delegate { form.BeginInvoke((Action)form.Close); }; f.DialogResult = DialogResult.OK; }))
            {
                form.ShowDialog();
                Assert.Contains(d.Seen, s => s.Contains("请将所有桌台结账以后再清除营业数据"));
            }
            // Tickets 2, 3 and 4 remain: nothing was cleared by the refused request.
            Assert.Equal("3", Q("select count(*) from t_play"));
        }

        [Fact]
        public void LockTakesTheCashierPasswordAndRefusesAWrongOne()
        {
            // Main is hidden before locking so the final check proves unlocking shows it again.
            main.Visible = false;
            FrmLock lockForm = FrmLock.getInstance();
            // Chain: wrong password 999 gives an error whose close clicks buttonX15, which asks to
            // exit; that is answered Cancel and its close enters 123456, the cashier password, and
            // resubmits.
            using (Dialogs d = new Dialogs(
                f => { C<TextBox>(f, "textBoxX1").Text = "999"; Click(f, "buttonX16"); },
                f => { f.FormClosed += delegate { Click(lockForm, "buttonX15"); }; f.DialogResult = DialogResult.OK; },
                f => { f.FormClosed += delegate { C<TextBox>(lockForm, "textBoxX1").Text = "123456"; Click(lockForm, "buttonX16"); }; f.DialogResult = DialogResult.Cancel; }))
            {
                lockForm.ShowDialog();
                Assert.Contains(d.Seen, s => s.Contains("您输入的密码不正确"));
                // Declining the exit asks once and keeps the lock.
                Assert.Single(d.Seen, s => s.Contains("确认退出"));
            }
            Assert.True(main.Visible);
        }

        [Fact]
        public void QuitBackupWritesTheFileAndRestoreReadsItBack()
        {
            string disk = Path.Combine(Path.GetTempPath(), "ops-backup");
            if (Directory.Exists(disk)) Directory.Delete(disk, true);
            // Going by the two backup tests, the first flag turns the quit backup on, the third
            // the timed backup, and the last value is the timer's minutes; here only the quit
            // backup is on.
            SaveConfig.SaveConfigBackup("1", disk, "0", disk, "15");
            Q("select count(*) from t_emp");
            main.QuitBackUpData();
            // Single fails unless exactly one quit backup file exists anywhere under the folder.
            string bak = Directory.GetFiles(disk, "*退出备份.bak", SearchOption.AllDirectories).Single();

            DBO.getInstance().GetExcuteSqlStr("insert into t_eventlog values('2020-01-01 00:00:00','after backup','1')");
            // RestoreData copies the chosen file over the database, then restarts the program.
            Assert.True(main.copyFile(string.Empty, bak, TestDb.PathOf("DataBase\\snooker.mdb")));
            // The row added after the backup is gone, so the copied file replaced the database
            // contents.
            Assert.Equal("0", Q("select count(*) from t_eventlog where log_text='after backup'"));
        }

        [Fact]
        public void AutoBackupFollowsTheSettingsFile()
        {
            string disk = Path.Combine(Path.GetTempPath(), "ops-auto");
            if (Directory.Exists(disk)) Directory.Delete(disk, true);
            SaveConfig.SaveConfigBackup("0", disk, "1", disk, "5");
            Q("select count(*) from t_emp");
            main.SetAutoBackup();
            // The timer is stopped at once so it cannot tick during the test; its interval is
            // still checked against the 5 minutes set.
            Timer t = (Timer)typeof(FrmMain).GetField("timerAutoBackup", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(main);
            t.Stop();
            Assert.Equal(5 * 60 * 1000, t.Interval);
            // The tick is fired by hand instead of waiting five minutes.
            Call(main, "timerAutoBackup_Tick", null, EventArgs.Empty);
            Assert.Single(Directory.GetFiles(disk, "*定时备份.bak", SearchOption.AllDirectories));
            main.QuitBackUpData();
            // With the quit flag at 0 the exit path writes no file.
            Assert.Empty(Directory.GetFiles(disk, "*退出备份.bak", SearchOption.AllDirectories));
        }

        [Fact]
        public void CompressMovesOldPlaysToTheCache()
        {
            // Ticket 1 finished 20 days ago, ticket 2 two days ago, and ticket 3 has been open for
            // 20 days: only ticket 1 goes to the cache, and 2 and 3 stay.
            DBO.getInstance().GetExcuteSqlStr("insert into t_play(small_ticket_no,desk_no,start_time,end_time,symbol) values('1','A1',?,?,'1')",
                DateTime.Now.AddDays(-20).ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.AddDays(-20).AddHours(1).ToString("yyyy-MM-dd HH:mm:ss"));
            DBO.getInstance().GetExcuteSqlStr("insert into t_play(small_ticket_no,desk_no,start_time,end_time,symbol) values('2','A1',?,?,'1')",
                DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.AddDays(-2).AddHours(1).ToString("yyyy-MM-dd HH:mm:ss"));
            DBO.getInstance().GetExcuteSqlStr("insert into t_play(small_ticket_no,desk_no,start_time,symbol) values('3','A2',?,'1')", DateTime.Now.AddDays(-20).ToString("yyyy-MM-dd HH:mm:ss"));
            using (Dialogs d = new Dialogs())
            {
                Node("数据压缩");
                Assert.Contains(d.Seen, s => s.Contains("数据压缩成功"));
            }
            Assert.Equal("1", Q("select small_ticket_no from t_play_cache"));
            Assert.Equal("2", Q("select count(*) from t_play"));
        }

        [Fact]
        public void StockInRaisesTheStockAndShowsInTheQuery()
        {
            AddGood("可乐", "10");
            FrmAddAndSale form = FrmAddAndSale.getInstance();
            int rows = -1;
            using (new Dialogs(
                f => Click(f, "btnGoodsIn"),
                f =>
                {
                    // The close is posted twice over, so it runs after any messages already queued
                    // when the stock-in dialog closed.
                    f.FormClosed += delegate { form.BeginInvoke((Action)(() => form.BeginInvoke((Action)form.Close))); };
                    C<TextBox>(f, "txtAcount").Text = "5"; C<TextBox>(f, "txtReason").Text = "进货"; Click(f, "btnOk");
                }))
                form.ShowDialog();
            // The grid is read after ShowDialog returns, from the singleton form, and should hold
            // the one stock-in row.
            rows = C<DataGridView>(form, "dgGoodsIn").Rows.Count;
            Assert.Equal("15", Q("select StorageAcount from t_goods where good_name='可乐'"));
            Assert.Equal("15", Q("select IncomeAcount from t_goods where good_name='可乐'"));
            Assert.Equal(1, rows);
        }

        [Fact]
        public void QuickSaleBoxSellsATakeaway()
        {
            AddGood("可乐", "10");
            main.initAssistantData();  // the goods types reloaded while the window is shown, as FrmGoods does
            // The quick-sale box is a private field reached by reflection; switching to tab 2 and
            // pumping messages lets its toolbar lay out, so the box's host and size can be
            // checked.
            ToolStripTextBox box = (ToolStripTextBox)typeof(FrmMain).GetField("tstxt2", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            ((DevComponents.DotNetBar.TabControl)main.Controls.Find("tabControl1", true)[0]).SelectedTabIndex = 2;
            Application.DoEvents();
            Assert.Same(main.Controls.Find("toolStrip2", true)[0], box.Control.Parent);
            Assert.True(box.Control.Visible && box.Width > 0);

            // Only one good exists, so every row gets the code G1 that is typed into the box.
            DBO.getInstance().GetExcuteSqlStr("update t_goods set good_no='G1'");
            box.Text = "G1";
            // Enter on the code sells one takeaway: one outgoing row of 1, and stock falls from 10
            // to 9.
            Call(main, "tstxt2_KeyDown", box, new KeyEventArgs(Keys.Return));
            Assert.Equal("1", Q("select acount from t_goods_out where good_name='可乐'"));
            Assert.Equal("9", Q("select StorageAcount from t_goods where good_name='可乐'"));
        }

        [Fact]
        public void StockInIsRefusedForTheManager()
        {
            AddGood("可乐", "10");
            // The static user name alone switches the session to the manager for the form's check.
            GlobalControl.UserName = "经理";
            FrmAddAndSale form = FrmAddAndSale.getInstance();
            using (Dialogs d = new Dialogs(f => Click(f, "btnGoodsIn"), f => { f.FormClosed += delegate { form.BeginInvoke((Action)form.Close); }; f.DialogResult = DialogResult.OK; }))
            {
                form.ShowDialog();
                Assert.Contains(d.Seen, s => s.Contains("经理登录不能操作营业数据"));
            }
            // Stock is still 10, so the refused stock-in changed nothing.
            Assert.Equal("10", Q("select StorageAcount from t_goods where good_name='可乐'"));
        }

        [Fact]
        public void ClearingGoodsStockZeroesItAfterTheConfirm()
        {
            AddGood("可乐", "10");
            // Stock-in of 5 on top of 10; the first run cancels the confirmation, so 15 must
            // survive it.
            GlobalControl.getInstance().goodIn("可乐", "5", "2", "");
            using (new Dialogs(Dialogs.Close(DialogResult.Cancel)))
                Node("商品库存清零");
            Assert.Equal("15", Q("select StorageAcount from t_goods"));
            // Another site's rows, its unpaid sale too, neither block this site's reset nor go with it.
            DBO.getInstance().GetExcuteSqlStr("insert into t_goods_in(good_name,IncomeAcount,symbol) values('可乐','3','2')");
            DBO.getInstance().GetExcuteSqlStr("insert into t_goods_out(good_name,acount,symbol) values('可乐','1','2')");
            using (Dialogs d = new Dialogs(Dialogs.Close(DialogResult.OK)))
            {
                Node("商品库存清零");
                Assert.Contains(d.Seen, s => s.Contains("清除成功"));
            }
            // Only this site's rows go: stock reads 0, this site's incoming row is removed and one
            // row is left in each table, the other site's.
            Assert.Equal("0", Q("select StorageAcount from t_goods"));
            Assert.Equal("1", Q("select count(*) from t_goods_in"));
            Assert.Equal("1", Q("select count(*) from t_goods_out"));
        }

        [Fact]
        public void ClearingGoodsStockIsRefusedWhileGoodsAreUnpaid()
        {
            AddGood("可乐", "10");
            // An unpaid sale with this site's symbol 1 is enough to refuse the reset, so stock
            // stays at 10.
            DBO.getInstance().GetExcuteSqlStr("insert into t_goods_out(good_name,acount,symbol) values('可乐','1','1')");
            using (Dialogs d = new Dialogs())
            {
                Node("商品库存清零");
                Assert.Contains(d.Seen, s => s.Contains("存在没有结账的商品"));
            }
            Assert.Equal("10", Q("select StorageAcount from t_goods"));
        }

        [Fact]
        public void CashierChangesHerPasswordAndTheManagerIsRefused()
        {
            Form pwd = null;
            using (Dialogs d = new Dialogs(
                f => { pwd = f; C<TextBox>(f, "txtOldPwd").Text = "000"; C<TextBox>(f, "txtNewPwd").Text = "4321"; C<TextBox>(f, "txtPwdConfirm").Text = "4321"; Click(f, "buttonX16"); },
                f => { f.FormClosed += delegate { C<TextBox>(pwd, "txtOldPwd").Text = "123456"; Click(pwd, "buttonX16"); }; f.DialogResult = DialogResult.OK; }))
            {
                Node("修改收银员密码");
                Assert.Contains(d.Seen, s => s.Contains("原始密码不正确"));
                Assert.Contains(d.Seen, s => s.Contains("修改密码成功"));
            }
            // The change lands both in the employee row for id 2 and in the static password of the
            // running session.
            Assert.Equal("4321", Q("select password from t_emp where id=2"));
            Assert.Equal("4321", GlobalControl.Password);

            GlobalControl.UserName = "经理";
            using (Dialogs d = new Dialogs())
            {
                Node("修改收银员密码");
                // Each entry in Seen starts with the form's type name before a colon; as manager
                // only a single FrmDialog appears and the password form never opens.
                Assert.Equal(new[] { "FrmDialog" }, d.Seen.Select(s => s.Split(':')[0]).ToArray());
                Assert.Contains("经理登录不能修改收银员密码", d.Seen[0]);
            }
        }

        [Fact]
        public void ReprintsBuildTheTicketText()
        {
            // The stored ticket keeps its lines joined by semicolons, and the view turns each one
            // into a line break.
            DBO.getInstance().GetExcuteSqlStr("insert into t_checkout_record values('55','结账小票;桌台号:A1;总计:30','1')");
            string text = null;
            using (new Dialogs(f => { text = C<TextBox>(f, "txtContent").Text; f.Close(); }))
                new FrmViewPrint(null, "0", "55").ShowDialog();
            Assert.Equal("结账小票\r\n桌台号:A1\r\n总计:30", text.Replace(Environment.NewLine, "\r\n"));

            // Kind "3" takes the member's details from this list instead of a stored record, so no
            // record id is passed.
            ArrayList member = new ArrayList { "2020-05-06 10:00:00", "1001", "金卡", "储值卡", "收银员", "张三" };
            using (new Dialogs(f => { text = C<TextBox>(f, "txtContent").Text; f.Close(); }))
                new FrmViewPrint(member, "3", "").ShowDialog();
            Assert.Contains("办卡时间:2020-05-06", text);
            Assert.Contains("会员姓名:张三", text);
        }

        [Fact]
        public void MissingDongleWarnsAndArmsTheExitWithinFifteenMinutes()
        {
            // Both timers are private or public fields reached by reflection, so the test can read
            // their state after the tick.
            Timer check = (Timer)typeof(FrmMain).GetField("timerCheckKey", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(main);
            Timer quit = (Timer)typeof(FrmMain).GetField("timerRandomQuit", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(main);
            try
            {
                using (Dialogs d = new Dialogs())
                {
                    Call(main, "timerCheckKey_Tick", null, EventArgs.Empty);
                    Assert.Contains(d.Seen, s => s.Contains("未检测到加密锁，将会在15分钟内退出系统"));
                }
                Assert.False(check.Enabled);
                Assert.True(quit.Enabled);
                // randomTime is read with static and instance flags together, so the field is
                // found either way; it counts the quit timer's ticks.
                int ticks = (int)typeof(FrmMain).GetField("randomTime", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static).GetValue(main);
                // One tick a minute: the exit comes within the 15 minutes the message gives.
                Assert.InRange(quit.Interval * ticks, 5 * 60000, 15 * 60000);
            }
            finally
            {
                // The quit timer is stopped even on failure so the delayed exit cannot fire during
                // later tests.
                quit.Stop();
            }
        }

        [Fact]
        public void ClosingTheMainWindowAsksToQuitAndCancelKeepsIt()
        {
            // The close starts uncancelled; the quit notice is answered Cancel, and the handler
            // must then set Cancel so the window stays.
            FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.UserClosing, false);
            using (Dialogs d = new Dialogs(Dialogs.Close(DialogResult.Cancel)))
            {
                Call(main, "FrmMain_FormClosing", main, e);
                Assert.Contains(d.Seen, s => s.StartsWith("FrmQuitNotice"));
            }
            Assert.True(e.Cancel);
        }
    }
}
