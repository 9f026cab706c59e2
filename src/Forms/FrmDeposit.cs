/*
 * Shows a running ticket's reminder minutes and collected deposit, then saves an added deposit and
 * a new reminder time. initData must run before OK, because it stores the ticket number the saves
 * use. After saving, the ticket's open checkout window and the main desk list are refreshed.
 */
using System;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 押金/提醒: adds to the deposit of a running ticket and sets its reminder time (minutes).
    /// A negative addition is gated by Main.ini [Permissions] negativeDeposit / sub_negativeDeposit.
    /// </summary>
    public partial class FrmDeposit : FrmBase
    {
        private static FrmDeposit _this = null;
        private string ticketNo = "";

        public FrmDeposit()
        {
            InitializeComponent();
        }

        public static FrmDeposit getInstance()
        {
            if (_this == null)
                _this = new FrmDeposit();
            return _this;
        }

        public void initData(string ticketNo)
        {
            this.ticketNo = ticketNo;
            string[] deposit = GlobalControl.getInstance().viewDeposit(ticketNo);
            // viewDeposit's result holds the reminder minutes at index 0 and the deposit at index
            // 1.
            txtAlert.Text = deposit[0];
            lblDeposit.Text = deposit[1] + "元";
            txtDeposit.Text = "0";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double deposit;
            int alert;
            // The reminder must be a whole number of at least 0; the deposit may be negative, e.g.
            // "-20" passes here and goes on to the permission check.
            if (!double.TryParse(txtDeposit.Text, out deposit) || !int.TryParse(txtAlert.Text, out alert) || alert < 0)
            {
                new FrmDialog("警告", "押金和提醒时长必须是数字", "1").ShowDialog();
                return;
            }
            // If permission is refused, nothing is saved and the form stays open.
            if (deposit < 0 && !FrmShowPwd.permit("negativeDeposit"))
                return;
            // A zero addition writes no deposit; any other amount is written with two decimals,
            // e.g. 5 becomes "5.00".
            if (deposit != 0)
                GlobalControl.getInstance().addDeposit(ticketNo, deposit.ToString("#0.00"));
            GlobalControl.getInstance().addAlertTime(ticketNo, alert.ToString());
            GlobalControl.getInstance().refreshOpenedCheckoutWindowByTicketNo(ticketNo);
            this.DialogResult = DialogResult.OK;
            FrmMain.getInstance().btnRefresh_Click(null, null);
        }

        /// <summary>
        /// Clearing _this lets getInstance build a new form next time.
        /// </summary>
        private void FrmDeposit_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
