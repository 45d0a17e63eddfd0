/*
 * Puts a timed in-memory cache in front of a database repository of cashier records. The base
 * CacheRepository receives the database repository and the caching time, and the constructor then
 * builds a Guid-keyed TimingCache with the cashier mapper. The cashier-specific lookups and the
 * status change go straight to a typed copy of the database repository and bypass the cache. Most
 * of these calls first check IsDisposed and throw ObjectDisposedException once Dispose has run.
 * Dispose drops the database reference and then hands off to the base.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository.Accounting
{
    public class CashierCacheRepository : CacheRepository<
                                    CashierBussiness>
					            , ICashierRepository
    {
        /// <summary>
        /// Typed copy of the constructor argument, kept as ICashierRepository so the cashier-only
        /// methods below can call it. Dispose sets it to null.
        /// </summary>
        private ICashierRepository dbRepository;
        public override PacketParser.Mapping.IItemMapper<
            CashierBussiness, CashierBussiness> Mapper
        {
            get
            {
                // Returns one shared mapper instance rather than a new one on each read. The
                // constructor passes that instance to the TimingCache.
                return CashierMapper.Instance;
            }
        }

        public CashierCacheRepository(
            ICashierRepository dbRepository, int CachingTime)
            : base
                (
                dbRepository, CachingTime
                )
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // The cache is created after the base constructor has run, with the same CachingTime
            // the base received, and the override property below stores it.
            this.TimingCache = new TimingCache<Guid,
                                      CashierBussiness
                                      >
                                      (this.Mapper, CachingTime);
        }

        protected override TimingCache<Guid, CashierBussiness> TimingCache { get; set; }


        /// <summary>
        /// Forwards to the database repository only, and nothing in this method updates the
        /// TimingCache entry for the same Guid.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(
            Guid guid, bool status,
            short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            return dbRepository.ChangeStatusAsync(
                guid, status, tryCount, tranName);
        }

        public Task<bool> CheckUserNameAsync(string uName, Guid _guid)
        {
            return dbRepository.CheckUserNameAsync(uName, _guid);
        }
        public Task<CashierBussiness> GetAsync(string uName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAsync(uName);
        }
        public Task<List<CashierBussiness>> GetAllAsync(
            Guid userGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAllAsync(userGuid);
        }

        #region IDisposable Support
        /// <summary>
        /// Starts false and is set only by Dispose. The forwarding methods read it before they
        /// touch the database reference.
        /// </summary>
        public bool IsDisposed { get; private set; } = false;


        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // Set before the cleanup, so a second Dispose call returns at once even if
                // base.Dispose throws afterwards.
                IsDisposed = true;
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                // An exception from cleanup is logged with the method name, a fixed file path and
                // a fixed number, and it is not rethrown to the caller.
                WebErrorLog.ErrorLogInstance.StartLog
                    (ex, "", "Dispose",
              @"SharedEntityCache\Cache\Repository\Accounting\CashierCacheRepository.cs", 58);
            }
        }
        #endregion
    }
}
