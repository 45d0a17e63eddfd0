/*
 * Keeps the local hyperlink cache in step with the web service by handling two events of the
 * shared context's WebHyperLink. The constructor subscribes both handlers and Dispose removes
 * them. Read responses are mapped to business objects and saved as they arrive. Sync parts are
 * saved the same way, but a failed save ends the handler, and a sync done packet for the partition
 * is queued on the shared buffer only when the packet manager returns true for the part. Both
 * handlers log each call, catch and log their own exceptions, and time themselves with a
 * PerfMonitor.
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
    public class HyperLinkWebServiceRepository : WebServiceRepository<HyperLinkBusiness>, IDisposable
    {
        /// <summary>
        /// Overrides the base Dispose, so a caller holding the base type also removes the
        /// handlers from the shared context.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                // An instance already marked disposed skips the unsubscribing and base.Dispose, so
                // repeated calls do nothing.
                if (IsDisposed) { return; }
               

                // Handlers are removed before base.Dispose, so the context stops calling into this
                // instance before base cleanup runs.
                cpm.Context.WebHyperLink.OnReadResponse -= HyperLinkInstance_OnReadResponse;
                cpm.Context.WebHyperLink.OnSync -= HyperLinkInstance_OnSync;
                base.Dispose();
            }
            catch (Exception exc)
            {
                // Errors are logged and not rethrown, so Dispose never throws.
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        public HyperLinkWebServiceRepository(ClsCache cache)
            : base(cache.CacheRepository.IHyperLink, cache)
        {
            // cpm is the field that both handlers and Dispose read to reach the context and the
            // send buffer.
            cpm = cache;

            
            // The context keeps a reference to this instance through these handlers until Dispose
            // removes them.
            cpm.Context.WebHyperLink.OnReadResponse += HyperLinkInstance_OnReadResponse;
            cpm.Context.WebHyperLink.OnSync += HyperLinkInstance_OnSync;

        }

        private async Task HyperLinkInstance_OnSync(object sender, ConnectionEventArgs<WebHyperLink> e)
        {
            var monitor = new PerfMonitor(nameof(HyperLinkInstance_OnSync));
            try
            {
                LogBusiness.CreateLogAndSave($"HyperLinkInstance_OnSync with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.Customer);
                // A null batch is neither saved nor counted toward completion, so no sync done
                // message is sent for it; an empty batch saves nothing but is still counted.
                if(e.ConnectionData == null) { return; }
                if (e.ConnectionData.Any())
                {
                    // On error the error is sent and the handler returns before PacketManager, so
                    // this part is not counted and no sync done is sent from this call.
                    var ret = await HyperLinkBusiness.SaveRangeAsync(HyperLinkMapper.Instance.MapList(e.ConnectionData));
                    if (ret.HasError)
                    {
                        ret.SendError();
                        return;
                    }
                }
                // For example, with TotalParts 3, parts 1 to 3 arrive here with the same
                // PacketReferenceId, and the sync done is sent from whichever call PacketManager
                // returns true for.
                if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId))
                {
                    var doneResponse = Sync.GenerateSyncDone(EntityPart.HyperLink, e.PartitionId);
                    await cpm.Buffer.SendData(doneResponse, Priority.Normal);
                    LogBusiness.CreateLogAndSave($"HyperLinkInstance_OnSync SendSyncDone Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.Customer);

                }
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
            finally
            {
                // Disposed in finally, so timing is recorded on early returns and on exceptions as
                // well.
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Unlike the sync handler, this one does not check the save result and sends nothing back.
        /// </summary>
        private async Task HyperLinkInstance_OnReadResponse(object sender, ConnectionEventArgs<WebHyperLink> e)
        {
            var monitor = new PerfMonitor(nameof(HyperLinkInstance_OnReadResponse));
            try
            {
                LogBusiness.CreateLogAndSave($"HyperLinkInstance_OnReadResponse with Count {e.ConnectionData?.Count}", "", LogPartEnum.Customer);
                if (e.ConnectionData == null) { return; }
                if (e.ConnectionData?.Any() != true) { return; }

                await HyperLinkBusiness.SaveRangeAsync(HyperLinkMapper.Instance.MapList(e.ConnectionData));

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
