/*
 * Keeps the depot store in step with the web depot connection by saving incoming depot rows and
 * acknowledging completed sync batches. The constructor stores the cache in cpm and subscribes to
 * OnReadResponse and OnSync on Context.WebDepot. Dispose removes both handlers before calling
 * base.Dispose, and the IsDisposed check makes repeat calls return early. Both handlers keep only
 * the rows whose Status is true, map them with DepotMapper and save them with
 * DepotBusiness.SaveRangeAsync.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers.OrderDepot;
using PacketParser;
using PacketParser.Assistance;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;

namespace EntityCache.WebService.Repository
{
    public class DepotWebServiceRepository : WebServiceRepository<DepotBusiness>
    {
        #region Dispose
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;


                cpm.Context.WebDepot.OnReadResponse -= DepotInstance_OnReadResponse;
                cpm.Context.WebDepot.OnSync -= DepotInstance_OnSync;
                base.Dispose();

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

        }
        #endregion
        #region Ctor
        /// <summary>
        /// Passes the IDepot repository from the static cache to the base class. An exception while
        /// subscribing is logged instead of thrown, so the object can be built with fewer handlers
        /// attached.
        /// </summary>
        public DepotWebServiceRepository(ClsCache cache) : base(ClsCache.StaticCache.CacheRepository.IDepot, cache)
        {
            try
            {
                cpm = cache;
                cpm.Context.WebDepot.OnReadResponse += DepotInstance_OnReadResponse;
                cpm.Context.WebDepot.OnSync += DepotInstance_OnSync;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Read responses are only saved: they are not counted towards a batch and send no
        /// SyncDone. A save error is reported through SendError.
        /// </summary>
        private async Task DepotInstance_OnReadResponse(object sender, ConnectionEventArgs<WebDepot> e)
        {
            using var monitor = new PerfMonitor(nameof(DepotInstance_OnReadResponse));
            try
            {
                LogBusiness.CreateLogAndSave($"DepotInstance_OnReadResponse with Count {e.ConnectionData?.Count}  ", Part: LogPartEnum.Depot);

                // The null check and the Any check both return early, so an empty response saves
                // nothing and reports nothing.
                if (e.ConnectionData == null) return;
                if (e.ConnectionData?.Any() != true) return;

                // Rows with Status false are dropped before mapping; if every row is false, an
                // empty list is still passed to SaveRangeAsync.
                var connData = e.ConnectionData.Where(x => x.Status).ToList();

                var retVal = await DepotBusiness.SaveRangeAsync(DepotMapper.Instance.MapList(connData));
                if (retVal.HasError)
                    retVal.SendError();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private async Task DepotInstance_OnSync(object sender, ConnectionEventArgs<WebDepot> e)
        {
            using var monitor = new PerfMonitor();

            try
            {
                LogBusiness.CreateLogAndSave($"DepotInstance_OnSync with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", Part: LogPartEnum.Depot);

                    if (e.ConnectionData == null) return;

                    var connData = e.ConnectionData.Where(x => x.Status).ToList();

                    // A failed save returns before the part is counted, so no SyncDone is sent.
                    var retVal = await DepotBusiness.SaveRangeAsync(DepotMapper.Instance.MapList(connData));
                    if (retVal.HasError)
                    {
                        retVal.SendError();
                        return;
                    }

                    // A null packet returned earlier and is not counted; an empty one saves an
                    // empty range and is counted.
                    if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId ))
                    {
                       // SyncDone is sent only for the part that PacketManager judges to complete
                       // the batch, and it is tagged with this packet's PartitionId.
                       Packet packet = Sync.GenerateSyncDone(EntityPart.Depot, e.PartitionId);
                        await cpm.Buffer.SendData(packet, Priority.Normal);

                        LogBusiness.CreateLogAndSave($"DepotInstance_OnSync Send SyncDone", Part: LogPartEnum.Depot);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

        }
        #endregion
    }
}
