using System;
using System.Runtime.InteropServices;

namespace BelbeTix.Controls
{
    /// <summary>
    /// Keeps the system clock locked (Main.ini [systime] systimeReadonly = "1"): after a manual
    /// change FrmMain calls this with the last time it saw, and the clock is put back to it.
    /// Windows only (WM_TIMECHANGE never comes under Mono).
    /// </summary>
    public class ClsTimeMonitor
    {
        [DllImport("kernel32.dll")]
        private static extern bool SetLocalTime(ref SystemTime time);

        public static void SysTimeMonitor(DateTime lastKnownTime)
        {
            SystemTime st = new SystemTime();
            st.wYear = (ushort)lastKnownTime.Year;
            st.wMonth = (ushort)lastKnownTime.Month;
            st.wDayOfWeek = (ushort)lastKnownTime.DayOfWeek;
            st.wDay = (ushort)lastKnownTime.Day;
            st.wHour = (ushort)lastKnownTime.Hour;
            st.wMinute = (ushort)lastKnownTime.Minute;
            st.wSecond = (ushort)lastKnownTime.Second;
            st.wMiliseconds = (ushort)lastKnownTime.Millisecond;
            SetLocalTime(ref st);
        }
    }
}
