/*
 * Supplies title blacklist records through the cache repository base. The constructor passes the
 * database repository and caching time to the base, stores the repository for direct calls, and
 * builds a Guid-keyed TimingCache with TitleBlackListMapper. GetAllAsync checks disposal and
 * returns the database task. Dispose clears the stored repository, calls base.Dispose and logs any
 * exception.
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
    public class TitleBlackListCacheRepository : CacheRepository<TitleBlackListBusiness>, ITitleBlackListRepository
    {
        private ITitleBlackListRepository _dbRepository;

        public TitleBlackListCacheRepository(ITitleBlackListRepository dbRepository, int CachingTime) :base(dbRepository, CachingTime)
        {
                // Stored before TimingCache is built; the cache construction does not read this
                // field.
                this._dbRepository = dbRepository;
            // Mapper's getter uses only a static Instance, so reading it inside the constructor is
            // fine.
            this.TimingCache = new TimingCache<Guid, TitleBlackListBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, TitleBlackListBusiness> TimingCache
        {
            get; set;
        }
        /// <summary>
        /// The database call gets search, token and the status flag, and the result is not kept in TimingCache.
        /// </summary>
        public Task<List<TitleBlackListBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            // Returned without await, so database failures show up when the caller awaits.
            return _dbRepository.GetAllAsync(search, token, getStatusFalse);
        }

        public override IItemMapper<TitleBlackListBusiness, TitleBlackListBusiness> Mapper
        {
            get
            {
                return TitleBlackListMapper.Instance;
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
                // Cleared ahead of base.Dispose; a later GetAllAsync call throws only if
                // IsDisposed has been set.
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
