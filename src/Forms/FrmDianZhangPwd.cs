/*
 * Lets the user change the stored Dianzhang_pwd parameter. The confirm button passes the three
 * text boxes to changePwd, which checks the old password against the stored value for the current
 * symbol, checks that the two new entries match, and then updates the row. On success the new
 * value is copied into FrmMainSetting's password box and the form closes; on failure focus goes
 * back to the first box. getInstance keeps one instance, and closing the form clears it.
 */
using System;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 修改店长密码: changes the Dianzhang_pwd row of t_param_setting for the current symbol.
    /// </summary>
    public partial class FrmDianZhangPwd : FrmBase
    {
        private static FrmDianZhangPwd _this = null;

        public FrmDianZhangPwd()
        {
            InitializeComponent();
        }

        public static FrmDianZhangPwd getInstance()
        {
            if (_this == null)
                _this = new FrmDianZhangPwd();
            return _this;
        }

        /// <summary>
        /// Shared by both password forms. Returns the new password once stored, or null after
        /// telling the user why nothing was changed.
        /// </summary>
        internal static string changePwd(string paramName, string oldPwd, string newPwd, string confirmPwd)
        {
            string sql = "SELECT Param_value FROM t_param_setting WHERE Param_name=? and symbol=?";
            if (DBO.getInstance().GetExcuteScalar(sql, paramName, GlobalControl.symbol) != oldPwd)
            {
                // Each failed check shows its own warning and returns null before the UPDATE runs,
                // so nothing is written.
                new FrmDialog("警告", "原密码不正确", "1").ShowDialog();
                return null;
            }
            if (newPwd != confirmPwd)
            {
                new FrmDialog("警告", "两次输入的新密码不一致", "1").ShowDialog();
                return null;
            }
            sql = "UPDATE t_param_setting SET Param_value=? WHERE Param_name=? and symbol=?";
            DBO.getInstance().GetExcuteSqlStr(sql, newPwd, paramName, GlobalControl.symbol);
            new FrmDialog("提示", "密码修改成功", "1").ShowDialog();
            return newPwd;
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            string pwd = changePwd("Dianzhang_pwd", textBoxX1.Text, textBoxX2.Text, textBoxX3.Text);
            if (pwd == null)
            {
                textBoxX1.Focus();
                return;
            }
            // Keeps FrmMainSetting's password box in step with the value just stored.
            FrmMainSetting.getInstance().txtDianzhangPwd.Text = pwd;
            this.Close();
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmDianZhangPwd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the field makes getInstance build a new form next time instead of returning
            // this closed one.
            _this = null;
        }
    }
}
