/*
 * Keeps a local cache of ticket parts in step with a remote service by handling events raised on
 * cpm.Context.WebTicketPart and SyncInstance. The constructor subscribes four handlers and Dispose
 * removes those same four before calling the base Dispose. Sync and read responses keep only
 * records whose Status is true, map them to business objects and save them in bulk. A sync reset
 * rebuilds the store from the ids the reset lists, and save responses are passed to the matching
 * cached entries. Each handler runs inside a PerfMonitor and logs exceptions instead of rethrowing
 * them.
 */
using EntityCache.Business.Tickets;
using EntityCache.Mapping.BusinessMappers.Crm.Ticket;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using static PacketParser.Entities.Sync;
using PacketParser.Assistance;
using PacketParser.EventArgs;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository.Tickets
{
    public class TicketPartWebServiceRepository : WebServiceRepository<TicketPartBusiness>, IDisposable
    {
        /// <summary>
        /// The event sources hold references to this instance until Dispose removes each handler,
        /// so any handler added here also needs removing there.
        /// </summary>
        public TicketPartWebServiceRepository(ClsCache cache) : base(ClsCache.StaticCache.CacheRepository.ITicketPart, cache)
        {
            cpm.Context.WebTicketPart.OnReadResponse += TicketPartInstance_OnReadResponse;
            cpm.Context.WebTicketPart.OnSync += TicketPartInstance_OnSync;
            cpm.Context.WebTicketPart.OnSaveResponse += TicketPartInstance_OnSaveResponse;
            SyncInstance.OnSyncReset += SyncInstance_OnSyncReset;
        }

        public override void Dispose()
        {
            try
            {
                // When IsDisposed is already true the method does nothing.
                if (IsDisposed) return;
                cpm.Context.WebTicketPart.OnReadResponse -= TicketPartInstance_OnReadResponse;
                cpm.Context.WebTicketPart.OnSync -= TicketPartInstance_OnSync;
                cpm.Context.WebTicketPart.OnSaveResponse -= TicketPartInstance_OnSaveResponse;
                SyncInstance.OnSyncReset -= SyncInstance_OnSyncReset;
                base.Dispose();
            }
            catch (Exception ex)
            {
                // An exception here is logged, not rethrown, and the handlers after the failing
                // line stay attached.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private async Task SyncInstance_OnSyncReset(object arg1, SyncResetEventArgs arg2)
        {
            var monitor = new PerfMonitor(nameof(SyncInstance_OnSyncReset));
            try
            {
                // Resets for other entity parts return without sending a reset-done packet.
                if (arg2.EntityPart != EntityPart.TicketPart) return;

                // A set turns each membership check into a lookup and merges duplicate reset
                // items.
                var keepIds = new HashSet<Guid>(arg2.SyncResetItems.Select(x => x.Guid));
                List<TicketPartBusiness> all = await CacheRepository.GetAllAsync();
                // Example: the cache holds active A and B and inactive C, and the reset lists A
                // and C; only A survives, since B is not listed and C is inactive.
                all = all.Where(x => keepIds.Contains(x.Guid) && x.Status).ToList();

                // The store is cleared before the kept items are saved again, so a failed save
                // below leaves it without them and sends no reset-done packet.
                await TicketPartBusiness.RemoveAllAsync();

                var saveResult = await TicketPartBusiness.SaveRangeAsync(all);
                if (saveResult.HasError)
                {
                    saveResult.SendError();
                    return;
                }

                await cpm.Buffer.SendData(Sync.GenerateSyncResetDone(arg2.EntityPart), Priority.Normal);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                // Disposed in finally so the monitor ends on every path, including early returns
                // and exceptions.
                monitor.Dispose();
            }
        }

        private async Task TicketPartInstance_OnSync(object sender, ConnectionEventArgs<WebTicketPart> e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(TicketPartInstance_OnSync));
            try
            {
                // Null data returns before PacketManager, so this part is never counted.
                if (e.ConnectionData == null) return;

                // Inactive records (Status false) are dropped and never cached. An empty part saves
                // an empty list and is still counted.
                var items = e.ConnectionData.Where(x => x.Status).ToList();

                var saveResult = await TicketPartBusiness.SaveRangeAsync(TicketPartMapper.Instance.MapList(items));
                if (saveResult.HasError)
                {
                    saveResult.SendError();
                    return;
                }

                // The sync-done packet for this partition goes out only when PacketManager returns
                // true; a failed save above returns before the part is counted.
                if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId))
                {
                    var syncDonePacket = Sync.GenerateSyncDone(EntityPart.TicketPart, e.PartitionId);
                    await cpm.Buffer.SendData(syncDonePacket, Priority.Normal);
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

        private async Task TicketPartInstance_OnReadResponse(object sender, ConnectionEventArgs<WebTicketPart> e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(TicketPartInstance_OnReadResponse));
            try
            {
                if (e.ConnectionData == null) return;
                // Empty responses skip the save entirely.
                if (e.ConnectionData?.Any() != true) return;
                var items = e.ConnectionData.Where(x => x.Status).ToList();
                // Unlike the sync handler, this one does not check the save result.
                await TicketPartBusiness.SaveRangeAsync(TicketPartMapper.Instance.MapList(items));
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

        private async Task TicketPartInstance_OnSaveResponse(object arg1, SaveResponseEventArgs e)
        {
            var monitor = new PerfMonitor(nameof(TicketPartInstance_OnSaveResponse));
            try
            {
                // A null event, a null list or an empty list skips the loop.
                if (e?.SaveResponses?.Count > 0)
                {
                    foreach (SaveResponse sr in e.SaveResponses)
                    {
                        if (sr == null)
                            continue;
                        // Responses whose Guid has no cached entry are ignored.
                        TicketPartBusiness ins = TicketPartBusiness.Get(sr.Guid);
                        if (ins != null)
                            await ins.SetSaveResultAsync(sr, e.Connection.cancellationToken);
                    }
                }
            }
            catch (OperationCanceledException) { }
            catch (Exception ex)
            {
                // Cancellation through the connection token is caught just above and not logged,
                // while every other exception is logged here.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }
    }
}
