/*
 * Provides the cache repository for state records. The base gets the database repository and the
 * caching time, and this class keeps a typed reference and creates a Guid-keyed TimingCache from
 * StateMapper and that time. The filtered GetAllAsync throws when disposed and otherwise returns
 * the database repository's task as is. Dispose is a no-op once disposed; otherwise it drops the
 * database reference, calls base.Dispose and logs failures.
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
    public class StateCacheRepository : CacheRepository<StateBusiness>, IStateRepository
    {
        #region *Variables*
        /// <summary>
        /// Typed reference to the same repository the base receives, needed for the search overload
        /// that is not cached.
        /// </summary>
        private IStateRepository _dbRepository;
        #endregion
        public StateCacheRepository(IStateRepository dbRepository, int CachingTime) :base(dbRepository, CachingTime)
        {
            if (IsDisposed)
                {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            // Both the base and TimingCache get CachingTime unchanged, so a single value controls
            // both.
            this.TimingCache = new TimingCache<Guid, StateBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, StateBusiness> TimingCache
        {
            get; set;
        }
        /// <summary>
        /// The database call gets search, token and the status flag, and the result is not stored in
        /// TimingCache.
        /// </summary>
        public Task<List<StateBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            // The task is passed back without await; only the disposed check runs before the call
            // returns.
            return _dbRepository.GetAllAsync(search, token, getStatusFalse);
        }

        public override IItemMapper<StateBusiness, StateBusiness> Mapper
        {
            get
            {
                return StateMapper.Instance;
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
                // Dropped first, so a throw from base.Dispose still leaves this reference cleared.
                _dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                // Any exception from disposal ends here and is only logged.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
