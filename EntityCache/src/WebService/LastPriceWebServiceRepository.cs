/*
 * Takes last-price batches from the cache context's WebLastPrice channel, maps them with
 * LastPriceMapper and stores them through LastPriceBusiness.SaveRangeAsync. After a save,
 * CountChanged reports the repository's DbCount. The sync handler gives each part to
 * InstanceOnSyncManagement.PacketManager. When that call returns true, the handler sends a
 * sync-done packet for the partition through the cache buffer and raises the static
 * ClientSyncDoneResponse. The read-response handler raises the same event after a successful
 * non-empty save but sends no acknowledgement.
 */
using System;
using System.Linq;
using EntityCache.Business;
using EntityCache.Mapping.BusinessMappers;
using PacketParser;
using PacketParser.Assistance;
using PacketParser.Entities;
using System.Threading.Tasks;
using System.Collections.Generic;
using PacketParser.EventArgs;
using EntityCache.Core.Repository.Accounting;
using System.Linq.Expressions;

namespace EntityCache.WebService
{
    /// <summary>
    /// Saves last-price batches pushed by the central service into the local cache and reports when
    /// a full sync has arrived. The handlers are attached in the constructor and are detached
    /// in Dispose.
    /// </summary>
    public class LastPriceWebServiceRepository : IDisposable
    {
        public event EventHandler<EntityCache.EventArguments.CountChangedEventArgs> CountChanged;
        /// <summary>
        /// Taken from ClsCache.StaticCache, not from the cache argument; Dispose disposes it and
        /// then clears the reference.
        /// </summary>
        private EntityCache.Core.Repository.Accounting.ILastPriceRepository CacheRepository { get; set; }
        /// <summary>
        /// Supplies the WebLastPrice event source and the Buffer used to send sync-done packets;
        /// Dispose sets it to null.
        /// </summary>
        private ClsCache Cache;

        public LastPriceWebServiceRepository(ClsCache cache)
        {
            this.Cache = cache;
            CacheRepository = ClsCache.StaticCache.CacheRepository.LastPriceRepository;
            this.Cache.Context.WebLastPrice.OnReadResponse += this.WebLastPrice_OnReadResponse;
            this.Cache.Context.WebLastPrice.OnSync += this.WebLastPrice_OnSync;
        }

        private async Task WebLastPrice_OnSync(object arg1, ConnectionEventArgs<WebLastPrice> e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(WebLastPrice_OnSync));

            // Progress marker written to the error log when an exception occurs; for example, a
            // throw inside SaveRangeAsync logs "Line:41".
            int line = 0;
            try
            {
                LogBusiness.CreateLogAndSave($"LastPriceInstance_OnSync with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.LastPrice);
                line = 1;

                // A missing batch returns before the part is counted, so it never completes a sync
                // and no acknowledgement is sent for it; an empty batch saves nothing but is counted.
                if (e?.ConnectionData == null) { return; }
                line = 2;

                line = 3;
                var dbItems = e.ConnectionData;
                line = 41;
                var resultFunc = await LastPriceBusiness.SaveRangeAsync(LastPriceMapper.Instance.MapList(dbItems));
                line = 5;

                line = 7;
                // Raised whether or not the save reported an error, because resultFunc is checked
                // only afterwards.
                CountChanged?.Invoke(this, new EntityCache.EventArguments.CountChangedEventArgs(CacheRepository.DbCount));
                line = 8;
                // PacketManager is evaluated only after a good save, so a failed part is not
                // counted toward completion.
                if (!resultFunc.HasError && InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId, true))
                {
                    // The acknowledgement carries this event's PartitionId.
                    Packet syncDone = Sync.GenerateSyncDone(EntityPart.LastPrice, e.PartitionId);
                    line = 13;
                    // Awaited, so the log entry and ClientSyncDoneResponse follow only a completed
                    // send; if the send throws, the catch below logs it and the event is not
                    // raised.
                    await this.Cache.Buffer.SendData(syncDone);
                    LogBusiness.CreateLogAndSave($"LastPriceInstance_OnSync Send SyncDone :{e.ConnectionData?.Count}", "", LogPartEnum.LastPrice);
                    line = 14;
                    ClientSyncDoneResponse?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (System.Threading.Tasks.TaskCanceledException)
            {


            }

            catch (Exception ex)
            {
                // Cancellation is swallowed above without logging; every other exception is logged
                // with the last marker reached.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
            }
            finally
            {
                // Runs on every path, including the early return for a missing batch.
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Static, so one subscriber list is shared by all instances; both handlers raise it,
        /// passing the raising instance as sender.
        /// </summary>
        public static event EventHandler ClientSyncDoneResponse;

        private async Task WebLastPrice_OnReadResponse(object arg1, ConnectionEventArgs<PacketParser.Entities.WebLastPrice> e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(WebLastPrice_OnReadResponse));

            int line = 0;
            try
            {
                LogBusiness.CreateLogAndSave($"WebLastPrice_OnSaveRequest with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.LastPrice);
                line = 1;
                // Unlike the sync handler, an empty list also returns here, and no part counting
                // takes place on this path.
                if (e?.ConnectionData == null || e.ConnectionData.Count <= 0) { return; }
                line = 2;

                line = 3;

                List<PacketParser.Entities.WebLastPrice> dbItems = e.ConnectionData;
                line = 41;
                var resultFunc = await LastPriceBusiness.SaveRangeAsync(LastPriceMapper.Instance.MapList(dbItems));
                // CountChanged and ClientSyncDoneResponse both depend on success; this handler has
                // no separate catch for cancellation, so it is logged like any other exception.
                if (!resultFunc.HasError)
                {
                    CountChanged?.Invoke(this, new EntityCache.EventArguments.CountChangedEventArgs(CacheRepository.DbCount));
                    ClientSyncDoneResponse?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
            }
            finally
            {
                monitor.Dispose();
            }
        }



        /// <summary>
        /// Publicly settable; once true, Dispose returns at once without detaching the handlers.
        /// </summary>
        public bool IsDisposed { get; set; }

        public void Dispose()
        {
            try
            {
                if (IsDisposed) { return; }
                // Set before the handlers are detached, so a throw partway through still stops a
                // second attempt.
                IsDisposed = true;
                this.Cache.Context.WebLastPrice.OnReadResponse -= this.WebLastPrice_OnReadResponse;
                this.Cache.Context.WebLastPrice.OnSync -= this.WebLastPrice_OnSync;
                CacheRepository?.Dispose();
                CacheRepository = null;
                this.Cache = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
