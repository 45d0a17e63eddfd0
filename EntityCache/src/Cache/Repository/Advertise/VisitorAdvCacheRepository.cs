/*
 * Gives cached access to visitor–advertisement links. The base gets the database repository and
 * caching time, and this class builds a Guid-keyed TimingCache with VisitorAdvMapper. Its two
 * visitor-specific methods, removal by visitor and listing by visitor, each check disposal and
 * then forward straight to the database repository without going through TimingCache. Dispose
 * clears the database reference, calls base.Dispose and logs any failure.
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
    public class VisitorAdvCacheRepository: CacheRepository<VisitorAdvBusiness>, IVisitorAdvRepository
    {
        /// <summary>
        /// Typed copy of the repository given to the base; the visitor-specific calls below need
        /// this interface.
        /// </summary>
        private IVisitorAdvRepository _dbRepository;


        public VisitorAdvCacheRepository(IVisitorAdvRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
                {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, VisitorAdvBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, VisitorAdvBusiness> TimingCache
        {
            get; set;
        }
        /// <summary>
        /// visitorGuid, tryCount and tranName go to the database repository unchanged, and its
        /// ReturnedSaveFuncInfo task is returned. TimingCache is not updated by this method.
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
        /// Lists links for one visitor Guid; the call goes straight to the database with no cache
        /// lookup.
        /// </summary>
        public Task<List<VisitorAdvBusiness>> GetAllAsync(Guid visitorGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(visitorGuid);
        }

        public override IItemMapper<VisitorAdvBusiness, VisitorAdvBusiness> Mapper
        {
            get
            {
                return VisitorAdvMapper.Instance;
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
                // Set to null before base.Dispose, so the field is cleared even if the base throws
                // and the error is only logged.
                _dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                // Failures while disposing are logged and not rethrown.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
