/*
 * Keeps the local ticket-detail store in step with the server. The constructor hooks four events
 * of cpm.Context.WebTicketDet and SyncInstance.OnSyncReset, and Dispose unhooks all five. Read
 * responses and sync parts go down the same path: items are marked Seen unless deleted, mapped,
 * saved as a range and announced through StatusChanged. A read response then asks for delivery of
 * the saved non-deleted Guids, while a sync part reports to InstanceOnSyncManagement and sends
 * sync-done when told to. Save responses apply the server's result to each stored item, and a sync
 * reset trims the store to the Guids the server lists.
 */
using ClientHub;
using EntityCache.Business.Tickets;
using EntityCache.Mapping.BusinessMappers.Crm.Ticket;
using PacketParser;
using PacketParser.Assistance;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static PacketParser.Entities.Sync;

namespace EntityCache.WebService.Repository.Tickets
{
    public class TicketDetWebServiceRepository : WebServiceRepository<TicketDetBusiness>, IDisposable
    {

        /// <summary>
        /// Every subscription made here has a matching removal in Dispose. A new event added here
        /// must also be removed there, or the shared context keeps this instance reachable and goes
        /// on calling it.
        /// </summary>
        public TicketDetWebServiceRepository(ClsCache cache) : base(ClsCache.StaticCache.CacheRepository.ITicketDet, cache)
        {
            cpm = cache;
            cpm.Context.WebTicketDet.OnReadResponse += TicketDetInstance_OnReadResponse;
            cpm.Context.WebTicketDet.OnSync += TicketDetInstance_OnSync;
            cpm.Context.WebTicketDet.OnSaveResponse += TicketDetInstance_OnSaveResponse;
            cpm.Context.WebTicketDet.OnDeliverdRequest += WebTicketDet_OnDeliverdRequest;
            SyncInstance.OnSyncReset += SyncInstance_OnSyncReset;

        }

        private async Task WebTicketDet_OnDeliverdRequest(object arg1, ConnectionEventArgs<System.Guid> arg2)
        {
          
        }

        public override void Dispose()
        {
            try
            {

                // Returns at once when IsDisposed is already set. Any exception thrown while
                // unsubscribing or in base.Dispose is swallowed here.
                if (IsDisposed) return;

                cpm.Context.WebTicketDet.OnReadResponse -= TicketDetInstance_OnReadResponse;
                cpm.Context.WebTicketDet.OnSync -= TicketDetInstance_OnSync;
                cpm.Context.WebTicketDet.OnSaveResponse -= TicketDetInstance_OnSaveResponse;
                cpm.Context.WebTicketDet.OnDeliverdRequest -= WebTicketDet_OnDeliverdRequest;
                SyncInstance.OnSyncReset -= SyncInstance_OnSyncReset;
                base.Dispose();
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Only resets for EntityPart.WebTicketDet are handled; other parts pass through untouched.
        /// For example, if the cache holds A, B and C and the reset lists B, C and D, then B and C
        /// are saved back and D is not added. If the save fails, the error is sent and no
        /// reset-done packet goes out.
        /// </summary>
        private async Task SyncInstance_OnSyncReset(object arg1, SyncResetEventArgs arg2)
        {
            var monitor = new PerfMonitor(nameof(SyncInstance_OnSyncReset));
            try
            {
                if (arg2.EntityPart == EntityPart.WebTicketDet)
                {
                    var all = await CacheRepository.GetAllAsync();
                    // A set gives constant-time lookups in the filter below, and duplicate Guids
                    // in the reset list collapse into one.
                    var keepIds = new HashSet<Guid>(arg2.SyncResetItems.Select(x => x.Guid));
                    all = all.Where(x => keepIds.Contains(x.Guid)).ToList();
                    await TicketDetBusiness.RemoveAllAsync();
                    var ret = await TicketDetBusiness.SaveRangeAsync(all);
                    if (ret.HasError)
                    {
                        ret.SendError();
                        return;
                    }
                    await cpm.Buffer.SendData(Sync.GenerateSyncResetDone(arg2.EntityPart), Priority.Normal);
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
        /// Sync parts are marked Seen, except deleted ones, as read responses are.
        /// </summary>
        private async Task TicketDetInstance_OnSync(object sender, ConnectionEventArgs<WebTicketDet> e)
        {
            var monitor = new PerfMonitor(nameof(TicketDetInstance_OnSync));
            try
            {
                if (e.ConnectionData == null) return;
                // An empty part saves an empty list and is still counted.
                var parts = e.ConnectionData.ToList();
                foreach (var item in parts)
                {
                    // Deleted and NeedToDelete items keep their status, so the deletion itself is
                    // what gets stored. Null entries are skipped here but are still passed to the
                    // mapper.
                    if (item != null && item.ServerStatus != ServerStatusForClient.Deleted && item.ServerStatus != ServerStatusForClient.NeedToDelete)
                        item.ServerStatus = ServerStatusForClient.Seen;
                }
                var items = TicketDetMapper.Instance.MapList(parts);
                var ret = await TicketDetBusiness.SaveRangeAsync(items);
                // StatusChanged is raised before the error check, so listeners are notified even
                // when the save failed.
                TicketDetBusiness.TicketDetInstance.StatusChanged(items);
                if (ret.HasError)
                {
                    ret.SendError();
                    return;
                }
                // A failed save returns above, so that part never reaches PacketManager. Sync-done
                // for this partition goes out only when PacketManager returns true.
                if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId, true))
                {
                    var packetSyncDone = Sync.GenerateSyncDone(EntityPart.WebTicketDet, e.PartitionId);
                    await cpm.Buffer.SendData(packetSyncDone, Priority.Normal);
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

        private async Task TicketDetInstance_OnReadResponse(object sender, ConnectionEventArgs<WebTicketDet> e)
        {
            var monitor = new PerfMonitor(nameof(TicketDetInstance_OnReadResponse));
            try
            {
                if (e.ConnectionData == null) return;
                if (e.ConnectionData == null || !e.ConnectionData.Any()) return;
                var parts = e.ConnectionData.ToList();
                foreach (var item in parts)
                {
                    if (item != null && item.ServerStatus != ServerStatusForClient.Deleted && item.ServerStatus != ServerStatusForClient.NeedToDelete)
                        item.ServerStatus = ServerStatusForClient.Seen;
                }
                var items = TicketDetMapper.Instance.MapList(parts);
                var ret = await TicketDetBusiness.SaveRangeAsync(items);
                TicketDetBusiness.TicketDetInstance.StatusChanged(items);
                if (ret.HasError)
                {
                    ret.SendError();
                    return;
                }
                // Picks the Guids to confirm as delivered. For example, three saved items with
                // statuses Seen, Deleted and NeedToDelete yield one Guid. If every item is
                // deleted, no request is sent.
                var needDeliverd = items.Where(w => w.ServerStatus != ServerStatusForClient.NeedToDelete && w.ServerStatus != ServerStatusForClient.Deleted)?.Select(s => s.Guid);
                if (needDeliverd != null && needDeliverd.Any())
                {
                    var packetsd = WebTicketDet.GenerateDeliverdRequest(needDeliverd, 0);
                    cpm.Buffer.SendData(packetsd, Priority.High);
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
        /// For each non-null response, the stored item is fetched by Guid and given its save
        /// result. Guids with no stored item are skipped. On cancellation the handler returns
        /// quietly, and StatusChanged is not raised even for items already updated.
        /// </summary>
        private async Task TicketDetInstance_OnSaveResponse(object arg1, SaveResponseEventArgs e)
        {
            var monitor = new PerfMonitor(nameof(TicketDetInstance_OnSaveResponse));
            try
            {

                // A null event, a null list or an empty list leaves nothing to do.
                if (e?.SaveResponses?.Count > 0)
                {

                    var items = new List<TicketDetBusiness>();
                    foreach (var resopnse in e.SaveResponses)
                    {
                        if (resopnse != null)
                        {
                            var item = await TicketDetBusiness.GetAsync(resopnse.Guid);
                            if (item != null)
                                items.Add(item);
                            if (item != null)
                                await item.SetSaveResultAsync(resopnse, e.Connection.cancellationToken);
                        }
                    }
                    if (items?.Count > 0)
                        TicketDetBusiness.TicketDetInstance.StatusChanged(items);
                }
            }
            catch (OperationCanceledException)
            {
                return;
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

    }

}
