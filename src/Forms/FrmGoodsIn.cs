/*
 * Checks that the good exists and that the amount is a nonzero whole number. It asks for a
 * password permit only when the amount is negative, then passes the name, the amount as text, the
 * current employee id and the reason to GlobalControl.goodIn and closes. One instance is kept in
 * _this and cleared on closing, so getInstance after a close builds a new form.
 */
using System;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 商品入库: stocks one good in. FrmAddAndSale fills txtGoodName before showing it. A
    /// negative amount takes stock out and is gated by [Permissions] negativeGoodIn.
    /// </summary>
    public partial class FrmGoodsIn : FrmBase
    {
        private static FrmGoodsIn _this;

        public FrmGoodsIn()
        {
            InitializeComponent();
        }

        public static FrmGoodsIn getInstance()
        {
            if (_this == null)
                _this = new FrmGoodsIn();
            return _this;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!GlobalControl.getInstance().goodIsExist(txtGoodName.Text))
            {
                new FrmDialog("提示", "该商品不存在", "1").ShowDialog();
                return;
            }
            int acount;
            // Zero and non-numeric text are both refused; "-5" parses to -5 and goes on to the
            // permit check.
            if (!int.TryParse(txtAcount.Text.Trim(), out acount) || acount == 0)
            {
                new FrmDialog("提示", "请输入入库数量", "1").ShowDialog();
                txtAcount.Focus();
                return;
            }
            if (acount < 0)
            {
                // If the permit is refused, nothing is stocked and the form stays open.
                if (!FrmShowPwd.permit("negativeGoodIn"))
                    return;
            }
            GlobalControl.getInstance().goodIn(txtGoodName.Text, acount.ToString(), GlobalControl.Emp_id, txtReason.Text);
            this.Close();
        }

        private void txtAcount_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
            // Full-width characters become half-width first, so a full-width digit counts; the
            // minus sign is allowed so negative amounts can be typed, and a misplaced one fails
            // int.TryParse in btnOk_Click.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '-')
                e.Handled = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmGoodsIn_Shown(object sender, EventArgs e)
        {
            txtAcount.Focus();
        }

        private void FrmGoodsIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
