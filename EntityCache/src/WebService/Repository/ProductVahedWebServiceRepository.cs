/*
 * Keeps the local PrdVahedBusiness records in step with packets that arrive over the web
 * connection. The constructor hooks two handlers to cpm.Context.WebPrdVahed: OnSync for multi-part
 * sync packets and OnReadResponse for read replies. Dispose unhooks them and clears the static
 * event. Both handlers keep only items whose Status is true, map them, save them with
 * SaveRangeAsync, and return early on a save error. The sync handler sends a sync-done packet and
 * raises ClientSyncDoneResponse only when InstanceOnSyncManagement.PacketManager says the packet
 * set is complete; the read handler raises the event after each non-empty save.
 */
using EntityCache.Business;
using EntityCache.Mapping.BusinessMappers;
using PacketParser;
using PacketParser.Assistance;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.Entities;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository
{
    public class ProductVahedWebServiceRepository : WebServiceRepository<PrdVahedBusiness>
    {
        /// <summary>
        /// The IsDisposed guard makes a repeated call return at once, and any exception raised
        /// during teardown is swallowed.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                cpm.Context.WebPrdVahed.OnReadResponse -= PrdVahedInstance_OnReadResponse;
                cpm.Context.WebPrdVahed.OnSync -= PrdVahedInstance_OnSync;

                // ClientSyncDoneResponse is static, so nulling it drops every subscriber across
                // all instances, not just those added through this one.
                ClientSyncDoneResponse = null;

                base.Dispose();
            }
            catch
            {

            }
        }



        public static event EventHandler ClientSyncDoneResponse;
        /// <summary>
        /// The base receives the repository from ClsCache.StaticCache, while cpm is set to the
        /// passed cache, so the handlers are attached to the passed cache's context.
        /// </summary>
        public ProductVahedWebServiceRepository(ClsCache cache) : base(ClsCache.StaticCache.CacheRepository.IProductVahed, cache)
        {
            cpm = cache;
            // Each instance adds its own pair of handlers, so Dispose must run to remove them;
            // otherwise every live instance keeps saving the same packets.
            cpm.Context.WebPrdVahed.OnReadResponse += PrdVahedInstance_OnReadResponse;
            cpm.Context.WebPrdVahed.OnSync += PrdVahedInstance_OnSync;
        }



        private async Task PrdVahedInstance_OnSync(object sender, ConnectionEventArgs<WebPrdVahed> e)
        {
            var monitor = new PerfMonitor(nameof(PrdVahedInstance_OnSync));
            try
            {
                LogBusiness.CreateLogAndSave($"{nameof(PrdVahedInstance_OnSync)} " +
                    $"with Count {e.ConnectionData?.Count} " +
                    $"Part:{e.Part} " +
                    $"TotalPart" +
                    $":{e.TotalParts}  ", "", LogPartEnum.Vahed);
                // A null packet is logged only; it is neither saved nor reported to PacketManager.
                if (e.ConnectionData == null)
                    return;


                // Only items with Status true are saved; the rest of the packet is ignored here.
                // An empty packet saves an empty list and still counts toward completing the sync.
                var retVal = e.ConnectionData.Where(x => x.Status).ToList();




                // Finally save
                var result = await PrdVahedBusiness.SaveRangeAsync(PrdVahedMapper.Instance.MapList(retVal, null));
                // On a save error the packet is never reported to PacketManager, so it cannot
                // complete its set and trigger the sync-done.
                if (result.HasError)
                {
                    result.SendError();
                    return;
                }

                // PacketManager receives Part, TotalParts and PacketReferenceId; when it returns
                // true, the done packet is built for EntityPart.Vahed with this packet's
                // PartitionId.
                if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId, true))
                {
                    var p = Sync.GenerateSyncDone(EntityPart.Vahed, e.PartitionId);
                    await cpm.Buffer.SendData(p);
                    LogBusiness.CreateLogAndSave($"{nameof(PrdVahedInstance_OnSync)} Send SyncDone{e.ConnectionData?.Count} ", "", LogPartEnum.Vahed);

                    // Raised only after the sync-done send has been awaited.
                    ClientSyncDoneResponse?.Invoke(this, EventArgs.Empty);
                }


            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose("");
            }
        }
        private async Task PrdVahedInstance_OnReadResponse(object sender, ConnectionEventArgs<WebPrdVahed> e)
        {
            var monitor = new PerfMonitor(nameof(PrdVahedInstance_OnReadResponse));
            try
            {
                LogBusiness.CreateLogAndSave($"{nameof(PrdVahedInstance_OnReadResponse)} " +
                    $"with Count {e.ConnectionData?.Count} ", "", LogPartEnum.Vahed);
                if (e.ConnectionData == null)
                    return;
                // Unlike OnSync, an empty list returns here, so nothing is saved and
                // ClientSyncDoneResponse is not raised.
                if (!e.ConnectionData?.Any() ?? true)
                    return;



                var retVal = e.ConnectionData.Where(x =>  x.Status).ToList();
                // Finally save
                var result = await PrdVahedBusiness.SaveRangeAsync(PrdVahedMapper.Instance.MapList(retVal, null));
                if (result.HasError)
                {
                    result.SendError();
                    return;
                }

                // Raised even when every item had Status false and an empty list was saved.
                ClientSyncDoneResponse?.Invoke(this, EventArgs.Empty);

               
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the connection that raised the event
                // never sees the failure.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose("");
            }
        }
    }
}
