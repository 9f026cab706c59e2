using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 最近结账: the checkouts of the last day, newest first, with the receipt of the selected
    /// one. The four main-window buttons open it on the 1st..4th most recent checkout.
    /// </summary>
    public partial class FrmViewRecentCheckOut : FrmBase
    {
        public FrmViewRecentCheckOut(int n)
        {
            InitializeComponent();
            DataTable dt = GlobalControl.getInstance().getCheckOutRecord(DateTime.Now.AddDays(-1), DateTime.Now.AddMinutes(1), string.Empty, null);
            foreach (DataRow dr in dt.Rows)
            {
                lvRecord.Items.Add(new ListViewItem(new string[] { dr["small_ticket_no"].ToString(), dr["Desk_no"].ToString(),
                    dr["start_time"].ToString(), dr["end_time"].ToString(), dr["real_cash"].ToString(), dr["emp_name"].ToString() }));
            }
            if (lvRecord.Items.Count >= n)
            {
                lvRecord.Items[n - 1].Selected = true;
                showRecord(lvRecord.Items[n - 1].Text);
            }
        }

        /// <summary>
        /// The receipt kept at checkout: its lines joined with ';'.
        /// </summary>
        private void showRecord(string ticketNo)
        {
            string sql = "select checkout_record from t_checkout_record where small_ticket_no=? and symbol=?";
            txtRecord.Lines = DBO.getInstance().GetExcuteScalar(sql, ticketNo, GlobalControl.symbol).Split(';');
        }

        private void lvRecord_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvRecord.SelectedItems.Count > 0)
                showRecord(lvRecord.SelectedItems[0].Text);
        }
    }
}
