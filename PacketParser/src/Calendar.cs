using System;
using System.Globalization;

namespace PacketParser
{
    /// <summary>
    /// Conversions between Gregorian (Miladi) dates and Persian (Shamsi) dates written as
    /// "yyyy/MM/dd".
    /// </summary>
    public static class Calendar
    {
        private static readonly PersianCalendar _persian = new PersianCalendar();

        public static string MiladiToShamsi(this DateTime date)
        {
            return $"{_persian.GetYear(date):0000}/{_persian.GetMonth(date):00}/{_persian.GetDayOfMonth(date):00}";
        }

        /// <summary>
        /// The date as shown to the user (Persian calendar); no date gives "".
        /// </summary>
        public static string MiladiToCalture(this DateTime date)
        {
            return MiladiToShamsi(date);
        }

        public static string MiladiToCalture(this DateTime? date)
        {
            return date.HasValue ? MiladiToShamsi(date.Value) : "";
        }

        /// <summary>
        /// "1402/1/5" or "1402/01/05" (Persian or Latin digits) to the Gregorian date at midnight.
        /// </summary>
        public static DateTime ShamsiToMiladi(string shamsi)
        {
            var parts = Text.FixString(shamsi).Trim().Split('/', '-');
            return _persian.ToDateTime(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), 0, 0, 0, 0);
        }

        public static int EndDayOfMonth(int year, int month)
        {
            return _persian.GetDaysInMonth(year, month);
        }

        public static DateTime StartDayOfPersianMonth()
        {
            var now = DateTime.Now;
            return _persian.ToDateTime(_persian.GetYear(now), _persian.GetMonth(now), 1, 0, 0, 0, 0);
        }

        /// <summary>
        /// 125 gives "02:05".
        /// </summary>
        public static string Minutes2TimeFormat(int minutes)
        {
            return $"{minutes / 60:00}:{minutes % 60:00}";
        }
    }
}
