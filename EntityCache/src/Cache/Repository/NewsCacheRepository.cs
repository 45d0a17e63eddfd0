/*
 * Wraps a database news repository with a TimingCache of news keyed by Guid, built from the
 * NewsMapper instance and the caching time given to the constructor. Lookups by type try the
 * cached list from GetAllAsync first and fall back to the database, storing what the database
 * returns back into the cache. Lookups by category always go to the database after normalising the
 * category with FixString. Each query method throws ObjectDisposedException once the repository
 * has been disposed.
 */
namespace EntityCache.Cache.Repository
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using EntityCache.Business;
    using EntityCache.Core;
    using EntityCache.Core.Repository;
    using EntityCache.Mapping.BusinessMappers;
    using PacketParser;
    using PacketParser.Caching;
    using PacketParser.Entities;
    using PacketParser.Mapping;

    public class NewsCacheRepository : CacheRepository<NewsBusiness>, INewsRepository
    {
        public NewsCacheRepository(IRepository<NewsBusiness> dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            // Mapper is the expression-bodied override below returning NewsMapper.Instance, so it
            // is usable here inside the constructor.
            TimingCache = new TimingCache<Guid, NewsBusiness>(this.Mapper, CachingTime);
        }

        protected override TimingCache<Guid, NewsBusiness> TimingCache { get; set; }

        /// <summary>
        /// اخبار را با دسته بندی استخراج می نماید
        /// </summary>
        public Task<List<NewsBusiness>> GetAllByTypeCategoryAsync(NewsType type, string category)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            // A null category is sent as an empty string, so the database repository never
            // receives null.
            return ((INewsRepository)DbRepository).GetAllByTypeCategoryAsync(type, category?.FixString() ?? "");
        }

        public async Task<List<NewsBusiness>> GetAllByTypeAsync(NewsType type)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            using (PerfMonitor monitor = new PerfMonitor("GetAllByTypeAsync"))
                try
                {
                    // If at least one cached item has this type, only the cached items are
                    // returned and the database is not queried.
                    var saveValues = (await GetAllAsync()).Where(x => x.Type == type).ToList();
                    if (saveValues.Any())
                        return saveValues;
                    var values = await ((INewsRepository)DbRepository).GetAllByTypeAsync(type);
                    if (values != null)
                        foreach (var item in values)
                        {
                            // Each item fetched from the database is stored in TimingCache under
                            // its Guid, with UpdateTime.
                            TimingCache.UpdateTime(item.Guid, item);
                        }
                    return values;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Failures are logged and reported as a null list rather than an exception, so
                    // callers must check for null.
                    return null;
                }
        }

        public Task<List<NewsBusiness>> GetByCategoryAsync(string category)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            return ((INewsRepository)DbRepository).GetByCategoryAsync(category?.FixString() ?? "");
        }

        public override IItemMapper<NewsBusiness, NewsBusiness> Mapper => NewsMapper.Instance;

        public override void Dispose()
        {
            try
            {
                // A second Dispose call does nothing, and any exception from the base Dispose is
                // logged and swallowed.
                if (IsDisposed)
                    return;
                base.Dispose();
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
    }
}
