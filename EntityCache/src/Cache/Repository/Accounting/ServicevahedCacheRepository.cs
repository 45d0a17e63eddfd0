/*
 * Wraps the database repository for service units with a time-based cache keyed by Guid. Its only
 * added member, ChangeStatusAsync, checks IsDisposed, forwards to the database and does not touch
 * TimingCache; the rest comes from the base class. Dispose releases the wrapped repository, calls
 * the base once, and logs any failure instead of throwing.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Threading.Tasks;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers.Accounting;

namespace EntityCache.Cache.Repository.Accounting
{
    public class ServicevahedCacheRepository : CacheRepository<ServiceVahedBusiness>, IServiceVahedRepository
    {
        #region Ctor

        private IServiceVahedRepository dbRepository;



        public ServicevahedCacheRepository(IServiceVahedRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Mapper is declared below as a getter over a singleton, so it yields a value when the
            // cache is built here.
            TimingCache = new TimingCache<Guid, ServiceVahedBusiness>(Mapper, CachingTime);
        }
        #endregion

        protected override TimingCache<Guid, ServiceVahedBusiness> TimingCache { get; set; }
        public override IItemMapper<ServiceVahedBusiness, ServiceVahedBusiness> Mapper { get => ServiceVahedMapper.Instance; }

        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // The status change reaches the database only; TimingCache is not touched by this
            // call.
            return dbRepository.ChangeStatusAsync(guid, status, tryCount, tranName);
        }



        #region Dispose
        public override void Dispose()
        {
            try
            {
                // A repeat call returns here, so the base is disposed only once.
                if (IsDisposed)
                    return;
                this.dbRepository = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }


        #endregion
        #region Method
        #endregion
    }
}
