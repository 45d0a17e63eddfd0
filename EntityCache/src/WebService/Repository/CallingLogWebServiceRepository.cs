/*
 * Handles four WebCallingLog channels from the cache context: read responses, sync parts, save
 * responses and deletion requests. The sync and delete paths apply the batch through
 * CallingLogBusiness and then give the part to PacketManager. When that call returns true, they
 * send a sync-done packet or a delete response through cpm.Buffer. A business error is reported
 * with SendError and ends the handler before the part is counted. Read responses save and raise
 * the static ClientSyncDoneResponse; save responses find each local record by Guid and store the
 * server's result on it.
 */
using System;
using System.Linq;
using EntityCache.Business;
using EntityCache.Business.Crm;
using EntityCache.Mapping.BusinessMappers.Crm.Calling;
using EntityCache.WebService.Repository;
using PacketParser.Assistance;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System.Threading.Tasks;
using PacketParser.EventArgs;

namespace EntityCache.WebService.Repository
{
    /// <summary>
    /// Gets cpm and CacheRepository from WebServiceRepository; the Dispose override calls the base
    /// version last.
    /// </summary>
    public class CallingLogWebServiceRepository : WebServiceRepository<CallingLogBusiness>, IDisposable
    {
        /// <summary>
        /// The base receives the shared static repository; Dispose drops it without disposing it.
        /// </summary>
        public CallingLogWebServiceRepository(ClsCache cache) : base(ClsCache.StaticCache.CacheRepository.ICallingLog, cache)
        {
            // The base constructor has already assigned this and throws on a null cache, so the
            // subscriptions below always have a source.
            this.cpm = cache;

            this.cpm.Context.WebCallingLog.OnReadResponse += this.CallingLogInstance_OnReadResponse;
            this.cpm.Context.WebCallingLog.OnSync += this.CallingLogInstance_OnSync;
            this.cpm.Context.WebCallingLog.OnSaveResponse += this.CallingLogInstance_OnSaveResponse;
            this.cpm.Context.WebCallingLog.OnDeletedRequest += this.CallingLogInstance_OnDeletedRequest;
        }

        /// <summary>
        /// Raised after a completed sync and after a successful read-response save; Dispose sets it
        /// to null.
        /// </summary>
        public static event EventHandler ClientSyncDoneResponse;

        public override void Dispose()
        {
            try
            {
                this.cpm.Context.WebCallingLog.OnReadResponse -= this.CallingLogInstance_OnReadResponse;
                this.cpm.Context.WebCallingLog.OnSync -= this.CallingLogInstance_OnSync;
                this.cpm.Context.WebCallingLog.OnSaveResponse -= this.CallingLogInstance_OnSaveResponse;
                this.cpm.Context.WebCallingLog.OnDeletedRequest -= this.CallingLogInstance_OnDeletedRequest;
                // Clearing the static field removes every subscriber, including those that came
                // through other instances.
                CallingLogWebServiceRepository.ClientSyncDoneResponse = null;
                // The shared repository belongs to the cache, so base.Dispose must not dispose it.
                this.CacheRepository = null;
                // The base then sets IsDisposed and clears cpm; with CacheRepository already null,
                // it disposes nothing.
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Receives the Guids of calling-log records to delete, split into parts the same way as
        /// sync data.
        /// </summary>
        private async Task CallingLogInstance_OnDeletedRequest(object arg1, PacketParser.EventArgs.ConnectionEventArgs<Guid> e)
        {

            PerfMonitor monitor = new PerfMonitor(nameof(CallingLogInstance_OnDeletedRequest));
            try
            {
                LogBusiness.CreateLogAndSave($"CallingLogInstance_OnDeletedRequest with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.Calling);

                // Contents that could not be read return uncounted; an empty batch deletes nothing
                // but is still counted toward completion.
                if (e.ConnectionData == null) { return; }
                if (e.ConnectionData.Any())
                {
                    var result = await CallingLogBusiness.DeleteRangeAsync(e.ConnectionData);


                    // Returning here skips PacketManager, so a failed part is not counted and no
                    // delete response is sent for it.
                    if (result.HasError)
                    {
                        result.SendError();
                        return;
                    }
                }

                if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId, true))
                {
                    // Unlike the sync path, a completed delete raises no ClientSyncDoneResponse.
                    var response = Sync.GenerateDeleteResponse(EntityPart.Calling, e.PartitionId);
                    await this.cpm.Buffer.SendData(response);
                    LogBusiness.CreateLogAndSave($"CallingLogInstance_OnDeletedRequest Send SyncDone ", "", LogPartEnum.Calling);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Each save response names, by Guid, a record sent earlier. Null entries and Guids with no
        /// local record are skipped. OperationCanceledException also covers TaskCanceledException,
        /// so cancellation through the connection's token ends the loop without logging.
        /// </summary>
        private async Task CallingLogInstance_OnSaveResponse(object arg1, SaveResponseEventArgs e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(CallingLogInstance_OnSaveResponse));
            try
            {
                LogBusiness.CreateLogAndSave($"CallingLogInstance_OnSaveResponse with Count {e.SaveResponses?.Count} ", "", LogPartEnum.Calling);
                // The null-conditional chain makes the comparison false when either the arguments
                // or the list are null, so nothing is looked up.
                if (e?.SaveResponses?.Count > 0)
                {
                    foreach (var resopnse in e.SaveResponses)
                    {
                        if (resopnse != null)
                        {
                            // One lookup per response, run one after another rather than in
                            // parallel.
                            var callin = await CallingLogBusiness.GetAsync(resopnse.Guid);
                            // Awaited, so each result is stored before the loop moves on.
                            if (callin != null)
                                await callin.SetSaveResultAsync(resopnse, e.Connection.cancellationToken, 5);
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        private async Task CallingLogInstance_OnSync(object arg1, PacketParser.EventArgs.ConnectionEventArgs<PacketParser.Entities.WebCallingLog> e)
        {

            PerfMonitor monitor = new PerfMonitor(nameof(CallingLogInstance_OnSync));
            try
            {

                LogBusiness.CreateLogAndSave($"CallingLogInstance_OnSync with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.Calling);
                // Contents that could not be read return uncounted; an empty batch saves nothing but
                // is still counted.
                if (e.ConnectionData == null) { return; }
                if (e.ConnectionData.Any())
                {
                    // Copied into a list before mapping, so the mapper receives a List.
                    var syncObjects = e.ConnectionData.ToList();

                    var result = await CallingLogBusiness.SaveRangeAsync(CallingLogMapper.Instance.MapList(syncObjects));

                    // On error the part is left uncounted, so the sync cannot complete from this
                    // part.
                    if (result.HasError)
                    {
                        result.SendError();
                        return;
                    }
                }
                if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId, true))
                {
                    var syncDone = Sync.GenerateSyncDone(EntityPart.Calling, e.PartitionId);
                    await this.cpm.Buffer.SendData(syncDone);
                    LogBusiness.CreateLogAndSave($"CallingLogInstance_OnSync Send SyncDone{e.ConnectionData?.Count} ", "", LogPartEnum.Calling);
                    // Raised only after the sync-done packet has been sent.
                    CallingLogWebServiceRepository.ClientSyncDoneResponse?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Saves read results. Listeners are notified only when the save succeeds.
        /// </summary>
        private async Task CallingLogInstance_OnReadResponse(object arg1, PacketParser.EventArgs.ConnectionEventArgs<PacketParser.Entities.WebCallingLog> e)
        {
            // Progress marker included in the error log entry if an exception occurs.
            int line = 0;
            PerfMonitor monitor = new PerfMonitor(nameof(CallingLogInstance_OnReadResponse));
            try
            {
                line = 1;
                LogBusiness.CreateLogAndSave($"CallingLogInstance_OnReadResponse with Count {e.ConnectionData?.Count} ", "", LogPartEnum.Calling);



                line = 2;
                // Null was checked first, so the second test only catches an empty batch, which
                // returns before any save.
                if (e.ConnectionData == null || e.ConnectionData?.Any() == false)
                {
                    line = 3;
                    return;
                }
                line = 4;
                line = 5;
                line = 6;
                var syncObjects = e.ConnectionData.ToList();

                line = 7;
                var result = await CallingLogBusiness.SaveRangeAsync(CallingLogMapper.Instance.MapList(syncObjects));
                if (result.HasError)
                {
                    result.SendError();
                    return;
                }
                line = 8;
                // This path raises no count notification and sends no packet; only the static
                // event fires.
                CallingLogWebServiceRepository.ClientSyncDoneResponse?.Invoke(this, EventArgs.Empty);

                line = 10;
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





    }
}
