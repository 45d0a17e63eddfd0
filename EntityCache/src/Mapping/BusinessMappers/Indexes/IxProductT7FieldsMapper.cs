/*
 * Builds IxProductT7Field objects from IndexEntityBusiness items by copying EntityGuid and WordId,
 * one by one or as a list. It also copies IndexEntityBusiness onto IndexEntityBusiness through the
 * IxBaseMapper override. A null source yields null. When a destination is passed, its two fields
 * are overwritten and that same object is returned. The typed Map hands exceptions to WebErrorLog
 * and does not rethrow them.
 */
using EntityCache.Business;
using EntityCache.Entities.Indexes;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Indexes
{
    public class IxProductT7FieldsMapper : IxBaseMapper, IItemMapper<IndexEntityBusiness, IxProductT7Field>
    {
        /// <summary>
        /// Shared instance created by the static initializer and not reassigned in this class.
        /// </summary>
        public static IxProductT7FieldsMapper Instance { get; private set; } = new IxProductT7FieldsMapper();

        public IxProductT7Field Map(IndexEntityBusiness source, IxProductT7Field destination = null)
        {
            try
            {
                // A null source returns null, ignoring any supplied destination, which stays
                // unchanged.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new IxProductT7Field();
                destination.EntityGuid = source.EntityGuid;
                destination.WordId = source.WordId;
            }
            catch (Exception ex)
            {
                // The returned destination may lack WordId if that copy threw.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return destination;
            }

            return destination;
        }

        public List<IxProductT7Field> MapList(
            IEnumerable<IndexEntityBusiness> source,
            List<IxProductT7Field> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This override has no exception handling, so failures propagate.
        /// </summary>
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
