/*
 * Drives the settings window on a fresh database in each test: Setting opens FrmMainSetting
 * modally and, once it is shown, selects a tab, runs the given steps and closes it, while the
 * Dialogs scope hands each window those steps open to the next handler in more. Set, Check and
 * Press build single steps, and Steps queues several for one such window. A save is checked either
 * by reopening the window through Read or by reading the ini file, the database or GlobalControl,
 * and Setting returns the scope so a test can search the messages recorded in Seen.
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
    /// The settings window (总设置) driven through its buttons: each test changes one tab, saves it,
    /// and reads the value back from a newly opened window (or from where the job reads it).
    /// </summary>
    [Collection("db")]
    public class SettingTests
    {
        public SettingTests()
        {
            TestDb.Fresh();
        }

        static string Ini(string section, string key)
        {
            // Reads Main.ini from the test database's folder.
            return ClsOperateIni.IniReadValue(section, key, TestDb.PathOf("Main.ini"));
        }

        /// <summary>Runs the steps on a shown window in one call, so a box a click opens is answered first.</summary>
        static Action<Form> Steps(params Action<Form>[] steps)
        {
            // BeginInvoke holds the steps back until the window's message loop runs, so they act
            // on a window that is already showing.
            return f => f.BeginInvoke((Action)(() => { foreach (Action<Form> s in steps) s(f); }));
        }

        static Action<Form> Set(string name, string text)
        {
            return f => C<Control>(f, name).Text = text;
        }

        static Action<Form> Check(string name, bool value)
        {
            return f =>
            {
                Control c = C<Control>(f, name);
                // Any control that isn't a radio button is cast to CheckBox, so another control
                // type throws here.
                if (c is RadioButton) ((RadioButton)c).Checked = value;
                else ((CheckBox)c).Checked = value;
            };
        }

        static Action<Form> Press(string button)
        {
            return f => C<Button>(f, button).PerformClick();
        }

        /// <summary>
        /// Opens the settings window, and once it is shown (its Load has chosen the tab and loaded it)
        /// selects the tab, runs the steps there and closes it. The windows the steps open get the
        /// further answers.
        /// </summary>
        static Dialogs Setting(string tag, string tab, Action<Form>[] steps, params Action<Form>[] more)
        {
            FrmMainSetting s = FrmMainSetting.getInstance(tag);
            s.Shown += delegate
            {
                // Posted so the steps run after Load has chosen and filled its tab; a null tab
                // keeps the one Load chose, which is how the tests that pass a tag reach their
                // tab.
                s.BeginInvoke((Action)(() =>
                {
                    if (tab != null)
                        s.tabControl1.SelectedTab = s.tabControl1.Tabs[tab];
                    foreach (Action<Form> a in steps) a(s);
                    // Closing the window ends the ShowDialog below, so Setting returns only after
                    // every step has run.
                    s.Close();
                }));
            };
            // The leading empty handler comes before more because the settings window is itself
            // shown inside this scope.
            Dialogs d = new Dialogs(new Action<Form>[] { f => { } }.Concat(more).ToArray());
            using (d)
                s.ShowDialog();
            return d;
        }

        static Action<Form>[] Do(params Action<Form>[] steps)
        {
            return steps;
        }

        /// <summary>Opens the window on a tab and hands back the named controls' texts ("1"/"0" for check boxes).</summary>
        static string[] Read(string tag, string tab, params string[] names)
        {
            string[] texts = null;
            // texts is assigned inside the posted step, and it is set by the time Setting returns
            // because ShowDialog blocks until the window closes.
            Setting(tag, tab, Do(f => texts = names.Select(n => Val(C<Control>(f, n))).ToArray()));
            return texts;
        }

        static string Val(Control c)
        {
            if (c is RadioButton) return ((RadioButton)c).Checked ? "1" : "0";
            if (c is CheckBox) return ((CheckBox)c).Checked ? "1" : "0";
            return c.Text;
        }

        static Action<Form> ShowDianzhang = f =>
        {
            DevComponents.DotNetBar.TabControl t = C<DevComponents.DotNetBar.TabControl>(f, "tabControl2");
            // PerformClick only clicks a button that can be selected, so the inner tab holding the
            // password button is shown first.
            t.SelectedTab = t.Tabs["tabItem13"];
        };

        [Fact]
        public void GeneralSettingsAreSavedAndShownAgain()
        {
            Setting("", null, Do(Set("textBoxX5", "新店"), Set("textBoxX6", "中山路1号"), Set("comboBox1", "9"), Set("textBoxX8", "分店"), Press("buttonX16")));
            Assert.Equal(new[] { "新店", "中山路1号", "9", "分店" }, Read("", null, "textBoxX5", "textBoxX6", "comboBox1", "textBoxX8"));
            // The 9 chosen in comboBox1 comes back as the start time 9:00:00.
            Assert.Equal("9:00:00", GlobalControl.getInstance().viewMinOddment().Tables["myTable"].Rows[0]["app_start_time"].ToString());
        }

        [Fact]
        public void PermissionTreesAreSavedByPosition()
        {
            Setting("", "tabItem2", Do(Press("buttonX21"),
                f => C<TreeView>(f, "tvPermissions").Nodes[8].Checked = true,
                f => C<TreeView>(f, "tvPermissions").Nodes[1].Nodes[1].Checked = true,
                f => C<TreeView>(f, "tvDianzhang").Nodes[20].Checked = true,
                Press("buttonX14")));
            // Expected: setting 1, price 0, price_festival 1, sub_tempRebate 1.
            Assert.Equal(new[] { "1", "0", "1", "1" }, new[] { Ini("Permissions", "setting"), Ini("Permissions", "price"), Ini("Permissions", "price_festival"), Ini("Permissions", "sub_tempRebate") });
            bool[] shown = null;
            Setting("", "tabItem2", Do(f => shown = new[] { C<TreeView>(f, "tvPermissions").Nodes[8].Checked, C<TreeView>(f, "tvPermissions").Nodes[9].Checked,
                C<TreeView>(f, "tvDianzhang").Nodes[20].Checked }));
            // Node 9 is read back as unchecked, which shows that checking node 8 didn't spread to
            // its neighbour.
            Assert.Equal(new[] { true, false, true }, shown);
        }

        [Fact]
        public void LightControllerPortIsSaved()
        {
            Setting("", "tabItem3", Do(Set("comboBoxEx5", "COM3"), Press("buttonX12")));
            Assert.Equal("COM3", Ini("lightcontrol", "com"));
        }

        [Fact]
        public void ScoreRulesAreSavedAndShownAgain()
        {
            Setting("", "tabItem4", Do(Set("textBoxX1", "100"), Set("textBoxX2", "10"), Set("textBoxX3", "50"), Set("textBoxX4", "5"),
                Check("cboxGoodFare", true), Press("buttonX5")));
            // cboxDeskFare was never checked, so it reads "0".
            Assert.Equal(new[] { "100", "10", "50", "5", "1", "0" }, Read("", "tabItem4", "textBoxX1", "textBoxX2", "textBoxX3", "textBoxX4", "cboxGoodFare", "cboxDeskFare"));
        }

        [Fact]
        public void ScenesAreAddedChangedAndDeleted()
        {
            string type = GlobalControl.getInstance().addDeskType("斯诺克")[0];
            // buttonX24 opens an edit window that the Steps handler fills and saves; the next call
            // edits the only scene and changes just its price.
            Setting("", "tabItem5", Do(Press("buttonX24")),
                Steps(Set("txtName", "午场"), Set("cboxDeskType", "斯诺克"), Set("txtTimeLong", "3"), Set("txtPrice", "60"), Press("buttonX1")));
            Setting("", "tabItem5", Do(Press("buttonX23")), Steps(Set("txtPrice", "80"), Press("buttonX1")));
            DataTable t = DBO.getInstance().GetReturnDataTable("select Scene_name,desk_type,Time_long,Price from t_scene");
            // desk_type holds the value addDeskType returned, though the box was set by the type's
            // name.
            Assert.Equal(new object[] { "午场", type, "3", "80" }, t.Rows.Cast<DataRow>().Single().ItemArray);

            Setting("", "tabItem5", Do(Press("buttonX22")));
            Assert.Equal(0, DBO.getInstance().GetReturnDataTable("select * from t_scene").Rows.Count);
        }

        [Fact]
        public void CheckoutRoundingIsSavedAndShownAgain()
        {
            Setting("", "tabItem6", Do(Set("comboBoxEx1", "1"), Set("comboBoxEx2", "0.5"), Check("checkBoxX3", true), Press("buttonX7")));
            Assert.Equal(new[] { "1", "0.5", "1" }, Read("", "tabItem6", "comboBoxEx1", "comboBoxEx2", "checkBoxX3"));
        }

        [Fact]
        public void TempRebateIsAddedAndChanged()
        {
            Setting("", "tabItem7", Do(Press("buttonX10")),
                Steps(Set("txtName", "八折"), Set("txtRate", "0.8"), Check("cboxDeskFare", true), Press("buttonX1")));
            // The rate becomes 0.7 and goods are added; the desk flag set earlier stays 1, and
            // hire, never checked, stays 0.
            Setting("", "tabItem7", Do(Press("buttonX11")), Steps(Set("txtRate", "0.7"), Check("cboxGoodFare", true), Press("buttonX1")));
            DataRow r = GlobalControl.getInstance().viewRebateTempByRebateName("八折").Rows[0];
            Assert.Equal(new[] { "0.7", "1", "1", "0" }, new[] { r["Rate"], r["rebate_desk_fare"], r["rebate_good_fare"], r["rebate_hire_fare"] }.Select(o => o.ToString()));
        }

        [Fact]
        public void OtherSettlementIsAddedAndADuplicateRefused()
        {
            // Each press of buttonX20 opens a window: the first saves the name, and the second
            // enters the same name, is refused, and is then closed by its handler.
            Dialogs d = Setting("", "tabItem8", Do(Press("buttonX20"), Press("buttonX20")),
                Steps(Set("txtName", "团购券"), Check("cboxModifyCash", true), Press("buttonX1")),
                Steps(Set("txtName", "团购券"), Press("buttonX1"), f => f.Close()));
            Assert.Contains(d.Seen, s => s.Contains("该名称已经存在"));
            DataTable t = GlobalControl.getInstance().viewBalanceOtherByRebateName("团购券").Tables["myTable"];
            // Only the first entry exists, and it keeps the modify-cash flag.
            Assert.Equal("1", t.Rows.Cast<DataRow>().Single()["Allow_modify_cash"].ToString());
        }

        [Fact]
        public void PrintSettingsOpenedByTagAreSavedAndShownAgain()
        {
            // Passing the tag makes Load open the print tab, so no tab is selected here.
            Setting("tabItem9", null, Do(Set("txtFont", "宋体,9"), Set("txtTopMargin", "5"), Check("cboxIsPrint", true), Set("txtStartNotice", "欢迎"), Press("buttonX28")));
            Assert.Equal(new[] { "宋体,9", "5", "1", "欢迎" }, Read("tabItem9", null, "txtFont", "txtTopMargin", "cboxIsPrint", "txtStartNotice"));
        }

        [Fact]
        public void ShowCardOptionsAreSavedAndShownAgain()
        {
            Setting("", "tabItem10", Do(Check("radioButton1", true), Check("radioButton4", true), Check("radioButton8", true), Press("buttonX30")));
            // Checking radio buttons 1, 4 and 8 stores 0, 1 and 0, and each is read back as
            // checked.
            Assert.Equal(new[] { "0", "1", "0" }, new[] { Ini("showCard", "canWrite"), Ini("showCard", "pwdRequired"), Ini("showCard", "noneRound") });
            Assert.Equal(new[] { "1", "1", "1" }, Read("", "tabItem10", "radioButton1", "radioButton4", "radioButton8"));
        }

        [Fact]
        public void AlertsOpenedByTagAreSavedAndShownAgain()
        {
            Setting("tabItem12", null, Do(Set("cboxTimeAlert", "30"), Set("cboxMoneyAlert", "50"), Check("cboxPlaySoundAlert", true), Press("buttonX34")));
            Assert.Equal(new[] { "30", "50", "1" }, Read("tabItem12", null, "cboxTimeAlert", "cboxMoneyAlert", "cboxPlaySoundAlert"));
        }

        [Fact]
        public void BackupSettingsAreSavedAndShownAgain()
        {
            Setting("", "tabItem14", Do(Check("checkAutoBackup", true), Set("comboAutoBackupDisk", "E:"), Set("txtAutoBackupRate", "30"), Press("buttonX37")));
            Assert.Equal(new[] { "1", "E:", "30" }, Read("", "tabItem14", "checkAutoBackup", "comboAutoBackupDisk", "txtAutoBackupRate"));
        }

        [Fact]
        public void ManagerPasswordChangesOnlyWithTheRightOldOne()
        {
            // The wrong old password is refused first; the same box is then given the right one
            // and saved, so the new value 1111 is stored.
            Dialogs d = Setting("", "tabItem2", Do(Press("btnModifyManagerPwd")),
                Steps(Set("textBoxX1", "wrong"), Set("textBoxX2", "1111"), Set("textBoxX3", "1111"), Press("buttonX1"),
                    Set("textBoxX1", "888888"), Press("buttonX1")));
            Assert.Contains(d.Seen, s => s.Contains("原密码不正确"));
            Assert.Equal("1111", DBO.getInstance().GetExcuteScalar("select param_value from t_param_setting where param_name='Manager_pwd' and symbol='1'"));
        }

        [Fact]
        public void DianzhangPasswordNeedsMatchingNewOnes()
        {
            // The new passwords 2222 and 2223 differ and are refused; once the second is corrected
            // to 2222 the save goes through.
            Dialogs d = Setting("", "tabItem2", Do(ShowDianzhang, Press("txtModifyDianzhangPwd")),
                Steps(Set("textBoxX1", "888888"), Set("textBoxX2", "2222"), Set("textBoxX3", "2223"), Press("buttonX1"),
                    Set("textBoxX3", "2222"), Press("buttonX1")));
            Assert.Contains(d.Seen, s => s.Contains("两次输入的新密码不一致"));
            Assert.Equal("2222", DBO.getInstance().GetExcuteScalar("select param_value from t_param_setting where param_name='Dianzhang_pwd' and symbol='1'"));
        }
    }
}
