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

namespace EntityCache.Cache.Repository
{
    /// <summary>
    /// Caches log rows by Guid; the other lookups read the database repository.
    /// </summary>
    public class LogCacheRepository : CacheRepository<LogBusiness>, ILogRepository
    {
        private ILogRepository _dbRepository;

        public LogCacheRepository(ILogRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, LogBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, LogBusiness> TimingCache { get; set; }

        public override IItemMapper<LogBusiness, LogBusiness> Mapper => LogMapper.Instance;

        public Task<ReturnedSaveFuncInfo> RemoveAllByDateAsync(DateTime Date, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            // The cache is cleared first, as RemoveAllAsync does, so removed entries are not
            // served from it; the next read reloads from the database.
            TimingCache.ClearAll();
            return _dbRepository.RemoveAllByDateAsync(Date, tryCount, tranName);
        }

        public Task<List<LogBusiness>> GetAllWithOutCacheAsync()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllWithOutCacheAsync();
        }

        public Task<List<LogBusiness>> GetAllAsync(LogPartEnum part)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(part);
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
