/*
 * Lets the user pick a period for the finance report, either by typing it in or through presets
 * for today, this month, last month and this year. Load reads the configured business-day start
 * time into appStartTime, and every preset period begins at that time of day. Each path ends in
 * setTimeSpan, which passes the two times to FrmFinanceReport and closes the window with OK.
 */
using System;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 选择统计时间段: picks the period of the finance report and hands it to FrmFinanceReport.
    /// </summary>
    public partial class FrmTimeSpan : FrmBase
    {
        private static FrmTimeSpan _this = null;
        /// <summary>
        /// The configured start of the business day; the time of day of every preset period.
        /// </summary>
        private string appStartTime = "";

        public FrmTimeSpan()
        {
            InitializeComponent();
        }

        public static FrmTimeSpan getInstance()
        {
            if (_this == null) _this = new FrmTimeSpan();
            return _this;
        }

        private void FrmTimeSpan_Load(object sender, EventArgs e)
        {
            // The start time is read per site (GlobalControl.symbol) and is appended as text to a
            // date when the periods are built.
            appStartTime = DBO.getInstance().GetExcuteScalar("SELECT param_value FROM t_param_setting WHERE param_name='App_start_time' and symbol=?", GlobalControl.symbol);
            DateTime st;
            // If the stored value does not parse, midnight is used, and appStartTime is reset so
            // the presets' DateTime.Parse calls still succeed.
            if (!DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " " + appStartTime, out st))
            {
                appStartTime = "00:00:00";
                st = DateTime.Today;
            }
            // Default: the business day that began today.
            if (st > DateTime.Now) st = st.AddDays(-1);
            // Example: with a start time of 08:00 and the time now 03:00 on the 10th, st is 08:00
            // on the 9th and the end is 08:00 on the 10th.
            dtpStartDate.Value = st;
            dtpStartTime.Value = st;
            dtpEndDate.Value = st.AddDays(1);
            dtpEndTime.Value = st.AddDays(1);
        }

        private void FrmTimeSpan_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // The date comes from one picker and the time of day from the other.
            DateTime aTime = dtpStartDate.Value.Date + dtpStartTime.Value.TimeOfDay;
            DateTime bTime = dtpEndDate.Value.Date + dtpEndTime.Value.TimeOfDay;
            // An end equal to the start is rejected as well.
            if (bTime <= aTime)
            {
                new FrmDialog("警告", "结束时间不应该小于开始时间", "1").ShowDialog();
                return;
            }
            setTimeSpan(aTime, bTime);
        }

        private void btnToday_Click(object sender, EventArgs e)
        {
            DateTime aTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd") + " " + appStartTime);
            setTimeSpan(aTime, aTime.AddDays(1));
        }

        private void btnThisMonth_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // AddDays(1 - Day) moves to the 1st of the month, so on the 17th it adds -16 days; the
            // period runs to the same time on the 1st of the next month.
            DateTime aTime = DateTime.Parse(now.AddDays(1 - now.Day).ToString("yyyy-MM-dd") + " " + appStartTime);
            setTimeSpan(aTime, aTime.AddMonths(1));
        }

        private void btnLastMonth_Click(object sender, EventArgs e)
        {
            // Stepping back a month first keeps the date valid: March 31 becomes the last day of
            // February, which then moves to February 1.
            DateTime dateLm = DateTime.Now.AddMonths(-1);
            dateLm = dateLm.AddDays(1 - dateLm.Day);
            DateTime aTime = DateTime.Parse(dateLm.ToString("yyyy-MM-dd") + " " + appStartTime);
            setTimeSpan(aTime, aTime.AddMonths(1));
        }

        private void btnThisYear_Click(object sender, EventArgs e)
        {
            DateTime aTime = DateTime.Parse(new DateTime(DateTime.Now.Year, 1, 1).ToString("yyyy-MM-dd") + " " + appStartTime);
            setTimeSpan(aTime, aTime.AddYears(1));
        }

        /// <summary>
        /// Hands the period to the report window and closes.
        /// </summary>
        private void setTimeSpan(DateTime aTime, DateTime bTime)
        {
            // The report window is given the period before this window closes.
            FrmFinanceReport.getInstance().initSearchTime(aTime, bTime);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
