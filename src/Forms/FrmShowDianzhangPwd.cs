using System;
using System.Windows.Forms;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 店长密码验证: asked before an action whose Main.ini [Permissions] sub_ key is "1". OK only
    /// when the typed text equals t_param_setting Dianzhang_pwd of this site; otherwise Cancel.
    /// </summary>
    public partial class FrmShowDianzhangPwd : FrmBase
    {
        private static FrmShowDianzhangPwd _this = null;

        public FrmShowDianzhangPwd()
        {
            InitializeComponent();
        }

        public static FrmShowDianzhangPwd getInstance()
        {
            if (_this == null)
                _this = new FrmShowDianzhangPwd();
            return _this;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            FrmShowPwd.confirm(this, "Dianzhang_pwd", txtPwd.Text);
        }

        private void FrmShowDianzhangPwd_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
