/*
 * Puts the product T1 index behind the IxCacheRepository cache, passing the database repository
 * and the cache lifetime in seconds to the base.
 */
using EntityCache.Cache;
using EntityCache.Core.Repository.Indexes;
using EntityCache.Persistence.Repository.Indexes;
using PacketParser.Entities;

namespace EntityCache.Persistence.Repository.Indexes
{
    public class IxProductT1FieldCacheRepository
             : IxCacheRepository
             , IIxProductT1FieldRepository
    {
        public IxProductT1FieldCacheRepository(IIxProductT1FieldRepository dbRepository, int CachingTimeSeconds) : base(dbRepository, CachingTimeSeconds)
        {
        }
    }
}
