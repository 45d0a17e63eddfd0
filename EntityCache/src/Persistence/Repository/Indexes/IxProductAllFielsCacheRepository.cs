/*
 * Caches the product all-fields index by passing its database repository and the cache lifetime in
 * seconds to IxCacheRepository, which does all of the work.
 */
using EntityCache.Business;
using EntityCache.Cache;
using EntityCache.Core.Repository.Indexes;
using EntityCache.Entities;
using EntityCache.Persistence.Repository.Indexes;
using PacketParser.Entities;

namespace EntityCache.Persistence.Repository.Indexes
{
    public class IxProductAllFielsCacheRepository
            : IxCacheRepository
             , IIxProductAllFieldsRepository
    {
        public IxProductAllFielsCacheRepository(IIxProductAllFieldsRepository dbRepository, int CachingTimeSeconds) : base(dbRepository, CachingTimeSeconds)
        {

        }
    }
}
