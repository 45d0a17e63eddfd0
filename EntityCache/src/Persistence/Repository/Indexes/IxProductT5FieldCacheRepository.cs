/*
 * Puts the product T5 index behind the IxCacheRepository cache, passing the database repository
 * and the cache lifetime in seconds to the base.
 */
using EntityCache.Cache;
using EntityCache.Core.Repository.Indexes;
using EntityCache.Persistence.Repository.Indexes;
using PacketParser.Entities;

namespace EntityCache.Persistence.Repository.Indexes
{
    public class IxProductT5FieldCacheRepository
             : IxCacheRepository
             , IIxProductT5FieldRepository
    {
        public IxProductT5FieldCacheRepository(IIxProductT5FieldRepository dbRepository, int CachingTimeSeconds) : base(dbRepository, CachingTimeSeconds)
        {
        }
    }
}
