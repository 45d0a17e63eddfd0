/*
 * Copies one NaghzBusiness onto another, field by field, and has a list form that hands sequences
 * and this mapper to MapperUtilities.MapList.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class NaghzMapper : IItemMapper<NaghzBusiness, NaghzBusiness>
    {
        public static NaghzMapper Instance { get; private set; } = new NaghzMapper();

        /// <summary>
        /// Returns null for a null source. Otherwise it copies Guid, Modified, Message, Count and
        /// Status into the passed object, or a new one, and returns it. An exception is logged and
        /// the destination is still returned, possibly partly filled.
        /// </summary>
        public NaghzBusiness Map(NaghzBusiness source, NaghzBusiness destination = null)
        {
            try
            {
                if (source is null)
                {
                    destination = null;
                    return destination;
                }
                if (destination is null)
                {
                    destination = new NaghzBusiness();
                }
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Message = source.Message;
                
                destination.Count = source.Count;
                
                destination.Status = source.Status;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// This class has only one mapping, so destination may be omitted here without ambiguity.
        /// </summary>
        public List<NaghzBusiness> MapList(IEnumerable<NaghzBusiness> source, List<NaghzBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
