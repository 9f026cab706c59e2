/*
 * Marks a member card lost or restores it. A card is looked up by the typed or swiped text on
 * Enter and again before each action; showCard keeps its number and state in fields that the
 * buttons check. setState writes the new state to t_card and logs the change in
 * t_Lost_Found_History. Both actions are refused under a manager login.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    public partial class FrmCardLoseAndRecovery : FrmBase
    {
        private static FrmCardLoseAndRecovery _this = null;
        /// <summary>
        /// Stays empty until showCard finds a card; the buttons stop while it is empty.
        /// </summary>
        private string cardNo = "";
        private string cardState = "";
        public FrmCardLoseAndRecovery()
        {
            InitializeComponent();
        }
        public static FrmCardLoseAndRecovery getInstance()
        {
            if (_this == null)
                _this = new FrmCardLoseAndRecovery();
            return _this;
        }

        /// <summary>
        /// Looks up the swiped or typed card; t_card.state is '0' lost, '1' normal, '2' expired.
        /// </summary>
        private void showCard()
        {
            cardNo = "";
            cardState = "";
            // The same text is matched against both card_no and card_code; the row with card_no
            // '-1' is excluded.
            DataTable dt = DBO.getInstance().GetReturnDataTable("select card_no,member_name,state from t_card where (card_no=? or card_code=?) and card_no<>'-1' and symbol=?", txtCardNo.Text, txtCardNo.Text, GlobalControl.symbol);
            if (dt.Rows.Count < 1)
            {
                new FrmDialog("警告", "无效会员卡", "1").ShowDialog();
                // cardNo is still empty here, so the calling button returns without changing
                // anything.
                txtName.Text = txtState.Text = "";
                return;
            }
            cardNo = dt.Rows[0]["card_no"].ToString();
            cardState = dt.Rows[0]["state"].ToString();
            txtName.Text = dt.Rows[0]["member_name"].ToString();
            // Any state other than '0' or '2' is shown as normal.
            txtState.Text = cardState == "0" ? "已挂失" : (cardState == "2" ? "已过期" : "正常");
        }

        /// <summary>
        /// Sets the card state and writes the t_Lost_Found_History line.
        /// </summary>
        private void setState(string state, string opType)
        {
            DBO.getInstance().GetExcuteSqlStr("update t_card set state=? where card_no=?", state, cardNo);
            // Records the card, the operation text, the employee, the current time and the site.
            DBO.getInstance().GetExcuteSqlStr("insert into t_Lost_Found_History(card_no,op_type,op_emp,op_time,op_site) values(?,?,?,?,?)", cardNo, opType, GlobalControl.Emp_id, DateTime.Now, GlobalControl.symbol);
            new FrmDialog("提示", opType + "成功", "1").ShowDialog();
            // Reloads the card so the boxes and fields show the state just written.
            showCard();
        }

        private void txtCardNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                showCard();
        }

        //挂失
        private void btnLose_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            // Looking the card up again means the check below uses the current box text and the
            // current database state.
            showCard();
            if (cardNo == "")
                return;
            if (cardState == "0")
            {
                new FrmDialog("警告", "该会员卡已经挂失", "1").ShowDialog();
                return;
            }
            setState("0", "挂失");
        }

        //解挂
        private void btnRecover_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            showCard();
            if (cardNo == "")
                return;
            // Only a lost card can be restored; a normal or expired card is refused, and restoring
            // sets state '1'.
            if (cardState != "0")
            {
                new FrmDialog("警告", "该会员卡没有挂失", "1").ShowDialog();
                return;
            }
            setState("1", "解挂");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmCardLoseAndRecovery_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the shared instance so the next getInstance starts with no card loaded.
            _this = null;
        }
    }
}
