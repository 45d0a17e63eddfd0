using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System;

namespace EntityCache.Cache.Repository.Accounting
{
    /// <summary>
    /// Caches account turnover rows by Guid; the other lookups read the database repository.
    /// </summary>
    public class GardeshTafsilCacheRepository : CacheRepository<GardeshTafsilBusiness>, IGardeshTafsilRepository
    {
        private IGardeshTafsilRepository _dbRepository;

        public GardeshTafsilCacheRepository(IGardeshTafsilRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, GardeshTafsilBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, GardeshTafsilBusiness> TimingCache { get; set; }

        public override IItemMapper<GardeshTafsilBusiness, GardeshTafsilBusiness> Mapper => GardeshTafsilMapper.Instance;

        public Task<List<GardeshTafsilBusiness>> GetAsync(Guid tafsilGuid, DateTime? Date1 = null, DateTime? Date2 = null, Guid? moeinGuid = null, Guid? kolGuid = null)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAsync(tafsilGuid, Date1, Date2, moeinGuid, kolGuid);
        }

        public Task<List<GardeshTafsilBusiness>> GetFromVSanadDetAsync( List<Guid> listTafsilGuid, int top, DateTime? Date1 = null, DateTime? Date2 = null, List<Guid> listMoeinGuid = null, Guid? kolGuid = null)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetFromVSanadDetAsync(listTafsilGuid, top, Date1, Date2, listMoeinGuid, kolGuid);
        }

        public Task<ReturnedSaveFuncInfo> DeleteRangeAsync(IEnumerable<Guid> kolGuid, IEnumerable<Guid> moeinGuid, IEnumerable<Guid> tafsilGuid, short tryCount, string tranName, CancellationToken token)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.DeleteRangeAsync(kolGuid, moeinGuid, tafsilGuid, tryCount, tranName, token);
        }

        public Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<GardeshTafsilBusiness> items, short tryCount, string tranName, CancellationToken token)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.SaveRangeAsync(items, tryCount, tranName, token);
        }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                _dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
