/*
 * Caches CusSelectedBusiness items by Guid over a generic IRepository, using CusSelectedMapper and
 * a TimingCache built with the given caching time. Unlike its neighbours, it keeps no reference of
 * its own to the database repository. Its filtered GetAllAsync takes the full list from the base
 * GetAllAsync and narrows it in memory. Disposal is left to the base after an IsDisposed check.
 */
using EntityCache.Core;
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository.Accounting
{
    public class CusSelectedListCacheRepository : CacheRepository<CusSelectedBusiness>, ICusSelectedListRepository
    {
        public override IItemMapper<CusSelectedBusiness, CusSelectedBusiness> Mapper => CusSelectedMapper.Instance;
        public CusSelectedListCacheRepository(IRepository<CusSelectedBusiness> dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            TimingCache = new TimingCache<Guid, CusSelectedBusiness>(Mapper, CachingTime);
        }

        // امن
        protected override TimingCache<Guid, CusSelectedBusiness> TimingCache { get; set; }


        /// <summary>
        /// A null or empty title or description turns that filter off, and when both are set an
        /// item must pass both. Example: with title "ab" and description empty, an item titled
        /// "xabz" is kept and one titled "xz" is dropped. Any exception, including the
        /// ObjectDisposedException thrown inside this try, is logged and null is returned, so
        /// callers must handle null.
        /// </summary>
        public async Task<List<CusSelectedBusiness>> GetAllAsync(string title = "", string description = "")
        {
            try
            {

                if (IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }

                // The search is case-sensitive. An item with a null Title or Description does not
                // match a filter set on that field.
                return (await base.GetAllAsync())
                    .Where(e => (string.IsNullOrEmpty(title) || (e.Title ?? "").Contains(title))
                    && (string.IsNullOrEmpty(description) || (e.Description ?? "").Contains(description)))
                    .ToList();
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc, "");
                return null;
            }
        }
        /// <summary>
        /// IsDisposed comes from the base class here. This override only checks it before
        /// delegating and logs any exception from the base cleanup.
        /// </summary>
        public override void Dispose()
        {
            try
            {

                if (IsDisposed)
                {
                    return;
                }
                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
            }
        }
    }
}
