/*
 * Puts the product description index behind the IxCacheRepository cache, passing the database
 * repository and the cache lifetime in seconds to the base.
 */
using EntityCache.Cache;
using EntityCache.Core.Repository.Indexes;
using EntityCache.Persistence.Repository.Indexes;
using PacketParser.Entities;

namespace EntityCache.Persistence.Repository.Indexes
{
    public class IxProductDescFieldCacheRepository
             : IxCacheRepository
             , IIxProductDescFieldRepository
    {
        public IxProductDescFieldCacheRepository(IIxProductDescFieldRepository dbRepository, int CachingTimeSeconds) : base(dbRepository, CachingTimeSeconds)
        {

        }
    }
}
