/*
 * Looks up a member card and routes it to one of two top-ups. showCard fills cardNo and cardType
 * from the typed card number or card code, and leaves cardNo empty when nothing matches. Both
 * button handlers call showCard first, so the card box is read again at click time. btnMoney_Click
 * checks the amounts, records the top-up, closes this form and shows the result, while
 * btnTime_Click hands the card to FrmAddMoneyTime. The static instance is cleared when the form
 * closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    public partial class FrmAddMoneySelect : FrmBase
    {
        private static FrmAddMoneySelect _this = null;
        /// <summary>
        /// The real card number found by the last showCard call. Empty means no valid card.
        /// </summary>
        private string cardNo = "";
        private string cardType = "";
        public FrmAddMoneySelect()
        {
            InitializeComponent();
        }

        public static FrmAddMoneySelect getInstance()
        {
            if (_this == null)
                _this = new FrmAddMoneySelect();
            return _this;
        }

        /// <summary>
        /// Looks up the swiped or typed card; cardNo stays empty (after a warning) when there is
        /// none.
        /// </summary>
        private void showCard()
        {
            cardNo = "";
            cardType = "";
            // The typed text is matched against both the card number and the card code, and card
            // '-1' is excluded. The type name comes from a subquery on the same symbol.
            DataTable dt = DBO.getInstance().GetReturnDataTable("select card_no,card_type,member_name,balance,(select Descripte from t_Card_Type where Card_type=t_card.card_type and symbol=t_card.symbol) as type_name from t_card where (card_no=? or card_code=?) and card_no<>'-1' and symbol=?", txtCardNo.Text, txtCardNo.Text, GlobalControl.symbol);
            if (dt.Rows.Count < 1)
            {
                new FrmDialog("警告", "无效会员卡", "1").ShowDialog();
                txtName.Text = txtType.Text = txtBalance.Text = "";
                return;
            }
            // Only the first matching row is used.
            cardNo = dt.Rows[0]["card_no"].ToString();
            cardType = dt.Rows[0]["card_type"].ToString();
            txtName.Text = dt.Rows[0]["member_name"].ToString();
            txtType.Text = dt.Rows[0]["type_name"].ToString();
            txtBalance.Text = dt.Rows[0]["balance"].ToString();
        }

        private void txtCardNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the lookup and, on a match, moves the cursor to the cash box.
            if (e.KeyCode == Keys.Return)
            {
                showCard();
                if (cardNo != "")
                    txtCash.Focus();
            }
        }

        //金额充值
        private void btnMoney_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            showCard();
            if (cardNo == "")
                return;
            if (GlobalControl.CheckCardLossCancel(cardNo))
            {
                new FrmDialog("警告", "该会员卡已经挂失,不能充值", "1").ShowDialog();
                return;
            }
            // Hours cards (type 3) are sent to the time button instead.
            if (cardType == "3")
            {
                new FrmDialog("警告", "计时卡请使用【计时续时】", "1").ShowDialog();
                return;
            }
            double cash, money;
            // The amount to credit must parse and be nonzero. The cash taken may be zero, as in
            // its default of 0.00.
            if (!double.TryParse(txtMoney.Text, out money) || money == 0)
            {
                new FrmDialog("提示", "【充入金额】为零,请输入充值金额", "1").ShowDialog();
                txtMoney.Focus();
                return;
            }
            if (!double.TryParse(txtCash.Text, out cash))
            {
                new FrmDialog("警告", "【收取金额】必须是数字", "1").ShowDialog();
                txtCash.Focus();
                return;
            }
            // A negative value in either box needs the negativeAdd permission. Without it, the
            // click ends with no message.
            if ((cash < 0 || money < 0) && !FrmShowPwd.permit("negativeAdd"))
                return;
            // Element 0 of the returned array is shown to the user as bonus points.
            string[] scoreAndBalance = GlobalControl.getInstance().addMoney(new string[] { cardNo, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cash.ToString("#0.00"), money.ToString("#0.00"), GlobalControl.Emp_id });
            // The balance is read again after the top-up so the success message shows the new
            // figure.
            string balance = GlobalControl.getInstance().getBalanceByCardNo(cardNo);
            Close();
            FrmAddMoneySuccess.getInstance().showSuccessMsg(cardNo, cash.ToString("#0.00"), "充入金额:" + money.ToString("#0.00") + "元\r\n赠送积分:" + scoreAndBalance[0] + "\r\n卡内余额:" + balance + "元");
            // Each open checkout refreshes its balance view to pick up the new amount.
            foreach (ClsCheckoutItem item in GlobalControl.frmArr)
            {
                item.frmBalance.initData();
            }
        }

        //计时续时: the hours are added in FrmAddMoneyTime, which takes the card from here.
        private void btnTime_Click(object sender, EventArgs e)
        {
            showCard();
            if (cardNo == "")
                return;
            if (GlobalControl.CheckCardLossCancel(cardNo))
            {
                new FrmDialog("警告", "该会员卡已经挂失,不能充值", "1").ShowDialog();
                return;
            }
            using (FrmAddMoneyTime frm = new FrmAddMoneyTime())
            {
                // Filling the card box and faking an Enter makes FrmAddMoneyTime do its own lookup
                // before it is shown.
                frm.txtCardNo.Text = cardNo;
                frm.txtCardNo_KeyDown(frm.txtCardNo, new KeyEventArgs(Keys.Return));
                // FrmAddMoneyTime fills textBox1 only for an hours card and warns otherwise.
                if (frm.textBox1.Text == "")
                    return;
                // This form closes first. The using block disposes FrmAddMoneyTime once its dialog
                // returns.
                Close();
                frm.ShowDialog();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmAddMoneySelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
