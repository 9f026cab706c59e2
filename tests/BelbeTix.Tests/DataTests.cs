extern alias app;

using System;
using System.Data;
using System.Linq;
using app::BelbeTix.Controls;
using Xunit;
using static BelbeTix.Tests.Ui;

namespace BelbeTix.Tests
{
    /// <summary>
    /// The data layer through DBO on the Jet stand-in: Jet SQL as the program writes it.
    /// </summary>
    [Collection("db")]
    public class DataTests
    {
        public DataTests()
        {
            TestDb.Fresh();
        }

        [Fact]
        public void AddRangeCardSkipsNumbersAlreadyTakenAndKeepsDatesAsDates()
        {
            DBO dbo = DBO.getInstance();
            // Numbers 1 to 5 are all free, so five cards are made, zero-padded to six digits as
            // the list below shows.
            Assert.Equal(5m, dbo.addRangeCard(1, 5, "0", "2", "2", "1", 6));

            // 3..5 are taken already; 000007 is taken as another card's code.
            dbo.GetExcuteSqlStr("update t_card set card_code='000007' where card_no=?", "000002");
            // Range 3 to 8: 3, 4 and 5 exist as numbers and 7 as a code, so only 6 and 8 are made,
            // 2.
            Assert.Equal(2m, dbo.addRangeCard(3, 8, "0", "2", "2", "1", 6));

            // The '-1' card is left out so only the range cards are listed; Rows[6] is the last
            // made, 000008.
            DataTable cards = Q("select card_no,MaxTimes,Send_time,Dead_time,Create_time from t_card where card_no<>'-1' order by card_no");
            Assert.Equal(new[] { "000001", "000002", "000003", "000004", "000005", "000006", "000008" },
                cards.Rows.Cast<DataRow>().Select(r => (string)r["card_no"]).ToArray());
            // MaxTimes is kept as the text "0", not a number.
            Assert.Equal("0", cards.Rows[0]["MaxTimes"]);
            // Send_time/Dead_time written as 'yyyy-MM-dd', Create_time as DateTime.Now.ToString(): all come back as dates.
            Assert.Equal(DateTime.Today, cards.Rows[6]["Send_time"]);
            // Dead_time lies one year after the send date.
            Assert.Equal(DateTime.Today.AddYears(1), cards.Rows[6]["Dead_time"]);
            Assert.True(Math.Abs(((DateTime)cards.Rows[6]["Create_time"] - DateTime.Now).TotalMinutes) < 1);

            // A card that expires today is not expired before today (the FrmUpgrade comparison).
            Assert.True(dbo.GetExcuteRead("select card_no from t_card where Dead_time>=#" + DateTime.Parse(DateTime.Now.AddYears(1).ToString("yyyy-MM-dd")) + "#"));
            // Against the same date no card lies before it, so the card expiring that day counts
            // as still valid.
            Assert.False(dbo.GetExcuteRead("select card_no from t_card where Dead_time<#" + DateTime.Parse(DateTime.Now.AddYears(1).ToString("yyyy-MM-dd")) + "# and card_no<>'-1'"));
        }

        [Fact]
        public void ReadAndScalarFollowJet()
        {
            DBO dbo = DBO.getInstance();
            // Jet compares text without case: settings are written as 'Min_oddment' and read as 'min_oddment'.
            dbo.GetExcuteSqlStr("update t_param_setting set param_value='0.5' where param_name='Min_oddment' and symbol='1'");
            Assert.Equal("0.5", dbo.GetExcuteScalar("select param_value from t_param_setting where param_name='min_oddment' and symbol='1'"));
            // GetExcuteRead answers whether any row comes back.
            Assert.True(dbo.GetExcuteRead("select * from t_param_setting where param_name='MANAGER_PWD'"));
            Assert.False(dbo.GetExcuteRead("select * from t_param_setting where param_name='nosuch'"));

            // No row and a null value both give "".
            Assert.Equal("", dbo.GetExcuteScalar("select desk_no from t_room where desk_no='none'"));
            // max over an empty t_play is null, which also gives "".
            Assert.Equal("", dbo.GetExcuteScalar("select max(CLng(small_ticket_no)) from t_play"));
            // Employee 1 has no check_time.
            Assert.Equal("", dbo.GetExcuteScalar("select check_time from t_emp where id=?", 1));

            // max(CInt(type))+1 over text keys, and the iif/isnull forms.
            Assert.Equal("3", dbo.GetExcuteScalar("select IIF(max(CInt(type)) is null,0,max(CInt(type)))+1 from t_Desk_Type where symbol='1'"));
            // isnull is true for that same empty check_time.
            Assert.Equal("yes", dbo.GetExcuteScalar("select iif(isnull(check_time),'yes','no') from t_emp where id=1"));
            DataTable t = Q("select count(*) as n, CStr(max(id)) as m from t_emp");
            // count(*) arrives as the Int32 2, while CStr(max(id)) gives the text "2".
            Assert.Equal(2, t.Rows[0]["n"]);
            Assert.Equal("2", t.Rows[0]["m"]);
        }

        /// <summary>
        /// Writes a finished timed play lasting the hour before end, its cash as text and end
        /// employee '2'.
        /// </summary>
        void Play(string ticket, string desk, string aa, DateTime end, string cash)
        {
            DBO.getInstance().GetExcuteSqlStr(
                "insert into t_play (Small_ticket_no,Desk_no,AA_no,Play_type,Start_time,End_time,Card_no,Real_cash,End_emp_id,symbol) values (?,?,?,'0',?,?,'-1',?,'2','1')",
                ticket, desk, aa, end.AddHours(-1), end, cash);
        }

        [Fact]
        public void ReportQueryWithDateBoundsTopTextJoinAndCDbl()
        {
            // Of five plays only tickets 2, 3 and 4 end within the bounds: ticket 1 ends in
            // December and ticket 5 on 1 March, after the inclusive upper bound of 28 February
            // 23:00.
            Play("1", "S1", "", new DateTime(2023, 12, 20, 10, 0, 0), "5.00");
            Play("2", "S1", "2", new DateTime(2024, 1, 5, 9, 30, 0), "12.50");
            Play("3", "B2", "", new DateTime(2024, 2, 10, 21, 5, 7), "30");
            Play("4", "B1", "", new DateTime(2024, 2, 28, 23, 0, 0), "8.00");
            Play("5", "S2", "", new DateTime(2024, 3, 1, 0, 0, 0), "99.00");
            DateTime from = new DateTime(2024, 1, 1), to = new DateTime(2024, 2, 28, 23, 0, 0);

            // As the finance report writes it: culture date texts between #..#, + joining text, CDbl of money text.
            string sql = " tp.Small_ticket_no,tp.End_time,IIF(tp.AA_no<>'',tp.Desk_no+'-'+tp.AA_no,tp.Desk_no) AS Desk_no,CDbl(tp.Real_cash) AS Real_cash"
                + " from t_play tp where tp.End_time>=#" + from + "# and tp.End_time<=#" + to + "# and tp.symbol='1'";
            // The clause starts after "select"; the first element of GetPageNum is 3, the number
            // of rows matched.
            int[] pages = ClsPageSelect.GetPageNum(sql);
            Assert.Equal(3, pages[0]);
            DataTable page = ClsPageSelect.GetRecordByPageIndex(pages[0], 1, sql, "End_time");
            // Page 1 ordered by End_time, latest first: 4, 3, 2.
            Assert.Equal(new[] { "4", "3", "2" }, page.Rows.Cast<DataRow>().Select(r => (string)r["Small_ticket_no"]).ToArray());
            // IIF joins desk and AA number only where AA_no is set.
            Assert.Equal("S1-2", page.Rows[2]["Desk_no"]);
            Assert.Equal("B2", page.Rows[1]["Desk_no"]);
            // CDbl turns the text "12.50" into the double 12.5.
            Assert.Equal(12.5, page.Rows[2]["Real_cash"]);
            Assert.Equal(new DateTime(2024, 2, 10, 21, 5, 7), page.Rows[1]["End_time"]);
            // 12.50 + 30 + 8.00 = 50.5; between keeps ticket 4, which ends exactly on the upper
            // bound.
            Assert.Equal(50.5, (double)Q("select sum(CDbl(real_cash)) as s from t_play where end_time between #" + from + "# and #" + to + "#").Rows[0]["s"]);

            // top inside a subquery, and exact equality with a date read back from the database.
            DataTable last = Q("select * from (select top 2 small_ticket_no,end_time from t_play order by end_time desc) t order by small_ticket_no");
            // The two latest ends are tickets 5 and 4, then ordered by number.
            Assert.Equal(new[] { "4", "5" }, last.Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray());
            // The End_time read back, seconds included, written as a #date# literal, matches
            // ticket 3 exactly.
            Assert.Equal("3", DBO.getInstance().GetExcuteScalar("select small_ticket_no from t_play where end_time=#" + page.Rows[1]["End_time"] + "#"));
        }

        [Fact]
        public void PlaysLongerThanSixteenDaysAreCutToFifteen()
        {
            // S1 and S2 are both marked in use (state 0) so the test can see which one is freed.
            DBO.getInstance().GetExcuteSqlStr("update t_room set state='0' where desk_no in ('S1','S2')");
            // Started 20 days ago at 10:00 with no end, past the limit.
            DateTime old = DateTime.Now.AddDays(-20).Date.AddHours(10);
            DBO.getInstance().GetExcuteSqlStr("insert into t_play (Small_ticket_no,Desk_no,Start_time,symbol) values ('1','S1',?,'1')", old);
            // Only 3 days old, so it stays open.
            DBO.getInstance().GetExcuteSqlStr("insert into t_play (Small_ticket_no,Desk_no,Start_time,symbol) values ('2','S2',?,'1')", DateTime.Now.AddDays(-3));

            GlobalControl.ValidateRecordTimeSpan();

            DataTable t = Q("select small_ticket_no,end_time,real_cash from t_play order by small_ticket_no");
            // 10:00 twenty days ago plus 15 days: the end is fixed at 10:00 five days ago.
            Assert.Equal(old.AddDays(15), t.Rows[0]["end_time"]);
            Assert.Equal("0.00", t.Rows[0]["real_cash"]);
            Assert.Equal(DBNull.Value, t.Rows[1]["end_time"]);
            Assert.Equal("2", DBO.getInstance().GetExcuteScalar("select state from t_room where desk_no='S1'"));
            Assert.Equal("0", DBO.getInstance().GetExcuteScalar("select state from t_room where desk_no='S2'"));
        }
    }
}
