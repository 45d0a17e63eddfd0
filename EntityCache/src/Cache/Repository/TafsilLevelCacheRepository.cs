/*
 * Caches TafsilLevelBusiness items by Guid in a TimingCache built from TafsilLevelMapper and
 * CachingTime. Status changes and search queries are sent unchanged to the wrapped
 * ITafsilLevelRepository. Each of these methods first throws ObjectDisposedException when
 * IsDisposed is set. Dispose clears the database reference and then disposes the base class,
 * logging any exception instead of rethrowing it.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class TafsilLevelCacheRepository : CacheRepository<TafsilLevelBusiness>, ITafsilLevelRepository
    {
        ITafsilLevelRepository dbRepository;

        public TafsilLevelCacheRepository(ITafsilLevelRepository dbRepository, Int32 CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            this.dbRepository = dbRepository;
            TimingCache = new TimingCache<Guid, TafsilLevelBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, TafsilLevelBusiness> TimingCache { get; set; }
        public override IItemMapper<TafsilLevelBusiness, TafsilLevelBusiness> Mapper => Mapping.BusinessMappers.Accounting.TafsilLevelMapper.Instance;

        /// <summary>
        /// The status change is written only to the database, and this class does not update or
        /// evict the cached item with that Guid.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.ChangeStatusAsync(guid, status, tryCount, tranName);
        }

        /// <summary>
        /// The status flag is forwarded to the database call.
        /// </summary>
        public Task<List<TafsilLevelBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAllAsync(search, token, getStatusFalse);
        }

        /// <summary>
        /// Clears dbRepository before base disposal. Any exception is written to WebErrorLog and
        /// the method returns normally.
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
    }
}
