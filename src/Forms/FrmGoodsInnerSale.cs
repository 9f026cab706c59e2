/*
 * Keeps one instance in _this. saleFunc must set the desk and ticket before use, since both fields
 * start empty and every grid load, sale and refund uses ticketNo. Sale and refund each check their
 * input and call GlobalControl, and on success reload through afterChange. Clicking a goods row
 * fills the name box. Closing clears the instance and has FrmMain reload goods and this ticket's
 * inner-sale list, then refresh.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 商品内销: sells goods onto the running ticket of one desk at the inner price, and takes a
    /// sold line back. An open checkout window of the ticket is refreshed after every change, the
    /// main window when this one closes.
    /// </summary>
    public partial class FrmGoodsInnerSale : FrmBase
    {
        private static FrmGoodsInnerSale _this;
        private string deskNo = "";
        private string ticketNo = "";

        public FrmGoodsInnerSale()
        {
            InitializeComponent();
        }

        public static FrmGoodsInnerSale getInstance()
        {
            if (_this == null)
                _this = new FrmGoodsInnerSale();
            return _this;
        }

        public void saleFunc(string deskNo, string ticketNo)
        {
            this.deskNo = deskNo;
            this.ticketNo = ticketNo;
            // For example, desk A3 gives the title 商品内销【A3】.
            this.Text = "商品内销【" + deskNo + "】";
            bindData();
        }

        private void bindData()
        {
            dgGoods.AutoGenerateColumns = false;
            // Columns come from the designer through DataPropertyName because AutoGenerateColumns
            // is off, and both grids bind to the table named myTable.
            dgGoods.DataSource = GlobalControl.getInstance().getGoodsList("").Tables["myTable"];
            dgSale.AutoGenerateColumns = false;
            dgSale.DataSource = GlobalControl.getInstance().getGoodsSaleRecord(ticketNo).Tables["myTable"];
        }

        /// <summary>
        /// The amount box as a count above zero, or -1 after telling the user.
        /// </summary>
        private int inputAcount()
        {
            int acount;
            // Zero, negatives and non-numbers all return -1, so callers test acount < 0.
            if (!int.TryParse(txtAcount.Text.Trim(), out acount) || acount <= 0)
            {
                new FrmDialog("提示", "请输入正确的数量", "1").ShowDialog();
                txtAcount.Focus();
                return -1;
            }
            return acount;
        }

        private void afterChange()
        {
            bindData();
            GlobalControl.getInstance().refreshOpenedCheckoutWindowByTicketNo(ticketNo);
        }

        private void dgGoods_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the name is copied; the amount box keeps its value, which the designer starts
            // at 1.
            if (dgGoods.CurrentRow != null)
                txtGoodName.Text = dgGoods.CurrentRow.Cells["colGoodName"].Value.ToString();
        }

        private void btnSale_Click(object sender, EventArgs e)
        {
            string goodName = txtGoodName.Text.Trim();
            if (!GlobalControl.getInstance().goodIsExist(goodName))
            {
                new FrmDialog("提示", "该商品不存在", "1").ShowDialog();
                txtGoodName.Focus();
                return;
            }
            int acount = inputAcount();
            if (acount < 0)
                return;
            DataTable dt = GlobalControl.getInstance().getGoodInfoByGoodName(goodName).Tables["myTable"];
            // The price is parsed from the first row found for the name. With 3.5 and amount 4,
            // the array carries price 3.50 and fare 14.00.
            double price = double.Parse(dt.Rows[0]["Inner_price"].ToString());
            string[] param = { ticketNo, goodName, price.ToString("#0.00"), acount.ToString(), (price * acount).ToString("#0.00"), GlobalControl.Emp_id };
            // A false result is reported as short stock, and the grids are not reloaded.
            if (!GlobalControl.getInstance().goodSale(param))
            {
                new FrmDialog("警告", "商品库存不足", "1").ShowDialog();
                return;
            }
            afterChange();
        }

        /// <summary>
        /// Takes the amount back from the selected sold line, at the price it was sold for.
        /// </summary>
        private void btnRefund_Click(object sender, EventArgs e)
        {
            if (dgSale.CurrentRow == null)
            {
                new FrmDialog("提示", "请选择要退货的商品", "1").ShowDialog();
                return;
            }
            int acount = inputAcount();
            if (acount < 0)
                return;
            DataGridViewRow row = dgSale.CurrentRow;
            // The price comes from the sold line itself, so refunding 2 from a line at 3.50 sends
            // fare 7.00 and price 3.50.
            double price = double.Parse(row.Cells["colSaleInnerPrice"].Value.ToString());
            // The sale time identifies the sold line. Result 0 means no matching record and 1
            // means more than was sold; any other value goes on to afterChange.
            int result = GlobalControl.getInstance().goodRefund(row.Cells["colSaleGoodName"].Value.ToString(), ticketNo, acount.ToString(),
                (price * acount).ToString("#0.00"), price.ToString("#0.00"), Convert.ToDateTime(row.Cells["colSaleTime"].Value));
            if (result == 0)
            {
                new FrmDialog("提示", "没有找到该商品的销售记录", "1").ShowDialog();
                return;
            }
            if (result == 1)
            {
                new FrmDialog("提示", "退货数量不能大于销售数量", "1").ShowDialog();
                return;
            }
            afterChange();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmGoodsInnerSale_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing first lets getInstance build a fresh form next time; the FrmMain calls then
            // use ticketNo as last set by saleFunc.
            _this = null;
            FrmMain.getInstance().fillGoodsData();
            FrmMain.getInstance().bindToDgGoodInnerSale(ticketNo);
            FrmMain.getInstance().btnRefresh_Click(null, null);
        }
    }
}
