/*
 * Gives access to visitor data through the shared CacheRepository base, and passes each
 * visitor-specific call, including status changes, counting and the master/slave replacement
 * lookup, straight to a wrapped IVisitorRepository. The constructor passes the repository and
 * caching time to the base, stores its own reference in _dbRepository and builds a Guid-keyed
 * TimingCache around the mapper singleton. Each forwarding method throws ObjectDisposedException
 * once IsDisposed is set. Dispose nulls the reference before the base disposes its own state.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Business.Advertise;
using EntityCache.Core.Repository.Advertise;
using EntityCache.Mapping.BusinessMappers.Advertise;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository.Advertise {
    public class VisitorCacheRepository : CacheRepository<VisitorBusiness>, IVisitorRepository {
        /// <summary>
        /// Set once in the constructor to the same instance the base receives, and nulled in
        /// Dispose.
        /// </summary>
        IVisitorRepository _dbRepository;
        protected override TimingCache<Guid, VisitorBusiness> TimingCache { get; set; }
        public override IItemMapper<VisitorBusiness, VisitorBusiness> Mapper {
            get { return VisitorMapper.Instance; }
        }
        public VisitorCacheRepository(IVisitorRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            _dbRepository = dbRepository;
            TimingCache = new TimingCache<Guid, VisitorBusiness>(Mapper, CachingTime);
        }
        /// <summary>
        /// The long number is handed over unchanged, and the returned replacement model is built
        /// entirely by _dbRepository.
        /// </summary>
        public Task<MasterSlaveAdvReplacementsModel> GetMasterSlaveAdvReplacementsAsync(long simcardNumber) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return _dbRepository.GetMasterSlaveAdvReplacementsAsync(simcardNumber);
        }
        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return _dbRepository.ChangeStatusAsync(guid, status, tryCount, tranName);
        }
        public Task<List<VisitorBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            // The last argument is the getStatusFalse value the caller passed.
            return _dbRepository.GetAllAsync(search, token, getStatusFalse);
        }
        /// <summary>
        /// status is a string here, unlike the bool in ChangeStatusAsync. It is neither parsed nor
        /// checked before forwarding.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> ChangeEnableStatusAsync(Guid guid, string status, short tryCount, string tranName) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return _dbRepository.ChangeEnableStatusAsync(guid, status, tryCount, tranName);
        }
        /// <summary>
        /// Unlike the parameterless owner version, this DeleteCountAsync carries tryCount and
        /// tranName through to _dbRepository.
        /// </summary>
        public Task<int> DeleteCountAsync(short tryCount, string tranName) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return _dbRepository.DeleteCountAsync(tryCount, tranName);
        }
        /// <summary>
        /// This overload is picked by a single Guid argument, so no search text, cancellation token
        /// or status flag is passed.
        /// </summary>
        public Task<List<VisitorBusiness>> GetAllAsync(Guid depGuid) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return _dbRepository.GetAllAsync(depGuid);
        }
        /// <summary>
        /// Returns early when IsDisposed is already true. Otherwise _dbRepository is cleared first
        /// and any exception from the base is logged instead of rethrown.
        /// </summary>
        public override void Dispose() {
            try {
                if (IsDisposed) {
                    return;
                }

                _dbRepository = null;

                base.Dispose();
            } catch (Exception e) {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
    }
}
