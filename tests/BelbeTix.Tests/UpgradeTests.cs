/*
 * Tests the FrmUpgrade jobs, which run when the form is shown: the expiry marking and the
 * spend-based level upgrade. Helpers create card levels and issue cards through the program's own
 * code. Raw SQL sets up each case, and after the run the tests read single t_card columns back.
 */
extern alias app;

using System;
using System.Data;
using app::BelbeTix.Controls;
using app::BelbeTix.Forms;
using Xunit;

namespace BelbeTix.Tests
{
    /// <summary>
    /// 会员升级&amp;过期 (FrmUpgrade): the upgrade and the expiry check run when the window is shown;
    /// <see cref="Dialogs"/> closes it once they are done.
    /// </summary>
    [Collection("db")]
    public class UpgradeTests
    {
        public UpgradeTests()
        {
            TestDb.Fresh();
        }

        static string Level(string name, string upgradeMoney, string canUpgrade)
        {
            // Field 5 is the spend needed to reach the level and the last field is its can-upgrade
            // flag. The other rates and fields are fixed filler. The level's id is then looked up
            // by its name.
            GlobalControl.getInstance().addCardLevle(new[] { name, "1.00", "1.00", "1.00", "1.00", upgradeMoney, "0", "0", "0", "0", "0", canUpgrade });
            return GlobalControl.getInstance().getCardLevelByName(name);
        }

        /// <summary>A stored-value card as the range job issues it.</summary>
        static void Card(string no, string level)
        {
            // The card is issued as a range whose start and end are both the same number, with
            // no.Length as the last argument.
            DBO.getInstance().addRangeCard(decimal.Parse(no), decimal.Parse(no), level, "0", GlobalControl.Emp_id, "1", no.Length);
        }

        static void Sql(string sql, params object[] v)
        {
            DBO.getInstance().GetExcuteSqlStr(sql, v);
        }

        static string Field(string cardNo, string column)
        {
            // The column name is joined into the SQL text, while the card number is passed as a
            // bound parameter.
            return DBO.getInstance().GetReturnDataTable("select " + column + " from t_card where card_no=?", cardNo).Rows[0][0].ToString();
        }

        static void Run()
        {
            using (new Dialogs())
                new FrmUpgrade().ShowDialog();
        }

        [Fact]
        public void ExpiredCardIsMarkedButLostCardIsNot()
        {
            string level = Level("普通卡", "0", "1");
            Card("000001", level);
            Card("000002", level);
            Sql("update t_card set Dead_time=? where card_no in ('000001','000002')", new DateTime(2020, 1, 1));
            // State '0' on card 000002 must survive the expiry job, which changes card 000001 to
            // state '2'.
            Sql("update t_card set state='0' where card_no='000002'");
            Run();
            Assert.Equal("2", Field("000001", "state"));
            Assert.Equal("0", Field("000002", "state"));
        }

        [Fact]
        public void SpendUpgradesOnlyToUpgradableLevels()
        {
            string basic = Level("普通卡", "0", "1");
            string silver = Level("银卡", "100", "1");
            string gold = Level("金卡", "500", "0");
            Card("000001", basic);
            Card("000002", basic);
            // 金卡 has its can-upgrade flag set to "0".
            Card("000003", gold);   // given by hand, above what its spending earns
            Sql("update t_card set Sum_desk_fare='600' where card_no='000001'");
            Sql("update t_card set Sum_desk_fare='50' where card_no='000002'");
            Sql("update t_card set Sum_desk_fare='300' where card_no='000003'");
            Run();
            // Card 000001 spent 600, which passes 金卡's 500, yet it only reaches 银卡 because 金卡
            // cannot be upgraded into. Card 000002 spent 50, below 100, so it stays 普通卡. Card
            // 000003 keeps 金卡 even though 300 only earns 银卡.
            Assert.Equal(silver, Field("000001", "card_level"));
            Assert.Equal(basic, Field("000002", "card_level"));
            Assert.Equal(gold, Field("000003", "card_level"));
        }
    }
}
