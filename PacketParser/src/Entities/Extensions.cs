using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PacketParser.Entities
{
    /// <summary>
    /// Reports a failed result to the error log, as the sync handlers do when a save fails.
    /// </summary>
    public static class ReturnedSaveFuncInfoExtensions
    {
        public static void SendError(this ReturnedSaveFuncInfo ret)
        {
            if (ret?.HasError == true)
                WebErrorLog.ErrorLogInstance.StartLog(ret.ErrorMessage);
        }

        /// <summary>
        /// Folds every result of a set of parallel calls into ret.
        /// </summary>
        public static ReturnedSaveFuncInfo AddReturnedValue(this ReturnedSaveFuncInfo ret, ReturnedSaveFuncInfo[] items)
        {
            foreach (var item in items ?? new ReturnedSaveFuncInfo[0])
                ret.AddReturnedValue(item);
            return ret;
        }
    }

    /// <summary>
    /// Text and date helpers the cache's entities and repositories call on strings and dates.
    /// </summary>
    public static class TextExtensions
    {
        public static string Formatted(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        public static int? TryToIntNull(this string s)
        {
            return int.TryParse(s, out var i) ? i : (int?)null;
        }

        /// <summary>
        /// Keeps only the characters found in allowed.
        /// </summary>
        public static string RemoveCharactersForLinkSearch(this string s, string allowed)
        {
            return new string((s ?? "").Where(c => allowed.IndexOf(c) >= 0).ToArray());
        }

        /// <summary>
        /// A byte count as B, KB, MB or GB with up to two decimals.
        /// </summary>
        public static string FormatFileSize(this long bytes)
        {
            string[] units = { "B", "KB", "MB", "GB" };
            double size = bytes;
            var unit = 0;
            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return $"{size:0.##} {units[unit]}";
        }

        public static string ToPersianDate(this DateTime date)
        {
            return Calendar.MiladiToShamsi(date);
        }

        public static string ToPersianDateTime(this DateTime date)
        {
            return $"{Calendar.MiladiToShamsi(date)} {date:HH:mm:ss}";
        }
    }
}

namespace PacketParser
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Writes the exception to the error log.
        /// </summary>
        public static void AddErrorLog(this Exception ex)
        {
            PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
        }
    }
}

namespace PacketParser.Mapping
{
    /// <summary>
    /// MapperUtilities.MapList in the form called on the source list.
    /// </summary>
    public static class MapListExtensions
    {
        public static List<TDestination> MapList<TSource, TDestination>(this IEnumerable<TSource> source, IItemMapper<TSource, TDestination> mapper, List<TDestination> destination = null)
            where TSource : class where TDestination : class, new()
        {
            return MapperUtilities.MapList(source, mapper, destination);
        }
    }
}
