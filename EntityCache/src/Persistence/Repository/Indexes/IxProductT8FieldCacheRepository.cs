/*
 * Puts the forwarding IxCacheRepository in front of a repository for the IxProductT8Field index,
 * keeping that repository's interface type.
 */
using EntityCache.Core.Repository.Indexes;
using EntityCache.Cache;

namespace EntityCache.Persistence.Repository.Indexes
{
    public class IxProductT8FieldCacheRepository : IxCacheRepository, IIxProductT8FieldRepository
    {
        public IxProductT8FieldCacheRepository(IIxProductT8FieldRepository dbRepository, int CachingTimeSeconds) : base(dbRepository, CachingTimeSeconds) { }
    }

}
