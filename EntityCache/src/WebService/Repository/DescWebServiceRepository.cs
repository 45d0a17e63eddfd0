/*
 * Keeps the Desc store in step with the web Desc connection. It saves incoming rows, acknowledges
 * completed sync batches, prunes the store on a sync reset and records the result of each saved
 * item. The constructor stores the cache in cpm and subscribes four handlers: three on
 * Context.WebDesc and one on the shared Sync.SyncInstance. Dispose removes the same four before
 * base.Dispose, and returns early once IsDisposed is set. Unlike the depot handlers, these rows
 * are not filtered by Status before DescMapper maps them.
 */
using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using PacketParser;
using PacketParser.Assistance;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository
{
    public class DescWebServiceRepository : WebServiceRepository<DescBusiness>, IDisposable
    {
        #region Ctor
        public DescWebServiceRepository(ClsCache cache) : base(ClsCache.StaticCache.CacheRepository.IDesc, cache)
        {
                cpm = cache;
                cpm.Context.WebDesc.OnReadResponse += DescInstance_OnReadResponse;
                cpm.Context.WebDesc.OnSync += DescInstance_OnSync;
                // This handler is on the shared Sync.SyncInstance rather than on cpm, so it
                // receives resets for every entity part and filters them itself.
                Sync.SyncInstance.OnSyncReset += SyncInstance_OnSyncReset;
                cpm.Context.WebDesc.OnSaveResponse += DescInstance_OnSaveResponse;
        }


        #endregion
        #region Dispose


        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;


                cpm.Context.WebDesc.OnReadResponse -= DescInstance_OnReadResponse;
                cpm.Context.WebDesc.OnSync -= DescInstance_OnSync;
                Sync.SyncInstance.OnSyncReset -= SyncInstance_OnSyncReset;
                cpm.Context.WebDesc.OnSaveResponse -= DescInstance_OnSaveResponse;
                base.Dispose();

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion

        /// <summary>
        /// Acts only on resets for EntityPart.Desc. It keeps just the stored rows whose Guid is
        /// listed in SyncResetItems, clears the store, saves those rows back, and sends
        /// SyncResetDone only when that save succeeds. For example, stored rows A, B and C with
        /// reset items A and C leave A and C, and B is removed.
        /// </summary>
        private async Task SyncInstance_OnSyncReset(object arg1, SyncResetEventArgs arg2)
        {
            using var monitor = new PerfMonitor();
            try
            {
                if (arg2.EntityPart == EntityPart.Desc)
                {
                    // The read starts before the id set is built and is awaited afterwards; it
                    // must finish before RemoveAllAsync runs, or the rows to keep would already be
                    // gone.
                    var all = CacheRepository.GetAllAsync();
                   // A HashSet makes each Contains check constant time, and duplicate Guids among
                   // the reset items collapse to one entry.
                   var keepIds = new HashSet<Guid>(arg2.SyncResetItems.Select(x => x.Guid));

                    var put = (await all).Where(x => keepIds.Contains(x.Guid)).ToList();
                    await DescBusiness.RemoveAllAsync();
                    var ret = await DescBusiness.SaveRangeAsync(put);
                    if (ret.HasError)
                        ret.SendError();
                    else
                        await cpm.Buffer.SendData(Sync.GenerateSyncResetDone(arg2.EntityPart), Priority.Normal);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Only a null ConnectionData returns without counting. Empty parts and saved parts both go
        /// through PacketManager, while a part whose save failed is neither counted nor
        /// acknowledged.
        /// </summary>
        private async Task DescInstance_OnSync(object sender, ConnectionEventArgs<WebDesc> e)
        {
            using var monitor = new PerfMonitor();

            try
            {
                LogBusiness.CreateLogAndSave($"DescInstance_OnSync with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", Part: LogPartEnum.Desc);

                if (e.ConnectionData == null) return;
                if (e.ConnectionData?.Any() != true)
                {
                    // An empty part still counts towards the batch, so SyncDone can be sent.
                    if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId))
                        await cpm.Buffer.SendData(Sync.GenerateSyncDone(EntityPart.Desc, e.PartitionId), Priority.Normal);
                    return;
                }
                var connData = e.ConnectionData.ToList();


                var ret = await DescBusiness.SaveRangeAsync(DescMapper.Instance.MapList(connData));
                if (ret.HasError)
                    ret.SendError();
                else
                {
                    if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId))
                    {
                        Packet packet = Sync.GenerateSyncDone(EntityPart.Desc, e.PartitionId);
                        await cpm.Buffer.SendData(packet, Priority.Normal);
                        LogBusiness.CreateLogAndSave($"DescInstance_OnSync Send SyncDone Part:{e.Part} TotalPart:{e.TotalParts}  ", Part: LogPartEnum.Desc);
                    }
                }

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

        }

        /// <summary>
        /// Saves without checking the result, so a failed save is not reported through SendError
        /// here, and no part is counted.
        /// </summary>
        private async Task DescInstance_OnReadResponse(object sender, ConnectionEventArgs<WebDesc> e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    LogBusiness.CreateLogAndSave($"DescInstance_OnReadResponse with Count {e.ConnectionData?.Count} ", Part: LogPartEnum.Desc);
                    if (e.ConnectionData == null) return;
                    if (e.ConnectionData?.Any() != true) return;
                    var connData = e.ConnectionData.ToList();
                    await DescBusiness.SaveRangeAsync(DescMapper.Instance.MapList(connData));
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        /// <summary>
        /// For each non-null response, looks up the stored Desc by Guid and applies the response
        /// with SetSaveResultAsync; responses whose Guid is not in the store are skipped.
        /// </summary>
        private async Task DescInstance_OnSaveResponse(object arg1, SaveResponseEventArgs e)
        {
            using var monitor = new PerfMonitor();

            try
            {
                LogBusiness.CreateLogAndSave($"DescInstance_OnSaveResponse with Count {e.SaveResponses?.Count} ", Part: LogPartEnum.Desc);

                // A null SaveResponses makes this comparison false, so nothing runs.
                if (e?.SaveResponses?.Count > 0)
                {
                    // Responses are handled one at a time, each awaited before the next. A
                    // cancellation through the connection token stops the loop without logging,
                    // and items already handled keep their results.
                    foreach (var resopnse in e.SaveResponses)
                        if (resopnse != null)
                        {
                            var desc = await DescBusiness.GetAsync(resopnse.Guid);
                            if (desc != null)
                                await desc.SetSaveResultAsync(resopnse, e.Connection.cancellationToken);
                        }
                }
            }
            catch (OperationCanceledException)
            {
                //No Log
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
