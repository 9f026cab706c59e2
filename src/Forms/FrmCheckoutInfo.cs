/*
 * Lists checked-out tickets for a time range, optionally narrowed by card number and site. Load
 * presets the range and fills the site list. Search passes the range, the trimmed card number and
 * the site combo to getCheckOutRecord and binds the result. One instance is shared through
 * getInstance and released on close.
 */
using System;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 结账信息查询: the checked-out tickets of a period, optionally of one card and one site.
    /// </summary>
    public partial class FrmCheckoutInfo : FrmBase
    {
        private static FrmCheckoutInfo _this = null;

        public FrmCheckoutInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormClosing clears _this, so a call after closing builds a new form.
        /// </summary>
        public static FrmCheckoutInfo getInstance()
        {
            if (_this == null) _this = new FrmCheckoutInfo();
            return _this;
        }

        private void FrmCheckoutInfo_Load(object sender, EventArgs e)
        {
            dtpStart.Value = DateTime.Today;
            // Default range is 00:00 today to 00:00 tomorrow, covering the whole of today.
            dtpEnd.Value = DateTime.Today.AddDays(1);
            GlobalControl.getInstance().bindSiteList(cboxSite);
        }

        private void FrmCheckoutInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Only the designer columns are shown, each filled from the field named by its
            // DataPropertyName.
            dgCheckout.AutoGenerateColumns = false;
            dgCheckout.DataSource = GlobalControl.getInstance().getCheckOutRecord(dtpStart.Value, dtpEnd.Value, txtCardNo.Text.Trim(), cboxSite);
            // The row count is the record count, since AllowUserToAddRows is false and no blank
            // new row is added.
            lblCount.Text = "共 " + dgCheckout.Rows.Count + " 条";
            this.Cursor = Cursors.Default;
        }
    }
}
