/*
 * Opens a free desk from one dialog: initData loads the desk type's defaults into the boxes, Enter
 * in either card box looks the card up and fills the member boxes, and the OK button checks the
 * input and the card before handing one array to GlobalControl.openDesk. After that the desk light
 * is switched on, the board is redrawn and, for an AA desk, FrmAAPlay is shown over the main
 * window. getInstance reuses one open form held in a static field, which FormClosing clears so the
 * next call builds a fresh one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 开台: opens a free desk timed (play type "0"), per game ("1") or as an AA desk ("2", whose
    /// players are then added in FrmAAPlay), switches its light on and refreshes the board. The
    /// card boxes may be filled by the caller before initData.
    /// </summary>
    public partial class FrmStartDesk : FrmBase
    {
        /// <summary>
        /// Cleared on closing, so getInstance never hands out a closed form.
        /// </summary>
        private static FrmStartDesk _this = null;
        private string deskNo = "";
        /// <summary>
        /// Kept from initData for btnOK_Click; e.g. free icon 8 becomes running icon 2.
        /// </summary>
        private int imageIndex = 6;

        public FrmStartDesk()
        {
            InitializeComponent();
        }

        public static FrmStartDesk getInstance()
        {
            if (_this == null)
                _this = new FrmStartDesk();
            return _this;
        }

        /// <summary>
        /// deskName is the desk type column of the board; imageIndex the free desk's icon (6..11).
        /// Deposit, reminder and play type start from the desk type's t_price defaults.
        /// </summary>
        public void initData(string deskNo, string deskName, int imageIndex)
        {
            this.deskNo = deskNo;
            this.imageIndex = imageIndex;
            lblDesk.Text = deskNo + "  " + deskName;
            // The nested select maps the desk to its type; symbol is bound twice because the query
            // has two placeholders for it.
            string sql = "select default_start_method,default_alert_money,default_alert_time from t_price where desk_type=(select desk_type from t_room where desk_no=? and symbol=?) and symbol=?";
            DataTable dt = DBO.getInstance().GetReturnDataTable(sql, deskNo, GlobalControl.symbol, GlobalControl.symbol);
            // The form is reused, so these resets keep a desk type with no t_price row from
            // inheriting the previous desk's play type, deposit and reminder.
            rbTime.Checked = true;
            txtDeposit.Text = "0.00";
            txtAlert.Text = "0";
            if (dt.Rows.Count > 0)
            {
                // A default other than "1" or "2" sets neither box, so rbTime stays checked.
                rbGame.Checked = dt.Rows[0][0].ToString() == "1";
                rbAA.Checked = dt.Rows[0][0].ToString() == "2";
                txtDeposit.Text = dt.Rows[0][1].ToString();
                txtAlert.Text = dt.Rows[0][2].ToString();
            }
            if (ClsOperateIni.IniReadValue("showCard", "canWrite", Application.StartupPath + @"\Main.ini") == "0")
                txtCardNumber.ReadOnly = true;
        }

        /// <summary>
        /// Looks a card up by card_code (swipe) or card_no (typed) and shows it; a miss clears the
        /// card boxes.
        /// </summary>
        private void showCard(string column, string value)
        {
            // column is a fixed name from one of the two key handlers below; the typed value is
            // bound as a parameter.
            string sql = "select tc.card_no,tc.member_name,tc.balance,tc.maxtimes,tc.max_times,tct.descripte as card_type from t_Card tc,t_card_type tct where tct.card_type=tc.card_type and tc." + column + "=? and tc.card_no<>'-1' and tc.symbol=tct.symbol and tc.symbol=?";
            DataTable dt = DBO.getInstance().GetReturnDataTable(sql, value, GlobalControl.symbol);
            // The swipe box is emptied on a hit too, ready for the next swipe.
            txtCardCode.Text = "";
            txtCardNumber.Text = txtCardLevel.Text = txtBalance.Text = txtName.Text = "";
            if (dt.Rows.Count < 1)
                return;
            DataRow dr = dt.Rows[0];
            txtCardNumber.Text = dr["card_no"].ToString();
            txtCardLevel.Text = dr["card_type"].ToString();
            // The unit follows the card type's description: counted cards show uses, timed cards
            // hours, any other type its money balance, e.g. balance 50 shows "50元".
            switch (dr["card_type"].ToString())
            {
                case "计次卡":
                    txtBalance.Text = dr["maxtimes"].ToString() + "次";
                    break;
                case "计时卡":
                    txtBalance.Text = dr["max_times"].ToString() + "小时";
                    break;
                default:
                    txtBalance.Text = dr["balance"].ToString() + "元";
                    break;
            }
            txtName.Text = dr["member_name"].ToString();
        }

        private void txtCardCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && txtCardCode.Text != "")
                showCard("card_code", txtCardCode.Text);
        }

        private void txtCardNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && txtCardNumber.Text != "")
                showCard("card_no", txtCardNumber.Text);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double deposit;
            int alert;
            // The deposit may be any number, the reminder a whole number of zero or more; e.g.
            // "1.5" in the reminder box fails here.
            if (!double.TryParse(txtDeposit.Text, out deposit) || !int.TryParse(txtAlert.Text, out alert) || alert < 0)
            {
                new FrmDialog("警告", "押金和提醒时长必须是数字", "1").ShowDialog();
                return;
            }
            // "-1" is sent when no card is given, the same card_no that the lookups exclude.
            string cardNo = "-1";
            if (txtCardNumber.Text != "")
            {
                cardNo = txtCardNumber.Text;
                // The box can hold a number that was typed but never looked up with Enter, so it
                // is checked against t_card here.
                if (DBO.getInstance().GetReturnDataTable("select card_no from t_card where card_no=? and symbol=?", cardNo, GlobalControl.symbol).Rows.Count < 1)
                {
                    new FrmDialog("警告", "无效的会员卡", "1").ShowDialog();
                    return;
                }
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
            }
            string playType = rbAA.Checked ? "2" : (rbGame.Checked ? "1" : "0");
            // A running desk shows the icon 6 below its free icon; an AA desk the AA icon 18.
            string image = rbAA.Checked ? "18" : (imageIndex - 6).ToString();
            // Order is desk, play type, icon, deposit to two decimals, reminder, card, employee;
            // e.g. deposit 20 is sent as "20.00".
            GlobalControl.getInstance().openDesk(new string[] { deskNo, playType, image, deposit.ToString("#0.00"), alert.ToString(), cardNo, GlobalControl.Emp_id });
            comm.lightUp(comm.getByteFromInt(GlobalControl.getInstance().getLightNo(deskNo)));
            // A modal dialog closes only after this handler returns, so the board refresh and the
            // AA window below still run.
            this.DialogResult = DialogResult.OK;
            FrmMain.getInstance().ShowAllDesk();
            if (rbAA.Checked)
            {
                // initData binds the AA window to this desk before it is shown.
                FrmAAPlay.getInstance().initData(deskNo);
                FrmAAPlay.getInstance().Show(FrmMain.getInstance());
            }
        }

        private void FrmStartDesk_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
