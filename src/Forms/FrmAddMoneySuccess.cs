/*
 * Shows a modal notice of a completed top-up: showSuccessMsg fills the card number, the amount
 * with a 元 suffix and a detail line, then waits in ShowDialog until OK closes it. getInstance
 * hands out one shared form, which is cleared on closing.
 */
using System;
using System.Windows.Forms;

namespace BelbeTix.Forms
{
    public partial class FrmAddMoneySuccess : FrmBase
    {
        private static FrmAddMoneySuccess _this = null;
        public FrmAddMoneySuccess()
        {
            InitializeComponent();
        }
        public static FrmAddMoneySuccess getInstance()
        {
            if (_this == null)
                _this = new FrmAddMoneySuccess();
            return _this;
        }

        /// <summary>
        /// Shows the result of a top-up; the form shows itself.
        /// </summary>
        public void showSuccessMsg(string cardNo, string cashReceived, string detail)
        {
            lblCardNo.Text = cardNo;
            lblCash.Text = cashReceived + "元";
            lblDetail.Text = detail;
            ShowDialog();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmAddMoneySuccess_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Dropping the shared reference makes the next getInstance build a fresh form.
            _this = null;
        }
    }
}
