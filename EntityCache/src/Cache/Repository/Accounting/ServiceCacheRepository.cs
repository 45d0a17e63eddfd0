/*
 * Places a Guid-keyed time-based cache in front of the database repository for services. Status
 * changes, lookup by code and the filtered list check IsDisposed and then go to the database,
 * bypassing TimingCache, so this class does not push a changed status into cached entries. Other
 * operations are inherited, and Dispose clears the wrapped repository before calling the base.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers.Accounting;

namespace EntityCache.Cache.Repository.Accounting
{
    public class ServiceCacheRepository : CacheRepository<ServiceBusiness>, IServiceRepository
    {
        #region Ctor

        private IServiceRepository dbRepository;

        public override IItemMapper<ServiceBusiness, ServiceBusiness> Mapper { get => ServiceMapper.Instance; }

        public ServiceCacheRepository(IServiceRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Created after the base constructor has run, with the mapper singleton and the same
            // CachingTime.
            TimingCache = new TimingCache<Guid, ServiceBusiness>(Mapper, CachingTime);
        }
        #endregion

        protected override TimingCache<Guid, ServiceBusiness> TimingCache { get; set; }

        #region Method

        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.ChangeStatusAsync(guid, status, tryCount, tranName);
        }

        public Task<ServiceBusiness> GetAsync(string code)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // The cache here is keyed by Guid, so lookup by code is not served from it and goes to
            // the database.
            return dbRepository.GetAsync(code);
        }

        /// <summary>
        /// The guidGroup and search arguments are passed to the database call, which returns the
        /// list filtered by them for the token.
        /// </summary>
        public Task<List<ServiceBusiness>> GetAllAsync(CancellationTokenSource token, Guid? guidGroup = null, string search = "")
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // Defaults are passed on as they are: a null guidGroup and an empty search reach the
            // database call unchanged for it to interpret.
            return dbRepository.GetAllAsync(token, guidGroup, search);
        }

        #region Dispose
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // Nulled before base.Dispose; a repeat call has already returned above.
                this.dbRepository = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                // Any exception from disposal is logged and not rethrown.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }


        #endregion
        #endregion
    }
}
