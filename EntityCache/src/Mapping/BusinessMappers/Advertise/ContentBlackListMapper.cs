/*
 * Builds a fresh ContentBlackListBusiness from the Guid, Modified, Words and Is_Checked of a
 * source, or returns null for a null source. MapList sends sequences through
 * MapperUtilities.MapList with the shared Instance.
 */
using EntityCache.Business.Advertise;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class ContentBlackListMapper : IItemMapper<ContentBlackListBusiness, ContentBlackListBusiness>
    {
        public static ContentBlackListMapper Instance { get; private set; } = new ContentBlackListMapper();

        public ContentBlackListBusiness Map
        (
            ContentBlackListBusiness source,
            ContentBlackListBusiness destination = null
        )
        {
            // Unlike the other mappers in this folder, this Map has no try/catch, so an exception
            // from any member reaches the caller.
            if (source == null)
                return null;

            // The destination argument is never read, so each call returns a new object and any
            // instance passed in stays as it was.
            return new ContentBlackListBusiness()
            {
                Guid = source.Guid,
                Modified = source.Modified,

                Words = source.Words,
                Is_Checked = source.Is_Checked
            };
        }

        public List<ContentBlackListBusiness> MapList
        (
            IEnumerable<ContentBlackListBusiness> source,
            List<ContentBlackListBusiness> destination = null
        )
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
