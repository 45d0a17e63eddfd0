/*
 * Keeps cached TafsilLevel records in step with the server through two events on the context's
 * WebTafsilLevel channel. Sync parts are saved as a range and counted by
 * InstanceOnSyncManagement.PacketManager. When it accepts the last part of a batch, a sync-done
 * message is queued and the static ClientSyncDoneResponse event is raised. Read responses save
 * only records whose Status is true and raise the same event. Handlers are attached in the
 * constructor and removed in Dispose.
 */
using EntityCache.Business;
using EntityCache.Business.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.Assistance;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository
{
    public class TafsilLevelWebServiceRepository : WebServiceRepository<TafsilLevelBusiness>, IDisposable
    {
        /// <summary>
        /// The handlers are attached to this cache's WebTafsilLevel channel, and its Buffer carries
        /// the sync-done message.
        /// </summary>
        private ClsCache Cache;
        public TafsilLevelWebServiceRepository(ClsCache cache) : base(ClsCache.StaticCache.CacheRepository.ITafsilLevel, cache)
        {
            Cache = cache;

            Cache.Context.WebTafsilLevel.OnReadResponse += TafsilLevelInstance_OnReadResponse;
            Cache.Context.WebTafsilLevel.OnSync += TafsilLevelInstance_OnSync;
        }
        /// <summary>
        /// The IsDisposed check makes a second call return at once. Exceptions are logged, not
        /// thrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                Cache.Context.WebTafsilLevel.OnReadResponse -= TafsilLevelInstance_OnReadResponse;
                Cache.Context.WebTafsilLevel.OnSync -= TafsilLevelInstance_OnSync;
                // The event is static, so this removes the subscribers of every instance, not only
                // this one's.
                ClientSyncDoneResponse = null;
                base.Dispose();
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        /// <summary>
        /// Sync saves every record of the part whatever its Status, unlike the read handler, which
        /// filters.
        /// </summary>
        private async Task TafsilLevelInstance_OnSync(object sender, ConnectionEventArgs<WebTafsilLevel> e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(TafsilLevelInstance_OnSync));
            try
            {
                LogBusiness.CreateLogAndSave($"TafsilLevelInstance_OnSync" +
                    $" with Count {e.ConnectionData?.Count}" +
                    $" Part:{ e.Part } TotalPart:{e.TotalParts}  ", "", LogPartEnum.TafsilLevel);

                if (e.ConnectionData == null) return;
                if (e.ConnectionData.Any())
                {
                    var res = await TafsilLevelBusiness.SaveRangeAsync(TafsilLevelMapper.Instance.MapList(e.ConnectionData));
                    if (res.HasError)
                    {
                        res.SendError();
                        return;
                    }
                }
                // A packet whose save failed is never counted, so the batch cannot complete; an
                // empty packet saves nothing but is counted.
                if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId))
                {
                    var item = Sync.GenerateSyncDone(EntityPart.PartTafsilLevel, e.PartitionId);
                    // The message is awaited before listeners are notified, so the event fires
                    // only after the send call returns.
                    await Cache.Buffer.SendData(item, Priority.VeryHigh);
                    LogBusiness.CreateLogAndSave($"TafsilLevelInstance_OnSync Send SyncDone{e.ConnectionData?.Count} ", "", LogPartEnum.TafsilLevel);
                    ClientSyncDoneResponse?.Invoke(this, System.EventArgs.Empty);
                }
                return;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
            finally { monitor.Dispose(); }
        }

        private async Task TafsilLevelInstance_OnReadResponse(object sender, ConnectionEventArgs<WebTafsilLevel> e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(TafsilLevelInstance_OnReadResponse));
            try
            {
                LogBusiness.CreateLogAndSave($"TafsilLevelInstance_OnReadResponse" +
                    $" with Count {e.ConnectionData?.Count} ", "", LogPartEnum.TafsilLevel);

                if (e.ConnectionData == null) return;
                if (e.ConnectionData?.Any() != true) return;
                // Only records with Status true are saved. For example, a response of three
                // records, two of them with Status true, saves those two. If none is true, the
                // list is empty and SaveRangeAsync still runs with it.
                List<WebTafsilLevel> list = e.ConnectionData.Where(x => x.Status == true).ToList();
                var res = await TafsilLevelBusiness.SaveRangeAsync(TafsilLevelMapper.Instance.MapList(list));
                if (res.HasError)
                {
                    res.SendError();
                    return;
                }
                // Raised only after the save reports no error. Nothing is sent back to the server
                // for a read response.
                ClientSyncDoneResponse?.Invoke(this, System.EventArgs.Empty);
                return;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
            finally { monitor.Dispose(); }
        }

        /// <summary>
        /// Raised with this repository as sender by both the sync and the read handler.
        /// </summary>
        public static event EventHandler ClientSyncDoneResponse;
    }
}
