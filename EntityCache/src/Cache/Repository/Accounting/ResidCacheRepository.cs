/*
 * Caches ResidBusiness items by Guid over an IResidRepository, with ResidMapper copying items into
 * a TimingCache that lasts the given caching time. Two Id2 operations bypass the cache: fetching
 * all items that share an Id2, and asking for the next Id2. Each checks IsDisposed and then hands
 * back the database repository's Task directly. Dispose releases that reference and runs the base
 * cleanup.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository.Accounting
{
    /// <inheritdoc/>
    public class ResidCacheRepository : CacheRepository<ResidBusiness>, IResidRepository
    {
        public ResidCacheRepository(IResidRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }


            // A typed copy is kept because the Id2 methods are members of IResidRepository only.
            DbRepository = dbRepository;

            TimingCache = new TimingCache<Guid, ResidBusiness>(Mapper, CachingTime);
        }

        // امن
        protected override TimingCache<Guid, ResidBusiness> TimingCache { get; set; }

        // اینجا تنها راه برای اینه که اژدیتمی رو برگردوند همین است
        public override IItemMapper<ResidBusiness, ResidBusiness> Mapper => ResidMapper.Instance;
        /// <summary>
        /// This method is not async: it returns the database Task itself, so nothing is awaited
        /// here. The items it lists are not added to TimingCache.
        /// </summary>
        public Task<List<ResidBusiness>> GetResidsById2Async(long Id2)
        {
            
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            return DbRepository.GetResidsById2Async(Id2);
        }

        /// <summary>
        /// The next Id2 comes wholly from the database repository. Nothing here caches or reserves
        /// it between calls.
        /// </summary>
        public Task<long> GetNextId2Async()
        {
            
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            return DbRepository.GetNextId2Async();
        }

        private IResidRepository DbRepository;
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }


                DbRepository = null;
                base.Dispose();
            }
            catch (Exception e)
            {
                // Cleanup failures are logged and not rethrown.
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
            }
        }
    }
}
