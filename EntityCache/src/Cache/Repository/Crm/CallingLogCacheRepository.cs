/*
 * Caches CallingLogBusiness items through SyncCacheRepository and keeps a second TimingCache that
 * maps a CoGuid to the Guid of its latest known log. The class acts as the mapper for that second
 * cache, copying the Guid held in a MapperItemContainer. GetLast first looks in this map and loads
 * the log by Guid. Only on a miss does it ask the database, then it fills both caches. SaveAsync
 * updates the map before saving, and the two list queries push each non-null item they return into
 * the main cache.
 */
using EntityCache.Business.Crm;
using EntityCache.Core.Repository.Accounting.Crm;
using EntityCache.Mapping.BusinessMappers.Crm.Calling;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository.Crm
{
    /// <inheritdoc/>
    public class CallingLogCacheRepository : SyncCacheRepository<CallingLogBusiness>, ICallingLogRepository, IItemMapper<MapperItemContainer<Guid>, MapperItemContainer<Guid>>
    {
        // الان در اینجا دلیلی برای استفاده از مول های مد واسطه نمی بینم همان ورودی و خروجی که نوشتم
        private TimingCache<Guid, MapperItemContainer<Guid>> coGuid2Guid;
        public override IItemMapper<CallingLogBusiness, CallingLogBusiness> Mapper => CallingLogMapper.Instance;

        /// <summary>
        /// Drops the CoGuid map before the base cleanup, and logs exceptions rather than rethrowing
        /// them.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                coGuid2Guid = null;
                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
            }
        }
        public CallingLogCacheRepository(ICallingLogRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {

            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }


            // The map gets a fixed lifetime of 30, independent of CachingTime. Passing this as its
            // mapper means the Map method below copies container values into it.
            coGuid2Guid = new TimingCache<Guid, MapperItemContainer<Guid>>(this, 30);

            // The typed reference is needed because GetLast, GetAllNotSentAsync and
            // GetLastRecordsByTime are ICallingLogRepository members.
            this.dbRepository = dbRepository;
            TimingCache = new TimingCache<Guid, CallingLogBusiness>(Mapper, CachingTime);
        }
        protected override TimingCache<Guid, CallingLogBusiness> TimingCache { get; set; }
        /// <summary>
        /// Example: after SaveAsync of a log with CoGuid C and Guid G, GetLast(C) finds G in the
        /// map and returns GetAsync(G) without querying by C. On a miss, the database result is
        /// stored both as C to G and under G in TimingCache. A null database result leaves both
        /// caches unchanged and null is returned.
        /// </summary>
        public async Task<CallingLogBusiness> GetLast(Guid coGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            if (coGuid2Guid.TryGetValue(coGuid, out var containerGuid) && containerGuid != null)
            {
                return await GetAsync(containerGuid?.Value ?? Guid.Empty);
            }

            var dbResult = await dbRepository.GetLast(coGuid);
            if (dbResult != null)
            {
                // Any old entry for this CoGuid is removed first, so the key ends up holding only
                // the container built from this database result.
                coGuid2Guid.TryRemove(coGuid, out var delete1);
                coGuid2Guid.UpdateTime(coGuid, new MapperItemContainer<Guid>() { Value = dbResult.Guid });
                // نمی خواهیم در این زمان دیتابیس مبادا خلوت شود لذا از پایین دستی معرفی میکنیم به میانی ها
                TimingCache.UpdateTime(dbResult.Guid, dbResult);
            }

            return dbResult;
        }

        private ICallingLogRepository dbRepository;

        /// <summary>
        /// count is passed to the database as is. Any failure, including the
        /// ObjectDisposedException thrown inside this try, is logged and an empty list is returned.
        /// A null database result is still returned as null.
        /// </summary>
        public async Task<List<CallingLogBusiness>> GetAllNotSentAsync(int count)
        {

            try
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }

                var result = await dbRepository.GetAllNotSentAsync(count);

                if (result != null)
                {
                    foreach (var item in result)
                    {
                        if (item != null)
                        {
                            // نمی خواهیم در این زمان دیتابیس مبادا خلوت شود لذا از پایین دستی معرفی میکنیم به میانی ها
                            TimingCache.UpdateTime(item.Guid, item);
                        }
                    }
                }


                return result;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc, "");
                return new List<CallingLogBusiness>();
            }
        }



        /// <inheritdoc/>
        public override async Task<ReturnedSaveFuncInfo> SaveAsync(CallingLogBusiness item, short tryCount, string tranName)
        {
            // The map is pointed at this item's Guid before base.SaveAsync runs, so it changes
            // even when the save reports failure. A null item throws here before reaching the
            // base.
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            coGuid2Guid.UpdateTime(item.CoGuid, new MapperItemContainer<Guid>() { Value = item.Guid });
            return await base.SaveAsync(item, tryCount, tranName);
        }
        /// <summary>
        /// Copies only Value into the supplied destination and returns it, and a null source yields
        /// null. A null destination with a non-null source throws inside the try; that is logged
        /// and null is returned.
        /// </summary>
        public MapperItemContainer<Guid> Map(MapperItemContainer<Guid> source, MapperItemContainer<Guid> destination)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return null;
                }

                destination.Value = source.Value;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
            }
            return destination;
        }

        /// <summary>
        /// Maps each element through this class's Map via MapperUtilities.
        /// </summary>
        public List<MapperItemContainer<Guid>> MapList(IEnumerable<MapperItemContainer<Guid>> source, List<MapperItemContainer<Guid>> destination = null)
            => MapperUtilities.MapList(source, this, destination);
        /// <summary>
        /// Unlike GetAllNotSentAsync, this has no try/catch, so database exceptions reach the
        /// caller. Returned non-null items are cached by Guid in the same way.
        /// </summary>
        public async Task<List<CallingLogBusiness>> GetLastRecordsByTime(int count)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            var result = await dbRepository.GetLastRecordsByTime(count);

            if (result != null)
            {
                foreach (var item in result)
                {
                    if (item != null)
                    {
                        // نمی خواهیم در این زمان دیتابیس مبادا خلوت شود لذا از پایین دستی معرفی میکنیم به میانی ها
                        TimingCache.UpdateTime(item.Guid, item);
                    }
                }
            }


            return result;
        }
    }
}
