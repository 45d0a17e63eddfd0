using System;
using System.Runtime.CompilerServices;
using PacketParser;
using PacketParser.Entities;

namespace IXRIVAN
{
    /// <summary>
    /// Small extension methods the screens use.
    /// </summary>
    static class Extensions
    {
        static readonly string[] PersianDayNames = { "یکشنبه", "دوشنبه", "سه شنبه", "چهارشنبه", "پنجشنبه", "جمعه", "شنبه" };

        /// <summary>
        /// Logs an exception caught by a screen, with the place it was caught.
        /// </summary>
        public static void CatchLog(this Exception ex, string description = "", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            WebErrorLog.ErrorLogInstance.StartLog(ex, description, memberName, sourceFilePath, sourceLineNumber);
        }

        /// <summary>
        /// The weekday name of a Persian date written as yyyy/MM/dd, e.g. "1403/01/01" gives
        /// "چهارشنبه".
        /// </summary>
        public static string PersianDayName(this string dateSh)
        {
            return PersianDayNames[(int)Calendar.ShamsiToMiladi(dateSh).DayOfWeek];
        }

        /// <summary>
        /// A copy of the bitmap turned clockwise by the given degrees.
        /// </summary>
        public static Android.Graphics.Bitmap RotateBimap(this Android.Graphics.Bitmap source, float degrees)
        {
            var matrix = new Android.Graphics.Matrix();
            matrix.PostRotate(degrees);
            return Android.Graphics.Bitmap.CreateBitmap(source, 0, 0, source.Width, source.Height, matrix, true);
        }

        public static T CastTo<T>(this object value)
        {
            return (T)value;
        }
    }
}
