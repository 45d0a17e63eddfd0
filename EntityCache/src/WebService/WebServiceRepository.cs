/*
 * Base class that holds an IRepository and the ClsCache, both checked for null at construction.
 * Dispose runs once and disposes whatever CacheRepository holds at that moment, then drops both
 * references. A subclass that shares a repository sets CacheRepository to null first, so that it
 * is not disposed here.
 */
using EntityCache.Core;
using PacketParser.Entities;
using System;

namespace EntityCache.WebService
{
    public class WebServiceRepository<T> : IDisposable where T : class, IHasGuid, new()
    {

        protected IRepository<T> CacheRepository { get; set; }

        protected ClsCache cpm;

        public WebServiceRepository(IRepository<T> cacheRepository, ClsCache cache)
        {
            this.cpm = cache ?? throw new ArgumentNullException(nameof(cache));
            this.CacheRepository = cacheRepository ?? throw new ArgumentNullException(nameof(cacheRepository));
        }

        /// <summary>
        /// Publicly settable; setting it to true beforehand makes Dispose do nothing.
        /// </summary>
        public bool IsDisposed { get; set; }
        public virtual void Dispose()
        {
            try
            {
                if (this.IsDisposed) { return; }
                this.IsDisposed = true;
                // The null check matters because subclasses may clear the property before calling
                // this method.
                CacheRepository?.Dispose();
                CacheRepository = null;
                cpm = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
