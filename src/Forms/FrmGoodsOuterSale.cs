/*
 * Takes an amount of one takeaway goods line back and refreshes the main form afterwards.
 * refundFunc must run before the OK button, because it stores the sale time and goods name that
 * btnOk_Click passes on. btnOk_Click checks the amount, looks the goods up by name, and prices the
 * refund from that row's Outer_price. It then calls goodOuterRefund. A result of 1 or 0 keeps the
 * dialog open with a message, and any other result closes it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 商品外卖退货: takes an amount back from one takeaway sale line, at the outer price the
    /// takeaway sale charged.
    /// </summary>
    public partial class FrmGoodsOuterSale : FrmBase
    {
        /// <summary>
        /// Kept until FormClosing clears it, so getInstance after a close builds a new form.
        /// </summary>
        private static FrmGoodsOuterSale _this;
        private DateTime saleTime;
        private string goodName = "";

        public FrmGoodsOuterSale()
        {
            InitializeComponent();
        }

        public static FrmGoodsOuterSale getInstance()
        {
            if (_this == null)
                _this = new FrmGoodsOuterSale();
            return _this;
        }

        /// <summary>
        /// goodId is the goods name of the selected takeaway line.
        /// </summary>
        public void refundFunc(DateTime saleTime, string ticketOutSale, string goodId)
        {
            this.saleTime = saleTime;
            this.goodName = goodId;
            txtTicket.Text = ticketOutSale;
            txtSaleTime.Text = saleTime.ToString("yyyy-MM-dd HH:mm:ss");
            txtGoodName.Text = goodId;
            txtAcount.Text = "1";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int acount;
            // Non-numbers, decimals such as "2.5", zero and negatives are all rejected here.
            if (!int.TryParse(txtAcount.Text.Trim(), out acount) || acount <= 0)
            {
                new FrmDialog("提示", "请输入正确的数量", "1").ShowDialog();
                txtAcount.Focus();
                return;
            }
            DataTable dt = GlobalControl.getInstance().getGoodInfoByGoodName(goodName).Tables["myTable"];
            if (dt.Rows.Count < 1)
            {
                new FrmDialog("提示", "该商品不存在", "1").ShowDialog();
                return;
            }
            // Price is read from the goods row at refund time, not from the sale line.
            double price = double.Parse(dt.Rows[0]["Outer_price"].ToString());
            // The fare is price times amount as two decimals; for example, an Outer_price of 12.5
            // and an amount of 3 give "37.50".
            int result = GlobalControl.getInstance().goodOuterRefund(saleTime, goodName, acount.ToString(), (price * acount).ToString("#0.00"));
            if (result == 1)
            {
                new FrmDialog("提示", "没有找到该商品的销售记录", "1").ShowDialog();
                return;
            }
            if (result == 0)
            {
                new FrmDialog("提示", "退货数量不能大于销售数量", "1").ShowDialog();
                return;
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmGoodsOuterSale_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cleared first, so a later getInstance cannot hand back this closing form.
            _this = null;
            FrmMain.getInstance().fillGoodsData();
            FrmMain.getInstance().bindToDgGoodOuterSale();
        }
    }
}
