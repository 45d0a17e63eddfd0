/*
 * Keeps the local news cache in step with the web service through two handlers on the shared
 * context's WebNews events, which the constructor subscribes and Dispose removes. Read responses
 * are mapped and saved. Sync parts are saved the same way; a failed save sends the error and
 * stops, and otherwise the part goes to the packet manager, which decides when a sync done packet
 * for the partition is queued on the shared buffer. Logs go under the News part.
 */
using EntityCache.Business;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.Assistance;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository
{
    public class NewsWebServiceRepository : WebServiceRepository<NewsBusiness>, IDisposable
    {
        public override void Dispose()
        {
            try
            {
                // Once disposed, later calls return here without touching the context or the base.
                if (IsDisposed) { return; }
               

                cpm.Context.WebNews.OnReadResponse -= NewsInstance_OnReadResponse;
                cpm.Context.WebNews.OnSync -= NewsInstance_OnSync;
                base.Dispose();
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        public NewsWebServiceRepository(ClsCache cache)
            : base(ClsCache.StaticCache.CacheRepository.INews, cache)
        {
            try
            {
                // The context is read through cpm, which the base constructor must have set by
                // this point.
                cpm.Context.WebNews.OnReadResponse += NewsInstance_OnReadResponse;
                cpm.Context.WebNews.OnSync += NewsInstance_OnSync;


            }
            catch (Exception exc)
            {
                // Subscription errors are logged instead of thrown, so the object is still built,
                // possibly with no handlers attached.
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        /// <summary>
        /// Same flow as the hyperlink sync handler: log, save the part, then report the part to the
        /// packet manager.
        /// </summary>
        private async Task NewsInstance_OnSync(object sender, ConnectionEventArgs<WebNews> e)
        {
            var monitor = new PerfMonitor(nameof(NewsInstance_OnSync));
            try
            {
                LogBusiness.CreateLogAndSave($"NewsInstance_OnSync with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.News);
                if (e.ConnectionData == null) { return; }
                // An empty part saves nothing but is still counted.
                if (e.ConnectionData.Any())
                {
                    // A failed save returns before PacketManager, so the part is not counted and
                    // this call sends no sync done.
                    var ret = await NewsBusiness.SaveRangeAsync(NewsMapper.Instance.MapList(e.ConnectionData));
                    if (ret.HasError)
                    {
                        ret.SendError();
                        return;
                    }
                }
                // For example, with TotalParts 2 the done message is sent from the part call for
                // which PacketManager returns true for this PacketReferenceId.
                if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId))
                {
                    var doneResponse = Sync.GenerateSyncDone(EntityPart.News, e.PartitionId);
                    await cpm.Buffer.SendData(doneResponse, Priority.Normal);
                    LogBusiness.CreateLogAndSave($"NewsInstance_OnSync Send SyncDone {e.ConnectionData?.Count}  ", "", LogPartEnum.News);
                }
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        private async Task NewsInstance_OnReadResponse(object sender, ConnectionEventArgs<WebNews> e)
        {
            var monitor = new PerfMonitor(nameof(NewsInstance_OnReadResponse));
            try
            {
                LogBusiness.CreateLogAndSave($"NewsInstance_OnReadResponse with Count {e.ConnectionData?.Count}   ", "", LogPartEnum.News);

                if (e.ConnectionData == null) { return; }
                // A null or empty part ends the handler with nothing saved.
                if (e.ConnectionData?.Any() != true) { return; }

                // The save result is not checked and no reply is sent for read responses.
                await NewsBusiness.SaveRangeAsync(NewsMapper.Instance.MapList(e.ConnectionData));

            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
            finally
            {
                monitor.Dispose("");
            }
        }
    }
}
