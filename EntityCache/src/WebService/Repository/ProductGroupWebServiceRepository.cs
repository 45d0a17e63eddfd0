/*
 * Keeps the local PrdGroup cache in step with the server by handling the WebPrdGroup read, sync
 * and delete events, which the constructor subscribes and Dispose removes. Sync and read data keep
 * only records whose Status is true, map them to PrdGroupBusiness and save them, while delete
 * requests remove records by Guid. Sync and delete parts reply through cpm.Buffer at high priority
 * once the packet manager counts the whole reference. Sync completion and read responses raise the
 * static ClientSyncDoneResponse event.
 */
using EntityCache.Business;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository
{
    public class ProductGroupWebServiceRepository : WebServiceRepository<PrdGroupBusiness>
    {

        /// <summary>
        /// Returns early when already disposed. An exception in any step skips the remaining steps,
        /// base.Dispose included, and is swallowed without being logged.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                cpm.Context.WebPrdGroup.OnReadResponse -= PrdGroupInstance_OnReadResponse;
                cpm.Context.WebPrdGroup.OnSync -= PrdGroupInstance_OnSync;
                cpm.Context.WebPrdGroup.OnDeleteRequest -= PrdGroupInstance_OnDeleteRequest;
                // The event is static, so this clears the subscribers for every instance.
                ClientSyncDoneResponse = null;
                base.Dispose();
            }
            catch { }
        }

        #region Events

        /// <summary>
        /// Static, so all instances raise and share one handler list.
        /// </summary>
        public static event EventHandler ClientSyncDoneResponse;

        #endregion

        #region Constructor

        /// <summary>
        /// The base gets IProductGroup from the global StaticCache, while the handlers attach to
        /// the Context of the cache passed in; cpm is set before the subscriptions because they
        /// reach the context through it.
        /// </summary>
        public ProductGroupWebServiceRepository(ClsCache cache)
        : base(ClsCache.StaticCache.CacheRepository.IProductGroup, cache)
        {
            cpm = cache;
            cpm.Context.WebPrdGroup.OnReadResponse += PrdGroupInstance_OnReadResponse;
            cpm.Context.WebPrdGroup.OnSync += PrdGroupInstance_OnSync;
            cpm.Context.WebPrdGroup.OnDeleteRequest += PrdGroupInstance_OnDeleteRequest;
        }

        /// <summary>
        /// Handles one part of a PrdGroup delete batch, replying with a delete response for the
        /// PartitionId once every part of the PacketReferenceId is counted.
        /// </summary>
        private async Task PrdGroupInstance_OnDeleteRequest(object arg1, PacketParser.EventArgs.ConnectionEventArgs<Guid> e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    LogBusiness.CreateLogAndSave($"PrdGroupDelete with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", Part: LogPartEnum.Genral);
                    // A null batch returns before PacketManager is called, so that part is never
                    // counted toward completion; an empty batch deletes nothing but is counted.
                    if (e.ConnectionData == null)
                        return;

                    if (e.ConnectionData.Any())
                    {
                        // A delete error is reported and returns before PacketManager, so this
                        // part stays uncounted and no delete response follows for the batch.
                        var returnedResult = await PrdGroupBusiness.DeleteRangeAsync(e.ConnectionData);

                        if (returnedResult.HasError)
                        {
                            returnedResult.SendError();
                            return;
                        }
                    }

                    // Example: with TotalParts 2, part 1 deleting nothing and part 2 deleting
                    // successfully, both parts are counted and the response is sent.
                    if (PacketParser.Assistance.InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId, true))
                    {
                        var result = PacketParser.Entities.Sync.GenerateDeleteResponse(EntityPart.PrdGroup, e.PartitionId);
                        await cpm.Buffer.SendData(result, Priority.HIGH);
                        LogBusiness.CreateLogAndSave("PrdGroup_Ondelete Send SyncDone ", Part: LogPartEnum.Genral);
                    }
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Saves one part of a sync batch and, when the whole PacketReferenceId is counted, sends
        /// SyncDone for the PartitionId and raises ClientSyncDoneResponse.
        /// </summary>
        private async Task PrdGroupInstance_OnSync(object sender, PacketParser.EventArgs.ConnectionEventArgs<PacketParser.Entities.WebPrdGroup> e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    LogBusiness.CreateLogAndSave($"PrdGroupInstance_OnSync with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", Part: LogPartEnum.Genral);
                    if (e.ConnectionData == null)
                        return;

                    // Only records whose Status is true are saved. Records whose Status is false
                    // are not deleted here, and they still count toward the batch being done, as
                    // does an empty part.
                    List<PacketParser.Entities.WebPrdGroup> DataforSave = e.ConnectionData.Where(x => x.Status == true).ToList();
                    // SaveRangeAsync is called even when no record passes the filter. For example,
                    // a part with two records that both have Status false saves an empty list.
                    // null is passed as MapList's destination, and the list it returns is what
                    // gets saved.
                    var returnedResult = await PrdGroupBusiness.SaveRangeAsync(PrdGroupMapper.Instance.MapList(DataforSave, null));

                    if (returnedResult.HasError)
                    {
                        returnedResult.SendError();
                        return;
                    }

                    if (PacketParser.Assistance.InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId, true))
                    {
                        var result = PacketParser.Entities.Sync.GenerateSyncDone(EntityPart.PrdGroup, e.PartitionId);
                        await cpm.Buffer.SendData(result, Priority.HIGH);
                        LogBusiness.CreateLogAndSave($"PrdGroupInstance_OnSync Send SyncDone {e.ConnectionData?.Count} ", Part: LogPartEnum.Genral);
                        // Raised only after the SyncDone has been handed to the buffer.
                        ClientSyncDoneResponse?.Invoke(this, EventArgs.Empty);
                    }
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Saves the records returned for a read request, with no part counting and no reply to the
        /// server.
        /// </summary>
        private async Task PrdGroupInstance_OnReadResponse(object sender, PacketParser.EventArgs.ConnectionEventArgs<PacketParser.Entities.WebPrdGroup> e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    LogBusiness.CreateLogAndSave($"PrdGroupInstance_OnReadResponse with Count {e.ConnectionData?.Count} ", Part: LogPartEnum.Genral);
                    // The emptiness check runs before the Status filter, so a response made only
                    // of Status-false records still saves an empty list and, without an error,
                    // raises ClientSyncDoneResponse.
                    if (e.ConnectionData == null || e.ConnectionData.Any() != true)
                        return;

                    List<PacketParser.Entities.WebPrdGroup> DataforSave = e.ConnectionData.Where(x => x.Status == true).ToList();
                    var returnedResult = await PrdGroupBusiness.SaveRangeAsync(PrdGroupMapper.Instance.MapList(DataforSave, null));
                    if (returnedResult.HasError)
                    {
                        returnedResult.SendError();
                        return;
                    }
                    ClientSyncDoneResponse?.Invoke(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        #endregion

    }
}
