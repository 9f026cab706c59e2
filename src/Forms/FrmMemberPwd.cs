using System;
using System.Windows.Forms;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 消费密码: asked before a member card pays. OK when the typed text equals the card's
    /// password, No when it does not (the caller then warns), Cancel when the user gives up.
    /// </summary>
    public partial class FrmMemberPwd : FrmBase
    {
        private string correctPwd;

        public FrmMemberPwd(string correctPwd)
        {
            InitializeComponent();
            this.correctPwd = correctPwd;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = (txtPwd.Text == correctPwd) ? DialogResult.OK : DialogResult.No;
        }
    }
}
