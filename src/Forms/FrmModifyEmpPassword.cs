/*
 * Lets the signed-in cashier change their password through one shared dialog. getInstance hands
 * out a single form, and FormClosing clears it. The confirm button checks the three boxes in
 * order. It then asks GlobalControl.modifyEmpPassword to verify the old password for
 * GlobalControl.UserName and set the new one, and on success stores the new password in
 * GlobalControl.Password.
 */
using System;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    public partial class FrmModifyEmpPassword : FrmBase
    {
        public FrmModifyEmpPassword()
        {
            InitializeComponent();
        }

        private static FrmModifyEmpPassword _this = null;
        public static FrmModifyEmpPassword getInstance()
        {
            if (_this == null)
                _this = new FrmModifyEmpPassword();

            return _this;
        }

        private void buttonX15_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonX16_Click(object sender, EventArgs e)
        {
            // Checks stop at the first failure, in this order: empty old password, empty new
            // password, empty confirmation, then mismatch; only after these does the old-password
            // check run.
            if (txtOldPwd.Text == "")
            {
                new FrmDialog("警告", "旧密码不能为空", "1").ShowDialog();
                txtOldPwd.Focus();
                return;
            }
            else if (txtNewPwd.Text == "")
            {
                new FrmDialog("警告", "新密码不能为空", "1").ShowDialog();
                txtNewPwd.Focus();
                return;
            }
            else if (txtPwdConfirm.Text == "")
            {
                new FrmDialog("警告", "密码确认不能为空", "1").ShowDialog();
                txtPwdConfirm.Focus();
                return;
            }
            else if (txtNewPwd.Text != txtPwdConfirm.Text)
            {
                new FrmDialog("警告", "两次输入密码不一致,请核对后重新输入", "1").ShowDialog();
                // On a mismatch both new-password boxes are cleared, but the old password is kept.
                txtNewPwd.Text = "";
                txtPwdConfirm.Text = "";
                txtNewPwd.Focus();
                return;
            }
            else if (!GlobalControl.getInstance().modifyEmpPassword(GlobalControl.UserName, txtOldPwd.Text, txtNewPwd.Text))
            {
                new FrmDialog("警告", "您输入的原始密码不正确", "1").ShowDialog();
                // A false result is reported as a wrong old password, and only that box is
                // cleared.
                txtOldPwd.Text = "";
                txtOldPwd.Focus();
                return;
            }
            else
            {
                GlobalControl.Password = txtNewPwd.Text;
                new FrmDialog("警告", "修改密码成功", "1").ShowDialog();
                this.Close();
            }
        }

        #region "过滤空格快捷键"
        /// <summary>
        /// Swallows Space on key down so spaces never reach the password boxes; every other key
        /// returns false and is handled normally.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)//过滤空格快捷键  
        {

            const int WM_SYSKEYDOWN = 0x104;
            const int WM_KEYDOWN = 0x100;
            if (msg.Msg == WM_SYSKEYDOWN || msg.Msg == WM_KEYDOWN)
            {
                switch (keyData)
                {
                    case Keys.Space: return true;//屏蔽空格  
                }
            }
            return false;
        }

        #endregion

        private void FrmModifyEmpPassword_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the shared instance makes the next getInstance call build a new form rather
            // than return this closed one.
            _this = null;
        }

        private void FrmModifyEmpPassword_Shown(object sender, EventArgs e)
        {
            this.txtOldPwd.Focus();
        }
    }
}
