/*
 * Keeps the local visit cache in step with the web service by handling read responses, sync
 * packets, save responses and sync resets. Incoming web visits are mapped through VisitMapper and
 * saved with VisitBusiness.SaveRangeAsync. Sync parts are counted by InstanceOnSyncManagement, and
 * a sync-done message for the partition goes out once it reports completion. No handler here marks
 * entries with a server status or raises a change notification.
 */
using static PacketParser.Entities.WebErrorLog;
using PacketParser;
using EntityCache.Business;
using EntityCache.Mapping.BusinessMappers;
using Newtonsoft.Json;
using PacketParser.Assistance;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository
{
    public class VisitWebServiceRepository
        : WebServiceRepository<VisitBusiness>, IDisposable
    {
        /// <summary>
        /// Subscribes right after the base constructor runs, so events can arrive before
        /// construction finishes; Dispose detaches the same four handlers.
        /// </summary>
        public VisitWebServiceRepository(ClsCache cache) :
            base(ClsCache.StaticCache.CacheRepository.IVisit, cache)
        {
            cpm.Context.WebVisit.OnReadResponse += VisitInstance_OnReadResponse;
            cpm.Context.WebVisit.OnSync += VisitInstance_OnSync;
            cpm.Context.WebVisit.OnSaveResponse += VisitInstance_OnSaveResponse;
            Sync.SyncInstance.OnSyncReset += SyncInstance_OnSyncReset;
        }

        //##############################################################################

        public override void Dispose()
        {
            try
            {
                // Returning when already disposed stops a repeated Dispose from detaching handlers
                // or disposing the base twice.
                if (IsDisposed) return;
                cpm.Context.WebVisit.OnReadResponse -= VisitInstance_OnReadResponse;
                cpm.Context.WebVisit.OnSync -= VisitInstance_OnSync;
                cpm.Context.WebVisit.OnSaveResponse -= VisitInstance_OnSaveResponse;
                Sync.SyncInstance.OnSyncReset -= SyncInstance_OnSyncReset;
                base.Dispose();
            }
            catch (Exception e)
            {
                e.StartLog();
            }
        }

        //##############################################################################

        private async Task SyncInstance_OnSyncReset(object arg1, SyncResetEventArgs arg2)
        {
            using (var monitor = new PerfMonitor(nameof(SyncInstance_OnSyncReset)))
            {
                try
                {
                    // The reset event is shared by all entity repositories, so only a visit reset
                    // is handled here.
                    if (arg2.EntityPart == EntityPart.Visit)
                    {
                        // Fetch all entities
                        var all = await CacheRepository.GetAllAsync();

                        // Prepare keep list
                        var keepIds = new HashSet<Guid>(arg2.SyncResetItems.Select(x => x.Guid));

                        // Keep only desired guids
                        all = all.Where(x => keepIds.Contains(x.Guid)).ToList();

                        // Remove everything
                        await VisitBusiness.RemoveAllAsync();

                        // Save everything again
                        var res = await VisitBusiness.SaveRangeAsync(all);
                        // If the re-save fails, the error is sent and no reset-done message goes
                        // out.
                        if (res.HasError)
                        {
                            res.SendError();
                            return;
                        }

                        // Send reset done
                        await cpm.Buffer.SendData(
                            Sync.GenerateSyncResetDone(arg2.EntityPart),
                            Priority.Normal
                        );
                    }
                }
                catch (Exception e)
                {
                    e.StartLog();
                }
            }
        }

        //##############################################################################

        private async Task VisitInstance_OnSync(object sender, ConnectionEventArgs<WebVisit> e)
        {
            using (var monitor = new PerfMonitor(nameof(VisitInstance_OnSync)))
            {
                try
                {
                    // A null packet returns early and sends no done message, even if it is the
                    // last part; an empty packet saves an empty list and is still counted.
                    if (e.ConnectionData == null) return;

                    // Entries go to the mapper unchanged; no server status is set on them before
                    // saving.
                    var entries = e.ConnectionData.ToList();

                    var items = VisitMapper.Instance.MapList(entries);
                    var saveRes = await VisitBusiness.SaveRangeAsync(items);
                    // Returning on a failed save skips PacketManager, so this part is not counted
                    // and the done message cannot be sent for the transfer.
                    if (saveRes.HasError) { saveRes.SendError(); return; }

                    // Finished
                    if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts,
                        e.PacketReferenceId))
                    {
                        var o = Sync.GenerateSyncDone(EntityPart.Visit,e.PartitionId);
                        await cpm.Buffer.SendData(o, Priority.Normal);
                    }
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }

        //##############################################################################

        private async Task VisitInstance_OnReadResponse(object sender, ConnectionEventArgs<PacketParser.Entities.WebVisit> e)
        {
            using (var monitor = new PerfMonitor(nameof(VisitInstance_OnReadResponse)))
            {
                try
                {
                    if (e.ConnectionData == null) return;
                    // Empty or null read responses return without saving; no sync counting or done
                    // message applies to reads.
                    if (e.ConnectionData?.Any() != true) return;
                    var entries = e.ConnectionData.ToList();
                    var items = VisitMapper.Instance.MapList(entries);
                    // The save result is not examined, so an error it reports is neither sent nor
                    // logged here; only thrown exceptions reach the catch.
                    await VisitBusiness.SaveRangeAsync(items);
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }

        //##############################################################################

        private async Task VisitInstance_OnSaveResponse(object arg1, SaveResponseEventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    // The check passes only for a non-null list with at least one response; a null
                    // event or list does nothing.
                    if (e?.SaveResponses != null && e?.SaveResponses?.Count > 0)
                    {
                        foreach (var resopnse in e.SaveResponses)
                        {
                            if (resopnse != null)
                            {
                                // Each response is looked up by Guid, and a response with no
                                // cached visit is skipped.
                                var visit = await VisitBusiness.GetAsync(resopnse.Guid);
                                if (visit != null)
                                {
                                    // The connection's cancellation token is passed on, so
                                    // cancellation stops the loop through the
                                    // OperationCanceledException branch below without logging.
                                    await visit.SetSaveResultAsync(resopnse, e.Connection.cancellationToken);
                                }
                            }
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    return;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }
    }
}
