/*
 * Sequential layout of eight 16-bit date and time fields, ordered for passing to native code, so
 * their order and types must not change.
 */
using System.Runtime.InteropServices;

namespace BelbeTix.Controls
{  
    [StructLayout(LayoutKind.Sequential
    , CharSet = CharSet.Unicode
    , Pack = 8)]
    public struct SystemTime
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMiliseconds;
    }
}
