/*
 * Keeps the cached AghsatM records in step with the server by handling four events raised by the
 * connection context's WebAghsatAshkhas channel. Sync and delete packets arrive in numbered parts.
 * Each part is written to or removed from the store through AghsatMBusiness. Once
 * InstanceOnSyncManagement.PacketManager accepts the last part of a batch, a reply for that
 * partition is queued on the cache buffer. Save responses update the save results of the matching
 * records, and read responses are stored with no reply; the handlers are attached in the
 * constructor and detached in Dispose.
 */
using EntityCache.Business;
using EntityCache.Business.Accounting.Aghsat;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.Assistance;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository
{
    public class AghsatAshkhasWebServiceRepository : WebServiceRepository<AghsatMBusiness>, IDisposable
    {
        /// <summary>
        /// The base repository is built on the static cache's AghsatMRepository, while the handlers
        /// are bound to the context of the cache passed in. That cache is stored in cpm first
        /// because every handler reads its Context and Buffer.
        /// </summary>
        public AghsatAshkhasWebServiceRepository(ClsCache cache) : base(ClsCache.StaticCache.CacheRepository.AghsatMRepository, cache)
        {
            cpm = cache;
            cpm.Context.WebAghsatAshkhas.OnReadResponse += AghsatAshkhasInstance_OnReadResponse;
            cpm.Context.WebAghsatAshkhas.OnSync += AghsatAshkhasInstance_OnSync;
            cpm.Context.WebAghsatAshkhas.OnSaveResponse += AghsatAshkhasInstance_OnSaveResponse;
            cpm.Context.WebAghsatAshkhas.OnDeletedRequest += AghsatAshkhasInstance_OnDeletedRequest;
        }
        /// <summary>
        /// Detaches the same four handlers so the channel no longer calls into this instance after
        /// disposal. The IsDisposed check makes a repeated call do nothing, and any exception is
        /// logged rather than thrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                if (cpm.Context.WebAghsatAshkhas != null)
                {
                    cpm.Context.WebAghsatAshkhas.OnReadResponse -= AghsatAshkhasInstance_OnReadResponse;
                    cpm.Context.WebAghsatAshkhas.OnSync  -= AghsatAshkhasInstance_OnSync;
                    cpm.Context.WebAghsatAshkhas.OnSaveResponse  -= AghsatAshkhasInstance_OnSaveResponse;
                    cpm.Context.WebAghsatAshkhas.OnDeletedRequest  -= AghsatAshkhasInstance_OnDeletedRequest;
                }
                // The event is static, so clearing it drops the subscribers of every instance of
                // this class, not only this one's.
                ClientSyncDoneResponse = null;
                base.Dispose();
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }


        /// <summary>
        /// Handles one part of a delete batch. An error from DeleteRangeAsync is reported through
        /// SendError and ends the handler before the part is counted, so this packet cannot trigger
        /// the delete response.
        /// </summary>
        private async Task AghsatAshkhasInstance_OnDeletedRequest(object arg1, ConnectionEventArgs<Guid> e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(AghsatAshkhasInstance_OnDeletedRequest));
            try
            {
                LogBusiness.CreateLogAndSave($"AghsatAshkhasInstance_OnDeletedRequest" +
                    $" with Count {e.ConnectionData?.Count}" +
                    $" Part:{ e.Part } TotalPart:{e.TotalParts}  ", "", LogPartEnum.Aghsat);

                // A missing list ends here, so that packet is neither counted toward the batch nor
                // answered; an empty list deletes nothing but is still counted.
                if (e.ConnectionData == null) return;
                if (e.ConnectionData.Any())
                {
                    var res = await AghsatMBusiness.DeleteRangeAsync(e.ConnectionData);
                    if (res.HasError)
                    {
                        res.SendError();
                        return;
                    }
                }
                // PacketManager receives the part number, the total and the batch reference. The
                // delete response is built and sent only when it returns true, so other parts of
                // the batch send nothing.
                if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId))
                {
                    // Unlike the sync handler, finishing a delete batch does not raise
                    // ClientSyncDoneResponse.
                    var item = Sync.GenerateDeleteResponse(EntityPart.PartAccAghsat, e.PartitionId);
                    await cpm.Buffer.SendData(item, Priority.VeryHigh);
                    LogBusiness.CreateLogAndSave($"AghsatAshkhasInstance_OnDeletedRequest Send SyncDone ", "", LogPartEnum.Aghsat);
                    return;
                }
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
            finally { monitor.Dispose(); }
        }
        /// <summary>
        /// Applies the server's per-record save results to the cached AghsatM entries, looked up by
        /// Guid. Null entries and Guids not found in the store are skipped silently.
        /// </summary>
        private async Task AghsatAshkhasInstance_OnSaveResponse(object arg1, SaveResponseEventArgs e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(AghsatAshkhasInstance_OnSaveResponse));
            // A cancellation from the connection's token stops the loop and is swallowed without
            // logging. Records already handled keep their results, and the rest stay unchanged.
            // PerfMonitor is disposed in finally on every path, including early returns.
            try
            {
                LogBusiness.CreateLogAndSave($"AghsatAshkhasInstance_OnSaveResponse" +
                    $" with Count {e.SaveResponses?.Count} ", "", LogPartEnum.Aghsat);

                if (e?.SaveResponses?.Count > 0)
                {
                    foreach (var itm in e.SaveResponses)
                    {
                        if (itm == null) continue;
                        var aghsatM = AghsatMBusiness.Get(itm.Guid);
                        // Awaited, so each result is stored before the loop moves on.
                        if (aghsatM != null)
                            await aghsatM.SetSaveResultAsync(itm, e.Connection.cancellationToken);
                    }
                }
                return;
            }
            catch (OperationCanceledException) { return; }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
            finally { monitor.Dispose(); }
        }
        /// <summary>
        /// Maps one part of a sync batch to AghsatMBusiness objects and saves them as a range. A
        /// failed save is reported, and that part is not counted toward the batch.
        /// </summary>
        private async Task AghsatAshkhasInstance_OnSync(object arg1, ConnectionEventArgs<WebAghsatAshkhas> e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(AghsatAshkhasInstance_OnSync));
            try
            {
                LogBusiness.CreateLogAndSave($"AghsatAshkhasInstance_OnSync" +
                    $" with Count {e.ConnectionData?.Count}" +
                    $" Part:{ e.Part } TotalPart:{e.TotalParts}  ", "", LogPartEnum.Aghsat);

                // An empty list saves nothing but is still counted.
                if (e.ConnectionData == null) return;
                if (e.ConnectionData.Any())
                {
                    List<WebAghsatAshkhas> list = e.ConnectionData.ToList();
                    var res = await AghsatMBusiness.SaveRangeAsync(AghsatMMapper.Instance.MapList(list, new List<AghsatMBusiness>()));
                    if (res.HasError)
                    {
                        res.SendError();
                        return;
                    }
                }
                if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId))
                {
                    // For a completed batch, the sync-done message for this partition is queued at
                    // VeryHigh priority. Listeners of ClientSyncDoneResponse are told only after
                    // that send has been awaited.
                    var item = Sync.GenerateSyncDone(EntityPart.PartAccAghsat, e.PartitionId);
                    await cpm.Buffer.SendData(item, Priority.VeryHigh);
                    LogBusiness.CreateLogAndSave($"AghsatAshkhasInstance_OnSync Send SyncDone{e.ConnectionData?.Count} ", "", LogPartEnum.Aghsat);
                    ClientSyncDoneResponse?.Invoke(this, System.EventArgs.Empty);
                }
                return;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
            finally { monitor.Dispose(); }
        }
        /// <summary>
        /// Saves records returned by a read request; unlike sync, nothing is sent back to the
        /// server. Listeners are notified only when the save succeeds.
        /// </summary>
        private async Task AghsatAshkhasInstance_OnReadResponse(object arg1, ConnectionEventArgs<WebAghsatAshkhas> e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(AghsatAshkhasInstance_OnReadResponse));
            try
            {
                LogBusiness.CreateLogAndSave($"AghsatAshkhas_OnReadResponse" +
                    $" with Count {e.ConnectionData?.Count} ", "", LogPartEnum.Aghsat);

                if (e.ConnectionData == null) return;
                if (e.ConnectionData?.Any() != true) return;
                List<WebAghsatAshkhas> list = e.ConnectionData.ToList();
                // This line is reached only with at least one record; a null or empty read
                // response has already returned and raises no event.
                var res = await AghsatMBusiness.SaveRangeAsync(AghsatMMapper.Instance.MapList(list));
                if (res.HasError)
                {
                    res.SendError();
                    return;
                }
                ClientSyncDoneResponse?.Invoke(this, System.EventArgs.Empty);
                return;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
            finally { monitor.Dispose(); }
        }

        /// <summary>
        /// Raised with this repository as sender and empty arguments by both the sync and the read
        /// handler, so subscribers cannot tell from the event which of the two completed.
        /// </summary>
        public static event EventHandler ClientSyncDoneResponse;
    }
}
