/*
 * Puts DescBusiness records behind SyncCacheRepository with a Guid-keyed TimingCache built from
 * the DescMapper singleton. Both GetAllAsync overloads go straight to the database repository
 * after the disposed check, so section and search queries are never served from the cache in this
 * class.
 */
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class DescCacheRepository : SyncCacheRepository<DescBusiness>, IDescRepository
    {
        private IDescRepository dbRepository;

        public DescCacheRepository(IDescRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            this.dbRepository = dbRepository;
            // Created after the base constructor has run, using the Mapper property's singleton.
            TimingCache = new TimingCache<Guid, DescBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, DescBusiness> TimingCache { get; set; }

        public Task<List<DescBusiness>> GetAllAsync(DescSection _section)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetAllAsync(_section);
        }

        /// <summary>
        /// The token source and getStatusFalse flag are passed on unchanged; no filtering happens
        /// here.
        /// </summary>
        public Task<List<DescBusiness>> GetAllAsync(string search, DescSection Section, System.Threading.CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetAllAsync(search, Section, token, getStatusFalse);
        }

        public override IItemMapper<DescBusiness, DescBusiness> Mapper => DescMapper.Instance;

        /// <summary>
        /// There is no IsDisposed early return, so a repeat call still reaches base.Dispose.
        /// Exceptions are logged rather than thrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
