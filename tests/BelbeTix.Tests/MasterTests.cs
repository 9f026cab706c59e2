/*
 * Drives the master-data windows, desk checkout and pricing through their buttons against a
 * freshly reset database that already holds one desk type and desk A1. Set, Press and Pick each
 * build a single step. Steps runs those steps in order on the shown window and then closes it. Run
 * shows a window modally under a Dialogs, and each queued answer goes to the next window that
 * opens. Open and CheckoutAll give a test a running desk with a backdated start and then settle it
 * through the main window's batch-checkout handler. Results are read back from the database
 * through Q and the GlobalControl queries.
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
    /// The goods, coach, equipment, desk, price and cashier windows driven through their buttons:
    /// each window is shown modally and answered by <see cref="Dialogs"/>; the steps of one answer
    /// run in one BeginInvoke, so a message a click opens is answered before the next step.
    /// </summary>
    [Collection("db")]
    public class MasterTests
    {
        /// <summary>
        /// Key of the desk type the constructor creates. Desk A1 and the price tests use it.
        /// </summary>
        string type;

        public MasterTests()
        {
            TestDb.Fresh();
            // The first element of the array addDeskType returns is kept as the new type's key.
            type = GlobalControl.getInstance().addDeskType("台球")[0];
            // Every test starts with this one desk, A1, so Open("A1") and the desk-window test
            // have a desk to work on.
            GlobalControl.getInstance().addDeskFunc(new[] { "A1", type, "1", "6" });
        }

        /// <summary>Runs the steps on the shown window, then closes it (also when a step fails, so nothing hangs).</summary>
        static Action<Form> Steps(params Action<Form>[] steps)
        {
            // The steps run in one BeginInvoke, after the timer tick that handed over the form. A
            // message box a Press opens runs its own modal loop, where the Dialogs timer answers
            // it, so the next step only runs once it closes. Close sits in finally so ShowDialog
            // returns even when a step throws.
            return f => f.BeginInvoke((Action)(() => { try { foreach (Action<Form> s in steps) s(f); } finally { f.Close(); } }));
        }

        static Action<Form> Set(string name, string text)
        {
            // The control is found by name through all nested containers. Setting Text works for
            // text boxes and combo boxes alike, so a combo can be given a value that isn't in its
            // list yet, such as a new type or unit.
            return f => C<Control>(f, name).Text = text;
        }

        static Action<Form> Press(string button)
        {
            // PerformClick runs the click handler synchronously, so any message the handler shows
            // is answered before the next step starts.
            return f => C<Button>(f, button).PerformClick();
        }

        static Action<Form> Pick(string grid, int row)
        {
            // Making the row's first cell current makes that row the current row, which the
            // window's handlers read as the chosen one.
            return f => { DataGridView g = C<DataGridView>(f, grid); g.CurrentCell = g.Rows[row].Cells[0]; };
        }

        static Action<Form> Pick(string grid, string column, string value)
        {
            return f =>
            {
                DataGridView g = C<DataGridView>(f, grid);
                // Takes the first row whose cell in the named column has the given text. First
                // throws when no row matches, which fails the step and, through Steps, closes the
                // window.
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == value).Cells[0];
            };
        }

        /// <summary>Calls a handler of the main window.</summary>
        static void Call(string handler)
        {
            // Invoked by reflection with a null sender and empty event args, so a private click
            // handler can be reached too.
            Ui.Call(FrmMain.getInstance(), handler, null, EventArgs.Empty);
        }

        /// <summary>The batch checkout (一次性结账): every open desk goes through FrmBalance.</summary>
        static DataRow CheckoutAll(string ticket)
        {
            FrmMain.getInstance().ShowAllDesk();
            // The empty Dialogs answers every modal window the checkout opens with OK, one per
            // tick.
            using (new Dialogs())
                Call("buttonX3_Click");
            // Reads back the settled play by its ticket. Rows[0] throws if no row has that ticket.
            return Q("select * from t_play where small_ticket_no=?", ticket).Rows[0];
        }

        static Dialogs Run(Form form, params Action<Form>[] answers)
        {
            // Dispose stops the timer once ShowDialog returns, but the Seen list stays readable,
            // so tests can check the messages shown.
            Dialogs d = new Dialogs(answers);
            using (d)
                form.ShowDialog();
            return d;
        }

        static void AddGood(string name, string inner, string outer)
        {
            string t = GlobalControl.getInstance().addGoodType("饮料"), u = GlobalControl.getInstance().addGoodUnit("瓶");
            // The array is positional: name, type, unit, a fixed 2.00, then the inner and outer
            // prices. The remaining fields are passed as they stand.
            GlobalControl.getInstance().addGood(new[] { name, t, u, "2.00", inner, outer, "0", "", "" });
        }

        /// <summary>Opens a desk timed, started the given minutes ago.</summary>
        static string Open(string desk, int minutesAgo = 0)
        {
            // Opened under the current cashier's id. The other fields are passed as they stand.
            GlobalControl.getInstance().openDesk(new[] { desk, "0", "0", "0.00", "0", "-1", GlobalControl.Emp_id });
            // Backdates the start so checkout charges minutesAgo minutes of play. Only the open
            // play has a null end_time, so closed plays of the same desk stay untouched.
            DBO.getInstance().GetExcuteSqlStr("update t_play set start_time=? where desk_no=? and end_time is null", DateTime.Now.AddMinutes(-minutesAgo), desk);
            // The open play's small ticket number, which CheckoutAll and the sale windows use to
            // find this play.
            return Q("select small_ticket_no from t_play where desk_no=? and end_time is null", desk).Rows[0][0].ToString();
        }

        static string Storage(string good)
        {
            // Returned as text, e.g. "8", so the tests compare strings.
            return Q("select StorageAcount from t_goods where good_name=?", good).Rows[0][0].ToString();
        }

        [Fact]
        public void AddsAndChangesGoodWithNewTypeAndUnit()
        {
            // One session adds the good with a type and unit typed into the combos. It then
            // changes the unit and inner price of the same entry and presses Modify. The asserts
            // expect prices stored with two decimals.
            Run(FrmGoods.getInstance(), Steps(Set("txtGoodName", "可乐"), Set("cbGoodType", "饮料"), Set("cbGoodUnit", "瓶"),
                Set("txtInnerPrice", "5"), Set("txtOuterPrice", "4"), Press("btnAdd"),
                Set("cbGoodUnit", "听"), Set("txtInnerPrice", "6"), Press("btnModify")));
            DataRow g = GlobalControl.getInstance().getGoodInfoByGoodName("可乐").Tables["myTable"].Rows[0];
            Assert.Equal("饮料", g["Good_type"].ToString());
            Assert.Equal("听", g["Good_unit"].ToString());
            Assert.Equal("6.00", g["Inner_price"].ToString());
            Assert.Equal("4.00", g["Outer_price"].ToString());
        }

        [Fact]
        public void StockInShowsInStockList()
        {
            AddGood("可乐", "5.00", "4.00");
            FrmGoodsIn.getInstance().txtGoodName.Text = "可乐";
            // The good name is set before the window is shown. The answer enters 10 and confirms,
            // which the asserts expect to raise stock and incoming by 10 and write one t_goods_in
            // row.
            Run(FrmGoodsIn.getInstance(), f => f.BeginInvoke((Action)(() => { C<TextBox>(f, "txtAcount").Text = "10"; C<Button>(f, "btnOk").PerformClick(); })));
            DataRow g = GlobalControl.getInstance().getGoodsList("").Tables["myTable"].Rows[0];
            Assert.Equal("10", g["StorageAcount"].ToString());
            Assert.Equal("10", g["IncomeAcount"].ToString());
            Assert.Equal(1, Q("select * from t_goods_in where good_name='可乐'").Rows.Count);
        }

        [Fact]
        public void SellsToRunningDeskAndRefundsPart()
        {
            AddGood("可乐", "5.00", "4.00");
            GlobalControl.getInstance().goodIn("可乐", "10", GlobalControl.Emp_id, "");
            string t = Open("A1");
            // saleFunc is given desk A1 and its ticket before the window is shown, so the sales
            // land on this play.
            FrmGoodsInnerSale.getInstance().saleFunc("A1", t);
            // Sells 3, then picks the sale row and refunds 1. That leaves 2 sold at the inner
            // price, 2 × 5.00 = 10, and stock 10 − 3 + 1 = 8.
            Run(FrmGoodsInnerSale.getInstance(), Steps(Set("txtGoodName", "可乐"), Set("txtAcount", "3"), Press("btnSale"),
                Pick("dgSale", 0), Set("txtAcount", "1"), Press("btnRefund")));
            DataRow sale = GlobalControl.getInstance().getGoodsSaleRecord(t).Tables["myTable"].Rows[0];
            Assert.Equal("2", sale["Acount"].ToString());
            Assert.Equal(10.0, double.Parse(sale["Fare"].ToString()));
            Assert.Equal("8", Storage("可乐"));
        }

        [Fact]
        public void RefusesUnknownGoodAndEmptyAmount()
        {
            AddGood("可乐", "5.00", "4.00");
            GlobalControl.getInstance().goodIn("可乐", "10", GlobalControl.Emp_id, "");
            string t = Open("A1");
            FrmGoodsInnerSale.getInstance().saleFunc("A1", t);
            // Two attempts, an unknown good and then an empty amount, are both refused. Each
            // refusal message lands in Seen, and neither attempt writes a sale or moves stock from
            // 10.
            Dialogs d = Run(FrmGoodsInnerSale.getInstance(), Steps(Set("txtGoodName", "雪碧"), Set("txtAcount", "1"), Press("btnSale"),
                Set("txtGoodName", "可乐"), Set("txtAcount", ""), Press("btnSale")));
            Assert.Contains(d.Seen, s => s.Contains("该商品不存在"));
            Assert.Contains(d.Seen, s => s.Contains("请输入正确的数量"));
            Assert.Equal(0, GlobalControl.getInstance().getGoodsSaleRecord(t).Tables["myTable"].Rows.Count);
            Assert.Equal("10", Storage("可乐"));
        }

        [Fact]
        public void RefundsTakeawaySale()
        {
            AddGood("可乐", "5.00", "4.00");
            GlobalControl.getInstance().goodIn("可乐", "10", GlobalControl.Emp_id, "");
            // A takeaway sale of 2 at 4.00, which takes stock from 10 to 8.
            GlobalControl.getInstance().goodOuterSale(new[] { "可乐", "4.00", "2", "8.00" });
            DataRow sale = GlobalControl.getInstance().getGoodsOuterSaleRecord(DateTime.Now).Tables["myTable"].Rows[0];
            // refundFunc aims the window at that sale by its time, ticket and good, and the answer
            // only presses OK. The asserts expect one unit back: the count goes from 2 to 1 and
            // stock from 8 to 9.
            FrmGoodsOuterSale.getInstance().refundFunc(Convert.ToDateTime(sale["Sale_time"]), sale["Ticket_out_sale"].ToString(), "可乐");
            Run(FrmGoodsOuterSale.getInstance(), f => f.BeginInvoke((Action)(() => C<Button>(f, "btnOk").PerformClick())));
            sale = GlobalControl.getInstance().getGoodsOuterSaleRecord(DateTime.Now).Tables["myTable"].Rows[0];
            Assert.Equal("1", sale["Acount"].ToString());
            Assert.Equal("9", Storage("可乐"));
        }

        [Fact]
        public void AddsCoachAndEquipmentAndChargesThemOnDesk()
        {
            // bindData fills the window's list before it is shown.
            FrmWaiter.getInstance().bindData();
            // Adds a coach with fare 60 and brokerage 20, then changes the fare to 80 on the same
            // entry. The asserts expect 80.00 and 20.00.
            Run(FrmWaiter.getInstance(), Steps(Set("txtName", "李教练"), Set("txtFare", "60"), Set("txtBrokerage", "20"), Press("btnAdd"),
                Set("txtFare", "80"), Press("btnModify")));
            FrmEquipment.getInstance().bindData();
            // Two rentals: one with fare unit 0, which the checkout charges 5.00 once, and one
            // charged 30.00 per 90 minutes.
            Run(FrmEquipment.getInstance(), Steps(Set("txtName", "球杆"), Set("txtFareUnit", "0"), Set("txtFare", "5"), Set("txtFreeTime", "0"), Press("btnAdd"),
                Set("txtName", "球桌灯"), Set("txtFareUnit", "90"), Set("txtFare", "30"), Set("txtFreeTime", "0"), Press("btnAdd")));
            DataRow w = GlobalControl.getInstance().getWaiterByName("李教练").Tables["myTable"].Rows[0];
            Assert.Equal("80.00", w["Fare"].ToString());
            Assert.Equal("20.00", w["Brokerage"].ToString());

            // On the main window's tabs (filled when those windows closed): the coach starts and the
            // equipment is rented on the running desk; the checkout ends and charges both.
            string t = Open("A1", 60);
            FrmMain main = FrmMain.getInstance();
            main.ShowAllDesk();
            // Reading Handle creates the window, so the selection set below is kept.
            ListView desks = C<ListView>(main, "listView1");
            IntPtr handle = desks.Handle;  // the list keeps a selection only once it has a window
            // Selecting A1 makes it the desk the main window's handlers below act on.
            desks.Items.Cast<ListViewItem>().First(i => i.Text == "A1").Selected = true;
            C<DataGridView>(main, "dgWaiter").Rows[0].Selected = true;
            Call("buttonX18_Click");
            // Each equipment row is selected in turn and rented by its own handler call, so both
            // rentals go onto the ticket.
            foreach (DataGridViewRow item in C<DataGridView>(main, "dgEquipment").Rows)
            {
                item.Selected = true;
                Call("buttonX14_Click");
            }
            // The coach and lamp starts are backdated after the handlers ran, so the charged times
            // are exactly 60 and 90 minutes.
            DBO.getInstance().GetExcuteSqlStr("update t_waiter_play set start_time=? where small_ticket_no=?", DateTime.Now.AddMinutes(-60), t);
            DBO.getInstance().GetExcuteSqlStr("update t_equipment_rent set start_time=? where name='球桌灯'", DateTime.Now.AddMinutes(-90));
            DataRow p = CheckoutAll(t);
            Assert.Equal("80.00", p["waiter_fare"].ToString());   // an hour at 80.00
            Assert.Equal("35.00", p["hire_fare"].ToString());     // 5.00 a use, and an hour and a half at 30.00 a 90 minutes
            Assert.Equal("5.00", Q("select SumFare from t_equipment_rent where name='球杆'").Rows[0][0].ToString());
            Assert.Equal("30.00", Q("select SumFare from t_equipment_rent where name='球桌灯'").Rows[0][0].ToString());
            // 80 + 35 + 20 = 135. The upper bound leaves room for the seconds that pass between
            // the backdating and the checkout.
            Assert.InRange(double.Parse(p["real_cash"].ToString()), 135, 136);  // with an hour of desk at 20.00
        }

        [Fact]
        public void AddsChangesAndDeletesDeskButRefusesDeskInUse()
        {
            // A1 is opened so that deleting it is refused as in use.
            Open("A1");
            // Answers go to windows in the order they open. The first drives the desk list: add,
            // modify C1, delete A1, delete C2. The second fills the add dialog with C1 and the new
            // type 花式. The third cancels the prompt that follows the new type. The fourth turns C1
            // into C2. Unqueued messages, such as the in-use refusal and the delete confirmation,
            // get OK.
            Dialogs d = Run(FrmDeskInfo.getInstance(),
                Steps(Press("btnAdd"), Pick("dgDesk", "colDeskNo", "C1"), Press("btnModify"),
                    Pick("dgDesk", "colDeskNo", "A1"), Press("btnDelete"), Pick("dgDesk", "colDeskNo", "C2"), Press("btnDelete")),
                Steps(Set("txtDeskNo", "C1"), Set("comboBoxEx1", "花式"), Set("txtLightNo", "5"), Press("btnOk")),
                Dialogs.Close(DialogResult.Cancel),   // the new type's prices are not set now
                Steps(Set("txtDeskNo", "C2"), Set("txtLightNo", "7"), Press("btnOk")));
            Assert.Contains(d.Seen, s => s.Contains("新桌台类型已添加"));
            Assert.Contains(d.Seen, s => s.Contains("正在使用"));
            Assert.Contains(d.Seen, s => s.Contains("确定删除桌台【C2】"));
            // A1 survives. C1 was renamed C2 and then deleted, so neither number remains.
            Assert.Equal(1, Q("select * from t_room where desk_no='A1'").Rows.Count);
            Assert.Equal(0, Q("select * from t_room where desk_no in ('C1','C2')").Rows.Count);
            // The type no desk uses any more goes with its prices.
            Assert.Equal(0, Q("select * from t_desk_type where descripte='花式'").Rows.Count);
        }

        [Fact]
        public void SetsBandsPriceAndFestivalAndChargesDeskOpenedAfterwards()
        {
            // BindData loads the detail grid for the constructor's desk type before the window is
            // shown.
            FrmPriceDetail.getInstance().BindData(type);
            // Band 1 changed, then band 2 typed into the grid's blank new row, cell by cell as the keyboard does.
            Run(FrmPriceDetail.getInstance(), Steps(f =>
            {
                DataGridView g = C<DataGridView>(f, "dgDetail");
                // Mimics keyboard entry: make the cell current, open its editor, set the editor's
                // text and mark the cell dirty, so the grid takes the value as user input.
                Action<int, string, string> typeIn = (row, column, text) =>
                {
                    g.CurrentCell = g.Rows[row].Cells[column];
                    g.BeginEdit(true);
                    g.EditingControl.Text = text;
                    g.NotifyCurrentCellDirty(true);
                };
                // Ends band 1 at 12:00 with a festival price of 60. It is read back later as
                // 00:00-12:00.
                typeIn(0, "colTimeEnd", "12:00");
                typeIn(0, "colFestival", "60");
                // Typing into NewRowIndex starts band 2. After that, CurrentCell.RowIndex keeps
                // the later cells on that row, since NewRowIndex moves on to the next blank row.
                typeIn(g.NewRowIndex, "colTimeStart", "12:00");
                // Band 2 runs from 12:00 to 23:59, with 30 on every weekday and 60 on festivals.
                foreach (string column in new[] { "colTimeEnd", "colMonday", "colTuesday", "colWednesday", "colThursday", "colFriday", "colSaturday", "colSunday", "colFestival" })
                    typeIn(g.CurrentCell.RowIndex, column, column == "colTimeEnd" ? "23:59" : column == "colFestival" ? "60" : "30");
            }, Press("btnSave")));
            // Today and yesterday are festivals, so the hour played is one even across midnight.
            FrmPrice.getInstance().bindData();
            // Captured by a step while the window is still open, and checked after it closes.
            object chosen = null;
            // The first answer chooses the type, sets price per game 15 and alert time 30, saves,
            // records the chosen type, then opens the festival window. The second answer adds
            // today and yesterday there.
            Run(FrmPrice.getInstance(),
                Steps(f => C<ComboBox>(f, "cbDeskType").SelectedValue = type, Set("txtPricePerGame", "15"), Set("txtAlertTime", "30"),
                    Press("btnSave"), f => chosen = C<ComboBox>(f, "cbDeskType").SelectedValue, Press("btnFestival")),
                Steps(f => ((DateTimePicker)C<Control>(f, "dtpFes")).Value = DateTime.Now, Press("btnAdd"),
                    f => ((DateTimePicker)C<Control>(f, "dtpFes")).Value = DateTime.Now.AddDays(-1), Press("btnAdd")));

            DataTable detail = GlobalControl.getInstance().getPriceDetailByDeskType(type).Tables["myTable"];
            // Band 1 keeps its 00:00 start and band 2 is stored as typed. Time_Step names band 2
            // as the second band.
            Assert.Equal(new[] { "00:00-12:00", "12:00-23:59" }, detail.Rows.Cast<DataRow>().Select(r => r["Time_start"] + "-" + r["Time_end"]).ToArray());
            Assert.Equal("30.00", detail.Rows[1]["Monday"].ToString());
            Assert.Equal("第2时段", detail.Rows[1]["Time_Step"].ToString());
            Assert.Equal(type, chosen.ToString());  // the type stays chosen after 保存价格
            DataRow price = GlobalControl.getInstance().getPriceByDeskType(type).Tables["myTable"].Rows[0];
            Assert.Equal("15.00", price["Price_per_game"].ToString());
            Assert.Equal("30", price["Default_alert_time"].ToString());
            Assert.Equal(2, Q("select * from t_festival").Rows.Count);

            string t = Open("A1", 60);
            // One hour at the festival price of 60. The range allows for the seconds elapsed.
            Assert.InRange(double.Parse(CheckoutAll(t)["real_cash"].ToString()), 60, 61);  // an hour at the festival price
        }

        [Fact]
        public void AddsChangesAndDeletesCashier()
        {
            // bindData runs before each showing so the grid lists the current cashiers, which Pick
            // needs in order to find the row.
            FrmEmp.getInstance().bindData();
            Run(FrmEmp.getInstance(), Steps(Set("txtName", "小王"), Set("txtPwd", "111"), Press("btnAdd")));
            Assert.True(GlobalControl.getInstance().login("小王", "111"));

            FrmEmp.getInstance().bindData();
            // The existing row is picked first, so Modify changes that cashier instead of adding
            // one.
            Run(FrmEmp.getInstance(), Steps(Pick("dgEmp", "colEmpName", "小王"), Set("txtName", "小李"), Set("txtPwd", "222"), Press("btnModify")));
            Assert.True(GlobalControl.getInstance().login("小李", "222"));

            FrmEmp.getInstance().bindData();
            // After the delete neither login works, and the asserts expect the cashier's last name
            // and password kept in t_emp_del.
            Run(FrmEmp.getInstance(), Steps(Pick("dgEmp", "colEmpName", "小李"), Press("btnDelete")));
            Assert.False(GlobalControl.getInstance().login("小王", "111"));
            Assert.False(GlobalControl.getInstance().login("小李", "222"));
            Assert.Equal(1, Q("select * from t_emp_del where emp_name='小李' and password='222'").Rows.Count);
        }
    }
}
