/*
 * Locks the application while the operator is away, and unlocks it only after the right password
 * is entered. When the user is 经理, the password is read from t_param_setting; for any other user,
 * the typed text is compared with GlobalControl.Password. On a match, closeAble is set, the form
 * closes, and the main form is shown again. Any other attempt to close goes to the exit
 * confirmation. Confirming it clears a cashier's check_time and ends the process. Closing resets
 * _this, so the next getInstance builds a new form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelbeTix.Controls;
using DevComponents.DotNetBar;

namespace BelbeTix.Forms
{
    public partial class FrmLock : FrmBase
    {
        /// <summary>
        /// This is the instance that getInstance returns. It is cleared only by a close that
        /// closeAble allowed.
        /// </summary>
        static FrmLock _this = null;
        /// <summary>
        /// Set only after a correct password; FrmLock_FormClosing uses it to tell an unlock from
        /// any other close.
        /// </summary>
        public bool closeAble = false;
        public FrmLock()
        {
            InitializeComponent();
        }
        public static FrmLock getInstance()
        {
            if (_this == null)
                _this = new FrmLock();

            return _this;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal. For example,
        /// ab'c becomes ab''c; null stays null.
        /// </summary>
        private static string sqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (GlobalControl.UserName == "经理")
            {
                string sql = "select param_value from t_param_setting where param_name='manager_pwd' and symbol='"
                            + sqlEscape(GlobalControl.symbol) + "'";
                string eid = DBO.getInstance().GetExcuteScalar(sql);
                // This is a plain string comparison between the typed text and the scalar that the
                // query returns.
                if (textBoxX1.Text == eid)
                {
                    // Must be set before Close, or FrmLock_FormClosing would cancel the close and
                    // open the exit prompt.
                    closeAble = true;
                    this.Close();
                    FrmMain.getInstance().Visible = true;
                }
                else
                {
                    new FrmDialog("提示", "您输入的密码不正确,请重新输入", "1").ShowDialog();
                    textBoxX1.Text = "";
                    textBoxX1.Focus();
                }
            }
            else
            {
                if(textBoxX1.Text==GlobalControl.Password)
                {
                    closeAble = true;
                    this.Close();
                    FrmMain.getInstance().Visible = true;
                }
                else
                {
                    new FrmDialog("提示", "您输入的密码不正确,请重新输入", "1").ShowDialog();
                    textBoxX1.Text = "";
                    textBoxX1.Focus();
                }
            }
        }

        private void textBoxX1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnConfirm_Click(null, null);
            }
        }

        private void FrmLock_Load(object sender, EventArgs e)
        {
            // Copies the main form's title.
            this.Text = FrmMain.getInstance().Text;
        }

        private void FrmLock_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close without a correct password (关闭系统 included: the button closes the form
            // through its DialogResult) is routed through the exit confirmation; declined, the
            // lock stays.
            if (!closeAble)
            {
                buttonX15_Click(null, null);
                e.Cancel = true;
                return;
            }
            // Clearing the cached instance lets getInstance create a fresh lock form next time.
            _this = null;
            closeAble = false;
        }

        private void buttonX15_Click(object sender, EventArgs e)
        {
            // The object returned by confirm() is cast back to FrmDialog so its DialogResult can
            // be read.
            FrmDialog f = (FrmDialog)new FrmDialog("您将会退出系统", "确认退出?", "2").confirm();
            if (f.DialogResult == DialogResult.OK)
            {
                // For a cashier, check_time is cleared in t_emp for that name and symbol. For the
                // manager, the exit is only logged.
                if (GlobalControl.UserName != "经理")
                {
                    string sql = "";
                    if (GlobalControl.IsAccess)
                    {
                        sql = "update t_emp set check_time=null where symbol='"
                           + sqlEscape(GlobalControl.symbol) + "' and emp_name='" + sqlEscape(GlobalControl.UserName) + "'";
                    }
                    else
                    {
                        sql = "update t_emp set check_time=null where symbol='"
                            + sqlEscape(GlobalControl.symbol) + "' and emp_name='" + sqlEscape(GlobalControl.UserName) + "'";
                    }
                    GlobalControl.getInstance().writeEventLog("收银员【" + GlobalControl.UserName + "】退出系统");
                    DBO.getInstance().GetExcuteSqlStr(sql);
                }
                else
                {
                    GlobalControl.getInstance().writeEventLog("经理退出系统");
                }
                // Environment.Exit ends the process here, so the close that led to this prompt
                // never completes.
                Environment.Exit(0);
            }
            else
            {
                // Resets the DialogResult, and FormClosing then cancels the close, so the lock
                // form stays open.
                this.DialogResult = DialogResult.None;
                textBoxX1.Focus();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int WM_KEYDOWN_256 = 0X100;
            int WM_SYSKEYDOWN_260 = 0X104;
            if (msg.Msg == WM_KEYDOWN_256 | msg.Msg == WM_SYSKEYDOWN_260)
            {

                switch (keyData)
                {
                    // Space is swallowed so it cannot click the focused button.
                    case Keys.Space:
                        return true;
                }
            }

            return false;
        }
    }
}
