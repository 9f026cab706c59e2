/*
 * Covers the login through FrmLogin.logIn, which returns "" on success and a message otherwise,
 * checks the GlobalControl session a login fills and the shift row it opens, and then opens the
 * main window on the fresh database with its timers stopped. The constructor resets the database
 * and clears UserName, so each test starts logged out.
 */
extern alias app;

using System;
using System.Reflection;
using System.Windows.Forms;
using app::BelbeTix.Controls;
using app::BelbeTix.Forms;
using Xunit;

namespace BelbeTix.Tests
{
    /// <summary>The start: the login's outcomes, the session it leaves, and the main window it opens.</summary>
    [Collection("db")]
    public class StartTests
    {
        public StartTests()
        {
            TestDb.Fresh();
            GlobalControl.UserName = "";
        }

        [Fact]
        public void CashierLoginSetsTheSessionAndOpensAShift()
        {
            // Clears all handovers so the count of open shifts below starts from zero.
            DBO.getInstance().GetExcuteSqlStr("delete from t_Handover");
            Assert.Equal("", FrmLogin.logIn("1", "收银员", "123456"));

            Assert.Equal("收银员", GlobalControl.UserName);
            Assert.Equal("2", GlobalControl.Emp_id);
            Assert.Equal("总店", GlobalControl.site);
            Assert.False(GlobalControl.getInstance().isManagerLog());
            // The login writes a check time for the employee.
            Assert.NotEqual("", DBO.getInstance().GetExcuteScalar("select check_time from t_emp where id=2"));
            Assert.Equal("1", DBO.getInstance().GetExcuteScalar("select count(*) from t_Handover where Emp_id='2' and end_time is null"));
            // A second login keeps the shift that is still open.
            FrmLogin.logIn("1", "收银员", "123456");
            Assert.Equal("1", DBO.getInstance().GetExcuteScalar("select count(*) from t_Handover where Emp_id='2' and end_time is null"));
        }

        [Fact]
        public void LoginRefusesAnEmptyNameAndWrongPasswords()
        {
            Assert.Equal("请输入用户名", FrmLogin.logIn("1", " ", "123456"));
            Assert.NotEqual("", FrmLogin.logIn("1", "收银员", "654321"));
            // A valid name given another user's password is refused as well.
            Assert.NotEqual("", FrmLogin.logIn("1", "经理", "123456"));
            // Failed logins leave the session empty.
            Assert.Equal("", GlobalControl.UserName);

            Assert.Equal("", FrmLogin.logIn("1", "经理", "888888"));
            Assert.True(GlobalControl.getInstance().isManagerLog());
        }

        [Fact]
        public void MainWindowShowsTheDesksOfTheDatabase()
        {
            FrmLogin.logIn("1", "收银员", "123456");
            FrmMain main = FrmMain.getInstance();
            main.Show();
            // Stops the timers right after Show, before any test step can let them fire.
            StopTimers(main);
            ListView desks = (ListView)main.Controls.Find("listView1", true)[0];
            // The fresh database is expected to hold six desks.
            Assert.Equal(6, desks.Items.Count);
            Assert.NotEmpty(((TreeView)main.Controls.Find("tvFuncList", true)[0]).Nodes);
            main.Hide();
        }

        /// <summary>The main window's timers (the dongle check among them) must not fire inside the test host.</summary>
        internal static void StopTimers(Form main)
        {
            // Only fields typed exactly as System.Windows.Forms.Timer are stopped; inherited
            // private fields aren't returned by GetFields, so their timers keep running.
            foreach (FieldInfo f in main.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                if (f.FieldType == typeof(Timer))
                    ((Timer)f.GetValue(main)).Stop();
        }
    }
}
