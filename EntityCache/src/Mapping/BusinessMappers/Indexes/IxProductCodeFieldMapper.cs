/*
 * Builds IxProductCodeField objects from IndexEntityBusiness items by copying EntityGuid and
 * WordId, one at a time or as a list. It also copies IndexEntityBusiness onto IndexEntityBusiness
 * through the IxBaseMapper override. Null in gives null out. A caller-supplied destination is
 * reused: its two fields are overwritten, and that same object comes back.
 */
using EntityCache.Business;
using EntityCache.Entities.Indexes;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Indexes
{
    public class IxProductCodeFieldMapper : IxBaseMapper, IItemMapper<IndexEntityBusiness, IxProductCodeField>
    {
        /// <summary>
        /// Single shared mapper built by the static initializer. The private setter keeps outside
        /// code from replacing it.
        /// </summary>
        public static IxProductCodeFieldMapper Instance { get; private set; } = new IxProductCodeFieldMapper();

        public IxProductCodeField Map(IndexEntityBusiness source, IxProductCodeField destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A new IxProductCodeField is created only when the caller passed none. Other
                // properties of a passed object stay as they were.
                destination = destination ?? new IxProductCodeField();
                destination.EntityGuid = source.EntityGuid;
                destination.WordId = source.WordId;
            }
            catch (Exception ex)
            {
                // Not rethrown. Whatever destination holds at this point is returned, possibly
                // with only EntityGuid set.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return destination;
            }

            return destination;
        }

        public List<IxProductCodeField> MapList(
            IEnumerable<IndexEntityBusiness> source,
            List<IxProductCodeField> destination = null)
        {
            // This instance is handed to MapperUtilities.MapList together with the optional list.
            return MapperUtilities.MapList(source, this, destination);
        }

        public override IndexEntityBusiness Map(IndexEntityBusiness source, IndexEntityBusiness destination = null)
        {
            if (source == null)
                return null;
            destination = destination ?? new IndexEntityBusiness();
            destination.EntityGuid = source.EntityGuid;
            destination.WordId = source.WordId;
            return destination;
        }

        public override List<IndexEntityBusiness> MapList(IEnumerable<IndexEntityBusiness> source, List<IndexEntityBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
