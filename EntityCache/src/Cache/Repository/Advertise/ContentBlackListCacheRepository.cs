/*
 * Puts a cache layer in front of the content blacklist database repository. The base
 * CacheRepository receives the database repository and the caching time, and the constructor adds
 * a Guid-keyed TimingCache built from the blacklist mapper and that same time. GetAllAsync skips
 * the cache: after a disposed check it forwards to the stored database repository. Dispose returns
 * early when already disposed and logs any exception instead of rethrowing it.
 */
using EntityCache.Business.Advertise;
using EntityCache.Core.Repository.Advertise;
using EntityCache.Mapping.BusinessMappers.Advertise;
using PacketParser.Entities;
using System;
using System.Threading.Tasks;
using PacketParser.Caching;
using PacketParser.Mapping;
using System.Collections.Generic;
using System.Threading;

namespace EntityCache.Cache.Repository.Advertise
{
    internal class ContentBlackListCacheRepository: CacheRepository<ContentBlackListBusiness>, IContentBlackListRepository
    {
        #region *Variables*
        /// <summary>
        /// The same reference is also passed to the base constructor; it is held here with the
        /// interface type so that GetAllAsync can be forwarded.
        /// </summary>
        private IContentBlackListRepository _dbRepository;

        public override IItemMapper<ContentBlackListBusiness, ContentBlackListBusiness> Mapper
        {
            get
            {
                return ContentBlackListMapper.Instance;
            }
        }
        #endregion

        internal ContentBlackListCacheRepository(IContentBlackListRepository dbRepository, int CachingTime) :base(dbRepository, CachingTime)
        {
            if (IsDisposed)
                {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;
            // Mapper is read here while the constructor is still running, which works because its
            // getter uses no field of this instance.
            this.TimingCache = new TimingCache<Guid, ContentBlackListBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, ContentBlackListBusiness> TimingCache
        {
            get; set;
        }
        /// <summary>
        /// Passes search, token and the status flag through. This list is read from the database each time,
        /// never from TimingCache.
        /// </summary>
        public Task<List<ContentBlackListBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            // The database task is returned without awaiting. The disposed check above throws
            // straight to the caller, while database errors appear only when the task is awaited.
            return _dbRepository.GetAllAsync(search, token, getStatusFalse);
        }
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                base.Dispose();
            }
            catch (Exception ex)
            {
                // Errors during disposal are logged and swallowed, so Dispose does not throw to
                // its caller.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
