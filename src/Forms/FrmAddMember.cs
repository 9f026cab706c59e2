/*
 * Edits member cards in one modal dialog that runs in two modes. addMember clears card_no and
 * opens an empty form, while modifyMember stores the card number in card_no, fills the controls
 * from the database and locks the card type, amount and password fields. btnOk_Click reads card_no
 * to choose between inserting a new card and updating the stored one, escaping each typed value
 * before passing it on. Closing the form clears card_no and the shared instance, so the next
 * getInstance call builds a fresh form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    public partial class FrmAddMember : FrmBase
    {
        /// <summary>
        /// Shared instance handed out by getInstance. FormClosing sets it back to null, so a closed
        /// form is never handed out again.
        /// </summary>
        private static FrmAddMember _this = null;
        /// <summary>
        /// The card being edited; empty in add mode.
        /// </summary>
        private string card_no = "";
        public FrmAddMember()
        {
            InitializeComponent();
        }
        public static FrmAddMember getInstance()
        {
            if (_this == null)
                _this = new FrmAddMember();
            return _this;
        }

        /// <summary>
        /// 会员办卡: shows the form itself, the caller does not call ShowDialog.
        /// </summary>
        public void addMember()
        {
            // An empty card_no is what makes btnOk_Click take the insert path.
            card_no = "";
            Text = "会员办卡";
            bindLists();
            txtPwd.ReadOnly = false;
            ShowDialog();
        }

        /// <summary>
        /// 修改会员信息 (also giving out a swiped card): shows the form itself. The card type and
        /// the amounts on the card are not edited here; the password only after btnModifyPwd.
        /// </summary>
        public void modifyMember(string cardNo)
        {
            card_no = cardNo;
            Text = "会员信息【修改】";
            bindLists();
            DataTable dt = GlobalControl.getInstance().getMemberInfoByCardNo(cardNo, "2").Tables["myTable"];
            if (dt.Rows.Count > 0)
            {
                DataRow r = dt.Rows[0];
                txtCardNo.Text = r["card_no"].ToString();
                txtCardCode.Text = r["card_code"].ToString();
                // FindStringExact gives -1 when the stored level name is not in the list. That
                // leaves no level selected, and btnOk_Click then refuses to save.
                cboLevel.SelectedIndex = cboLevel.FindStringExact(r["name"].ToString());
                // Matched against the Card_type column that bindLists sets as ValueMember.
                cboType.SelectedValue = r["card_type"].ToString();
                txtName.Text = r["member_name"].ToString();
                txtPhone.Text = r["phone"].ToString();
                txtIdCard.Text = r["id_card_no"].ToString();
                txtBirthday.Text = r["birthday"].ToString();
                txtPwd.Text = r["password"].ToString();
                txtBalance.Text = r["balance"].ToString();
                // A null date leaves its picker as it was, so a card with no stored expiry keeps
                // the one-year default from bindLists.
                if (r["send_time"] != DBNull.Value) dtSend.Value = Convert.ToDateTime(r["send_time"]);
                if (r["dead_time"] != DBNull.Value) dtDead.Value = Convert.ToDateTime(r["dead_time"]);
            }
            // The loaded password stays in txtPwd and is sent back unchanged on save, unless
            // btnModifyPwd clears it first.
            txtPwd.ReadOnly = true;
            cboType.Enabled = false;
            txtBalance.Enabled = false;
            txtTimes.Enabled = false;
            ShowDialog();
        }

        private void bindLists()
        {
            cboLevel.DataSource = GlobalControl.getInstance().getCardLevelList().Tables["myTable"];
            cboLevel.DisplayMember = "name";
            cboType.DataSource = DBO.getInstance().GetReturnDataTable("select Card_type,Descripte from t_Card_Type where symbol=?", GlobalControl.symbol);
            cboType.DisplayMember = "Descripte";
            cboType.ValueMember = "Card_type";
            // A new card expires one year after today by default. modifyMember overwrites this
            // when the card has a stored expiry.
            dtDead.Value = DateTime.Now.AddYears(1);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            if (txtCardNo.Text.Trim() == "")
            {
                new FrmDialog("警告", "请输入会员卡号", "1").ShowDialog();
                txtCardNo.Focus();
                return;
            }
            if (cboLevel.SelectedIndex < 0)
            {
                new FrmDialog("警告", "请选择会员级别", "1").ShowDialog();
                return;
            }
            // The GlobalControl card methods put the values into the SQL text as they are.
            string cardNo = DBO.SqlEscape(txtCardNo.Text.Trim());
            // An empty card code falls back to the card number, which has already been escaped.
            string code = txtCardCode.Text.Trim() == "" ? cardNo : DBO.SqlEscape(txtCardCode.Text.Trim());
            string level = GlobalControl.getInstance().getCardLevelByName(DBO.SqlEscape(cboLevel.Text));
            string send = dtSend.Value.ToString("yyyy-MM-dd");
            string dead = dtDead.Value.ToString("yyyy-MM-dd");
            // An empty card_no means the form was opened by addMember.
            if (card_no == "")
            {
                double balance, times;
                // Both boxes must parse as numbers, even when the chosen card type uses neither
                // value.
                if (!double.TryParse(txtBalance.Text, out balance) || !double.TryParse(txtTimes.Text, out times))
                {
                    new FrmDialog("警告", "金额和次数/时长必须是数字", "1").ShowDialog();
                    return;
                }
                // For type "2" with 10.7 in txtTimes, the count field gets "10" (the cast
                // truncates) and the hours field gets "0.00". For type "3" with 2.5 they get "0"
                // and "2.50". Any other type gets "0" and "0.00".
                string type = cboType.SelectedValue.ToString();
                // A count card (2) starts with MaxTimes, an hours card (3) with Max_times.
                string[] para = { cardNo, level, DBO.SqlEscape(txtName.Text), DBO.SqlEscape(txtPhone.Text), DBO.SqlEscape(txtIdCard.Text),
                    DBO.SqlEscape(txtBirthday.Text), DBO.SqlEscape(txtPwd.Text), GlobalControl.Emp_id, type, send, dead,
                    type == "2" ? ((int)times).ToString() : "0", type == "3" ? times.ToString("#0.00") : "0.00", code, balance.ToString("#0.00") };
                // A false result is shown as a duplicate card number, and the form stays open for
                // correction.
                if (!GlobalControl.getInstance().addCardInfo(para))
                {
                    new FrmDialog("警告", "该会员卡号已经存在", "1").ShowDialog();
                    txtCardNo.Focus();
                    return;
                }
            }
            else
            {
                // The update list leaves out the card type, the employee and the amounts. The old
                // number is passed separately, so the card number itself can be changed here.
                string[] para = { cardNo, level, DBO.SqlEscape(txtName.Text), DBO.SqlEscape(txtPhone.Text), DBO.SqlEscape(txtIdCard.Text),
                    DBO.SqlEscape(txtBirthday.Text), DBO.SqlEscape(txtPwd.Text), code, send, dead };
                if (!GlobalControl.getInstance().updateCardInfo(para, DBO.SqlEscape(card_no)))
                {
                    new FrmDialog("警告", "该会员卡号已经存在", "1").ShowDialog();
                    txtCardNo.Focus();
                    return;
                }
            }
            // Setting OK ends the ShowDialog started in addMember or modifyMember.
            DialogResult = DialogResult.OK;
            Close();
        }

        //修改密码: the password box opens for a new password.
        private void btnModifyPwd_Click(object sender, EventArgs e)
        {
            // Once the box is cleared, the save sends whatever new password is typed, even an
            // empty one.
            txtPwd.ReadOnly = false;
            txtPwd.Text = "";
            txtPwd.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmAddMember_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Resets both fields so nothing from this edit carries over into the next opening.
            card_no = "";
            _this = null;
        }
    }
}
