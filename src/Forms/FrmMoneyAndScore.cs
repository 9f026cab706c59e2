/*
 * Shows a member card's top-up records and points-exchange records in two read-only grids,
 * reloaded by bindData on load, on Enter in the card box and on the query button. getInstance
 * hands out one shared instance, which closing the form drops.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    public partial class FrmMoneyAndScore : FrmBase
    {
        /// <summary>
        /// Cleared in FormClosing, so a getInstance call after closing builds a new form.
        /// </summary>
        private static FrmMoneyAndScore _this = null;
        public FrmMoneyAndScore()
        {
            InitializeComponent();
        }
        public static FrmMoneyAndScore getInstance()
        {
            if (_this == null)
                _this = new FrmMoneyAndScore();
            return _this;
        }

        /// <summary>
        /// Shows the top-ups and the points exchanges of the card in the box, or of every card
        /// when the box is empty.
        /// </summary>
        private void bindData()
        {
            string cardNo = txtCardNo.Text.Trim();
            dgMoney.DataSource = GlobalControl.getInstance().getStoreMoneyHistory(DBO.SqlEscape(cardNo)).Tables["myTable"];
            string[,] headers = { { "card_no", "会员卡号" }, { "store_time", "充值时间" }, { "orignal_cash", "收取金额" }, { "real_cash", "充入金额" },
                { "add_score", "赠送积分" }, { "add_times", "充入次数" }, { "add_timelong", "充入时长" }, { "extand_timelong", "延长期限" }, { "emp_name", "经办人" } };
            // Every returned column is hidden first, and only those named in headers are shown
            // again with their titles, so any other columns stay out of sight.
            foreach (DataGridViewColumn col in dgMoney.Columns)
                col.Visible = false;
            for (int i = 0; i < headers.GetLength(0); i++)
            {
                if (dgMoney.Columns.Contains(headers[i, 0]))
                {
                    dgMoney.Columns[headers[i, 0]].HeaderText = headers[i, 1];
                    dgMoney.Columns[headers[i, 0]].Visible = true;
                }
            }
            string sql = "select card_no,Excange_score,Excange_content,Excange_time from t_Score_Excange where symbol=?";
            // The symbol filter always applies; card_no becomes a second parameter only when the
            // trimmed box is non-empty.
            dgScore.DataSource = cardNo == ""
                ? DBO.getInstance().GetReturnDataTable(sql, GlobalControl.symbol)
                : DBO.getInstance().GetReturnDataTable(sql + " and card_no=?", GlobalControl.symbol, cardNo);
            string[] scoreHeaders = { "会员卡号", "兑换积分", "兑换物品", "兑换时间" };
            // Titles go by position in the select order, and the loop stops at the smaller count,
            // so fewer columns than titles cannot overrun.
            for (int i = 0; i < scoreHeaders.Length && i < dgScore.Columns.Count; i++)
                dgScore.Columns[i].HeaderText = scoreHeaders[i];
        }

        private void FrmMoneyAndScore_Load(object sender, EventArgs e)
        {
            bindData();
        }

        private void txtCardNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                bindData();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            bindData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmMoneyAndScore_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
