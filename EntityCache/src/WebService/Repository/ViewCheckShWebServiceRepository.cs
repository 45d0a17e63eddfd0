/*
 * Applies ViewCheckSh records received over the connection to the local store. On construction,
 * the repository subscribes to the context's WebViewCheckSh read-response, sync and delete events,
 * and Dispose unsubscribes them. Incoming sync and read data go through ViewCheckShMapper into a
 * single SaveRangeAsync call, while delete requests carry Guids for DeleteRangeAsync.
 * PacketManager tracks sync and delete parts by reference id, and the matching sync-done or delete
 * response goes to cpm.Buffer only once it returns true. Each handler logs its own exceptions and
 * swallows them.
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
    public class ViewCheckShWebServiceRepository : WebServiceRepository<ViewCheckShBusiness>
        , IDisposable
    {

        /// <summary>
        /// All instances share this static event. It fires after a sync batch finishes or a
        /// non-empty read response is saved, and not after deletes.
        /// </summary>
        public static event EventHandler ClientSyncDoneResponse;



        /// <summary>
        /// The repository handed to the base comes from ClsCache.StaticCache, while the handlers
        /// attach to the passed cache's Context.
        /// </summary>
        public ViewCheckShWebServiceRepository(ClsCache cache) : base(ClsCache.StaticCache.CacheRepository.IViewCheckShRepository, cache)
        {
            cpm = cache;
            cpm.Context.WebViewCheckSh.OnReadResponse += ViewCheckShInstance_OnReadResponse;
            cpm.Context.WebViewCheckSh.OnSync += ViewCheckShInstance_OnSync;
            cpm.Context.WebViewCheckSh.OnDeletedRequest += ViewCheckShInstance_OnDeletedRequest;
        }



        /// <summary>
        /// The call returns early when already disposed. Handlers are detached before base.Dispose
        /// runs, and failures are only logged.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;


                cpm.Context.WebViewCheckSh.OnReadResponse -= ViewCheckShInstance_OnReadResponse;
                cpm.Context.WebViewCheckSh.OnSync -= ViewCheckShInstance_OnSync;
                cpm.Context.WebViewCheckSh.OnDeletedRequest -= ViewCheckShInstance_OnDeletedRequest;

                // Nulling the static event removes subscribers that were added through any
                // instance.
                ClientSyncDoneResponse = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        /// <summary>
        /// Removes ViewCheckSh records by Guid for one part. After the final counted part, it
        /// queues a delete response for the partition.
        /// </summary>
        async Task ViewCheckShInstance_OnDeletedRequest(object arg1,
                PacketParser.EventArgs.ConnectionEventArgs<System.Guid> e)
        {
            var monitor = new PacketParser.Entities.PerfMonitor(nameof(ViewCheckShInstance_OnDeletedRequest));
            try
            {
                #region Log
                LogBusiness.CreateLogAndSave($"ViewCheckShInstance_OnDelete with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.ViewCheckSh);
                #endregion
                // A null list returns before PacketManager, so that part is not counted.
                if (e.ConnectionData == null)
                    return;


                // An empty list deletes nothing but is still counted toward the batch.
                var ParseResult =
                    await ViewCheckShBusiness.DeleteRangeAsync(e.ConnectionData);
                // On an error, SendError runs and the method returns without counting the part.
                if (ParseResult.HasError)
                {
                    ParseResult.SendError();
                    return;
                }
                else if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId))
                {
                    // Only reached when PacketManager reports completion for this part, total and
                    // reference id.
                    var packet = Sync.GenerateDeleteResponse(EntityPart.ViewCheckSh, e.PartitionId);

                    await cpm.Buffer.SendData(packet,Priority.Normal);


                    #region Log
                    LogBusiness.CreateLogAndSave("ViewCheckShInstance_Ondelete " +
                    "Send SyncDone ", "", LogPartEnum.ViewCheckSh);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
            finally
            {
                // Runs whether the method returns early, throws or completes.
                monitor.Dispose();
            }

        }

        /// <summary>
        /// Stores one part of a sync batch. On completion, it queues a sync-done packet and raises
        /// ClientSyncDoneResponse.
        /// </summary>
        async Task ViewCheckShInstance_OnSync(object arg1, PacketParser.EventArgs.ConnectionEventArgs<WebViewCheckSh> e)
        {
            var monitor = new PacketParser.Entities.PerfMonitor(nameof(ViewCheckShInstance_OnSync));
            try
            {
                #region Log
                LogBusiness.CreateLogAndSave($"ViewCheckShInstance_OnSync with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", "", LogPartEnum.ViewCheckSh);
                #endregion


                #region Null Validation
                // An empty part saves nothing but is still counted.
                if (e.ConnectionData == null)
                    return;
                #endregion

                // The web entities are mapped to business entities before SaveRangeAsync stores
                // the whole list.
                var WebViewCheckShToViewCheckSh =
                    ViewCheckShMapper.Instance.MapList(e.ConnectionData);

                var ParseResult =
                    await ViewCheckShBusiness.SaveRangeAsync(WebViewCheckShToViewCheckSh);
                if (ParseResult.HasError)
                {
                    ParseResult.SendError();
                    return;
                }
                else if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId))
                {
                    var packet = Sync.GenerateSyncDone(EntityPart.ViewCheckSh, e.PartitionId);

                    await cpm.Buffer.SendData(packet,Priority.Normal);

                    #region Log
                    LogBusiness.CreateLogAndSave($"ViewCheckSh_OnSync " +
                            $"Send SyncDone{e.ConnectionData?.Count} ", "", LogPartEnum.ViewCheckSh);
                    #endregion

                    // Fires only after the sync-done packet has been sent for the completed batch.
                    ClientSyncDoneResponse?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown to the raising event.
                ex.StartLog();

            }
            finally
            {
                monitor.Dispose();
            }

        }

        /// <summary>
        /// Saves a one-shot read reply without part tracking or a reply packet.
        /// </summary>
        async Task ViewCheckShInstance_OnReadResponse(object arg1, PacketParser.EventArgs.ConnectionEventArgs<WebViewCheckSh> e)
        {
            var monitor = new PacketParser.Entities.PerfMonitor(nameof(ViewCheckShInstance_OnReadResponse));
            try
            {
                #region Log
                LogBusiness.CreateLogAndSave($"ViewCheckSh_OnReadResponse with Count {e.ConnectionData?.Count} ", "", LogPartEnum.ViewCheckSh);
                #endregion

                #region Null Validation
                // Null and empty lists both return here. An empty list gives !false, which equals
                // true.
                if (e.ConnectionData == null || !e.ConnectionData?.Any() == true)
                    return;
                #endregion

                var WebViewCheckShToViewCheckSh =
                    ViewCheckShMapper.Instance.MapList(e.ConnectionData);

                // A failed save returns before listeners are notified.
                var ParseResult =
                    await ViewCheckShBusiness.SaveRangeAsync(WebViewCheckShToViewCheckSh);
                if (ParseResult.HasError)
                {
                    ParseResult.SendError();
                    return;
                }

                // Notifies listeners once for each successful non-empty read response.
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
