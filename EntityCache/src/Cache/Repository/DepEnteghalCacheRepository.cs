/*
 * Keeps DepEnteghalBusiness items in a Guid-keyed TimingCache built from DepEnteghalMapper and
 * CachingTime. Lookup by number, the last id, per-master counts and filtered list queries are
 * passed unchanged to the wrapped IDepEnteghalRepository. Each of these forwarding methods checks
 * IsDisposed first and throws ObjectDisposedException when it is set. Dispose clears the database
 * reference and then disposes the base class, logging any exception rather than rethrowing it.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class DepEnteghalCacheRepository : CacheRepository<DepEnteghalBusiness>, IDepEnteghalRepository
    {
        IDepEnteghalRepository dbRepository;

        public DepEnteghalCacheRepository(IDepEnteghalRepository dbRepository, Int32 CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            this.dbRepository = dbRepository;
            // The cache is created after dbRepository is stored and uses the same CachingTime that
            // was passed to the base constructor.
            TimingCache = new TimingCache<Guid, DepEnteghalBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, DepEnteghalBusiness> TimingCache { get; set; }
        public override IItemMapper<DepEnteghalBusiness, DepEnteghalBusiness> Mapper => Mapping.BusinessMappers.Accounting.DepEnteghalMapper.Instance;

        public Task<DepEnteghalBusiness> GetAsync(int no)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAsync(no);
        }

        /// <summary>
        /// This value is read from the database on every call; nothing in this class stores it.
        /// </summary>
        public Task<int> SelectLastIdGAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.SelectLastIdGAsync();
        }

        /// <summary>
        /// The count for the given master Guid comes from the database repository, not from
        /// TimingCache.
        /// </summary>
        public Task<int> CountQtByMasterGuidAsync(Guid masterGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.CountQtByMasterGuidAsync(masterGuid);
        }

        /// <summary>
        /// Search, token and the status flag are forwarded to the database.
        /// </summary>
        public Task<List<DepEnteghalBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAllAsync(search, token, getStatusFalse);
        }

        /// <summary>
        /// An exception raised while disposing the base is written to WebErrorLog and swallowed, so
        /// the caller sees a normal return.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                dbRepository = null;
                base.Dispose();
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
        }
    }
}
