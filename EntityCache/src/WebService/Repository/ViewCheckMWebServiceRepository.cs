/*
 * Keeps the local ViewCheckM store in step with ViewCheckM data pushed over the connection. The
 * constructor attaches three handlers to the cache context's WebViewCheckM events, and Dispose
 * detaches them. Sync and read responses map the incoming web entities to business entities and
 * save them in one range call; delete requests remove records by Guid. Sync and delete parts are
 * counted by InstanceOnSyncManagement.PacketManager, and a sync-done or delete response packet is
 * queued only when it reports the batch complete. Successful syncs and read responses also raise a
 * static notification event.
 */
using PacketParser;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.Assistance;
using PacketParser.EventArgs;
using PacketParser.Entities;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository
{
    public class ViewCheckMWebServiceRepository : WebServiceRepository<ViewCheckMBusiness>
        , IDisposable
    {

        /// <summary>
        /// Static, so one invocation list is shared by every instance. It is raised after a
        /// completed sync batch or a saved non-empty read response, and never after deletes.
        /// </summary>
        public static event EventHandler ClientSyncDoneResponse;



        /// <summary>
        /// The base class gets its repository from ClsCache.StaticCache, but the event
        /// subscriptions go through the cache argument's Context.
        /// </summary>
        public ViewCheckMWebServiceRepository(ClsCache cache) : base(ClsCache.StaticCache.CacheRepository.IViewCheckMRepository, cache)
        {
            cpm = cache;
            cpm.Context.WebViewCheckM.OnReadResponse += ViewCheckMInstance_OnReadResponse;
            cpm.Context.WebViewCheckM.OnSync += ViewCheckMInstance_OnSync;
            cpm.Context.WebViewCheckM.OnDeletedRequest += ViewCheckMInstance_OnDeletedRequest;
        }



        /// <summary>
        /// The IsDisposed guard makes a repeated call do nothing. Any exception is logged and not
        /// rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;


                cpm.Context.WebViewCheckM.OnReadResponse -= ViewCheckMInstance_OnReadResponse;
                cpm.Context.WebViewCheckM.OnSync -= ViewCheckMInstance_OnSync;
                cpm.Context.WebViewCheckM.OnDeletedRequest -= ViewCheckMInstance_OnDeletedRequest;

                // Setting the event to null drops every subscriber, including ones added through
                // other instances.
                ClientSyncDoneResponse = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        /// <summary>
        /// Deletes the records whose Guids arrive in this part. After the last part is counted, it
        /// sends a delete response for the partition.
        /// </summary>
        async Task ViewCheckMInstance_OnDeletedRequest(object arg1,
                PacketParser.EventArgs.ConnectionEventArgs<System.Guid> e)
        {

            var monitor = new PacketParser.Entities.PerfMonitor(nameof(ViewCheckMInstance_OnDeletedRequest));
            try
            {
                #region Log
                LogBusiness.CreateLogAndSave($"ViewCheckMInstance_OnDelete with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.ViewCheckM);
                #endregion
                // A null list is never passed to PacketManager, so it does not count toward the
                // batch.
                if (e.ConnectionData == null)
                    return;


                // An empty part deletes nothing but still advances the part count.
                var ParseResult =
                    await ViewCheckMBusiness.DeleteRangeAsync(e.ConnectionData);
                // On failure the error is reported and this part is not counted.
                if (ParseResult.HasError)
                {
                    ParseResult.SendError();
                    return;
                }
                else if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId))
                {
                    // Reached only when PacketManager returns true for this Part, TotalParts and
                    // PacketReferenceId.
                    var packet = Sync.GenerateDeleteResponse(EntityPart.ViewCheckM, e.PartitionId);

                    await cpm.Buffer.SendData(packet,Priority.Normal);

                    #region Log
                    LogBusiness.CreateLogAndSave("ViewCheckMInstance_Ondelete " +
                    "Send SyncDone ", "", LogPartEnum.ViewCheckM);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ex.StartLog();

            }
            finally
            {
                // The finally block closes the performance monitor on every path, including early
                // returns and caught exceptions.
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Saves one part of a sync batch. When the batch completes, it sends sync-done for the
        /// partition and notifies listeners.
        /// </summary>
        async Task ViewCheckMInstance_OnSync(object arg1, PacketParser.EventArgs.ConnectionEventArgs<WebViewCheckM> e)
        {

            var monitor = new PacketParser.Entities.PerfMonitor(nameof(ViewCheckMInstance_OnSync));
            try
            {
                #region Log
                LogBusiness.CreateLogAndSave($"ViewCheckMInstance_OnSync with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.ViewCheckM);
                #endregion

                #region Null Validation
                // An empty part saves nothing but is still counted.
                if (e.ConnectionData == null)
                    return;
                #endregion

                // MapList converts the WebViewCheckM list into business objects, which
                // SaveRangeAsync then stores.
                var WebViewCheckMToViewCheckM =
                    ViewChechMMapper.Instance.MapList(e.ConnectionData);

                var ParseResult =
                    await ViewCheckMBusiness.SaveRangeAsync(WebViewCheckMToViewCheckM);
                if (ParseResult.HasError)
                {
                    ParseResult.SendError();
                    return;
                }
                else if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId))
                {
                    var packet = Sync.GenerateSyncDone(EntityPart.ViewCheckM, e.PartitionId);

                    await cpm.Buffer.SendData(packet,Priority.Normal);

                    #region Log
                    LogBusiness.CreateLogAndSave($"ViewCheckM_OnSync " +
                $"Send SyncDone{e.ConnectionData?.Count} ", "", LogPartEnum.ViewCheckM);
                    #endregion

                    // Raised after the sync-done packet has been queued.
                    ClientSyncDoneResponse?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged here, so the event source never sees a failure.
                ex.StartLog();

            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Handles a single read reply. There is no part counting and no reply packet.
        /// </summary>
        async Task ViewCheckMInstance_OnReadResponse(object arg1, PacketParser.EventArgs.ConnectionEventArgs<WebViewCheckM> e)
        {
            var monitor = new PacketParser.Entities.PerfMonitor(nameof(ViewCheckMInstance_OnReadResponse));
            try
            {

                #region Log
                LogBusiness.CreateLogAndSave($"ViewCheckM_OnReadResponse with Count {e.ConnectionData?.Count} ", "", LogPartEnum.ViewCheckM);
                #endregion


                #region Null Validation
                // This returns on null or empty input. For an empty list, Any() is false, the
                // negation is true, and true == true returns.
                if (e.ConnectionData == null || !e.ConnectionData?.Any() == true)
                    return;
                #endregion

                var WebViewCheckMToViewCheckM =
                    ViewChechMMapper.Instance.MapList(e.ConnectionData);

                // A failed save returns before the event below is raised.
                var ParseResult =
                    await ViewCheckMBusiness.SaveRangeAsync(WebViewCheckMToViewCheckM);
                if (ParseResult.HasError)
                {
                    ParseResult.SendError();
                    return;
                }


                // Raised once per successful non-empty read response.
                ClientSyncDoneResponse?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                ex.StartLog();

            }
            finally
            {
                monitor.Dispose();

            }
        }
    }
}
