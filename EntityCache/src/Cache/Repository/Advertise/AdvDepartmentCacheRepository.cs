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
    /// Caches AdvDepartment items by Guid in a timed cache; the other lookups read the database repository.
    /// </summary>
    public class AdvDepartmentCacheRepository : CacheRepository<AdvDepartmentBusiness>, IAdvDepartmentRepository
    {
        private IAdvDepartmentRepository _dbRepository;

        public AdvDepartmentCacheRepository(IAdvDepartmentRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, AdvDepartmentBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, AdvDepartmentBusiness> TimingCache { get; set; }

        public override IItemMapper<AdvDepartmentBusiness, AdvDepartmentBusiness> Mapper => AdvDepartmentMapper.Instance;

        public Task<bool> CheckNameAsync(string name, Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.CheckNameAsync(name, guid);
        }

        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, Boolean status, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.ChangeStatusAsync(guid, status, tryCount, tranName);
        }

        public Task<AdvDepartmentBusiness> GetAsync(string depName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAsync(depName);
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
