/*
 * Caches PrdAnbarGardaniBusiness items by Guid in a TimingCache built from PrdAnbarGardaniMapper
 * and CachingTime. Lookup by number, the next number and filtered lists are sent straight to the
 * wrapped IPrdAnbarGardaniRepository. Every forwarding method throws ObjectDisposedException once
 * IsDisposed is set. Dispose clears the database reference, then disposes the base class and logs
 * any failure.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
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
    public class PrdAnbarGardaniCacheRepository : CacheRepository<PrdAnbarGardaniBusiness>, IPrdAnbarGardaniRepository
    {
        IPrdAnbarGardaniRepository dbRepository;

        public PrdAnbarGardaniCacheRepository(IPrdAnbarGardaniRepository dbRepository, Int32 CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            this.dbRepository = dbRepository;
            // The cache is built after the repository field is assigned and uses the same
            // CachingTime that was passed to the base constructor.
            TimingCache = new TimingCache<Guid, PrdAnbarGardaniBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, PrdAnbarGardaniBusiness> TimingCache { get; set; }
        public override IItemMapper<PrdAnbarGardaniBusiness, PrdAnbarGardaniBusiness> Mapper => Mapping.BusinessMappers.Accounting.PrdAnbarGardaniMapper.Instance;

        /// <summary>
        /// Looks the item up by its number in the database, not by its Guid key in TimingCache.
        /// </summary>
        public Task<PrdAnbarGardaniBusiness> GetByNumberAsync(int number)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetByNumberAsync(number);
        }

        /// <summary>
        /// The next number is computed by the database repository on each call, so this class does
        /// not reserve or store it.
        /// </summary>
        public Task<int> NextNumberAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.NextNumberAsync();
        }

        /// <summary>
        /// Search, token and the status flag are passed on to the database call.
        /// </summary>
        public Task<List<PrdAnbarGardaniBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAllAsync(search, token, getStatusFalse);
        }

        /// <summary>
        /// An exception from base.Dispose is logged through WebErrorLog and does not reach the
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
    }
}
