/*
 * Drives the main window's desk board through its own event handlers against a fresh database
 * holding desks A1 and A2 of one new desk type, then checks what lands in t_play, t_room, t_pause,
 * t_card and t_checkout_record. Each test opens desks through GlobalControl.openDesk and moves
 * start_time back with SQL, so every fare rests on a known number of elapsed minutes. Board
 * actions act on the selected row, which Select rebuilds first. Checkouts go through the batch
 * checkout button inside a Dialogs scope that answers the windows it opens in order. The main
 * window is one shared instance, while each constructor rebuilds the database; the "db" collection
 * makes xUnit run these tests one at a time.
 */
extern alias app;

using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using app::BelbeTix.Controls;
using app::BelbeTix.Forms;
using Xunit;
using static BelbeTix.Tests.Ui;

namespace BelbeTix.Tests
{
    /// <summary>
    /// The desk board of the main window (refresh, filters, alerts, pause, games, lights) and the
    /// checkout window reached through the batch checkout, driven through the program's handlers.
    /// The shipped desk type prices 20.00 an hour and 10 a game.
    /// </summary>
    [Collection("db")]
    public class BoardTests
    {
        /// <summary>
        /// The single FrmMain from getInstance, shared by every test, so filters and views an
        /// earlier test set stay on it; tests that read the board first call ShowAllDesk, a filter
        /// button or Select.
        /// </summary>
        readonly FrmMain main = FrmMain.getInstance();

        /// <summary>
        /// xUnit makes a new instance for each test, so each starts from TestDb.Fresh with A1 and
        /// A2 of the type whose id addDeskType returns as its first element.
        /// </summary>
        public BoardTests()
        {
            TestDb.Fresh();
            string type = GlobalControl.getInstance().addDeskType("台球")[0];
            GlobalControl.getInstance().addDeskFunc(new[] { "A1", type, "1", "6" });
            GlobalControl.getInstance().addDeskFunc(new[] { "A2", type, "2", "6" });
        }

        static void X(string sql, params object[] v)
        {
            // Binds the values to the '?' marks by position, e.g. in Open the start time first and
            // the desk second.
            DBO.getInstance().GetExcuteSqlStr(sql, v);
        }

        void Call(string handler)
        {
            // The handler gets a null sender and EventArgs.Empty, so it is exercised without any
            // control raising it.
            Ui.Call(main, handler, null, EventArgs.Empty);
        }

        /// <summary>Opens a desk the way FrmStartDesk does, started the given minutes ago.</summary>
        static string Open(string desk, string playType, int minutesAgo, string deposit = "0.00", string alert = "0", string card = "-1")
        {
            // Elements in order: desk, play type ("0" timed, "1" per game, "2" AA in these tests),
            // a fixed "0", deposit, alert value, card number ("-1" for none) and the employee.
            GlobalControl.getInstance().openDesk(new[] { desk, playType, "0", deposit, alert, card, GlobalControl.Emp_id });
            // openDesk stamps the current time; moving it back gives the fare a known length, e.g.
            // 60 minutes at 20.00 an hour gives 20.00.
            X("update t_play set start_time=? where desk_no=? and end_time is null", DateTime.Now.AddMinutes(-minutesAgo), desk);
            // The desk's open play is the one without end_time; Rows[0] throws if openDesk wrote
            // none.
            return Q("select small_ticket_no from t_play where desk_no=? and end_time is null", desk).Rows[0][0].ToString();
        }

        ListViewItem Row(string desk)
        {
            // First throws when the desk is not on the board, e.g. under a filter that hides it.
            return C<ListView>(main, "listView1").Items.Cast<ListViewItem>().First(i => i.Text == desk);
        }

        void Select(string desk)
        {
            // Rebuilds the list with every desk, so the row exists whatever filter the shared
            // window still has.
            main.ShowAllDesk();
            ListView lv = C<ListView>(main, "listView1");
            IntPtr handle = lv.Handle;  // the list keeps a selection only once it has a window
            // Clearing first leaves only this desk selected for the handler that acts on the
            // selection.
            lv.SelectedItems.Clear();
            Row(desk).Selected = true;
        }

        static DataRow Play(string ticket)
        {
            // Rows[0] throws for an unknown ticket; columns are compared as text by the tests.
            return Q("select * from t_play where small_ticket_no=?", ticket).Rows[0];
        }

        static void Card(string no, string level, string type, string balance, string maxHours, string pwd, string birthday)
        {
            // After the fixed name come birthday, password, employee and balance, then max_times
            // from maxHours, dead_time a year ahead, state '1' and symbol; the code is "K" plus
            // the number, and score and all sum_ totals start at '0'.
            X("insert into t_card (card_no,card_code,card_level,card_type,member_name,birthday,password,emp_id,balance,score,maxtimes,max_times,sum_desk_fare,sum_good_fare,sum_hire_fare,sum_waiter_fare,sum_play_time,dead_time,state,symbol) values (?,?,?,?,'张三',?,?,?,?,'0','0',?,'0','0','0','0','0',?,'1',?)",
                no, "K" + no, level, type, birthday, pwd, GlobalControl.Emp_id, balance, maxHours, DateTime.Now.AddYears(1), GlobalControl.symbol);
        }

        static void Level(string rate, string deductDesk)
        {
            // Writes level 1 positionally; tests vary only the rate that multiplies the desk fare
            // (0.80 turns 20.00 into 16.00) and deductDesk, where "1" has the fare taken from the
            // card balance.
            X("insert into t_card_level values (1,'金卡',?,'1.00','1.00','1.00','0.00','0.00',?,'0','0','0','0','1',?)", rate, deductDesk, GlobalControl.symbol);
        }

        /// <summary>The batch checkout (一次性结账): every open desk goes through FrmBalance, which confirms itself.</summary>
        Dialogs CheckoutAll(params Action<Form>[] answers)
        {
            Dialogs d;
            // Answers are used one per window in the order the windows open; the scope closes when
            // the handler returns, and the returned object still holds Seen, the texts of the
            // windows met.
            using (d = new Dialogs(answers))
                Call("buttonX3_Click");
            return d;
        }

        [Fact]
        public void RefreshShowsOpenedDeskWithFareAndFilters()
        {
            string t = Open("A1", "0", 60);
            main.btnRefresh_Click(null, null);
            // One full hour at 20.00 an hour, so the refresh writes 20.00 as the original fare.
            Assert.Equal("20.00", Play(t)["orignal_cash"].ToString());
            // Sub-item 2 is the status text and sub-item 6 the running fare with the currency
            // sign.
            Assert.Equal("正在计时", Row("A1").SubItems[2].Text);
            Assert.Equal("￥20.00", Row("A1").SubItems[6].Text);

            Call("btnShowOpened_Click");
            Assert.Equal(new[] { "A1" }, C<ListView>(main, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            // The opened-desk filter is kept in Main.ini as item 1, read here from the path the
            // program uses.
            Assert.Equal("1", ClsOperateIni.IniReadValue("refreshItem", "item", Application.StartupPath + "\\Main.ini"));
            Call("btnShowUnopen_Click");
            string[] free = C<ListView>(main, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            Assert.Contains("A2", free);
            Assert.DoesNotContain("A1", free);
            Call("btnShowAll_Click");
            // All desks are the free ones plus the opened A1.
            Assert.Equal(free.Length + 1, C<ListView>(main, "listView1").Items.Count);
            View before = C<ListView>(main, "listView1").View;
            Call("btnChangeShowSytle_Click");
            Assert.NotEqual(before, C<ListView>(main, "listView1").View);
            Call("btnChangeShowSytle_Click");
        }

        [Fact]
        public void PauseStopsTheFareAndResumeRestartsIt()
        {
            string t = Open("A1", "0", 60);
            Select("A1");
            Call("tsmiPause_Click");
            // t_room state 1 marks a paused desk; these tests see 0 on a desk in use and 2 once it
            // is checked out.
            Assert.Equal("1", Q("select state from t_room where desk_no='A1'").Rows[0][0].ToString());
            // The pause began 30 minutes after the start: only those are charged, in 15-minute steps
            // with no grace, so two whole steps and no third.
            X("update t_price set time_unit='15'");
            // tsmiPause wrote the t_pause row with the current time; setting it to start_time plus
            // 30 minutes fixes the charged span, the start being read back from the play so both
            // use the stored value.
            X("update t_pause set pause_time=? where small_ticket_no=?", DateTime.Parse(Play(t)["start_time"].ToString()).AddMinutes(30), t);
            main.btnRefresh_Click(null, null);
            // At 20.00 an hour a 15-minute unit is 5.00, and two units give 10.00.
            Assert.Equal("10.00", Play(t)["desk_fare"].ToString());
            Assert.Equal("1", Play(t)["ispause"].ToString());

            Select("A1");
            Call("tsmiRestore_Click");
            Assert.Equal("0", Q("select state from t_room where desk_no='A1'").Rows[0][0].ToString());
            // Resuming stamps restore_time on the same t_pause row, so it is no longer empty.
            Assert.NotEqual("", Q("select restore_time from t_pause where small_ticket_no=?", t).Rows[0][0].ToString());
        }

        [Fact]
        public void AddsAGameToAPerGameDesk()
        {
            string t = Open("A2", "1", 5);
            Select("A2");
            // The per-game play starts at a count of 1, so one click gives 2, and the refresh
            // prices 2 games at 10 each as 20.00.
            Call("toolStripButton11_Click");
            Assert.Equal("2", Play(t)["game_count"].ToString());
            main.btnRefresh_Click(null, null);
            Assert.Equal("20.00", Play(t)["desk_fare"].ToString());
        }

        [Fact]
        public void AlertsUsedUpDepositReachedTimeAndBirthday()
        {
            // A birthday exactly 30 years back falls on today, which raises the member birthday
            // alert.
            Card("C1", "0", "0", "0", "0", "", DateTime.Now.AddYears(-30).ToString("yyyy-MM-dd"));
            // A 5.00 deposit against the 20.00 hour-long fare raises the deposit alert, and the
            // alert value 1 with a start an hour back raises the booking alert.
            string t = Open("A1", "0", 60, "5.00", "1", "C1");
            main.btnRefresh_Click(null, null);
            string[] alerts = C<ListView>(main, "lvAlert").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            Assert.Contains("[A1]押金提醒", alerts);
            Assert.Contains("[A1]预约提醒", alerts);
            Assert.Contains("[A1]会员生日", alerts);
            // Raised alerts are remembered in Main.ini by ticket, each preceded by a comma.
            Assert.Contains("," + t, ClsOperateIni.IniReadValue("alertRecord", "alertRecord", Application.StartupPath + "\\Main.ini"));
            // The desk type's default time method 1 pauses a desk whose booked time is up.
            Assert.Equal("1", Q("select state from t_room where desk_no='A1'").Rows[0][0].ToString());
        }

        [Fact]
        public void TemporaryLightGoesOffAfterItsTime()
        {
            Select("A2");
            // Light up, shut down, then light again: the last leaves a temporary light in
            // GlobalControl.ArrLightUp ending about three minutes ahead.
            Call("tsmiLightUp_Click");
            Call("tsmiShutDown_Click");
            Call("tsmiLightAgain_Click");
            ClsLightUpItem item = GlobalControl.ArrLightUp.Cast<ClsLightUpItem>().Single(i => i.deskNo == "A2");
            Assert.True(item.endtime > DateTime.Now.AddMinutes(2.9));
            // An end time already past lets a single timer tick remove the item without waiting.
            item.endtime = DateTime.Now.AddSeconds(-1);
            Call("timer1_Tick");
            Assert.DoesNotContain(GlobalControl.ArrLightUp.Cast<ClsLightUpItem>(), i => i.deskNo == "A2");
        }

        [Fact]
        public void CheckoutAppliesMemberDiscountAndRounding()
        {
            Level("0.80", "0");
            Card("C1", "1", "0", "100.00", "0", "", "");
            // With these two settings the discounted fare is rounded to whole yuan: 65 minutes at
            // 20.00 an hour is 21.67, times 0.8 is 17.33, and its 0.33 is under 0.5, giving 17.00.
            X("update t_param_setting set param_value='1' where param_name='min_oddment'");
            X("update t_param_setting set param_value='0.5' where param_name='ignore_ogment'");
            string t = Open("A1", "0", 65, card: "C1");
            main.ShowAllDesk();
            CheckoutAll();
            DataRow p = Play(t);
            double rebated = double.Parse(p["rebate_desk_fare"].ToString());
            Assert.InRange(rebated, 17.3, 17.4);              // 65 minutes at 20.00 an hour, times 0.8
            Assert.Equal("17.00", p["real_cash"].ToString()); // rounded to the yuan, under half dropped
            Assert.NotEqual("", p["end_time"].ToString());
            // The checkout record is one text of labelled fields, among them the card number and
            // the cash taken.
            string record = Q("select checkout_record from t_checkout_record where small_ticket_no=?", t).Rows[0][0].ToString();
            Assert.Contains("会员卡号:C1", record);
            Assert.Contains("实收现金:￥17.00", record);
            // Checkout frees the desk: state 2.
            Assert.Equal("2", Q("select state from t_room where desk_no='A1'").Rows[0][0].ToString());
        }

        [Fact]
        public void CardPaymentRefusesAWrongPassword()
        {
            // With deductDesk "1" the fare is taken from the card, which then asks for the card's
            // password, 111.
            Level("0.80", "1");
            Card("C1", "1", "0", "100.00", "0", "111", "");
            string t = Open("A1", "0", 60, card: "C1");
            main.ShowAllDesk();
            Form balance = null;
            // Four windows in order: the first closed with OK, the checkout window kept in
            // balance, the password window given 999, and the warning after it, whose answer also
            // closes the checkout window once the warning has returned, so nothing is charged.
            Dialogs d = CheckoutAll(
                Dialogs.Close(DialogResult.OK),
                f => balance = f,
                f => { C<TextBox>(f, "txtPwd").Text = "999"; C<Button>(f, "btnOK").PerformClick(); },
                f => { f.DialogResult = DialogResult.OK; balance.BeginInvoke((Action)(() => balance.Close())); });
            Assert.Contains(d.Seen, s => s.Contains("消费密码不正确"));
            Assert.Equal("", Play(t)["end_time"].ToString());
            Assert.Equal("100.00", Q("select balance from t_card where card_no='C1'").Rows[0][0].ToString());

            // Second run: the checkout window is left to itself and the right password lets the
            // checkout finish.
            d = CheckoutAll(
                Dialogs.Close(DialogResult.OK),
                f => { },
                f => { C<TextBox>(f, "txtPwd").Text = "111"; C<Button>(f, "btnOK").PerformClick(); });
            Assert.NotEqual("", Play(t)["end_time"].ToString());
            // An hour at 20.00, times 0.8, taken from the card.
            Assert.InRange(double.Parse(Q("select balance from t_card where card_no='C1'").Rows[0][0].ToString()), 83.9, 84.0);
        }

        [Fact]
        public void HoursCardIsChargedThePlayedTimeOnce()
        {
            // 90 minutes at the desk with a 30-minute pause: 60 minutes played.
            Card("C1", "0", "3", "0", "5", "", "");
            // Card type 3 keeps hours in max_times, 5 here.
            string t = Open("A1", "0", 90, card: "C1");
            // A closed pause from 60 to 30 minutes ago, so 30 of the 90 minutes are not played.
            X("insert into t_pause (small_ticket_no,pause_time,restore_time,symbol) values (?,?,?,?)", t, DateTime.Now.AddMinutes(-60), DateTime.Now.AddMinutes(-30), GlobalControl.symbol);
            // The refresh runs before the checkout; 4.00 of 5 hours left and 60 minutes summed
            // show the hour was taken once across both.
            main.btnRefresh_Click(null, null);
            CheckoutAll();
            DataRow c = Q("select max_times,sum_play_time from t_card where card_no='C1'").Rows[0];
            Assert.Equal("60", c["sum_play_time"].ToString());
            Assert.Equal("4.00", c["max_times"].ToString());
        }

        [Fact]
        public void AAPlayAddsPlayersAndClosesOnlyWhenAllPaid()
        {
            // No backdating: the AA desk is opened now.
            Open("A2", "2", 0);
            FrmAAPlay aa = FrmAAPlay.getInstance();
            aa.initData("A2");
            aa.Show();
            try
            {
                // Adds one player: a t_play row on A2 of play type 3 whose aa_no is 1.
                C<TextBox>(aa, "textBoxX1").Text = "1";
                C<Button>(aa, "buttonX1").PerformClick();
                DataRow player = Q("select * from t_play where desk_no='A2' and play_type='3'").Rows[0];
                Assert.Equal("1", player["aa_no"].ToString());
                Dialogs d;
                // Closing the AA window is refused while a player is unpaid; Seen holds the
                // refusal text.
                using (d = new Dialogs())
                    C<Button>(aa, "buttonX18").PerformClick();
                Assert.Contains(d.Seen, s => s.Contains("必须将球手全部结账"));

                main.ShowAllDesk();
                // The batch checkout also settles the player row, after which the desk is free.
                CheckoutAll();
                Assert.NotEqual("", Play(player["small_ticket_no"].ToString())["end_time"].ToString());
                Assert.Equal("2", Q("select state from t_room where desk_no='A2'").Rows[0][0].ToString());
            }
            finally
            {
                // Closes the window only while it is still the shown singleton, so a failed assert
                // leaves nothing open for the next test.
                if (FrmAAPlay.getInstance() == aa && aa.Visible) aa.Close();
            }
        }

        /// <summary>
        /// Each spoken character needs its own wav under the test path; the character is the
        /// failure message.
        /// </summary>
        [Fact]
        public void SpokenAmountsHaveTheirSounds()
        {
            // FrmBalance speaks "卡 …次/时/分", "应 …" and "实 …": a missing wav ends the program on the sound thread.
            foreach (string c in new[] { "卡", "次", "时", "分", "应", "实", "元", "角" })
                Assert.True(File.Exists(TestDb.PathOf("sound\\" + c + ".wav")), c);
        }
    }
}
