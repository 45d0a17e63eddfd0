/*
 * Pairs a detail repository with the cache and refuses a null value for either at construction.
 * Dispose runs once, guarded by a private flag. It only drops both references and does not dispose
 * the repository, unlike WebServiceRepository.
 */
using EntityCache.Core;
using PacketParser.Entities;
using System;

namespace EntityCache.WebService
{
    public class WebServiceDetailRepository<T> : IDisposable where T : class, IHasGuid, new()
    {
        /// <summary>
        /// Private, so only the first Dispose call clears anything.
        /// </summary>
        private bool isDisposed;

        protected EntityCache.Core.IDetailRepository<T> CacheRepository { get; set; }

        protected ClsCache Cache;

        public WebServiceDetailRepository(EntityCache.Core.IDetailRepository<T> cacheRepository, ClsCache cache)
        {
            this.Cache = cache ?? throw new ArgumentNullException(nameof(cache));
            this.CacheRepository = cacheRepository ?? throw new ArgumentNullException(nameof(cacheRepository));
        }

        public virtual void Dispose()
        {
            try
            {
                if (this.isDisposed) { return; }
                this.isDisposed = true;
                // The repository is released without being disposed; whoever supplied it keeps
                // ownership.
                this.Cache = null;
                this.CacheRepository = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }

}
