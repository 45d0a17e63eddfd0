/*
 * Mirrors the web context's customer channel into the local customer store. The constructor
 * attaches four WebCus handlers: read response, sync, save response and delete request. Dispose
 * detaches them and clears the events and Entities. Sync and delete parts are applied through
 * CusBusiness, and once PacketManager returns true for a part, a SyncDone or delete-response
 * packet goes out through the cache's buffer. A read response saves Status-true records and
 * deletes Status-false ones by Guid. A save response hands each result to its matching
 * CusBusiness. After a successful sync save or read apply, CountChanged reports DbCount. Every
 * handler logs its exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EntityCache.Business;
using EntityCache.EventArguments;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace EntityCache.WebService.Repository
{
    public class CustomerWebServiceRepository : WebServiceDetailRepository<CusBusiness>,IDisposable
    {

        public override void Dispose()
        {
            try
            {
                Cache.Context.WebCus.OnReadResponse -= CustomerInstance_OnReadResponse;
                Cache.Context.WebCus.OnSync -= CustomerInstance_OnSync;
                Cache.Context.WebCus.OnSaveResponse -= CustomerInstance_OnSaveResponse;
                Cache.Context.WebCus.OnDeleteRequest -= CustomerInstance_OnDeleteRequest;

                CountChanged = null;
                Entities = null;

                // The event is static, so clearing it drops subscribers for every instance of this
                // class, not only this one.
                ClientSyncDoneResponse = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public event EventHandler<CountChangedEventArgs> CountChanged;
        /// <summary>
        /// Declared static with new, so it hides the base member of that name; the Invoke calls in
        /// this class raise this event only.
        /// </summary>
        public static new event EventHandler ClientSyncDoneResponse;
        protected List<WebCus> Entities { get; set; }
        /// <summary>
        /// Read live from CacheRepository on each access; this is the value sent with CountChanged.
        /// </summary>
        public int DbCount => CacheRepository.DbCount;

        public CustomerWebServiceRepository(ClsCache cache)
            : base(ClsCache.StaticCache.CacheRepository.ICustomer, cache)
        {
            // A failure while subscribing is logged and construction still completes, with only
            // the handlers attached before the failure.
            try
            {
                // Cache has to be set before the subscriptions below, which reach the context
                // through it.
                Cache = cache;

                Cache.Context.WebCus.OnReadResponse += CustomerInstance_OnReadResponse;
                Cache.Context.WebCus.OnSync += CustomerInstance_OnSync;
                Cache.Context.WebCus.OnSaveResponse += CustomerInstance_OnSaveResponse;
                Cache.Context.WebCus.OnDeleteRequest += CustomerInstance_OnDeleteRequest;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return;
        }

        private async Task CustomerInstance_OnDeleteRequest(object arg1, PacketParser.EventArgs.ConnectionEventArgs<Guid> e)
        {
            var monitor = new PerfMonitor();
            try
            {
                LogBusiness.CreateLogAndSave($"Cus_OnDelete with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.Customer);

                // A missing list ends the call before PacketManager is reached, so such a part is
                // never counted toward its batch; an empty list deletes nothing but is counted.
                if (e.ConnectionData == null) return;
                if (e.ConnectionData.Any())
                {
                    // The incoming Guids are passed straight through; a failed delete returns
                    // before the part is counted.
                    var result = await CusBusiness.DeleteRangeAsync(e.ConnectionData);
                    if (result.HasError)
                    {
                        result.SendError();
                        return;
                    }
                }

                // The delete response is sent only when PacketManager returns true; otherwise the
                // handler returns after its deletion.
                if (!PacketParser.Assistance.InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId))
                {
                    return;
                }

                // Replies with a delete response built for the customer part and the partition id
                // of the incoming part.
                var responsePacket = Sync.GenerateDeleteResponse(EntityPart.Customer, e.PartitionId);
                await Cache.Buffer.SendData(responsePacket);
                LogBusiness.CreateLogAndSave("Cus_Ondelete Send SyncDone ", "", LogPartEnum.Customer);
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

        private async Task CustomerInstance_OnSaveResponse(object sender, PacketParser.EventArgs.SaveResponseEventArgs e)
        {
            var monitor = new PerfMonitor();
            try
            {
                LogBusiness.CreateLogAndSave($"CustomerInstance_OnSaveResponse with Count {e.SaveResponses?.Count}  ", "", LogPartEnum.Customer);

                // Missing or empty responses skip the loop and end in finally with nothing stored.
                if (e?.SaveResponses?.Count > 0)
                {
                    // A cancellation raised through the connection token stops the loop and is
                    // caught below without being logged.
                    foreach (var response in e.SaveResponses)
                    {
                        if (response == null) continue;

                        // A response whose Guid has no matching customer is skipped.
                        var business = CusBusiness.Get(response.Guid);
                        // Awaited, so each result is stored before the loop moves on.
                        if (business != null)
                            await business.SetSaveResultAsync(response, e.Connection.cancellationToken);
                    }

                    return;
                }
            }
            catch (OperationCanceledException)
            {
                //Do nothing. do not send.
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

        private async Task CustomerInstance_OnSync(object sender, PacketParser.EventArgs.ConnectionEventArgs<WebCus> e)
        {
            var monitor = new PerfMonitor();
            // Records the last step reached, so the catch can log where the failure happened; for
            // example, a throw inside SaveRangeAsync is logged as line = 7.
            var line = 0;
            try
            {

                line = 1;
                LogBusiness.CreateLogAndSave($"CustomerInstance_OnSync with Count {e.ConnectionData?.Count}" +
                $" Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.Customer);

                line = 2;
                if (e.ConnectionData == null)
                { 
                    line = 3;
                    return; 
                }

                line = 5;


                line = 6;
                // Only records with Status true are saved. Records with Status false are dropped
                // here, not deleted. An empty part saves an empty list and is still counted.
                var syncDones = e.ConnectionData.Where(x => x.Status).ToList();

                line = 7;
                // Unlike the customer-title path, the web records are saved without a separate
                // mapping step, and the connection's cancellation token is passed in.
                var saveResult = await CusBusiness.SaveRangeAsync(syncDones, e.Connection.cancellationToken);

                line = 8;
                if (saveResult.HasError)
                {
                    saveResult.SendError();
                    return;
                }

                line = 9;
                // Fires after every successful save, even when this part does not complete its
                // batch; the count is read after the save.
                CountChanged?.Invoke(this, new CountChangedEventArgs(CacheRepository.DbCount));

                line = 10;
                if (PacketParser.Assistance.InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId))
                {
                    line = 11;
                    PacketParser.Packet responsePacket = Sync.GenerateSyncDone(EntityPart.Customer, e.PartitionId);

                    line = 12;
                    await Cache.Buffer.SendData(responsePacket);

                    line = 13;
                    LogBusiness.CreateLogAndSave("CustomerInstance_OnSync Send SyncDone", "", LogPartEnum.Customer);

                    line = 14;
                    // Raised only on the path where the SyncDone packet was sent.
                    ClientSyncDoneResponse?.Invoke(this, EventArgs.Empty);
                    line = 15;
                }
                line = 16;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex,$"line = {line}");
            }
            finally
            {
                monitor.Dispose();
            }
        }

        private async Task CustomerInstance_OnReadResponse(object sender, PacketParser.EventArgs.ConnectionEventArgs<WebCus> e)
        {
            var monitor = new PerfMonitor();
            try
            {

                LogBusiness.CreateLogAndSave($"CustomerInstance_OnReadResponse with Count {e.ConnectionData?.Count}  ", "", LogPartEnum.Customer);

                if (e?.ConnectionData == null) return;

                if (!e.ConnectionData.Any())
                    return;

                // Unlike the sync path, records with Status false are not dropped here; they are
                // deleted by Guid further down.
                var syncDones = e.ConnectionData.Where(x => x.Status).ToList();
                // A failed save or delete returns before the count and the done event below.
                if (syncDones.Any())
                {
                    var saveResult = await CusBusiness.SaveRangeAsync(syncDones, e.Connection.cancellationToken);
                    if (saveResult.HasError)
                    {
                        saveResult.SendError();
                        return;
                    }
                }

                // The variable is reused for the Status false records; the save above has already
                // finished with its list.
                syncDones = e.ConnectionData.Where(x => !x.Status).ToList();
                if (syncDones.Any())
                {
                    var deleteResult = await CusBusiness.DeleteRangeAsync(syncDones.Select(s => s.Guid));
                    if (deleteResult.HasError)
                    {
                        deleteResult.SendError();
                        return;
                    }
                }

                // Reached when both the save and the delete succeed or have nothing to do; no
                // reply packet is sent on this path, but the static done event is still raised.
                CountChanged?.Invoke(this, new CountChangedEventArgs(CacheRepository.DbCount));

                ClientSyncDoneResponse?.Invoke(this, EventArgs.Empty);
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
