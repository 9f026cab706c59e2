using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 出示会员卡: attaches a member card to a running ticket. The card is swiped (card_code) or,
    /// unless Main.ini [showCard] canWrite is "0", typed (card_no). A lost or expired card is
    /// refused. The result is OK only when a card was attached.
    /// </summary>
    public partial class FrmShowCard : FrmBase
    {
        private static FrmShowCard _this = null;
        private string ticketNo = "";

        public FrmShowCard()
        {
            InitializeComponent();
        }

        public static FrmShowCard getInstance()
        {
            if (_this == null)
                _this = new FrmShowCard();
            return _this;
        }

        public void initData(string ticketNo)
        {
            this.ticketNo = ticketNo;
            txtCard.Text = "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtCard.Text == "")
                return;
            DataTable dt;
            // With canWrite "0" only a swipe counts, so the text is matched on card_code alone.
            if (ClsOperateIni.IniReadValue("showCard", "canWrite", Application.StartupPath + @"\Main.ini") == "0")
                dt = DBO.getInstance().GetReturnDataTable("select card_no from t_card where card_code=? and card_no<>'-1' and symbol=?", txtCard.Text, GlobalControl.symbol);
            else
                dt = DBO.getInstance().GetReturnDataTable("select card_no from t_card where (card_code=? or card_no=?) and card_no<>'-1' and symbol=?", txtCard.Text, txtCard.Text, GlobalControl.symbol);
            if (dt.Rows.Count < 1)
            {
                new FrmDialog("警告", "无效的会员卡", "1").ShowDialog();
                txtCard.Text = "";
                return;
            }
            string cardNo = dt.Rows[0]["card_no"].ToString();
            if (GlobalControl.CheckCardLossCancel(cardNo))
            {
                new FrmDialog("警告", "该会员卡已经挂失,请关注", "1").ShowDialog();
                return;
            }
            if (GlobalControl.CheckCardOverdue(cardNo))
            {
                new FrmDialog("警告", "该会员卡已经过期,请关注", "1").ShowDialog();
                return;
            }
            GlobalControl.getInstance().showCard(ticketNo, cardNo);
            this.DialogResult = DialogResult.OK;
            GlobalControl.getInstance().refreshOpenedCheckoutWindowByTicketNo(ticketNo);
            FrmMain.getInstance().ShowAllDesk();
        }

        private void FrmShowCard_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
