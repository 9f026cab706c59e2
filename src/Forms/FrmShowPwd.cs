using System;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 操作密码验证: asked before an action whose Main.ini [Permissions] key is "1". The result is
    /// OK only when the typed text equals t_param_setting Manager_pwd of this site; otherwise
    /// Cancel.
    /// </summary>
    public partial class FrmShowPwd : FrmBase
    {
        private static FrmShowPwd _this = null;

        public FrmShowPwd()
        {
            InitializeComponent();
        }

        public static FrmShowPwd getInstance()
        {
            if (_this == null)
                _this = new FrmShowPwd();
            return _this;
        }

        /// <summary>
        /// Shared with FrmShowDianzhangPwd: true when the typed text equals the stored password
        /// named paramName for the current symbol.
        /// </summary>
        internal static bool pwdMatches(string paramName, string typed)
        {
            string sql = "select param_value from t_param_setting where param_name=? and symbol=?";
            return DBO.getInstance().GetExcuteScalar(sql, paramName, GlobalControl.symbol) == typed;
        }

        /// <summary>
        /// Ends the dialog of a password form: OK on a match, else a warning and Cancel.
        /// </summary>
        internal static void confirm(Form frm, string paramName, string typed)
        {
            if (pwdMatches(paramName, typed))
            {
                frm.DialogResult = DialogResult.OK;
                return;
            }
            new FrmDialog("警告", "密码不正确", "1").ShowDialog();
            frm.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The Main.ini [Permissions] gate of an action: key "1" asks this password, sub_key "1"
        /// the store-manager password; a cancelled or failed check stops the action.
        /// </summary>
        internal static bool permit(string key)
        {
            string path = Application.StartupPath + "\\Main.ini";
            if (ClsOperateIni.IniReadValue("Permissions", key, path) == "1" && getInstance().ShowDialog() != DialogResult.OK)
                return false;
            if (ClsOperateIni.IniReadValue("Permissions", "sub_" + key, path) == "1" && FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                return false;
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            confirm(this, "Manager_pwd", txtPwd.Text);
        }

        private void FrmShowPwd_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
