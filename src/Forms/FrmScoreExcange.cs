/*
 * Exchanges a member card's points for goods. showCard looks up the card typed or swiped into
 * txtCardNo and sets the shared fields cardNo and score. btnOk repeats that lookup before writing,
 * so it checks against the balance stored at that moment. It then writes the lowered score to
 * t_card and records the exchange in t_Score_Excange. Load shows the point-earning rules, and
 * closing clears the cached instance.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    public partial class FrmScoreExcange : FrmBase
    {
        private static FrmScoreExcange _this = null;
        /// <summary>
        /// Set by the last showCard; empty means no valid card. On a miss score keeps its old
        /// value, so callers test cardNo first.
        /// </summary>
        private string cardNo = "";
        private int score = 0;
        public FrmScoreExcange()
        {
            InitializeComponent();
        }
        public static FrmScoreExcange getInstance()
        {
            if (_this == null)
                _this = new FrmScoreExcange();
            return _this;
        }

        private void FrmScoreExcange_Load(object sender, EventArgs e)
        {
            // The rules by which points are earned (t_Setting_Score) are shown beside the exchange.
            DataTable dt = GlobalControl.getInstance().getScoreSetting().Tables["myTable"];
            // With no settings row the rule label stays empty.
            if (dt.Rows.Count > 0)
            {
                DataRow r = dt.Rows[0];
                lblRule.Text = "积分规则: 充值" + r["Store_money"] + "元送" + r["Store_money_score"] + "分, 消费" + r["Fare_money"] + "元送" + r["Fare_money_score"] + "分";
            }
        }

        /// <summary>
        /// Looks up the swiped or typed card; cardNo stays empty (after a warning) when there is
        /// none.
        /// </summary>
        private void showCard()
        {
            cardNo = "";
            // The input may match either card_no or card_code; rows whose card_no is '-1' are
            // excluded, and only the first match is used.
            DataTable dt = DBO.getInstance().GetReturnDataTable("select card_no,member_name,score from t_card where (card_no=? or card_code=?) and card_no<>'-1' and symbol=?", txtCardNo.Text, txtCardNo.Text, GlobalControl.symbol);
            if (dt.Rows.Count < 1)
            {
                new FrmDialog("警告", "无效会员卡", "1").ShowDialog();
                txtName.Text = txtScore.Text = "";
                return;
            }
            cardNo = dt.Rows[0]["card_no"].ToString();
            // A score that does not parse leaves score at 0.
            int.TryParse(dt.Rows[0]["score"].ToString(), out score);
            txtName.Text = dt.Rows[0]["member_name"].ToString();
            txtScore.Text = score.ToString();
        }

        private void txtCardNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                showCard();
                // Focus moves on only when a card was found, so after a miss the cursor stays in
                // the card box.
                if (cardNo != "")
                    txtExcange.Focus();
            }
        }

        //兑换
        private void btnOk_Click(object sender, EventArgs e)
        {
            // A manager login may not change business data, so the exchange is refused before any
            // lookup.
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
                new FrmDialog("警告", "该会员卡已经挂失,请关注", "1").ShowDialog();
                return;
            }
            int excange;
            // Input such as 12.5, 0 or -3 is refused here.
            if (!int.TryParse(txtExcange.Text, out excange) || excange <= 0)
            {
                new FrmDialog("警告", "兑换积分必须是大于零的整数", "1").ShowDialog();
                txtExcange.Focus();
                return;
            }
            // With score 100, exchanging 30 goes on and leaves 70, while 120 is refused.
            if (excange > score)
            {
                new FrmDialog("警告", "积分不足,当前积分" + score, "1").ShowDialog();
                txtExcange.Focus();
                return;
            }
            // The new balance is written as an absolute value computed from the score read by
            // showCard, and the log insert is a separate call.
            DBO.getInstance().GetExcuteSqlStr("update t_card set Score=? where card_no=?", (score - excange).ToString(), cardNo);
            DBO.getInstance().GetExcuteSqlStr("insert into t_Score_Excange(card_no,Excange_score,Excange_content,emp_id,Excange_time,symbol) values(?,?,?,?,?,?)", cardNo, excange.ToString(), txtContent.Text, GlobalControl.Emp_id, DateTime.Now, GlobalControl.symbol);
            new FrmDialog("提示", "兑换成功,剩余积分" + (score - excange), "1").ShowDialog();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmScoreExcange_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
