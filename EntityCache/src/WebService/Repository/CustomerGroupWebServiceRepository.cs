/*
 * Keeps local customer groups in step with the remote connection's WebCusGroup channel. The
 * constructor stores the cache in cpm and subscribes handlers for read responses, sync parts and
 * delete requests; Dispose removes them once and then disposes the base. The read and sync
 * handlers save only groups whose Status is true. The sync and delete handlers report each part
 * they handle without error to InstanceOnSyncManagement.PacketManager, and reply with a sync-done
 * or a delete response when it returns true.
 */
using EntityCache.Business;
using EntityCache.Mapping.BusinessMappers.Customer;
using PacketParser.Assistance;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository
{
    public class CustomerGroupWebServiceRepository : WebServiceRepository<CusGroupBusiness>, IDisposable
    {
        public override void Dispose()
        {
            try
            {
                // The IsDisposed check makes repeated calls return without touching the channel.
                // Any exception while unsubscribing or disposing the base is discarded silently.
                if (IsDisposed)
                    return;
                cpm.Context.WebCusGroup.OnReadResponse -= CusGroupInstance_OnReadResponse;
                cpm.Context.WebCusGroup.OnSync -= CusGroupInstance_OnSync;
                cpm.Context.WebCusGroup.OnDeleteRequest -= CusGroupInstance_OnDeleteRequest;
                base.Dispose();
            }
            catch
            {

            }
        }

        /// <summary>
        /// cpm must be set before the subscriptions, because they reach the channel through
        /// cpm.Context. Each handler added here is removed in Dispose.
        /// </summary>
        public CustomerGroupWebServiceRepository(ClsCache cache) : base(ClsCache.StaticCache.CacheRepository.ICustomerGroup, cache)
        {
            cpm = cache;
            cpm.Context.WebCusGroup.OnReadResponse += CusGroupInstance_OnReadResponse;
            cpm.Context.WebCusGroup.OnSync += CusGroupInstance_OnSync;
            cpm.Context.WebCusGroup.OnDeleteRequest += CusGroupInstance_OnDeleteRequest;
        }

        private async Task CusGroupInstance_OnDeleteRequest(object arg1, ConnectionEventArgs<Guid> e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(CusGroupInstance_OnDeleteRequest));

            try
            {
                LogBusiness.CreateLogAndSave($"CusGroupInstance_OnDelete with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.CustomerGroup);

                if (e.ConnectionData == null)
                    return;

                // An empty part deletes nothing but is still counted.
                if (e.ConnectionData.Any())
                {
                    // Deletes by guid. On error the part is not reported to PacketManager, so no
                    // delete response is sent for it.
                    var ret = await CusGroupBusiness.DeleteRangeAsync(e.ConnectionData, 10, "");

                    if (ret.HasError)
                    {
                        ret.SendError();
                        return;
                    }
                }

                if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId, true))
                {
                    // A completed delete sequence is answered with a delete response for the
                    // partition rather than a sync-done packet.
                    var deleteResponse = Sync.GenerateDeleteResponse(EntityPart.CustomerGroup, e.PartitionId);
                    await cpm.Buffer.SendData(deleteResponse);
                    LogBusiness.CreateLogAndSave("CusGroupInstance_Ondelete Send SyncDone ", "", LogPartEnum.CustomerGroup);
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

        private async Task CusGroupInstance_OnSync(object sender, ConnectionEventArgs<WebCusGroup> e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(CusGroupInstance_OnSync));

            try
            {
                LogBusiness.CreateLogAndSave($"CusGroupInstance_OnSync with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.CustomerGroup);

                if (e.ConnectionData == null)
                    return;

                // If the part is empty or every group has Status false, an empty list is saved and
                // the part still counts toward sync-done.
                var selected_data = e.ConnectionData.Where(x => x.Status).ToList();


                var ret = await CusGroupBusiness.SaveRangeAsync(CusGroupMapper.Instance.MapList(selected_data), 10, "");

                if (ret.HasError)
                {
                    ret.SendError();
                    return;
                }

                // As with deletes, only a part saved without error reaches PacketManager, and a
                // true result sends sync-done for the partition.
                if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId, true))
                {
                    var sync_done = Sync.GenerateSyncDone(EntityPart.CustomerGroup, e.PartitionId);
                    await cpm.Buffer.SendData(sync_done);
                    LogBusiness.CreateLogAndSave("CusGroupInstance_OnSync Send SyncDone ", "", LogPartEnum.CustomerGroup);
                }

            }
            catch(Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }

        }

        private async Task CusGroupInstance_OnReadResponse(object sender, ConnectionEventArgs<WebCusGroup> e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(CusGroupInstance_OnReadResponse));

            try
            {
                LogBusiness.CreateLogAndSave($"CusGroupInstance_OnSync with Count {e.ConnectionData?.Count}  ", "", LogPartEnum.CustomerGroup);

                if (e.ConnectionData == null)
                    return;
                // Unlike the sync handler, an empty response returns here before filtering. A
                // response whose groups all have Status false still calls SaveRangeAsync, with an
                // empty list.
                if (e.ConnectionData?.Any() != true)
                    return;

                var selected_data = e.ConnectionData.Where(x => x.Status).ToList();


                // No part bookkeeping or reply follows a read response.
                var ret = await CusGroupBusiness.SaveRangeAsync(CusGroupMapper.Instance.MapList(selected_data), 10, "");

            }
            catch(Exception ex)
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
