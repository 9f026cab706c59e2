using System;
using System.Windows.Forms;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 一键结账: asks whether every open desk is to be checked out now. OK lets FrmMain open one
    /// checkout after another with bCanCheckout set.
    /// </summary>
    public partial class FrmCheckoutAllInOnce : FrmBase
    {
        private static FrmCheckoutAllInOnce _this = null;

        public FrmCheckoutAllInOnce()
        {
            InitializeComponent();
        }

        public static FrmCheckoutAllInOnce getInstance()
        {
            if (_this == null)
                _this = new FrmCheckoutAllInOnce();
            return _this;
        }

        private void FrmCheckoutAllInOnce_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
