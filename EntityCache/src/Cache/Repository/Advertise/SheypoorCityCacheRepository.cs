/*
 * Serves Sheypoor city records through the shared cache repository base. The constructor hands the
 * database repository and caching time to the base, keeps its own reference for the search call,
 * and builds a Guid-keyed TimingCache with SheypoorCityMapper. GetAllAsync goes to the database
 * after a disposed check. Dispose clears the database reference before calling base.Dispose and
 * logs any exception.
 */
using EntityCache.Business.Advertise;
using EntityCache.Core.Repository.Advertise;
using EntityCache.Mapping.BusinessMappers.Advertise;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Caching;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository.Advertise
{
    public class SheypoorCityCacheRepository : CacheRepository<SheypoorCityBusiness>, ISheypoorCityRepository
    {
        private ISheypoorCityRepository _dbRepository;

        public SheypoorCityCacheRepository(ISheypoorCityRepository dbRepository, int CachingTime) :base(dbRepository, CachingTime)
        {
            if (IsDisposed)
                {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            // Mapper is taken from a static Instance, so using it before the constructor finishes
            // depends on no instance field.
            this.TimingCache = new TimingCache<Guid, SheypoorCityBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, SheypoorCityBusiness> TimingCache
        {
            get; set;
        }
        /// <summary>
        /// The database call gets search, token and the status flag, and the result is not stored in
        /// TimingCache.
        /// </summary>
        public Task<List<SheypoorCityBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            // Not awaited, so ObjectDisposedException reaches the caller directly instead of
            // inside a faulted task.
            return _dbRepository.GetAllAsync(search, token, getStatusFalse);
        }

        public override IItemMapper<SheypoorCityBusiness, SheypoorCityBusiness> Mapper
        {
            get
            {
                return SheypoorCityMapper.Instance;
            }
        }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                // Cleared before base.Dispose, so the reference is already gone even if
                // base.Dispose throws and the exception is only logged.
                _dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                // Swallows and logs the exception; a caller of Dispose sees no error.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
