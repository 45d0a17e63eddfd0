/*
 * Wraps an IAbadDetRepository behind MasterCacheRepository. The same repository and CachingTime go
 * to the base constructor, and this class also keeps its own reference to the repository. GetAsync
 * sends each ShapeInfo lookup straight to that database repository without any caching of its own.
 * Dispose drops the reference before running base disposal.
 */
using EntityCache.Business.OrderDepot;
using EntityCache.Core.Repository;
using PacketParser.Caching;
using PacketParser.Entities;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class AbadDetCacheRepository : MasterCacheRepository<AbadDetBusiness>, IAbadDetRepository
    {
        IAbadDetRepository dbRepository;

        public AbadDetCacheRepository(IAbadDetRepository dbRepository, Int32 CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            this.dbRepository = dbRepository;
        }

        public new bool IsDisposed { get; private set; }

        /// <summary>
        /// An exception from base.Dispose is logged through WebErrorLog and not rethrown to the
        /// caller.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                dbRepository = null;
                base.Dispose();
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
        }

        /// <summary>
        /// Every call reaches the database repository, so the result reflects the store rather than
        /// any cached copy.
        /// </summary>
        public Task<AbadDetBusiness> GetAsync(ShapeInfo type)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAsync(type);
        }
    }
}
