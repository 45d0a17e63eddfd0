/*
 * Holds BankBusiness items in a Guid-keyed TimingCache built from BankMapper and the given
 * CachingTime. Lookups by code, account totals and status changes go straight to the wrapped
 * IBankRepository. This class declares its own IsDisposed. Only its Dispose sets that flag, and
 * the guards in GetAsync and TotalAccountAsync read it. Dispose sets the flag, clears the database
 * reference and then disposes the base class.
 */
using EntityCache.Business.Accounting;
using EntityCache.Cache.Repository.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class BanksCacheRepository : CacheRepository<BankBusiness>, IBankRepository
    {
        IBankRepository dbRepository;

        public BanksCacheRepository(IBankRepository dbRepository, Int32 CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            this.dbRepository = dbRepository;
            // The cache uses the shared BankMapper instance and the same CachingTime that the base
            // constructor received.
            TimingCache = new TimingCache<Guid, BankBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, BankBusiness> TimingCache { get; set; }
        public override IItemMapper<BankBusiness, BankBusiness> Mapper => Mapping.BusinessMappers.Accounting.BankMapper.Instance;

        public Task<BankBusiness> GetAsync(long code)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAsync(code);
        }

        public Task<decimal> TotalAccountAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.TotalAccountAsync();
        }

        /// <summary>
        /// This property hides the base IsDisposed, so code holding a base-class reference reads
        /// the base flag, not this one.
        /// </summary>
        public new bool IsDisposed { get; private set; }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // The flag is set before the base call, so a second Dispose returns early even if
                // base.Dispose threw and was logged the first time.
                IsDisposed = true;
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
        }

        /// <summary>
        /// Forwards directly to the database repository, without checking IsDisposed first.
        /// </summary>
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName) => dbRepository.ChangeStatusAsync(guid, status, tryCount, tranName);
    }
}
