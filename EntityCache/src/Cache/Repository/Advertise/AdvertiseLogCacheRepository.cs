/*
 * Gives access to advertise-log data through the shared CacheRepository base, and passes every
 * advertise-log-specific query and the range removal straight to a wrapped
 * IAdvertiseLogRepository. The constructor hands the same repository and caching time to the base,
 * keeps its own reference, and builds a Guid-keyed TimingCache around the mapper singleton. Most
 * forwarding methods throw ObjectDisposedException once IsDisposed is set. Dispose clears the
 * reference and then lets the base dispose its own state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using PacketParser.Caching;
using PacketParser.Entities.Interfaces.Advertise;
using PacketParser.Mapping;
using PacketParser.BusinessLayer;
using EntityCache.Business.Advertise;
using EntityCache.Core.Repository.Advertise;
using EntityCache.Mapping.BusinessMappers.Advertise;
using PacketParser.Entities;
using System.Threading.Tasks;
using EntityCache.Business.Advertise.NoBisunessModels;

namespace EntityCache.Cache.Repository.Advertise {
    /// <summary>
    /// None of the specialised methods below reads or fills TimingCache, so their results always
    /// come straight from dbRepository.
    /// </summary>
    public class AdvertiseLogCacheRepository : CacheRepository<AdvertiseLogBusiness>, IAdvertiseLogRepository {
        /// <summary>
        /// This is the same instance given to the base constructor. It is set once in the
        /// constructor and cleared to null by Dispose.
        /// </summary>
        IAdvertiseLogRepository dbRepository;
        protected override TimingCache<Guid, AdvertiseLogBusiness> TimingCache { get; set; }
        /// <summary>
        /// The getter returns a singleton and reads no field of this object, so the constructor can
        /// use it before setup is finished.
        /// </summary>
        public override IItemMapper<AdvertiseLogBusiness, AdvertiseLogBusiness> Mapper {
            get { return AdvertiseLogMapper.Instance; }
        }
        /// <summary>
        /// CachingTime goes unchanged to both the base and the new TimingCache, so both use the
        /// same value.
        /// </summary>
        public AdvertiseLogCacheRepository(IAdvertiseLogRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            this.dbRepository = dbRepository;
            // The cache is built only after dbRepository is assigned, from the mapper and the same
            // CachingTime.
            TimingCache = new TimingCache<Guid, AdvertiseLogBusiness>(Mapper, CachingTime);
        }
        public Task<AdvertiseLogBusiness> GetLastAdvAsync(string advName = "") {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.GetLastAdvAsync(advName);
        }
        /// <summary>
        /// where, orderby, includes and takeCount are forwarded as given, including their defaults
        /// of null, null, an empty string and -1. Any filtering, ordering or limiting is left to
        /// dbRepository.
        /// </summary>
        public Task<List<AdvertiseLogBusiness>> GetAllSpecialAsync(Expression<Func<IAdvertiseLog, bool>> where = null, Func<IQueryable<IAdvertiseLog>, IOrderedQueryable<IAdvertiseLog>> orderby = null, string includes = "", int takeCount = -1) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.GetAllSpecialAsync(where, orderby, includes, takeCount);
        }
        public Task<int> GetAllAdvInDayFromIP(string ip, AdvertiseType type) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.GetAllAdvInDayFromIP(ip, type);
        }
        public Task<List<AdvertiseLogBusiness>> GetAllAsync(string search, short state, AdvertiseType type, CancellationTokenSource token, bool getStatusFalse = false) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            // The last argument is the getStatusFalse value the caller passed.
            return dbRepository.GetAllAsync(search, state, type, token, getStatusFalse);
        }
        public Task<List<int>> GetAdvCountInSpecialMounthAsync(DateTime firstDate, DateTime secondDate, AdvertiseType type) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.GetAdvCountInSpecialMounthAsync(firstDate, secondDate, type);
        }
        public Task<List<int>> GetPublishedAdvCountInSpecialMounthAsync(DateTime firstDate, DateTime secondDate, AdvertiseType type) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.GetPublishedAdvCountInSpecialMounthAsync(firstDate, secondDate, type);
        }
        public Task<AdvertiseLogBusiness> GetAsync(string url) {
            return dbRepository.GetAsync(url);
        }
        public Task<ReturnedSaveFuncInfo> RemoveRangeByDateAsync(short tryCount, string tranName) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.RemoveRangeByDateAsync(tryCount, tranName);
        }
        /// <summary>
        /// This overload is chosen by its long, date-range, status-code and type parameters. It
        /// returns view models rather than business objects, as dbRepository produces them.
        /// </summary>
        public Task<List<AdvertiseLogViewModel>> GetAllAsync(long number, DateTime d1, DateTime d2, AdvStatusCode statusCode, AdvertiseType type) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.GetAllAsync(number, d1, d2, statusCode, type);
        }
        public Task<List<AdvertiseLogBusiness>> GetAllNotFullAsync(DateTime date1, DateTime date2) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.GetAllNotFullAsync(date1, date2);
        }
        public Task<List<AdvertiseLogBusiness>> GetAllEditNeedAsync(DateTime date1, DateTime date2) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.GetAllEditNeedAsync(date1,date2);
        }
        public Task<List<AdvertiseLogBusiness>> GetAdvCountInMountAsync(DateTime date1, DateTime date2, long number) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.GetAdvCountInMountAsync(date1,date2,number);
        }
        public Task<List<AdvertiseLogBusiness>> GetPublishAdvCountInMountAsync(DateTime date1, DateTime date2, long number) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.GetPublishAdvCountInMountAsync(date1,date2,number);
        }
        /// <summary>
        /// The month bounds, the date and the IP arrive as strings and are forwarded without any
        /// parsing or validation here.
        /// </summary>
        public Task<List<AdvCountReport>> GetAllAdvCountReportAsync(string monthStart, string monthEnd, string dateSh, string ip) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.GetAllAdvCountReportAsync(monthStart,monthEnd,dateSh,ip);
        }
        public Task<AdvertiseLogBusiness> GetLastSendAsync(long number, AdvertiseType type) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.GetLastSendAsync(number,type);
        }
        public Task<List<AdvertiseLogBusiness>> GetAllByNextUseAsync(DateTime date1) {
            if (IsDisposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            return dbRepository.GetAllByNextUseAsync(date1);
        }
        /// <summary>
        /// Returns at once when IsDisposed is already true, so repeated calls do nothing more.
        /// Otherwise the repository reference is dropped before the base disposes its own state.
        /// </summary>
        public override void Dispose() {
            try {
                if (IsDisposed) {
                    return;
                }

                dbRepository = null;

                base.Dispose();
            } catch (Exception e) {
                // An exception from either step is logged here instead of being rethrown to the
                // caller of Dispose.
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
    }
}
