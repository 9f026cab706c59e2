using System;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 修改管理密码: changes the Manager_pwd row of t_param_setting for the current symbol.
    /// </summary>
    public partial class FrmManagerPwd : FrmBase
    {
        private static FrmManagerPwd _this = null;

        public FrmManagerPwd()
        {
            InitializeComponent();
        }

        public static FrmManagerPwd getInstance()
        {
            if (_this == null)
                _this = new FrmManagerPwd();
            return _this;
        }

        /// <summary>
        /// The old password must match the stored one and the new one must be typed twice the same.
        /// On success the settings window shows the new password.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            string pwd = FrmDianZhangPwd.changePwd("Manager_pwd", textBoxX1.Text, textBoxX2.Text, textBoxX3.Text);
            if (pwd == null)
            {
                textBoxX1.Focus();
                return;
            }
            FrmMainSetting.getInstance().txtManagePwd.Text = pwd;
            this.Close();
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmManagerPwd_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
