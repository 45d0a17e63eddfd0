/*
 * Copies one full-text word business object into another of the same type, carrying over only Id
 * and Word, and offers a list form through the shared MapperUtilities helper. A static Instance is
 * provided for reuse.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities;
using EntityCache.Business.Indexes;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Indexes
{
    internal class FullTextWordMapper : IItemMapper<FullTextWordBusiness, FullTextWordBusiness>
    {
        #region Class PropertyContainer
        public static FullTextWordMapper Instance { get; private set; } = new FullTextWordMapper();
        #endregion
        #region Class Constructor
        #endregion
        #region Class Method
        /// <summary>
        /// A null source returns null and leaves any passed destination untouched. Otherwise the
        /// given destination is filled, or a new one if none was passed. An exception is logged and
        /// swallowed, and the possibly half-filled destination is returned.
        /// </summary>
        public FullTextWordBusiness Map(FullTextWordBusiness source, FullTextWordBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new FullTextWordBusiness();
                destination.Id = source.Id;
                destination.Word = source.Word;
            }
            catch (Exception e)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
            }
            return destination;
        }
        public List<FullTextWordBusiness> MapList(IEnumerable<FullTextWordBusiness> source, List<FullTextWordBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion
    }
}
