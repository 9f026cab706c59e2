/*
 * Opens desks and drives the desk windows (starting a desk, deposit, change of desk, attaching a
 * card, grouping, game count, batch checkout, recent checkouts) on a fresh database with desks A1
 * and A2, then checks the rows they write. Each window gets its data through initData on its
 * singleton, then ShowDialog runs inside a Dialogs scope whose actions fill controls and click,
 * one action per window in the order they open. A warning is answered by setting its DialogResult,
 * and any next step on the window beneath is queued with BeginInvoke so it runs after the warning
 * closes. Results are read back with Q.
 */
extern alias app;

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using app::BelbeTix.Controls;
using app::BelbeTix.Forms;
using Xunit;
using static BelbeTix.Tests.Ui;

namespace BelbeTix.Tests
{
    /// <summary>
    /// The desk jobs driven through their windows: each window is shown modally and answered by
    /// <see cref="Dialogs"/>, clicks going through BeginInvoke so a warning a click opens is answered
    /// by the next timer tick.
    /// </summary>
    [Collection("db")]
    public class DeskTests
    {
        public DeskTests()
        {
            TestDb.Fresh();
            string type = GlobalControl.getInstance().addDeskType("台球")[0];
            // The same two desks of one new type as the board tests.
            GlobalControl.getInstance().addDeskFunc(new[] { "A1", type, "1", "6" });
            GlobalControl.getInstance().addDeskFunc(new[] { "A2", type, "2", "6" });
        }

        /// <summary>Opens a desk the way the program does and returns its ticket.</summary>
        static string Open(string desk, string playType)
        {
            // Deposit 0.00, alert 0 and card "-1", so no alert or card comes into play.
            GlobalControl.getInstance().openDesk(new[] { desk, playType, "0", "0.00", "0", "-1", GlobalControl.Emp_id });
            return Q("select small_ticket_no from t_play where desk_no=? and end_time is null", desk).Rows[0][0].ToString();
        }

        static void StartDesk(string desk, string radio)
        {
            // Desk, type name and 6, the value given to addDeskFunc.
            FrmStartDesk.getInstance().initData(desk, "台球", 6);
            // The radio button chooses timed or per game; the assert expects ShowDialog to end
            // with OK after the click.
            using (new Dialogs(f => { C<RadioButton>(f, radio).Checked = true; Click(f, "btnOK"); }))
                Assert.Equal(DialogResult.OK, FrmStartDesk.getInstance().ShowDialog());
        }

        [Fact]
        public void OpensDeskTimedAndPerGame()
        {
            StartDesk("A1", "rbTime");
            StartDesk("A2", "rbGame");
            DataRow timed = Q("select * from t_play where desk_no='A1' and end_time is null").Rows[0];
            DataRow game = Q("select * from t_play where desk_no='A2' and end_time is null").Rows[0];
            // Timed plays get type 0 and per-game plays type 1 with a count of 1; state 0 in
            // t_room marks both desks in use.
            Assert.Equal("0", timed["play_type"].ToString());
            Assert.Equal("0", timed["image_index"].ToString());
            Assert.Equal("1", game["play_type"].ToString());
            Assert.Equal("1", game["game_count"].ToString());
            Assert.Equal(0, Q("select * from t_room where desk_no in ('A1','A2') and state<>'0'").Rows.Count);
        }

        [Fact]
        public void SetsDepositAndReminder()
        {
            string t = Open("A1", "0");
            FrmDeposit.getInstance().initData(t);
            using (new Dialogs(f => { C<TextBox>(f, "txtDeposit").Text = "50"; C<TextBox>(f, "txtAlert").Text = "120"; Click(f, "btnOK"); }))
                FrmDeposit.getInstance().ShowDialog();
            // viewDeposit returns the reminder first and the deposit second.
            string[] d = GlobalControl.getInstance().viewDeposit(t);
            Assert.Equal("120", d[0]);
            Assert.Equal(50.0, double.Parse(d[1]));
        }

        [Fact]
        public void NegativeDepositRefusesWrongPassword()
        {
            // Fresh() ships Main.ini anew for every test.
            ClsOperateIni.IniWriteValue("Permissions", "negativeDeposit", "1", Application.StartupPath + "\\Main.ini");
            string t = Open("A1", "0");
            FrmDeposit.getInstance().initData(t);
            Form deposit = FrmDeposit.getInstance();
            Dialogs dialogs;
            // Three windows: the deposit form given -20, the password window given a wrong
            // password, and the warning, answered OK while the deposit form is then cancelled so
            // ShowDialog returns.
            using (dialogs = new Dialogs(
                f => { C<TextBox>(f, "txtDeposit").Text = "-20"; Click(f, "btnOK"); },
                f => { C<TextBox>(f, "txtPwd").Text = "wrong-password"; Click(f, "btnOK"); },
                f => { f.DialogResult = DialogResult.OK; deposit.BeginInvoke((Action)(() => deposit.DialogResult = DialogResult.Cancel)); }))
                deposit.ShowDialog();
            // Seen entries for windows begin with the window's class name.
            Assert.Contains(dialogs.Seen, s => s.StartsWith("FrmShowPwd"));
            Assert.Equal(0.0, double.Parse(GlobalControl.getInstance().viewDeposit(t)[1]));
        }

        [Fact]
        public void MovesTicketToFreeDesk()
        {
            string t = Open("A1", "0");
            ListViewItem item = new ListViewItem(new[] { "A1", "台球" });
            // The window reads ticket, play type and image from the Tag, built here by hand.
            item.Tag = new FrmMain.itemData { desk_no = "A1", small_ticket_no = t, Play_type = "0", image_index = "0" };
            FrmChangeDesk.getIstance().initData(item);
            using (new Dialogs(f => { C<ListView>(f, "lvFree").Items.Cast<ListViewItem>().First(i => i.Text == "A2").Selected = true; Click(f, "btnOK"); }))
                FrmChangeDesk.getIstance().ShowDialog();
            Assert.Equal("A2", Q("select desk_no from t_play where small_ticket_no=? and end_time is null", t).Rows[0][0].ToString());
            // The old desk is freed (2) and the new one is in use (0).
            Assert.Equal("2", Q("select state from t_room where desk_no='A1'").Rows[0][0].ToString());
            Assert.Equal("0", Q("select state from t_room where desk_no='A2'").Rows[0][0].ToString());
        }

        [Fact]
        public void AttachesCardButRefusesLostOne()
        {
            foreach (string c in new[] { "C1", "C2" })
                GlobalControl.getInstance().addCardInfo(new[] { c, "1", "张三", "", "", "", "", GlobalControl.Emp_id, "1", DateTime.Now.ToString(), "", "0", "0", "K" + c, "100" });
            // State '0' marks C2 as lost, which the card window refuses.
            DBO.getInstance().GetExcuteSqlStr("update t_card set state='0' where card_no='C2'");
            string t = Open("A1", "0");
            FrmShowCard.getInstance().initData(t);
            Form show = FrmShowCard.getInstance();
            Dialogs dialogs;
            DialogResult r;
            // The code KC2 finds C2 and is refused as lost; the warning's answer then enters the
            // card number C1 in the still-open window.
            using (dialogs = new Dialogs(
                f => { C<TextBox>(f, "txtCard").Text = "KC2"; Click(f, "btnOK"); },
                f => { f.DialogResult = DialogResult.OK; show.BeginInvoke((Action)(() => { C<TextBox>(show, "txtCard").Text = "C1"; C<Button>(show, "btnOK").PerformClick(); })); }))
                r = show.ShowDialog();
            Assert.Contains(dialogs.Seen, s => s.Contains("挂失"));
            Assert.Equal(DialogResult.OK, r);
            // The play now carries C1.
            Assert.Equal("C1", Q("select card_no from t_play where small_ticket_no=?", t).Rows[0][0].ToString());
        }

        [Fact]
        public void GroupsDesksAndCountsGames()
        {
            Open("A1", "0");
            string t = Open("A2", "1");
            using (new Dialogs(f =>
            {
                // Moves every open desk into the group and groups them, so both rows share one
                // group_id.
                foreach (ListViewItem i in C<ListView>(f, "lvOut").Items) i.Selected = true;
                C<Button>(f, "btnIn").PerformClick();
                C<Button>(f, "btnGroup").PerformClick();
                f.DialogResult = DialogResult.Cancel;
            }))
                FrmGroup.getInstane().ShowDialog();
            DataTable g = Q("select group_id from t_group");
            Assert.Equal(2, g.Rows.Count);
            Assert.Equal(g.Rows[0][0].ToString(), g.Rows[1][0].ToString());

            FrmRoundStatistic.getInstance().initData("A2", t);
            // One add click raises the count from 1 to 2.
            using (new Dialogs(f => { C<Button>(f, "btnAdd").PerformClick(); f.DialogResult = DialogResult.Cancel; }))
                FrmRoundStatistic.getInstance().ShowDialog();
            Assert.Equal("2", Q("select game_count from t_play where small_ticket_no=?", t).Rows[0][0].ToString());
        }

        [Fact]
        public void BatchCheckoutWritesFares()
        {
            string t1 = Open("A1", "0");
            string t2 = Open("A2", "1");
            // Both plays start an hour back, so both fares come out above 0.
            DBO.getInstance().GetExcuteSqlStr("update t_play set start_time=? where end_time is null", DateTime.Now.AddHours(-1));
            FrmMain main = FrmMain.getInstance();
            // Under 已开台位 each checkout's refresh takes its row off the board while the loop runs.
            Call(main, "btnShowOpened_Click", null, EventArgs.Empty);
            // No answers: each checkout window confirms itself.
            using (new Dialogs())
                Call(main, "buttonX3_Click", null, EventArgs.Empty);
            foreach (string t in new[] { t1, t2 })
            {
                DataRow p = Q("select * from t_play where small_ticket_no=?", t).Rows[0];
                Assert.NotEqual("", p["end_time"].ToString());
                Assert.True(double.Parse(p["real_cash"].ToString()) > 0, t + " real_cash " + p["real_cash"]);
                Assert.Equal(1, Q("select * from t_checkout_record where small_ticket_no=?", t).Rows.Count);
            }
            // Every desk ends free.
            Assert.Equal(0, Q("select * from t_room where state<>'2'").Rows.Count);
        }

        [Fact]
        public void RecentCheckoutsListThem()
        {
            string t1 = Open("A1", "0");
            string t2 = Open("A2", "0");
            // t2 ends later, so it is listed first; only t1 gets a checkout record.
            DBO.getInstance().GetExcuteSqlStr("update t_play set end_time=?,end_emp_id=?,real_cash='12.00' where small_ticket_no=?", DateTime.Now.AddMinutes(-5), GlobalControl.Emp_id, t1);
            DBO.getInstance().GetExcuteSqlStr("update t_play set end_time=?,end_emp_id=?,real_cash='20.00' where small_ticket_no=?", DateTime.Now.AddMinutes(-1), GlobalControl.Emp_id, t2);
            DBO.getInstance().GetExcuteSqlStr("insert into t_checkout_record (small_ticket_no,checkout_record,symbol) values (?,?,?)", t1, "桌台:A1;实收:12.00", GlobalControl.symbol);
            using (FrmViewRecentCheckOut f = new FrmViewRecentCheckOut(2))
            {
                ListView lv = C<ListView>(f, "lvRecord");
                Assert.Equal(new[] { t2, t1 }, lv.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
                // The record text is shown split at ';' into lines.
                Assert.Equal(new[] { "桌台:A1", "实收:12.00" }, C<TextBox>(f, "txtRecord").Lines);
            }
        }
    }
}
