/*
 * Stores the last known price for each product and tafsil pair in SQLite, converting between
 * LastPriceBusiness and the LastPrice row with one nested mapper that works in both directions.
 * GetLastPriceAsync reads a single row straight from the table. SaveAsync writes one item at once
 * and retries on failure. SaveAllAsync only queues items in a collection watcher, which is created
 * on the first call and hands batches back through its DataReady event; the handler writes each
 * batch inside one savepoint and re-queues the batch if the write reports an error. Every write
 * waits on the shared Locks.DbSemaphore, and every public method throws once the repository is
 * disposed.
 */
using EntityCache.Business;
using EntityCache.Entities;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Nito.AsyncEx;
using SQLite;

namespace EntityCache.Persistence
{
    public class LastPricePersistanceRepository : 
        PersistenceNoGuidRepository<LastPriceBusiness, LastPrice>,
        Core.Repository.Accounting.ILastPriceRepository
    {
        /// <summary>
        /// This file's path, for the performance monitor and the error log.
        /// </summary>
        private static string Sourcefile() => PerfMonitor.GetCallerFile();

        SQLiteAsyncConnection _asyncConnection;
        /// <summary>
        /// Created by the first SaveAllAsync call and kept until the repository is dropped; items
        /// are keyed by "PrdGuid/TafsilGuid" with a slash separator, unlike GenerateKey.
        /// </summary>
        CollectionWatcher<string, LastPriceBusiness> _collectionWatcher;
        /// <summary>
        /// One instance serves both MapFromDatabase and MapToDatabase, copying the same five fields
        /// in each direction.
        /// </summary>
        class mapper :
            IItemMapper<LastPriceBusiness, LastPrice>,
            IItemMapper<LastPrice, LastPriceBusiness>
        {
            public LastPrice Map(LastPriceBusiness source, LastPrice destination = null)
            {
                try
                {
                    // A null source yields null even when a destination object was passed in.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    // A supplied destination is filled in place and returned, so the caller's
                    // object is changed.
                    destination = destination ?? new LastPrice();

                    destination.PrdGuid = source.PrdGuid;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.Date = source.Date;
                    destination.Price = source.Price;
                    destination.Invalidated = source.Invalidated;


                    return destination;
                }
                catch (Exception ex)
                {
                    // If a property copy throws, the error is logged and the partly filled
                    // destination is returned rather than null.
                    ex.SaveToWebErrorLog();
                }
                return destination;
            }
            public LastPriceBusiness Map(LastPrice source, LastPriceBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new LastPriceBusiness();

                    destination.PrdGuid = source.PrdGuid;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.Date = source.Date;
                    destination.Price = source.Price;
                    destination.Invalidated = source.Invalidated;

                    return destination;
                }
                catch (Exception ex)
                {
                    ex.SaveToWebErrorLog();
                }
                return destination;
            }
            public List<LastPrice> MapList(IEnumerable<LastPriceBusiness> source, List<LastPrice> destination = null)
            {
                // Maps each element with this same mapper through MapperUtilities.
                return MapperUtilities.MapList(source, this, destination);
            }
            public List<LastPriceBusiness> MapList(IEnumerable<LastPrice> source, List<LastPriceBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
        mapper Mapper { get; set; } = new mapper();

        public LastPricePersistanceRepository(
                                            SQLiteAsyncConnection asyncConnection,
                                            WebContextHolder context)
                                        : base(asyncConnection, context)

        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            _asyncConnection = asyncConnection;

        }





        /// <summary>
        /// Joins the two guids with an underscore, for example product a and tafsil b give "a_b" in
        /// the guids' default hyphenated form.
        /// </summary>
        public static string GenerateKey(Guid prdGuid, Guid tafsilGuid)
        {
            return $"{prdGuid}_{tafsilGuid}";
        }


        public async Task<LastPriceBusiness> GetLastPriceAsync(Guid prdGuid, Guid tafsilGuid)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using var perfit = new PerfMonitor(nameof(GetLastPriceAsync), Sourcefile());
            try
            {

                var itemMapper = MapFromDatabase;
                // Takes the first row matching both guids; when no row matches, item is null and
                // the mapper turns that into a null result.
                var item = await AsyncConnection.Table<LastPrice>().FirstOrDefaultAsync(x=>x.PrdGuid==prdGuid && x.TafsilGuid==tafsilGuid);
                return itemMapper.Map(item);

            }
            catch (Exception ex)
            {
                ex.SaveToWebErrorLog();
            }
            // Reached only after a logged exception, so the caller gets null both for a missing
            // row and for a failed query.
            return null;
        }


        public async Task<ReturnedSaveFuncInfo> SaveAllAsync(List<LastPriceBusiness> lst, bool flush, short tryCount, string tranName)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using var perfit = new PerfMonitor(nameof(SaveAllAsync), Sourcefile());
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                // The DataReady handler is attached only here, so it is subscribed once, however
                // many times SaveAllAsync runs.
                if (_collectionWatcher == null)
                {
                    _collectionWatcher = new CollectionWatcher<string, LastPriceBusiness>(60000, 10000, Mapping.BusinessMappers.LastPriceMapper.Instance);
                    _collectionWatcher.DataReady += _collectionWatcher_DataReady;
                }
                foreach (var item in lst)
                {
                    _collectionWatcher.Add($"{item.PrdGuid}/{item.TafsilGuid}", item);
                }
                // FlushAsync is awaited only when flush is false; when it is true, the items stay
                // queued in the watcher.
                if (!flush)
                    await _collectionWatcher.FlushAsync();
            }
            catch (Exception ex)
            {
                ex.SaveToWebErrorLog();
                // The exception travels back inside ret, so callers must check the result rather
                // than catch.
                ret.AddReturnedValue(ex);
                return ret;
            }
            return ret;
        }

        public async Task<ReturnedSaveFuncInfo> SaveAsync(LastPriceBusiness item,
                                                    CancellationToken token,
                                           short tryCount, string tranName)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using var perfit = new PerfMonitor(nameof(SaveAsync), Sourcefile());
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // A null item is reported as an Error result with a fixed message and nothing is
                // written.
                if (item == null)
                {
                    ret.AddReturnedValue(ReturnedState.Error, "مقدار ورودی تهی");
                    return ret;
                }
                var temp = MapToDatabase.Map(item);

                if (temp == null)
                {
                    ret.AddReturnedValue(ReturnedState.Error, "مقدار تهی بعداز  مپ کردن ورودی");
                    return ret;
                }

                try
                {
                    // The same Locks.DbSemaphore guards every write in both repositories here, so
                    // only one of these writes runs at a time.
                    await Locks.DbSemaphore.WaitAsync();
                    // InsertOrReplaceAsync overwrites any existing row with the same key, so
                    // saving a pair twice leaves one row.
                    await AsyncConnection.InsertOrReplaceAsync(temp);
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }


                // Success is a new, empty result.
                return new ReturnedSaveFuncInfo() { };
            }
            catch (Exception ex)
            {
                // Retries while tryCount is zero or more after a one second pause, so a start
                // value of 2 gives three retries and four attempts in all; the retry passes on the
                // caller's token.
                if (tryCount >= 0)
                {
                    await Task.Delay(1000);
                    return await SaveAsync(item, token: token, tranName: tranName,
                        tryCount: --tryCount);
                }

                // Reached once the retries are used up; the item is logged as single-line JSON
                // beside the exception.
                ex.SaveToWebErrorLog($"Data:{Json.ToStringJson(item, Newtonsoft.Json.Formatting.None)}");
                return new ReturnedSaveFuncInfo(ex);
            }

        }
        /// <summary>
        /// Receives a batch from the watcher; if SaveAll reports an error, every non-null item is
        /// added back under its "PrdGuid/TafsilGuid" key so the watcher holds it again.
        /// </summary>
        async Task _collectionWatcher_DataReady(object sender, List<LastPriceBusiness> lst)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using var perfit = new PerfMonitor(nameof(_collectionWatcher_DataReady), Sourcefile());
            try
            {
                
                // Passes tryCount 0 and a fixed transaction name; SaveAll itself never retries, so
                // re-queueing below is the only second chance.
                if ((await SaveAll(lst, 0, "LastPriceSQllite")).HasError)
                {
                    if(lst!=null)
                    {
                        foreach (var item in lst)
                        {
                            if(item!=null)
                                _collectionWatcher.Add($"{item.PrdGuid}/{item.TafsilGuid}", item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.SaveToWebErrorLog();

            }

            return;
        }

        /// <summary>
        /// Writes a whole list inside one savepoint while holding the database semaphore; errors
        /// are logged and returned in the result, never thrown.
        /// </summary>
        async Task<ReturnedSaveFuncInfo> SaveAll(List<LastPriceBusiness> lst,
                                   short tryCount, string tranName)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using var perfit = new PerfMonitor(nameof(SaveAll), Sourcefile());
            var ret = new ReturnedSaveFuncInfo();
            var sw = new Stopwatch();
            try
            {
                if (lst == null)
                {
                    // A null list counts as success with nothing written.
                    return ret;
                }
                sw.Start();
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    await AsyncConnection.RunInSavepointAsync(tran =>
                    {
                        foreach (var item in lst)
                        {
                            // Null entries are skipped so they do not stop the rest of the batch.
                            if (item == null) continue;
                            // Uses the Mapper property directly rather than MapToDatabase.
                            var temp = Mapper.Map(item);
                            tran.InsertOrReplace(temp);
                        }
                    });
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }




            }
            catch (Exception ex)
            {
                ex.SaveToWebErrorLog();
                ret.AddReturnedValue(ex);
            }
            sw.Stop();
            return ret;


        }


        public bool IsDisposed { get; private set; } = false;
        /// <summary>
        /// Safe to call more than once: later calls return at the first check. The flag is set
        /// before cleanup so the public methods throw from then on.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) { return; }
                IsDisposed = true;


                // After this, MapFromDatabase and MapToDatabase both return null.
                Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                ex.SaveToWebErrorLog();
            }

        }



        public override IItemMapper<LastPrice, LastPriceBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<LastPriceBusiness, LastPrice> MapToDatabase => Mapper;
    }
}
