/*
 * Static helpers that convert between counts of seconds or minutes and clock-style strings.
 * Several of them catch parse or format errors, log them through WebErrorLog and return an empty
 * string or 0 instead of throwing.
 */
using PacketParser.Entities;
using System;
using System.Runtime.CompilerServices;

namespace PacketParser
{
  public  class Time
    { 
        /// <summary>
        /// The cast truncates toward zero before delegating, so 90.9 seconds is formatted as 90.
        /// </summary>
        public static string IntToTime(double second, string format = "mm:ss")
        {
            return IntToTime((int)second, format);
        }
        public static string IntToTime(int second, string format = "mm:ss")
        {
            try
            {
                // Seconds are added to midnight, so with "mm:ss" both 125 and 3725 give "02:05",
                // because the hour is not in the format.
                DateTime x = new DateTime(1900, 1, 1);
                x = x.AddSeconds(second);
                return x.ToString(format);
            }
            catch (Exception c)
            {
                WebErrorLog.ErrorLogInstance.StartLog(c, string.Format("second:{0}//format:{1}", second, format));
                return "";
            }
        }
        public static int Diff(string d1, string d2)
        {
            try
            {
                if (string.IsNullOrEmpty(d1))
                    d1 = "00:00";
                if (string.IsNullOrEmpty(d2))
                    d2 = "00:00";
                // Parsed with the current culture. An unparsable string is logged and yields 0,
                // and a d2 earlier than d1 gives a negative result.
                DateTime x1 = Convert.ToDateTime(d1);
                TimeSpan diff = Convert.ToDateTime(d2) - x1;
                // The whole span is returned in minutes, so "10:00" to "11:30" gives 90.
                return (int)diff.TotalMinutes;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }
        public static int Hour(int minutes)
        {
            try
            {
                // Integer division truncates toward zero, so 135 gives 2 and -75 gives -1.
                return minutes / 60;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;

            }
        }
        public static int Min(int minutes)
        {
            try
            {
                // The remainder keeps the dividend's sign, so 135 gives 15 and -75 gives -15.
                return minutes % 60;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;


            }
        }
        public static int IntToTime(string min)
        {
            try
            {
                if (string.IsNullOrEmpty(min.Trim()))
                    return 0;
                int hour = 0;
                int minute = 0;
                // "2:30" becomes 150. With no colon the whole string counts as hours, so "3"
                // becomes 180. A null input or a second colon is logged and gives 0.
                int i = min.IndexOf(":", System.StringComparison.Ordinal);
                if (i > -1)
                {
                    hour = int.Parse(min.Substring(0, i));
                    minute = int.Parse(min.Substring(i + 1));
                }
                else
                    hour = int.Parse(min);
                return (hour * 60 + minute);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;

            }
        }

        /// <summary>
        /// A call with one int, such as IntToTime(5), binds here rather than to the seconds
        /// overload, because this overload needs no optional argument.
        /// </summary>
        public static string IntToTime(int min)
        {
            if (min < 0)
            {
                min = min * -1;
            }


            if (min == 0)
                return "";
            // Splits the value into its quotient and remainder by 60 and pads each to two digits:
            // 135 or -135 gives "02:15", and 6000 gives "100:00". A quotient beyond short range
            // makes short.Parse throw, and nothing here catches it.
            short second = short.Parse((min % 60).ToString());
            short min1 = short.Parse(((min - second) / 60).ToString());
            string a;
            if (min1 < 10)
                a = "0" + min1;
            else
                a = min1.ToString();

            if (second < 10)
            {
                a = a + ":0" + second;
            }
            else
            {
                a = a + ":" + second;
            }


            return a;
        }
    }
}
