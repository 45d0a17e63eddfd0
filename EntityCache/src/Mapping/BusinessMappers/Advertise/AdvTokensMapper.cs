/*
 * Copies Guid, Modified, Number, Type and Token from one AdvTokensBusiness onto another, creating
 * the target when the caller passes none, and returns it. The shared Instance is what MapList
 * passes to MapperUtilities.MapList, so mapping a list uses the same per-item rules.
 */
using EntityCache.Business.Advertise;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class AdvTokensMapper : IItemMapper<AdvTokensBusiness, AdvTokensBusiness>
    {
        public static AdvTokensMapper Instance { get; private set; } = new AdvTokensMapper();

        public AdvTokensBusiness Map
        (
            AdvTokensBusiness source,
            AdvTokensBusiness destination = null
        )
        {
            try
            {
                if (source == null)
                {
                    // A null source yields null; a destination supplied by the caller is left
                    // untouched because only the parameter is reassigned.
                    destination = null;
                    return destination;
                }

                destination = destination ?? new AdvTokensBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                destination.Number = source.Number;
                destination.Type = source.Type;
                destination.Token = source.Token;

            }
            catch (Exception exp)
            {
                // Errors are logged rather than rethrown, so the caller gets the destination
                // filled up to the member that failed.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        public List<AdvTokensBusiness> MapList
        (
            IEnumerable<AdvTokensBusiness> source,
            List<AdvTokensBusiness> destination = null
        )
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
