/*
 * Gives cached access to visitor–city links. The base receives the database repository and caching
 * time, and the constructor builds a Guid-keyed TimingCache from VisitorCityMapper. Three methods
 * forward to the database repository after a disposed check and bypass TimingCache: listing by
 * visitor, removal by visitor and listing by city. Dispose is skipped when already disposed;
 * otherwise it drops the database reference, disposes the base and logs any exception.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Business.Advertise;
using EntityCache.Core.Repository.Advertise;
using EntityCache.Mapping.BusinessMappers.Advertise;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Caching;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository.Advertise
{
    public class VisitorCityCacheRepository: CacheRepository<VisitorCityBusiness>, IVisitorCityRepository
    {
        /// <summary>
        /// Same repository the base gets, held with this interface type for the three forwarding
        /// methods.
        /// </summary>
        private IVisitorCityRepository _dbRepository;

        public VisitorCityCacheRepository(IVisitorCityRepository dbRepository, int CachingTime) :base(dbRepository, CachingTime)
        {
            if (IsDisposed)
                {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;
            this.TimingCache = new TimingCache<Guid, VisitorCityBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, VisitorCityBusiness> TimingCache
        {
            get; set;
        }
        /// <summary>
        /// Forwards the visitor Guid and returns the unawaited database task. A disposed instance
        /// throws before any call is made.
        /// </summary>
        public Task<List<VisitorCityBusiness>> GetAllAsync(Guid visitorGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(visitorGuid);
        }
        /// <summary>
        /// The retry count and transaction name pass through unchanged. Only the database
        /// repository is changed, and TimingCache is not touched here.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> RemoveByVisitorGuidAsync(Guid visitorGuid, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.RemoveByVisitorGuidAsync(visitorGuid, tryCount, tranName);
        }
        /// <summary>
        /// Filters by city Guid instead of visitor Guid and also goes straight to the database.
        /// </summary>
        public Task<List<VisitorCityBusiness>> GetAllCityAsync(Guid cityGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllCityAsync(cityGuid);
        }

        public override IItemMapper<VisitorCityBusiness, VisitorCityBusiness> Mapper
        {
            get
            {
                return VisitorCityMapper.Instance;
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
                // Cleared before base.Dispose, so it is null even when the base throws and the
                // catch below only logs.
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
