/*
 * Keeps the local ticket cache in step with the web service by handling four events: save
 * responses, sync packets, read responses and sync resets. Each handler maps or loads tickets,
 * saves them through TicketBusiness, and then tells listeners through TicketChanged on a
 * thread-pool task that is not awaited. Sync packets are counted by InstanceOnSyncManagement, and
 * a sync-done message is sent once it reports the transfer complete. A reset keeps only the
 * tickets the reset lists and sends a reset-done message. Handlers are attached in the constructor
 * and must be detached by Dispose.
 */
using static PacketParser.Entities.WebErrorLog;
using PacketParser;
using EntityCache.Business.Tickets;
using EntityCache.Mapping.BusinessMappers.Crm.Ticket;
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
    public class TicketWebServiceRepository
        : WebServiceRepository<TicketBusiness>, IDisposable
    {
        /// <summary>
        /// Subscribes the handlers as soon as the base has set up the inherited cpm and
        /// CacheRepository, so events can arrive before the constructor returns.
        /// </summary>
        public TicketWebServiceRepository(ClsCache cache) :
            base(ClsCache.StaticCache.CacheRepository.ITicket, cache)
        {
            cpm.Context.WebTicket.OnReadResponse += TicketInstance_OnReadResponse;
            cpm.Context.WebTicket.OnSync += TicketInstance_OnSync;
            Sync.SyncInstance.OnSyncReset += SyncInstance_OnSyncReset;
            cpm.Context.WebTicket.OnSaveResponse += TicketInstance_OnSaveResponse;
        }

        //##############################################################################

        public override void Dispose()
        {
            try
            {
                // The IsDisposed guard makes a second Dispose a no-op instead of unsubscribing and
                // disposing the base again.
                if (IsDisposed) return;
                cpm.Context.WebTicket.OnReadResponse -= TicketInstance_OnReadResponse;
                cpm.Context.WebTicket.OnSync -= TicketInstance_OnSync;
                Sync.SyncInstance.OnSyncReset -= SyncInstance_OnSyncReset;
                cpm.Context.WebTicket.OnSaveResponse -= TicketInstance_OnSaveResponse;
                // Handlers are removed before base.Dispose, so no event reaches the base after it
                // is torn down; any exception is logged and not rethrown.
                base.Dispose();
            }
            catch (Exception e)
            {
                e.StartLog();
            }
        }

        //##############################################################################

        private async Task TicketInstance_OnSaveResponse(object arg1, SaveResponseEventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    if (e?.SaveResponses?.Count > 0)
                    {
                        // Collects only tickets found in the cache; a response whose Guid matches
                        // no ticket is skipped and triggers no notification.
                        List<TicketBusiness> items = new List<TicketBusiness>();

                        foreach (var resopnse in e.SaveResponses)
                        {
                            if (resopnse != null)
                            {
                                var account = await TicketBusiness.GetAsync(resopnse.Guid);
                                if (account != null)
                                {
                                    items.Add(account);
                                }

                                // Save results are awaited, so listeners are told about a ticket
                                // after its save result is written.
                                if (account != null)
                                    await account.SetSaveResultAsync(resopnse, e.Connection.cancellationToken);
                            }
                        }

                        if (items?.Count > 0)
                        {
                            // Runs on the thread pool without awaiting, so this handler returns
                            // without waiting for listeners, and exceptions inside TicketChanged
                            // do not reach the catch below.
                            _ = Task.Run(() => TicketBusiness.TicketInstance.TicketChanged(items));
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation through the connection's token ends the loop quietly; responses
                    // already handled keep their save results, and no notification is sent for the
                    // batch.
                    return;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }

        //##############################################################################

        private async Task SyncInstance_OnSyncReset(object arg1, SyncResetEventArgs arg2)
        {
            using (var monitor = new PerfMonitor(nameof(SyncInstance_OnSyncReset)))
            {
                try
                {
                    // Every repository receives each reset, so this filter makes the ticket
                    // repository act only on ticket resets.
                    if (arg2.EntityPart == EntityPart.Ticket)
                    {
                        // Fetch all entities
                        var all = await CacheRepository.GetAllAsync();

                        // Prepare keep list
                        var keepIds = new HashSet<Guid>(arg2.SyncResetItems.Select(x => x.Guid));

                        // Keep only desired guids
                        all = all.Where(x => keepIds.Contains(x.Guid)).ToList();

                        // Remove everything
                        await TicketBusiness.RemoveAllAsync();

                        // Save everything again
                        var res = await TicketBusiness.SaveRangeAsync(all);
                        // On a failed save the error is sent and the reset-done message is
                        // withheld, so the other side never gets confirmation for this reset.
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

        private async Task TicketInstance_OnSync(object sender, ConnectionEventArgs<WebTicket> e)
        {
            using (var monitor = new PerfMonitor(nameof(TicketInstance_OnSync)))
            {
                try
                {
                    // A null payload returns before PacketManager is called, so that part is never
                    // counted toward completion.
                    if (e.ConnectionData == null) return;

                    // An empty part saves an empty list and is still counted.
                    var entries = e.ConnectionData.ToList();

                    foreach (var entry in entries)
                    {
                        // The status is set on the web entries before mapping, so the mapped
                        // business objects carry Updated into the save.
                        if (entry != null) entry.ServerStatus = ServerStatusForClient.Updated;
                    }

                    var items = TicketMapper.Instance.MapList(entries);
                    var saveRes = await TicketBusiness.SaveRangeAsync(items);
                    // A failed save returns before the part is counted, so no sync-done is sent
                    // for this transfer, and listeners are not told.
                    if (saveRes.HasError) { saveRes.SendError(); return; }

                    // Finished
                    if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts,
                        e.PacketReferenceId))
                    {
                        // The partition id from the event is echoed back, so the done message
                        // refers to the partition that was synced.
                        var p = Sync.GenerateSyncDone(EntityPart.Ticket, e.PartitionId);
                        await cpm.Buffer.SendData(p, Priority.Normal);
                    }

                    // Listeners are told after every saved part, not only the last one.
                    _ = Task.Run(() => TicketBusiness.TicketInstance.TicketChanged(items));
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }

        //##############################################################################

        private async Task TicketInstance_OnReadResponse(object sender, ConnectionEventArgs<WebTicket> e)
        {
            using (var monitor = new PerfMonitor(nameof(TicketInstance_OnReadResponse)))
            {
                try
                {
                    if (e.ConnectionData == null) return;
                    // An empty payload returns here as well, so read responses never save or
                    // notify with an empty list; unlike sync, nothing is counted or acknowledged.
                    if (e.ConnectionData?.Any() != true) return;
                    var entries = e.ConnectionData.ToList();

                    foreach (var entry in entries)
                    {
                        // The same status marking as in sync, so tickets loaded by a read are also
                        // stored as Updated.
                        if (entry != null) entry.ServerStatus = ServerStatusForClient.Updated;
                    }
                    var items = TicketMapper.Instance.MapList(entries);
                    // A failed save returns before listeners are told about the batch.
                    var saveRes = await TicketBusiness.SaveRangeAsync(items);
                    if (saveRes.HasError) { saveRes.SendError(); return; }

                    _ = Task.Run(() => TicketBusiness.TicketInstance.TicketChanged(items));
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }
    }
}
