/*
 * Drives member levels, cards, top-ups, passwords, loss and recovery, points and export through
 * their windows against a freshly reset database that already holds the 银卡 level. Each test shows
 * a window modally under a Dialogs whose queued answers fill fields and click. Click goes through
 * BeginInvoke, so a window the click opens is answered on the next tick. A window that doesn't
 * close itself is paired with CloseAlone, which waits until the last answer has set done and no
 * other modal window is visible, then closes it so ShowDialog returns. Results are checked through
 * Q, Field and the Seen messages.
 */
extern alias app;

using System;
using System.Data;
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
    /// The member jobs driven through their windows, answered by <see cref="Dialogs"/>; clicks go
    /// through BeginInvoke so a window a click opens is answered by the next timer tick.
    /// </summary>
    [Collection("db")]
    public class MemberTests
    {
        /// <summary>
        /// Key of the 银卡 level, given to every card this class issues.
        /// </summary>
        string level;

        public MemberTests()
        {
            TestDb.Fresh();
            GlobalControl.getInstance().addCardLevle(new[] { "银卡", "0.90", "1.00", "1.00", "1.00", "0", "1", "0", "0", "0", "0", "0" });
            level = GlobalControl.getInstance().getCardLevelByName("银卡");
        }

        static void Later(Form f, Action a)
        {
            // Runs a after the current handler returns, so a click it makes opens its windows
            // outside the running tick.
            f.BeginInvoke(a);
        }

        /// <summary>Closes f once done() holds and no other modal window is left open over it.</summary>
        static Timer CloseAlone(Form f, Func<bool> done)
        {
            Timer t = new Timer { Interval = 150 };
            t.Tick += delegate
            {
                // done alone isn't enough: the last answer sets it while its own message box is
                // still up. The Visible check also keeps f from being closed before it has been
                // shown.
                if (done() && f.Visible && Application.OpenForms.Cast<Form>().All(o => o == f || !o.Visible || !o.Modal))
                {
                    // Stopped before closing so a later tick doesn't close f again. The caller's
                    // using disposes the timer.
                    t.Stop();
                    f.Close();
                }
            };
            t.Start();
            return t;
        }

        /// <summary>A card issued the way the range job issues it (card_type 0 stored value, 3 hours).</summary>
        void Card(string no, string type)
        {
            // Begin and end are the same number, so one card is issued. no.Length is passed along
            // so the stored number matches the text, e.g. "000001", which Field looks up.
            DBO.getInstance().addRangeCard(decimal.Parse(no), decimal.Parse(no), level, type, GlobalControl.Emp_id, "1", no.Length);
        }

        static string Field(string cardNo, string column)
        {
            // The column name is put into the SQL text while the card number is bound as a
            // parameter. Returns text, e.g. "50.00".
            return Q("select " + column + " from t_card where card_no=?", cardNo).Rows[0][0].ToString();
        }

        [Fact]
        public void AddsAndChangesLevel()
        {
            FrmMemberLevel levels = FrmMemberLevel.getInstance();
            bool done = false;
            // The first answer clicks Add on the level list. The dialog that opens gets name 金卡
            // and rebate 0.80, then OK. done is set as that OK is queued, and CloseAlone then
            // waits for any message that follows before closing the list.
            using (new Dialogs(
                f => Click(f, "btnAdd"),
                f => { C<ComboBox>(f, "txtCardType").Text = "金卡"; C<TextBox>(f, "txtDeskRebate").Text = "0.80"; Click(f, "btnOk"); done = true; }))
            using (CloseAlone(levels, () => done))
                levels.ShowDialog();
            string gold = GlobalControl.getInstance().getCardLevelByName("金卡");
            Assert.Equal("0.80", Q("select Desk_rebate from t_card_level where name='金卡'").Rows[0][0].ToString());

            // modifyMember opens the edit window for the level itself, so it runs directly under
            // the Dialogs.
            using (new Dialogs(f => { C<TextBox>(f, "txtDeskRebate").Text = "0.70"; Click(f, "btnOk"); }))
                FrmAddMemberLevel.getInstance().modifyMember(gold);
            Assert.Equal("0.70", Q("select Desk_rebate from t_card_level where name='金卡'").Rows[0][0].ToString());
        }

        [Fact]
        public void IssuesCardAloneAndRangeSkippingExisting()
        {
            // addMember shows the add window itself. The answer fills the number, name and balance
            // 50, then confirms.
            using (new Dialogs(f => { C<TextBox>(f, "txtCardNo").Text = "8001"; C<TextBox>(f, "txtName").Text = "李四"; C<TextBox>(f, "txtBalance").Text = "50"; Click(f, "btnOk"); }))
                FrmAddMember.getInstance().addMember();
            Assert.Equal("李四", Field("8001", "member_name"));
            Assert.Equal("50.00", Field("8001", "balance"));

            FrmMember members = FrmMember.getInstance();
            Dialogs d;
            bool done = false;
            // Range 1-5 adds five cards. The second answer confirms that message and queues range
            // 3-8 on the list, where 3 to 5 already exist, so only 6 to 8 are added. The third
            // answer confirms and ends: 5 + 3 = 8 cards, matched by like '0000%'.
            using (d = new Dialogs(
                f => { C<TextBox>(f, "txtBegin").Text = "1"; C<TextBox>(f, "txtEnd").Text = "5"; Click(f, "btnAddRange"); },
                f => { f.DialogResult = DialogResult.OK; Later(members, () => { C<TextBox>(members, "txtBegin").Text = "3"; C<TextBox>(members, "txtEnd").Text = "8"; Click(members, "btnAddRange"); }); },
                f => { f.DialogResult = DialogResult.OK; done = true; }))
            using (CloseAlone(members, () => done))
                members.ShowDialog();
            Assert.Contains(d.Seen, s => s.Contains("成功添加5张"));
            Assert.Contains(d.Seen, s => s.Contains("成功添加3张"));
            Assert.Equal(8, Q("select card_no from t_card where card_no like '0000%'").Rows.Count);
        }

        [Fact]
        public void GivesOutCardBySwipe()
        {
            Card("000001", "0");
            // The first answer types the number into the swipe box and invokes ResponseKeyDown by
            // reflection after the handler. The second answer expects the password button disabled
            // for this card, then fills name and phone.
            using (new Dialogs(
                f => { C<TextBox>(f, "textBoxX1").Text = "000001"; Later(f, () => f.GetType().GetMethod("ResponseKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { 0 })); },
                f => { Assert.False(C<Button>(f, "btnModifyPwd").Enabled); C<TextBox>(f, "txtName").Text = "张三"; C<TextBox>(f, "txtPhone").Text = "13800000000"; Click(f, "btnOk"); }))
                FrmSendCard.getInstance().ShowDialog();
            Assert.Equal("张三", Field("000001", "member_name"));
            Assert.Equal("13800000000", Field("000001", "phone"));
        }

        [Fact]
        public void TopsUpMoneyAndTimeShownInHistory()
        {
            Card("000001", "0");
            Card("000002", "3");
            // Stored-value card: 100 paid in cash with 120 credited. The assert reads the balance
            // as 120.
            using (new Dialogs(f => { C<TextBox>(f, "txtCardNo").Text = "000001"; C<TextBox>(f, "txtCash").Text = "100"; C<TextBox>(f, "txtMoney").Text = "120"; Click(f, "btnMoney"); }))
                FrmAddMoneySelect.getInstance().ShowDialog();
            Assert.Equal(120.0, double.Parse(Field("000001", "balance")));

            // Card 000002 was issued with type 3. btnTime opens a further window, whose values the
            // second answer fills; the assert then expects max_times 2.
            using (new Dialogs(
                f => { C<TextBox>(f, "txtCardNo").Text = "000002"; Click(f, "btnTime"); },
                f => { C<TextBox>(f, "textBox2").Text = "2.00"; C<TextBox>(f, "textBox3").Text = "30.00"; Click(f, "buttonX1"); }))
                FrmAddMoneySelect.getInstance().ShowDialog();
            Assert.Equal(2.0, double.Parse(Field("000002", "max_times")));

            // Filled by the answer while the history window is open. They keep -1 and null if it
            // never opened.
            int shown = -1;
            string[] headers = null;
            using (new Dialogs(f =>
            {
                DataGridView g = C<DataGridView>(f, "dgMoney");
                shown = g.Rows.Count;
                headers = g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray();
                f.DialogResult = DialogResult.OK;
            }))
                FrmMoneyAndScore.getInstance().ShowDialog();
            // Two rows, which matches the two top-ups made above.
            Assert.Equal(2, shown);
            Assert.Contains("经办人", headers);
        }

        [Fact]
        public void EmptyAmountIsRefused()
        {
            Card("000001", "0");
            Dialogs d;
            bool done = false;
            // No amount is typed, so Money is refused with a message containing 为零. The second
            // answer confirms it, and no t_store_money row is written.
            using (d = new Dialogs(
                f => { C<TextBox>(f, "txtCardNo").Text = "000001"; Click(f, "btnMoney"); },
                f => { f.DialogResult = DialogResult.OK; done = true; }))
            using (CloseAlone(FrmAddMoneySelect.getInstance(), () => done))
                FrmAddMoneySelect.getInstance().ShowDialog();
            Assert.Contains(d.Seen, s => s.Contains("为零"));
            Assert.Equal(0, Q("select * from t_store_money").Rows.Count);
        }

        static void ChangePwd(string card, string oldPwd, string newPwd)
        {
            bool done = false;
            // Fills the card, the old password, the new password twice, then clicks. The second
            // answer confirms whichever message follows, success or refusal, so both password
            // tests use this helper.
            using (new Dialogs(f => { C<TextBox>(f, "txtCardNo").Text = card; C<TextBox>(f, "txtOldPwd").Text = oldPwd; C<TextBox>(f, "txtNewPwd").Text = newPwd; C<TextBox>(f, "txtPwdConfirm").Text = newPwd; Click(f, "buttonX16"); },
                f => { f.DialogResult = DialogResult.OK; done = true; }))
            using (CloseAlone(FrmModifyMemberPwd.getInstance(), () => done))
                FrmModifyMemberPwd.getInstance().ShowDialog();
        }

        [Fact]
        public void ChangesPassword()
        {
            Card("000001", "0");
            // A fresh card's password is empty, so an empty old password matches.
            ChangePwd("000001", "", "6666");
            Assert.Equal("6666", Field("000001", "password"));
            Assert.Equal(1, Q("select * from t_Modify_Pwd_History where card_no='000001'").Rows.Count);
        }

        [Fact]
        public void WrongOldPasswordIsRefused()
        {
            Card("000001", "0");
            // 9999 doesn't match the empty password, so the password stays empty and no history
            // row is written.
            ChangePwd("000001", "9999", "6666");
            Assert.Equal("", Field("000001", "password"));
            Assert.Equal(0, Q("select * from t_Modify_Pwd_History").Rows.Count);
        }

        static Dialogs LoseOrRecover(string button)
        {
            FrmCardLoseAndRecovery frm = FrmCardLoseAndRecovery.getInstance();
            bool done = false;
            // The same two answers serve both loss and recovery. The returned Dialogs keeps the
            // Seen messages.
            Dialogs d = new Dialogs(f => { C<TextBox>(f, "txtCardNo").Text = "000001"; Click(f, button); },
                f => { f.DialogResult = DialogResult.OK; done = true; });
            using (d)
            using (CloseAlone(frm, () => done))
                frm.ShowDialog();
            return d;
        }

        [Fact]
        public void LostCardRefusedOnDeskUntilRecovered()
        {
            Card("000001", "0");
            LoseOrRecover("btnLose");
            // state is 0 after the loss and back to 1 after the recovery below.
            Assert.Equal("0", Field("000001", "state"));

            string type = GlobalControl.getInstance().addDeskType("台球")[0];
            GlobalControl.getInstance().addDeskFunc(new[] { "A1", type, "1", "6" });
            GlobalControl.getInstance().openDesk(new[] { "A1", "0", "0", "0.00", "0", "-1", GlobalControl.Emp_id });
            string ticket = Q("select small_ticket_no from t_play where desk_no='A1' and end_time is null").Rows[0][0].ToString();
            FrmShowCard show = FrmShowCard.getInstance();
            // initData ties the window to the open play's ticket before it is shown.
            show.initData(ticket);
            Dialogs d;
            bool done = false;
            using (d = new Dialogs(f => { C<TextBox>(f, "txtCard").Text = "000001"; Click(f, "btnOK"); },
                f => { f.DialogResult = DialogResult.OK; done = true; }))
            using (CloseAlone(show, () => done))
                show.ShowDialog();
            Assert.Contains(d.Seen, s => s.Contains("挂失"));
            // The play keeps -1, the card value openDesk was given, so the lost card was not
            // attached.
            Assert.Equal("-1", Q("select card_no from t_play where small_ticket_no=?", ticket).Rows[0][0].ToString());

            LoseOrRecover("btnRecover");
            Assert.Equal("1", Field("000001", "state"));
            // One history row for the loss and one for the recovery.
            Assert.Equal(2, Q("select * from t_Lost_Found_History where card_no='000001'").Rows.Count);
        }

        [Fact]
        public void ExchangesPoints()
        {
            Card("000001", "0");
            // 100 points with 30 exchanged leaves 70.
            DBO.getInstance().GetExcuteSqlStr("update t_card set score='100' where card_no='000001'");
            using (new Dialogs(f => { C<TextBox>(f, "txtCardNo").Text = "000001"; C<TextBox>(f, "txtExcange").Text = "30"; C<TextBox>(f, "txtContent").Text = "饮料"; Click(f, "btnOk"); }))
                FrmScoreExcange.getInstance().ShowDialog();
            Assert.Equal("70", Field("000001", "score"));
            Assert.Equal("饮料", Q("select Excange_content from t_Score_Excange where card_no='000001'").Rows[0][0].ToString());
        }

        [Fact]
        public void ExportsMemberList()
        {
            Card("000001", "0");
            string file = Path.Combine(Path.GetTempPath(), "members-export.xls");
            File.Delete(file);
            FrmMember members = FrmMember.getInstance();
            Dialogs d;
            bool done = false;
            // Export opens a save dialog whose file-name combo holds a default containing 会员信息.
            // The path replaces it and Save is pressed after the handler returns. The third answer
            // cancels what follows and ends. The assert message lists Seen, so a failure shows
            // which windows came up.
            using (d = new Dialogs(f => Click(f, "btnExport"),
                f =>
                {
                    // The save dialog: its file-name box gets the full path, then Save.
                    f.Controls.OfType<ComboBox>().First(c => c.Text.Contains("会员信息")).Text = file;
                    f.BeginInvoke((Action)(() => f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick()));
                },
                f => { f.DialogResult = DialogResult.Cancel; done = true; }))
            using (CloseAlone(members, () => done))
                members.ShowDialog();
            Assert.True(File.Exists(file), string.Join("\n", d.Seen));
        }
    }
}
