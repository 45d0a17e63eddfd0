/*
 * Converts query records between ExecuteQueryBusiness and WebExecuteQuery and copies one
 * ExecuteQueryBusiness into another, each direction assigning only the Query property. As in the
 * other mappers, a null source returns null and a supplied destination is reused in place.
 * Exceptions are logged through WebErrorLog.ErrorLogInstance and swallowed, and the MapList
 * overloads pass sequences to MapperUtilities.MapList with the shared Instance, which has no
 * fields.
 */
using EntityCache.Business;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers
{
    public class ExecuteQueryMapper : IItemMapper<ExecuteQueryBusiness, WebExecuteQuery>, IItemMapper<ExecuteQueryBusiness, ExecuteQueryBusiness>, IItemMapper<WebExecuteQuery, ExecuteQueryBusiness>
    {
        /// <summary>
        /// Shared instance created when the type is initialised; the private setter keeps it fixed.
        /// </summary>
        public static ExecuteQueryMapper Instance { get; private set; } = new ExecuteQueryMapper();

        /// <summary>
        /// Business-to-web copy of Query alone. Any other properties a WebExecuteQuery has are left
        /// as they were, or at their defaults for a new object.
        /// </summary>
        public WebExecuteQuery Map(ExecuteQueryBusiness source, WebExecuteQuery destination = null)
        {
            try
            {
                // A null source returns null and leaves a supplied destination untouched.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new WebExecuteQuery();
                destination.Query = source.Query;
            }
            catch (Exception ex)
            {
                // handle exception
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            // After a logged exception the destination is still returned, possibly without Query
            // set.
            return destination;
        }

        /// <summary>
        /// List form of the business-to-web copy, passing this instance to MapperUtilities.MapList.
        /// </summary>
        public List<WebExecuteQuery> MapList(IEnumerable<ExecuteQueryBusiness> source, List<WebExecuteQuery> destination = null) => 
            MapperUtilities.MapList<ExecuteQueryBusiness, WebExecuteQuery>(source, this, destination);

        /// <summary>
        /// With no destination this yields a new ExecuteQueryBusiness carrying the same Query; a
        /// supplied one has only Query overwritten.
        /// </summary>
        public ExecuteQueryBusiness Map(ExecuteQueryBusiness source, ExecuteQueryBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new ExecuteQueryBusiness();
                destination.Query = source.Query;
            }
            catch (Exception ex)
            {
                // handle exception
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        public List<ExecuteQueryBusiness> MapList(IEnumerable<ExecuteQueryBusiness> source, List<ExecuteQueryBusiness> destination = null) => 
            MapperUtilities.MapList<ExecuteQueryBusiness, ExecuteQueryBusiness>(source, this, destination);

        /// <summary>
        /// Web-to-business copy, again of Query alone.
        /// </summary>
        public ExecuteQueryBusiness Map(WebExecuteQuery source, ExecuteQueryBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new ExecuteQueryBusiness();
                destination.Query = source.Query;
            }
            catch (Exception ex)
            {
                // handle exception
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// List form of the web-to-business copy via MapperUtilities.MapList with this mapper.
        /// </summary>
        public List<ExecuteQueryBusiness> MapList(IEnumerable<WebExecuteQuery> source, List<ExecuteQueryBusiness> destination = null) => 
            MapperUtilities.MapList<WebExecuteQuery, ExecuteQueryBusiness>(source, this, destination);
    }
}
