using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;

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
