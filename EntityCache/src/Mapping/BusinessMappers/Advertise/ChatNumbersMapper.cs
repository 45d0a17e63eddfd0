/*
 * Copies a ChatNumberBusiness member by member into a target supplied by the caller or created
 * here, and returns null when the source is null. The single static Instance is the mapper handed
 * to MapperUtilities.MapList when a sequence is mapped.
 */
using EntityCache.Business.Advertise;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class ChatNumbersMapper : IItemMapper<ChatNumberBusiness, ChatNumberBusiness>
    {
        public static ChatNumbersMapper Instance { get; private set; } = new ChatNumbersMapper();

        public ChatNumberBusiness Map
        (
            ChatNumberBusiness source,
            ChatNumberBusiness destination = null
        )
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // When a destination is given, it is updated in place and the same reference is
                // returned, so the caller's object and the result are one object.
                destination = destination ?? new ChatNumberBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                destination.Number = source.Number;
                destination.DateM = source.DateM;
                destination.City = source.City;
                destination.Category = source.Category;
                destination.IsUsed = source.IsUsed;

            }
            catch (Exception exp)
            {
                // Exceptions go to the error log, and the method still returns the destination in
                // whatever state it has reached.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        public List<ChatNumberBusiness> MapList
        (
            IEnumerable<ChatNumberBusiness> source,
            List<ChatNumberBusiness> destination = null
        )
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
