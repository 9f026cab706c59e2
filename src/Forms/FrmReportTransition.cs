using System;
using System.Windows.Forms;

namespace BelbeTix.Forms
{
    /// <summary>
    /// "Please wait" window of a report or export. Close() on it is harmless when it was never
    /// shown: that disposes it, and the next getInstance builds a new one.
    /// </summary>
    public partial class FrmReportTransition : FrmBase
    {
        private static FrmReportTransition _this = null;

        public FrmReportTransition()
        {
            InitializeComponent();
        }

        public static FrmReportTransition getInstance()
        {
            if (_this == null || _this.IsDisposed)
                _this = new FrmReportTransition();
            return _this;
        }

        private void FrmReportTransition_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
