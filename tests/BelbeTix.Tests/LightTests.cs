extern alias app;

using System;
using System.Linq;
using System.Windows.Forms;
using app::BelbeTix.Forms;
using Xunit;
using static BelbeTix.Tests.Ui;

namespace BelbeTix.Tests
{
    /// <summary>
    /// 灯控测试 (FrmLightTest) with the shipped Main.ini [lightcontrol] com=无, so the light calls send nothing.
    /// </summary>
    [Collection("db")]
    public class LightTests
    {
        public LightTests()
        {
            TestDb.Fresh();
        }

        /// <summary>Fills the three boxes, starts, and closes the form after the message that follows.</summary>
        static Dialogs Run(string start, string end)
        {
            FrmLightTest light = new FrmLightTest();
            Dialogs d = new Dialogs(
                f => f.BeginInvoke((Action)(() =>
                {
                    C<TextBox>(f, "txtStart").Text = start; C<TextBox>(f, "txtEnd").Text = end; C<TextBox>(f, "txtSplite").Text = "1";
                    C<Button>(f, "btnStart").PerformClick();
                })),
                f => { f.DialogResult = DialogResult.OK; light.BeginInvoke((Action)light.Close); });
            light.ShowDialog();
            d.Dispose();
            return d;
        }

        [Fact]
        public void StartAfterEndIsRefused()
        {
            Assert.Contains(Run("5", "3").Seen, s => s.Contains("灯控起始编号应小于或等于结束编号"));
        }

        [Fact]
        public void RunEndsWithItsMessage()
        {
            Assert.Contains(Run("1", "1").Seen, s => s.Contains("测试结束"));
        }

        [Fact]
        public void ShutAllDuringARunLeavesStartUsable()
        {
            FrmLightTest light = new FrmLightTest();
            bool enabled = false;
            Dialogs d = new Dialogs(
                f => f.BeginInvoke((Action)(() =>
                {
                    C<TextBox>(f, "txtStart").Text = "1"; C<TextBox>(f, "txtEnd").Text = "1"; C<TextBox>(f, "txtSplite").Text = "3";
                    C<Button>(f, "btnStart").PerformClick();
                    After(1500, () => C<Button>(f, "btnShutAll").PerformClick());
                })),
                Dialogs.Close(DialogResult.OK),
                f => { f.DialogResult = DialogResult.OK; After(500, () => { enabled = C<Button>(light, "btnStart").Enabled; light.Close(); }); });
            light.ShowDialog();
            d.Dispose();
            Assert.Contains(d.Seen, s => s.Contains("全部关闭执行结束"));
            Assert.True(enabled);
        }

        static void After(int ms, Action a)
        {
            Timer t = new Timer { Interval = ms };
            t.Tick += delegate { t.Stop(); a(); };
            t.Start();
        }
    }
}
