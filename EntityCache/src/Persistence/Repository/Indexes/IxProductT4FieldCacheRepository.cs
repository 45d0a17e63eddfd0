/*
 * Puts the product T4 index behind the IxCacheRepository cache, passing the database repository
 * and the cache lifetime in seconds to the base.
 */
using EntityCache.Cache;
using EntityCache.Core.Repository.Indexes;
using EntityCache.Persistence.Repository.Indexes;
using PacketParser.Entities;

namespace EntityCache.Persistence.Repository.Indexes
{
    public class IxProductT4FieldCacheRepository
             : IxCacheRepository
             , IIxProductT4FieldRepository
    {
        public IxProductT4FieldCacheRepository(IIxProductT4FieldRepository dbRepository, int CachingTimeSeconds) : base(dbRepository, CachingTimeSeconds)
        {
        }
    }
}
