/*
 * Seeds one good with fixed stock counts, then opens the goods in-and-out window modally and
 * answers the windows it opens in turn. The first answer picks an export option and presses a
 * button. The second fills the save dialog with a temporary path and presses Save. The third
 * cancels whatever comes next and closes the main window, so ShowDialog returns and the written
 * file can be checked.
 */
extern alias app;

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using app::BelbeTix.Controls;
using app::BelbeTix.Forms;
using Xunit;
using static BelbeTix.Tests.Ui;

namespace BelbeTix.Tests
{
    /// <summary>商品进销&amp;查询 导出Excel (FrmAddAndSale) through the Excel stand-in.</summary>
    [Collection("db")]
    public class ExportTests
    {
        public ExportTests()
        {
            TestDb.Fresh();
        }

        [Fact]
        public void GoodsExportHoldsTheGridRows()
        {
            string t = GlobalControl.getInstance().addGoodType("饮料"), u = GlobalControl.getInstance().addGoodUnit("瓶");
            GlobalControl.getInstance().addGood(new[] { "可乐", t, u, "2.00", "3.00", "4.00", "0", "", "" });
            // Incoming 10, sold 2 and stock 8 are set here, so the exported row reads 可乐 10 2 8,
            // in the order the final assertion expects.
            DBO.getInstance().GetExcuteSqlStr("update t_goods set StorageAcount='8',IncomeAcount='10',SaleAcount='2'");
            string file = Path.Combine(Path.GetTempPath(), "goods-export.xls");
            // Deleting first means the assertion can't pass on a file left over from an earlier
            // run.
            File.Delete(file);
            FrmAddAndSale form = FrmAddAndSale.getInstance();
            using (new Dialogs(
                f => f.BeginInvoke((Action)(() => { C<ComboBox>(f, "comboBoxEx1").SelectedIndex = 0; C<Button>(f, "buttonX3").PerformClick(); })),
                f =>
                {
                    f.Controls.OfType<ComboBox>().First(c => c.Text.EndsWith(".xls")).Text = file;
                    f.BeginInvoke((Action)(() => f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick()));
                },
                f => { f.DialogResult = DialogResult.Cancel; form.BeginInvoke((Action)form.Close); }))
                form.ShowDialog();
            Assert.Contains("可乐\t10\t2\t8", File.ReadAllText(file));
        }
    }
}
