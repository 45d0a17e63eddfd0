/*
 * Puts the product T2 index behind the IxCacheRepository cache, passing the database repository
 * and the cache lifetime in seconds to the base.
 */
using EntityCache.Cache;
using EntityCache.Core.Repository.Indexes;
using EntityCache.Persistence.Repository.Indexes;
using PacketParser.Entities;

namespace EntityCache.Persistence.Repository.Indexes
{
    public class IxProductT2FieldCacheRepository
             : IxCacheRepository
             , IIxProductT2FieldRepository
    {
        public IxProductT2FieldCacheRepository(IIxProductT2FieldRepository dbRepository, int CachingTimeSeconds) : base(dbRepository, CachingTimeSeconds)
        {
        }
    }
}
