using System;
using System.Windows.Forms;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 试用版提示: shown instead of a function this version does not offer.
    /// </summary>
    public partial class FrmTrailAlert : FrmBase
    {
        private static FrmTrailAlert _this = null;

        public FrmTrailAlert()
        {
            InitializeComponent();
        }

        public static FrmTrailAlert getInstance()
        {
            if (_this == null)
                _this = new FrmTrailAlert();
            return _this;
        }

        private void FrmTrailAlert_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
