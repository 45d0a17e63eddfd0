/*
 * Declares the mapping contract for IndexEntityBusiness onto another IndexEntityBusiness, for one
 * item or a list. Both methods are left abstract for derived mappers to supply.
 */
using System.Collections.Generic;
using EntityCache.Business;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Indexes
{
    public abstract class IxBaseMapper : IItemMapper<IndexEntityBusiness,IndexEntityBusiness>
    {
        public abstract IndexEntityBusiness Map(IndexEntityBusiness source, IndexEntityBusiness destination = null);
        public abstract List<IndexEntityBusiness> MapList(IEnumerable<IndexEntityBusiness> source, List<IndexEntityBusiness> destination = null);
    }
}
