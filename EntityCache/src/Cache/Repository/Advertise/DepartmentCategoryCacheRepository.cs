using EntityCache.Business.Advertise;
using EntityCache.Business;
using EntityCache.Core.Repository.Advertise;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers.Advertise;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System;

namespace EntityCache.Cache.Repository.Advertise
{
    /// <summary>
    /// Caches DepartmentCategory items by Guid in a timed cache; the other lookups read the database repository.
    /// </summary>
    public class DepartmentCategoryCacheRepository : CacheRepository<DepartmentCategoryBusiness>, IDepartmentCategoryRepository
    {
        private IDepartmentCategoryRepository _dbRepository;

        public DepartmentCategoryCacheRepository(IDepartmentCategoryRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, DepartmentCategoryBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, DepartmentCategoryBusiness> TimingCache { get; set; }

        public override IItemMapper<DepartmentCategoryBusiness, DepartmentCategoryBusiness> Mapper => DepartmentCategoryMapper.Instance;

        public Task<List<DepartmentCategoryBusiness>> GetAllAsync(Guid depGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(depGuid);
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
