/*
 * Holds one alert as six readonly fields that only the constructor sets, so an alert's text,
 * ticket, desk, method and time cannot change after it is made.
 */
using System;

namespace BelbeTix.Controls
{
    /// <summary>
    /// One desk alert of FrmMain's alert list.
    /// </summary>
    public class ClsAlertItem
    {
        public readonly string warningTxt;
        public readonly string ticketNo;
        public readonly string deskNo;
        public readonly string aaNo;
        public readonly string alertMethod;
        /// <summary>
        /// Keeps the DateTime exactly as passed; no kind or time zone is applied.
        /// </summary>
        public readonly DateTime dtAlertTime;

        public ClsAlertItem(string warningTxt, string ticketNo, string deskNo, string aaNo, string alertMethod, DateTime dtAlertTime)
        {
            this.warningTxt = warningTxt;
            this.ticketNo = ticketNo;
            this.deskNo = deskNo;
            this.aaNo = aaNo;
            this.alertMethod = alertMethod;
            this.dtAlertTime = dtAlertTime;
        }
    }
}
