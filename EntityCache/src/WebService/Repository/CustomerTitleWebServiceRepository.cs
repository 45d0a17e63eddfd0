/*
 * Keeps the local customer-title store in step with the web context's WebCusTitle channel. The
 * constructor attaches two handlers, one for sync parts and one for read responses. Dispose
 * detaches them, then clears cpm and calls the base. Both handlers keep only records whose Status
 * is true, map them with CusTitleMapper and save them through CusTitleBusiness. Only the sync
 * handler checks the save result, and once PacketManager returns true for the part it sends a
 * SyncDone packet through cpm's buffer. Each handler logs its exceptions instead of rethrowing
 * them.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using EntityCache.Business;
using EntityCache.Mapping.BusinessMappers.Customer;
using PacketParser.BusinessLayer;
using PacketParser.Entities;


namespace EntityCache.WebService.Repository
{
    public class CustomerTitleWebServiceRepository : WebServiceRepository<CusTitleBusiness>
    {
        public override void Dispose()
        {
            try
            {
                // cpm is null after a completed Dispose, so a repeat call has to stop here before
                // it reads cpm.Context.
                if (IsDisposed)
                    return;

                if (cpm.Context.WebCusTitle != null)
                {
                    // Removes the same handler instances the constructor added, so the context no
                    // longer holds a reference to this repository through them.
                    cpm.Context.WebCusTitle.OnReadResponse -= CusTitleInstance_OnReadResponse;
                    cpm.Context.WebCusTitle.OnSync -= CusTitleInstance_OnSync;
                }
                // Cleared only after the handlers are detached, because detaching reaches the
                // context through cpm.
                cpm = null;


                base.Dispose();
            }
            catch
            {
               
            }
        }

        /// <summary>
        /// The base gets the static cache's customer-title repository, while the cache passed in is
        /// kept in cpm for the context events and the send buffer.
        /// </summary>
        public CustomerTitleWebServiceRepository(ClsCache cache) : base(ClsCache.StaticCache.CacheRepository.ICustomerTitle, cache)
        {
            cpm = cache;
            cpm.Context.WebCusTitle.OnReadResponse += CusTitleInstance_OnReadResponse;
            cpm.Context.WebCusTitle.OnSync += CusTitleInstance_OnSync;
        }

        private async Task CusTitleInstance_OnSync(object sender, PacketParser.EventArgs.ConnectionEventArgs<WebCusTitle> e)
        {
            // The monitor is disposed in finally, so it ends on every path, including the early
            // returns and caught exceptions.
            var monitor = new PerfMonitor();
            try
            {
                 // The log is written before the null check, so a part with no data is still
                 // recorded; ?. keeps Count from throwing in that case.
                 LogBusiness.CreateLogAndSave($"CusTitleInstance_OnSync with Count {e.ConnectionData?.Count}" +
                $" Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.CustomerTitle);

                if (e.ConnectionData == null) return;

                // Only Status true records are mapped and saved. False records are ignored, never
                // deleted. An empty part saves an empty list and is still counted.
                var syncDones = e.ConnectionData.Where(x => x.Status).ToList();
                // Records are mapped from the web type to the business type before saving; an
                // empty list is passed through as is.
                var saveResult = await CusTitleBusiness.SaveRangeAsync(CusTitleMapper.Instance.MapList(syncDones));
                if (saveResult.HasError)
                {
                    saveResult.SendError();
                    return;
                }

                // SyncDone is sent only when PacketManager reports the batch complete. Failed
                // parts return before they are counted.
                if (PacketParser.Assistance.InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId))
                {
                    // The reply names the entity part and echoes the partition id from the
                    // incoming part.
                    var responsePacket = Sync.GenerateSyncDone(EntityPart.CustomerTitle, e.PartitionId);
                    await cpm.Buffer.SendData(responsePacket);
                    LogBusiness.CreateLogAndSave("CusTitleInstance_OnSync Send SyncDone", "", LogPartEnum.CustomerTitle);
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

        private async Task CusTitleInstance_OnReadResponse(object sender, PacketParser.EventArgs.ConnectionEventArgs<WebCusTitle> e)
        {
            var monitor = new PerfMonitor();
            try
            {

                LogBusiness.CreateLogAndSave($"CusTitleInstance_OnReadResponse with Count {e.ConnectionData?.Count}  ", "", LogPartEnum.CustomerTitle);

                if (e.ConnectionData == null) return;

                if (e.ConnectionData?.Any() != true) return;

                // Uses the same Status filter as the sync path, but this path sends no reply
                // packet.
                var syncDones = e.ConnectionData.Where(x => x.Status).ToList();

                await CusTitleBusiness.SaveRangeAsync(CusTitleMapper.Instance.MapList(syncDones));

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
