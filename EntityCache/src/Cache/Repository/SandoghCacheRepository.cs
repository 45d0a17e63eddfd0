/*
 * Keeps SandoghBusiness items in a Guid-keyed TimingCache built from SandoghMapper and
 * CachingTime. Lookup by code, bulk removal, account totals and status changes are forwarded to
 * the wrapped ISandoghRepository. Every method except ChecngeStatusAsync throws
 * ObjectDisposedException when IsDisposed is set. Dispose clears the database reference, then
 * disposes the base class and logs any failure.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class SandoghCacheRepository : CacheRepository<SandoghBusiness>, ISandoghRepository
    {
        ISandoghRepository dbRepository;

        public SandoghCacheRepository(ISandoghRepository dbRepository, Int32 CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            this.dbRepository = dbRepository;
            TimingCache = new TimingCache<Guid, SandoghBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, SandoghBusiness> TimingCache { get; set; }
        public override IItemMapper<SandoghBusiness, SandoghBusiness> Mapper => Mapping.BusinessMappers.Accounting.SandoghMapper.Instance;

        public Task<SandoghBusiness> GetAsync(long code)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAsync(code);
        }

        /// <summary>
        /// Takes no key and passes only the retry count and transaction name to the database.
        /// Nothing is evicted from TimingCache here.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.RemoveAsync(tryCount, tranName);
        }

        /// <summary>
        /// The total is computed by the database repository on each call, not summed from cached
        /// items.
        /// </summary>
        public Task<decimal> TotalAccountAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.TotalAccountAsync();
        }

        /// <summary>
        /// If base.Dispose throws, the exception is logged through WebErrorLog and the method
        /// returns normally.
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
        /// Forwards directly, without the IsDisposed guard used by the other methods in this class.
        /// </summary>
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> ChecngeStatusAsync(Guid guid, bool status, short tryCount, string tranName) => dbRepository.ChecngeStatusAsync(guid, status, tryCount, tranName);
    }
}
