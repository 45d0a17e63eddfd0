/*
 * Turns IndexEntityBusiness items into IxProductT4Field objects by copying EntityGuid and WordId,
 * singly or as a list. It also copies IndexEntityBusiness onto IndexEntityBusiness through the
 * IxBaseMapper override. Null in, null out. A supplied destination is filled in place and
 * returned. Exceptions from the typed Map go to WebErrorLog instead of the caller.
 */
using EntityCache.Business;
using EntityCache.Entities.Indexes;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Indexes
{
    public class IxProductT4FieldsMapper : IxBaseMapper, IItemMapper<IndexEntityBusiness, IxProductT4Field>
    {
        /// <summary>
        /// This is the shared mapper, initialized once and not reassigned here.
        /// </summary>
        public static IxProductT4FieldsMapper Instance { get; private set; } = new IxProductT4FieldsMapper();

        public IxProductT4Field Map(IndexEntityBusiness source, IxProductT4Field destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // The caller's destination is reused when given, and any of its other properties
                // stay untouched.
                destination = destination ?? new IxProductT4Field();
                destination.EntityGuid = source.EntityGuid;
                destination.WordId = source.WordId;
            }
            catch (Exception ex)
            {
                // Not rethrown. A destination may come back with EntityGuid copied but WordId not.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return destination;
            }

            return destination;
        }

        public List<IxProductT4Field> MapList(
            IEnumerable<IndexEntityBusiness> source,
            List<IxProductT4Field> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// No try/catch here, so a failing copy throws to the caller.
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
