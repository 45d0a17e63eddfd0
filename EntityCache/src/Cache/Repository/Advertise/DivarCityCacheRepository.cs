/*
 * Wraps the Divar city database repository in a cache repository. The base type receives the
 * database repository and the caching time, and this class supplies a Guid-keyed TimingCache made
 * from DivarCityMapper and the same time. The search overload of GetAllAsync checks disposal and
 * then hands its arguments to the database repository unchanged. Dispose ends at once if already
 * disposed, and any failure is logged rather than rethrown.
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
    public class DivarCityCacheRepository : CacheRepository<DivarCityBusiness>, IDivarCityRepository
    {
        #region *Variables*
        /// <summary>
        /// Holds the same object the base constructor gets, typed so that the search overload can
        /// be called on it.
        /// </summary>
        private IDivarCityRepository _dbRepository;
        #endregion

        public DivarCityCacheRepository(IDivarCityRepository dbRepository, int CachingTime) :base(dbRepository, CachingTime)
        {
            if (IsDisposed)
                {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;
            // CachingTime goes to both the base and this cache, so both use the same value.
            this.TimingCache = new TimingCache<Guid, DivarCityBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, DivarCityBusiness> TimingCache
        {
            get; set;
        }
        /// <summary>
        /// The database call gets search, token and the status flag, and the result is not added to
        /// TimingCache.
        /// </summary>
        public Task<List<DivarCityBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            // Returned unawaited. A disposed repository throws synchronously here, while faults
            // from the database call come out through the task.
            return _dbRepository.GetAllAsync(search, token, getStatusFalse);
        }

        public override IItemMapper<DivarCityBusiness, DivarCityBusiness> Mapper
        {
            get
            {
                // The constructor reads this before the class is fully set up. That is fine
                // because only a static member is touched.
                return DivarCityMapper.Instance;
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
                base.Dispose();
            }
            catch (Exception ex)
            {
                // Logging here keeps a failing base.Dispose from breaking callers that dispose
                // several repositories in a row.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
