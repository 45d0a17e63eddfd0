/*
 * Gives access to owner data through the shared CacheRepository base, and passes the
 * owner-specific calls straight to a wrapped IOwnerRepository. The constructor gives the
 * repository and caching time to the base, keeps its own reference and builds a Guid-keyed
 * TimingCache around the mapper singleton. Each forwarding method throws ObjectDisposedException
 * once IsDisposed is set. Dispose clears the reference before calling the base.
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
    public class OwnerCacheRepository : CacheRepository<OwnerBusiness>, IOwnerRepository {
        IOwnerRepository dbRepository;
        protected override TimingCache<Guid, OwnerBusiness> TimingCache { get; set; }
        public OwnerCacheRepository(IOwnerRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            this.dbRepository = dbRepository;
            // Mapper is declared further down, but it is an override that returns a singleton, so
            // it can already be read here.
            TimingCache = new TimingCache<Guid, OwnerBusiness>(Mapper, CachingTime);
        }
        /// <summary>
        /// tryCount and tranName go through unchanged, and any retrying or transaction handling is
        /// left to dbRepository.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.ChangeStatusAsync(guid, status, tryCount, tranName);
        }
        public Task<List<OwnerBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            // The last argument is getStatusFalse, as passed by the caller.
            return dbRepository.GetAllAsync(search, token, getStatusFalse);
        }
        public Task<int> DeleteCountAsync() {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.DeleteCountAsync();
        }
        /// <summary>
        /// The guid is forwarded together with the name. How the two are matched is decided
        /// entirely by dbRepository.
        /// </summary>
        public Task<bool> CheckNameAsync(string name, Guid guid) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.CheckNameAsync(name, guid);
        }
        public override IItemMapper<OwnerBusiness, OwnerBusiness> Mapper {
            get { return OwnerMapper.Instance; }
        }
        /// <summary>
        /// Repeated calls return early once IsDisposed is true. Failures from clearing the
        /// reference or from the base are logged instead of rethrown.
        /// </summary>
        public override void Dispose() {
            try {
                if (IsDisposed) {
                    return;
                }

                dbRepository = null;

                base.Dispose();
            } catch (Exception e) {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
    }
}
