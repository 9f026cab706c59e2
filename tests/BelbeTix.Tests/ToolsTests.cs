/*
 * Tests the main window's tool dialogs against a fresh database: column and tab settings, the
 * hotkey editor, the notepad, the event log and password-guarded functions. Each test opens a real
 * form modally, and a Dialogs scope answers it through a callback that fills controls and clicks
 * its buttons. The test then checks both the main window and the ini or database state left
 * behind. Private handlers are reached by reflection with hand-built event arguments. The
 * constructor resets the database and shows the singleton main window, so every test starts from
 * the same seeded state.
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
    /// <summary>The main window's tools: columns, tabs, hotkeys, notepad and the event log.</summary>
    [Collection("db")]
    public class ToolsTests
    {
        readonly FrmMain main;

        public ToolsTests()
        {
            TestDb.Fresh();
            // FrmMain is a singleton, so later getInstance calls in the program under test reach
            // this same shown window.
            main = FrmMain.getInstance();
            main.Show();
            StartTests.StopTimers(main);
        }

        [Fact]
        public void HiddenColumnAndTabReachTheMainWindowAndTheSettings()
        {
            FrmColumnSetting columns = new FrmColumnSetting();
            // Unchecking list item 2 must zero the width of ListView column 2 and write "0" under
            // key "two", while key "three" keeps "1".
            using (new Dialogs(f => { C<CheckedListBox>(f, "clbColumns").SetItemChecked(2, false); Click(f, "btnConfirm"); }))
                columns.ShowDialog();
            Assert.Equal(0, C<ListView>(main, "listView1").Columns[2].Width);
            Assert.Equal("0", ClsOperateIni.IniReadValue("column", "two", TestDb.PathOf("AppConfig.ini")));
            Assert.Equal("1", ClsOperateIni.IniReadValue("column", "three", TestDb.PathOf("AppConfig.ini")));

            // Clearing chkSPWM must hide only tabItem3, leave tabItem2 visible, and store "0"
            // under function/SPWM.
            using (new Dialogs(f => { C<CheckBox>(f, "chkSPWM").Checked = false; Click(f, "btnConfirm"); }))
                FrmFunction.getInstance().ShowDialog();
            Assert.False(main.tabControl1.Tabs["tabItem3"].Visible);
            Assert.True(main.tabControl1.Tabs["tabItem2"].Visible);
            Assert.Equal("0", ClsOperateIni.IniReadValue("function", "SPWM", TestDb.PathOf("AppConfig.ini")));
        }

        [Fact]
        public void HotkeySetInTheEditorOpensItsForm()
        {
            // Reflection lets the test reach the private grid key handler, which is where the
            // editor records the pressed key.
            MethodInfo keyDown = typeof(FrmSetHotKeys).GetMethod("dgHotKeys_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            using (new Dialogs(f =>
            {
                DataGridView grid = C<DataGridView>(f, "dgHotKeys");
                // Row 122 - 101 = 21 is selected. The assertion below then reads that row's key
                // back from hotkey.ini section "122".
                grid.CurrentCell = grid.Rows[122 - 101].Cells[0];
                keyDown.Invoke(f, new object[] { grid, new KeyEventArgs(Keys.Insert) });
                Click(f, "btnConfirm");
            }))
                FrmSetHotKeys.getInstance().ShowDialog();
            Assert.Equal("Insert", ClsOperateIni.IniReadValue("122", "keys", TestDb.PathOf("hotkey.ini")));

            // Hotkeys are registered again so the filter picks up the key just written to
            // hotkey.ini.
            main.registHotKey();
            // The key press as the message loop hands it to the hotkey filter.
            object filter = typeof(app::HotkeyControl.HotKey).GetField("_filter", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // 0x100 is the Windows WM_KEYDOWN message, carrying Insert as its key.
            Message m = Message.Create(main.Handle, 0x100, (IntPtr)Keys.Insert, IntPtr.Zero);
            using (Dialogs d = new Dialogs(Dialogs.Close(DialogResult.Cancel)))
            {
                ((IMessageFilter)filter).PreFilterMessage(ref m);
                // The hotkey stored under 122 must open FrmColumnSetting, which the Dialogs scope
                // then cancels.
                Assert.Contains(d.Seen, s => s.StartsWith("FrmColumnSetting"));
            }
        }

        [Fact]
        public void NoteIsSavedAndReadBack()
        {
            using (new Dialogs(f => { C<TextBox>(f, "txtNote").Text = "明天进货"; Click(f, "btnSave"); }))
                FrmNotePad.getInstance().ShowDialog();
            // The note is saved under NotePad, in the file named 快捷记事本.txt below StartupPath.
            Assert.Equal("明天进货", File.ReadAllText(TestDb.PathOf("NotePad\\快捷记事本.txt")));
            string shown = null;
            // The second open must show the saved text, which proves the form reads the file back.
            using (new Dialogs(f => { shown = C<TextBox>(f, "txtNote").Text; f.DialogResult = DialogResult.Cancel; }))
                FrmNotePad.getInstance().ShowDialog();
            Assert.Equal("明天进货", shown);
        }

        [Fact]
        public void EventLogShowsTheLoginAndIsCleared()
        {
            // A second login adds to the event log, so the grid has at least one row to show.
            FrmLogin.logIn("1", "收银员", "123456");
            int rows = -1;
            using (new Dialogs(f =>
            {
                rows = C<DataGridView>(f, "dgEventLog").Rows.Count;
                // BeginInvoke defers the clear and the close until the form's message loop runs,
                // after the row count has been taken. The OK handler below answers the next form
                // that opens.
                f.BeginInvoke((Action)(() => { C<Button>(f, "btnClear").PerformClick(); f.Close(); }));
            }, Dialogs.Close(DialogResult.OK)))
                FrmTimeInspector.getInstance().ShowDialog();
            Assert.True(rows >= 1);
            Assert.Equal("0", DBO.getInstance().GetExcuteScalar("select count(*) from t_EventLog"));
        }

        [Fact]
        public void PermissionSetToAskForThePasswordGuardsItsJob()
        {
            // Setting deskInfo to "1" marks the 桌台信息 function as needing a password before it
            // opens.
            ClsOperateIni.IniWriteValue("Permissions", "deskInfo", "1", TestDb.PathOf("Main.ini"));
            TreeView tree = C<TreeView>(main, "tvFuncList");
            TreeNode node = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "桌台信息");
            MethodInfo click = typeof(FrmMain).GetMethod("tvFuncList_NodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic);
            // The wrong password must stop FrmDeskInfo from opening, and "888888" must let it
            // open. FrmShowPwd always opens first.
            foreach (string pwd in new[] { "000000", "888888" })
                using (Dialogs d = new Dialogs(f => { C<TextBox>(f, "txtPwd").Text = pwd; Click(f, "btnOK"); }))
                {
                    click.Invoke(main, new object[] { tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
                    Assert.StartsWith("FrmShowPwd", d.Seen[0]);
                    Assert.Equal(pwd == "888888", d.Seen.Any(s => s.StartsWith("FrmDeskInfo")));
                }
        }
    }
}
