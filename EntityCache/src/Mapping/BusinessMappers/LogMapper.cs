/*
 * Converts log entries between LogBusiness and WebLog in both directions, and duplicates one
 * LogBusiness into another. Each of the three Map overloads copies DateM, Message,
 * UserDescription, LogPart, Guid and Modified. It reuses the destination object when one is given
 * and creates one otherwise. The MapList overloads pass a sequence and an optional target list to
 * MapperUtilities.MapList, together with this mapper. The stateless shared Instance lets callers
 * use one object for every direction.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers
{
    public class LogMapper :
        IItemMapper<LogBusiness, WebLog> ,
        IItemMapper<LogBusiness, LogBusiness> ,
        IItemMapper<WebLog, LogBusiness>
    {
        public static LogMapper Instance { get; private set; } = new LogMapper();
        /// <summary>
        /// Returns null for a null source, whatever destination was passed. Errors are logged via
        /// WebErrorLog and not rethrown. A failure part-way through leaves the earlier properties
        /// copied and the later ones as they were: for example, Message could be set while Guid and
        /// Modified are not.
        /// </summary>
        public WebLog Map(LogBusiness source, WebLog destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }

                destination = destination ?? new WebLog();
                destination.DateM = source.DateM;
                destination.Message = source.Message;
                destination.UserDescription = source.UserDescription;
                destination.LogPart = source.LogPart;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<WebLog> MapList(IEnumerable<LogBusiness> source, List<WebLog> destination = null)
        {
            return MapperUtilities.MapList(source: source, mapper: this, destination: destination);
        }

        /// <summary>
        /// Passing no destination produces a new copy, and passing one overwrites it in place.
        /// Properties are assigned directly, so any property of reference type ends up shared by
        /// source and destination rather than duplicated.
        /// </summary>
        public LogBusiness Map(LogBusiness source, LogBusiness destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }

                destination = destination ?? new LogBusiness();
                destination.DateM = source.DateM;
                destination.Message = source.Message;
                destination.UserDescription = source.UserDescription;
                destination.LogPart = source.LogPart;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<LogBusiness> MapList(IEnumerable<LogBusiness> source, List<LogBusiness> destination = null)
        {
            return MapperUtilities.MapList(source: source, mapper: this, destination: destination);
        }
        /// <summary>
        /// Uses the same null handling and swallowed-exception behaviour as the WebLog-producing
        /// overload, with the six properties in the same order.
        /// </summary>
        public LogBusiness Map(WebLog source, LogBusiness destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }

                destination = destination ?? new LogBusiness();
                destination.DateM = source.DateM;
                destination.Message = source.Message;
                destination.UserDescription = source.UserDescription;
                destination.LogPart = source.LogPart;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// The destination list is optional. What happens to the existing contents of a passed list
        /// is decided inside MapperUtilities.MapList.
        /// </summary>
        public List<LogBusiness> MapList(IEnumerable<WebLog> source, List<LogBusiness> destination = null)
        {
            return MapperUtilities.MapList(source: source, mapper: this, destination: destination);
        }
    }
}
