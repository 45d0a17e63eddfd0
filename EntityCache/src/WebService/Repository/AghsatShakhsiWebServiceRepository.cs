/*
 * Keeps the local AghsatSh cache in step with the server by handling four WebAghsatShakhsi
 * connection events. Read responses and sync parts are mapped to AghsatShBusiness and saved,
 * delete requests remove records by Guid, and save responses write each server result back onto
 * the matching cached record. The constructor subscribes the handlers on the cache's Context and
 * Dispose removes them, so the two lists must stay paired or the context's events would still call
 * into a disposed repository. Sync and delete parts reply to the server through cpm.Buffer at high
 * priority, but only once the packet manager reports the whole reference counted. Sync completion
 * and read responses also raise the static ClientSyncDoneResponse event.
 */
using EntityCache.Business;
using EntityCache.Business.Accounting.Aghsat;
using EntityCache.Mapping.BusinessMappers.Accounting.Aghsat;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository
{
    public class AghsatShakhsiWebServiceRepository : WebServiceRepository<AghsatShBusiness>, IDisposable
    {
        #region Events

        /// <summary>
        /// Static, so every instance raises and shares the same handler list.
        /// </summary>
        public static event EventHandler ClientSyncDoneResponse;

        #endregion

        #region Constructor
        /// <summary>
        /// The base gets the AghsatShRepository of the global StaticCache, while the events are
        /// wired on the Context of the cache passed in.
        /// </summary>
        public AghsatShakhsiWebServiceRepository(ClsCache cache)
        : base(ClsCache.StaticCache.CacheRepository.AghsatShRepository, cache)
        {
            // cpm is set first because the subscription lines below reach the context through it.
            cpm = cache;
            cpm.Context.WebAghsatShakhsi.OnReadResponse += AghsatShakhsiInstance_OnReadResponse;
            cpm.Context.WebAghsatShakhsi.OnSync += AghsatShakhsiInstance_OnSync;
            cpm.Context.WebAghsatShakhsi.OnSaveResponse += AghsatShakhsiInstance_OnSaveResponse;
            cpm.Context.WebAghsatShakhsi.OnDeletedRequest += AghsatShakhsiInstance_OnDeletedRequest;
        }

        #endregion

        /// <summary>
        /// Returns at once when already disposed, so a second call does nothing; any exception
        /// during teardown is logged rather than thrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                if (cpm.Context.WebAghsatShakhsi != null) // something went wrong and closed socket right after start
                {
                    cpm.Context.WebAghsatShakhsi.OnReadResponse -= AghsatShakhsiInstance_OnReadResponse;
                    cpm.Context.WebAghsatShakhsi.OnSync -= AghsatShakhsiInstance_OnSync;
                    cpm.Context.WebAghsatShakhsi.OnSaveResponse -= AghsatShakhsiInstance_OnSaveResponse;
                    cpm.Context.WebAghsatShakhsi.OnDeletedRequest -= AghsatShakhsiInstance_OnDeletedRequest;
                }
                // Clearing the static event drops the subscribers for every instance, not just
                // this one.
                ClientSyncDoneResponse = null;
                // cpm is released only after the unsubscribe lines, which read through it, and
                // before base.Dispose runs last.
                cpm = null;
                base.Dispose();
            }
            catch (Exception ex)
            { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        /// <summary>
        /// Handles one part of a delete batch: it deletes the Guids in ConnectionData and, when
        /// every part of the PacketReferenceId is counted, replies with a delete response for the
        /// PartitionId.
        /// </summary>
        private async Task AghsatShakhsiInstance_OnDeletedRequest(object arg1, PacketParser.EventArgs.ConnectionEventArgs<Guid> e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    LogBusiness.CreateLogAndSave($"AghsatShakhsiInstance_OnDeletedRequest with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", Part: LogPartEnum.Loan);
                    // A null batch returns before PacketManager, so that part is never counted and
                    // the batch gets no delete response.
                    if (e.ConnectionData == null)
                        return;

                    if (e.ConnectionData.Any())
                    {
                        var returnedResult = await AghsatShBusiness.DeleteRangeAsync(e.ConnectionData);

                        if (returnedResult.HasError)
                        {
                            returnedResult.SendError();
                            return;
                        }
                    }

                    // The response is sent once all parts of this PacketReferenceId have been
                    // handled successfully. An empty part is counted; a part that fails is not.
                    if (PacketParser.Assistance.InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId, true))
                    {
                        var result = PacketParser.Entities.Sync.GenerateDeleteResponse(EntityPart.AghsatShakhsi, e.PartitionId);
                        await cpm.Buffer.SendData(result, Priority.HIGH);
                        LogBusiness.CreateLogAndSave("AghsatShakhsiInstance_OnDeletedRequest Send SyncDone ", Part: LogPartEnum.Loan);
                    }
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Applies the server's per-record save results by matching each non-null item to a cached
        /// AghsatShBusiness by Guid; items whose Guid is not in the cache are skipped.
        /// </summary>
        private async Task AghsatShakhsiInstance_OnSaveResponse(object arg1, PacketParser.EventArgs.SaveResponseEventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    LogBusiness.CreateLogAndSave($"AghsatShakhsiInstance_OnSaveResponse with Count {e.SaveResponses?.Count} ", Part: LogPartEnum.Loan);
                    // When the list is null or empty, nothing is applied.
                    if (e?.SaveResponses?.Count > 0)
                    {
                        // If the connection's cancellation token fires, the
                        // OperationCanceledException ends the loop quietly and the later items
                        // stay unapplied; other exceptions are logged.
                        foreach (var item in e.SaveResponses)
                        {
                            if (item != null)
                            {
                                // Awaited, so the loop waits for each result to be written.
                                var aghsat = AghsatShBusiness.Get(item.Guid);
                                if (aghsat != null)
                                    await aghsat.SetSaveResultAsync(item, e.Connection.cancellationToken);
                            }
                        }
                    }
                }
                catch (OperationCanceledException)
                {

                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Saves one part of a sync batch. When the whole PacketReferenceId has arrived, it sends
        /// SyncDone for the PartitionId and raises ClientSyncDoneResponse.
        /// </summary>
        private async Task AghsatShakhsiInstance_OnSync(object arg1, PacketParser.EventArgs.ConnectionEventArgs<PacketParser.Entities.WebAghsatShakhsi> e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    LogBusiness.CreateLogAndSave($"AghsatShakhsiInstance_OnSync with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", Part: LogPartEnum.Loan);
                    if (e.ConnectionData == null)
                        return;

                    // An empty part saves nothing but is still counted.
                    if (e.ConnectionData.Any())
                    {
                        List<PacketParser.Entities.WebAghsatShakhsi> DataforSave = e.ConnectionData.ToList();
                        // MapList fills the fresh list it is given. A save error is reported and
                        // returns before PacketManager, so this part is left uncounted.
                        var returnedResult = await AghsatShBusiness.SaveRangeAsync(AghsatShMapper.Instance.MapList(DataforSave, new List<AghsatShBusiness>()));

                        if (returnedResult.HasError)
                        {
                            returnedResult.SendError();
                            return;
                        }
                    }

                    // Example: with TotalParts 3, if part 2 fails to save, it returns before
                    // reaching here, the batch never has three counted parts, and no SyncDone goes
                    // out.
                    if (PacketParser.Assistance.InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId, true))
                    {
                        var result = PacketParser.Entities.Sync.GenerateSyncDone(EntityPart.AghsatShakhsi, e.PartitionId);
                        await cpm.Buffer.SendData(result, Priority.HIGH);
                        LogBusiness.CreateLogAndSave($"AghsatShakhsiInstance_OnSync Send SyncDone{e.ConnectionData?.Count} ", Part: LogPartEnum.Loan);
                        // Raised only after the SyncDone has been handed to the buffer.
                        ClientSyncDoneResponse?.Invoke(this, EventArgs.Empty);
                    }
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Saves the records returned for a read request. Unlike the sync path, there is no part
        /// counting and no reply to the server, and ClientSyncDoneResponse fires after each
        /// successful non-empty response.
        /// </summary>
        private async Task AghsatShakhsiInstance_OnReadResponse(object arg1, PacketParser.EventArgs.ConnectionEventArgs<PacketParser.Entities.WebAghsatShakhsi> e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {

                    LogBusiness.CreateLogAndSave($"AghsatShakhsiInstance_OnReadResponse with Count {e.ConnectionData?.Count} ", Part: LogPartEnum.Loan);
                    // A null or empty response returns without saving and without raising
                    // ClientSyncDoneResponse.
                    if (e.ConnectionData == null || e.ConnectionData.Any() != true)
                        return;

                    List<PacketParser.Entities.WebAghsatShakhsi> DataforSave = e.ConnectionData.ToList();
                    var returnedResult = await AghsatShBusiness.SaveRangeAsync(AghsatShMapper.Instance.MapList(DataforSave, new List<AghsatShBusiness>()));
                    if (returnedResult.HasError)
                    {
                        returnedResult.SendError();
                        return;
                    }
                    ClientSyncDoneResponse?.Invoke(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
    }
}
