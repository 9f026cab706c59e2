/*
 * Lists the open play rows of one desk and adds games to them. initData must run first: it stores
 * the desk and ticket, then calls bindData. Each add button writes through GlobalControl and then
 * reruns bindData, so the counts and total are read back from the database. Closing clears the
 * cached instance, so getInstance builds a fresh one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 轮台统计: the game counts of a per-game desk, or of each AA player on it, with a game added
    /// to the selected row or, at the end of a round, to every row.
    /// </summary>
    public partial class FrmRoundStatistic : FrmBase
    {
        private static FrmRoundStatistic _this = null;
        private string deskNo = "";
        private string ticketNo = "";

        public FrmRoundStatistic()
        {
            InitializeComponent();
        }

        public static FrmRoundStatistic getInstance()
        {
            if (_this == null)
                _this = new FrmRoundStatistic();
            return _this;
        }

        public void initData(string deskNo, string ticketNo)
        {
            this.deskNo = deskNo;
            this.ticketNo = ticketNo;
            bindData();
        }

        private void bindData()
        {
            lvRound.Items.Clear();
            // Only rows still open (end_time null) of play types '1' and '3' on this desk and
            // symbol are listed, one per AA player or one for the whole desk.
            string sql = "select small_ticket_no,aa_no,game_count from t_play where desk_no=? and end_time is null and play_type in ('1','3') and symbol=? order by aa_no";
            int total = 0;
            foreach (DataRow dr in DBO.getInstance().GetReturnDataTable(sql, deskNo, GlobalControl.symbol).Rows)
            {
                string aaNo = dr["aa_no"].ToString();
                // A row with no aa_no stands for the desk itself and shows the bare desk number;
                // on desk 5, aa_no 2 shows as 5-2.
                ListViewItem li = lvRound.Items.Add(aaNo == "" ? deskNo : deskNo + "-" + aaNo);
                li.SubItems.Add(dr["game_count"].ToString());
                li.Tag = dr["small_ticket_no"].ToString();
                // Preselects the row of the ticket given to initData, so 加局 acts on it without a
                // click; every rebind restores this selection.
                li.Selected = li.Tag.ToString() == ticketNo;
                int count;
                // A null or non-numeric game_count still shows as text but adds nothing to the
                // total.
                if (int.TryParse(dr["game_count"].ToString(), out count))
                    total += count;
            }
            lblTotal.Text = "合计: " + total + "局";
        }

        private void addGame(ListViewItem li)
        {
            GlobalControl.getInstance().addGameCount(li.Tag.ToString(), deskNo);
            // Any checkout window already open for that ticket is refreshed to show the new count.
            GlobalControl.getInstance().refreshOpenedCheckoutWindowByTicketNo(li.Tag.ToString());
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // With nothing selected no game is added, and the list is only reloaded.
            foreach (ListViewItem li in lvRound.SelectedItems)
                addGame(li);
            bindData();
        }

        private void btnAddAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem li in lvRound.Items)
                addGame(li);
            bindData();
        }

        private void FrmRoundStatistic_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
