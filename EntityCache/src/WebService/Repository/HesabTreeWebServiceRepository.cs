/*
 * Saves account-tree records that arrive from the web connection into the local business stores,
 * reacting to two events on Cache.Context.WebHesabTree that the constructor subscribes and Dispose
 * removes. Both handlers keep only active records, split them with HesabTreesSeparation into Kol,
 * Moein, Tafsil and GardeshTafsil lists, and save these, with Bank and Sandogh records derived
 * from the Tafsil list. The sync handler runs the first saves concurrently and may then send a
 * SyncDone packet through Cache.Buffer. The read-response handler saves one list after another.
 * Both raise Changed only after every save succeeded.
 */
using EntityCache.Business.Accounting;
using EntityCache.Business.Operations;
using PacketParser.Assistance;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using EntityCache.Business;
using PacketParser;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository
{
    public class HesabTreeWebServiceRepository : IDisposable
    {
        /// <summary>
        /// Subscribers are told after a batch has been saved without error; Dispose clears all of
        /// them.
        /// </summary>
        public event EventHandler<EventArgs> Changed;
        /// <summary>
        /// Provides the WebHesabTree event source and the Buffer through which the SyncDone packet
        /// is sent.
        /// </summary>
        ClsCache Cache;
        public HesabTreeWebServiceRepository(ClsCache cache)
        {
            // A failure while subscribing is only logged, so construction never throws, but the
            // instance may then handle only one of the two events or none.
            try
            {
                Cache = cache;
                Cache.Context.WebHesabTree.OnReadResponse += HesabTreeInstance_OnReadResponse;
                Cache.Context.WebHesabTree.OnSync += HesabTreeInstance_OnSync;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Handles one part of a partitioned sync: saves its records, raises Changed and, when
        /// PacketManager allows it, reports SyncDone for the partition.
        /// </summary>
        private async Task HesabTreeInstance_OnSync(object sender, ConnectionEventArgs<WebHesabTree> e)
        {
            PerfMonitor monitor = new PerfMonitor("HesabTreeInstance_OnSync");
            // The value of line marks how far the handler got and is written to the error log if
            // an exception is caught.
            int line = 0;
            ReturnedSaveFuncInfo result = new ReturnedSaveFuncInfo();
            try
            {
                // A missing connection counts as cancelled, so nothing is logged or saved for it.
                if (e?.Connection?.cancellationToken.IsCancellationRequested ?? true)
                {
                    return;
                }
                line = 1;
                LogBusiness.CreateLogAndSave(String.Format("HesabTreeInstance_OnSync with Count {0} Part:{1} TotalPart:{2}  ", e.ConnectionData?.Count, e.Part, e.TotalParts), "", LogPartEnum.HesabTreeInstance);
                if (e.ConnectionData == null)
                {
                    return;
                }
                line = 2;
                line = 3;
                // Only records whose Status is true are split and saved as accounts. An empty part
                // saves nothing and is still counted.
                List<WebHesabTree> lstHesab = e.ConnectionData.Where(x => x.Status == true).ToList();

                line = 4;
                HesabTreesSeparation lstHesabs = new HesabTreesSeparation(lstHesab);

                line = 50;
                List<Task<ReturnedSaveFuncInfo>> tasks = new List<Task<ReturnedSaveFuncInfo>>();
                line = 51;
                // Each non-empty list is saved on its own thread-pool task, so up to five saves
                // run at once; Bank and Sandogh both read the same Tafsil list.
                if (lstHesabs?.ListKol != null && lstHesabs.ListKol.Any())
                    tasks.Add(Task.Run(() => KolBusiness.SaveRangeAsync(lstHesabs.ListKol, 10, "")));
                line = 52;
                if (lstHesabs?.ListMoein != null && lstHesabs.ListMoein.Any())
                    tasks.Add(Task.Run(() => MoeinBusiness.SaveRangeAsync(lstHesabs.ListMoein, 10, "")));
                line = 53;
                if (lstHesabs?.ListTafsil != null && lstHesabs.ListTafsil.Any())
                    tasks.Add(Task.Run(() => TafsilBusiness.SaveRangeAsync(lstHesabs.ListTafsil, 10, "")));
                line = 54;
                if (lstHesabs?.ListTafsil != null && lstHesabs.ListTafsil.Any())
                    tasks.Add(Task.Run(() => BankBusiness.SaveFromTafsil(lstHesabs.ListTafsil, 10, "")));
                line = 55;
                if (lstHesabs?.ListTafsil != null && lstHesabs.ListTafsil.Any())
                    tasks.Add(Task.Run(() => SandoghBusiness.SaveFromTafsil(lstHesabs.ListTafsil, 10, "")));
                line = 56;
                // WhenAll waits for every save, and an exception from any of them goes to the
                // outer catch before the GardeshTafsil step is reached.
                result.AddReturnedValue(await Task.WhenAll(tasks));
                line = 57;
                line = 58;
                if (e?.Connection?.cancellationToken.IsCancellationRequested ?? true)
                {
                    return;
                }
                line = 10;
                // Runs only after the other saves have finished and receives the full unfiltered
                // ConnectionData together with the cancellation token.
                result.AddReturnedValue(await GardeshTafsilBusiness.SaveRangeAsync(lstHesabs.ListGardeshTafsil, e.ConnectionData, e.Connection.cancellationToken, 10, ""));
                line = 110;
                // On any save error the handler returns without raising Changed or sending
                // SyncDone, and the error is not passed to SendError.
                if (result.HasError)
                {
                    return;
                }
                line = 12;
                // Changed is raised on a background task that is not awaited, so subscribers run
                // alongside the rest of this handler and their exceptions are only logged.
                Task.Run(() =>
                {
                    try
                    {
                        if (e?.Connection?.cancellationToken.IsCancellationRequested ?? true)
                        {
                            return;
                        }
                        Changed?.Invoke(this, new EventArgs());
                    }
                    catch (Exception ex) { PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, String.Format("Line:{0}", line)); }
                });
                line = 13;
                if (e?.Connection?.cancellationToken.IsCancellationRequested ?? true)
                {
                    return;
                }
                // SyncDone for this partition is sent only when PacketManager returns true for
                // this Part, TotalParts and PacketReferenceId; the send is queued at high priority
                // and not awaited.
                if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId, true))
                {
                    Packet pack = Sync.GenerateSyncDone(EntityPart.HesabTree, e.PartitionId);
                    Task.Run(() => Cache.Buffer.SendData(pack, Priority.High));
                    LogBusiness.CreateLogAndSave("HesabTreeInstance_OnSync Send SyncDone  ", "", LogPartEnum.HesabTreeInstance);
                }
                line = 14;
                line = 15;
            }
            catch (Exception ex) { PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, String.Format("Function Line is : {0}", line)); }
            finally
            {
                monitor.Dispose("");
            }
        }

      
        /// <summary>
        /// Handles a read response. Unlike OnSync, it checks no cancellation before saving, and an
        /// empty or null list stops it before anything is logged as saved.
        /// </summary>
        async Task HesabTreeInstance_OnReadResponse(object sender, ConnectionEventArgs<WebHesabTree> e)
        {
            PerfMonitor monitor = new PerfMonitor("HesabTreeInstance_OnReadResponse");
            int line = 0;
            try
            {
                line = 1;
                LogBusiness.CreateLogAndSave(String.Format("HesabTreeInstance_OnReadResponse with Count {0}  ", e.ConnectionData?.Count), "", LogPartEnum.HesabTreeInstance);
                line = 2;
                if (e.ConnectionData == null)
                {
                    line = 3;
                    line = 4;
                    return;
                }
                line = 5;
                if (!(e.ConnectionData?.Any() ?? false))
                {
                    line = 6;
                    return;
                }

                line = 10;
                line = 11;
                List<WebHesabTree> lstHesab2 = e.ConnectionData.Where(x => x.Status == true).ToList();
                line = 12;
                HesabTreesSeparation lstHesabs = new HesabTreesSeparation(lstHesab2);
                line = 13;
                ReturnedSaveFuncInfo result = new ReturnedSaveFuncInfo();
                line = 14;
                // Each save is awaited before the next one starts, and the lists are passed
                // without the emptiness checks that OnSync makes.
                result.AddReturnedValue(await KolBusiness.SaveRangeAsync(lstHesabs.ListKol, 10, ""));
                line = 15;
                result.AddReturnedValue(await MoeinBusiness.SaveRangeAsync(lstHesabs.ListMoein, 10, ""));
                line = 16;
                result.AddReturnedValue(await TafsilBusiness.SaveRangeAsync(lstHesabs.ListTafsil, 10, ""));
                line = 17;
                result.AddReturnedValue(await BankBusiness.SaveFromTafsil(lstHesabs.ListTafsil, 10, ""));
                line = 18;
                result.AddReturnedValue(await SandoghBusiness.SaveFromTafsil(lstHesabs.ListTafsil, 10, ""));
                line = 19;
                result.AddReturnedValue(await GardeshTafsilBusiness.SaveRangeAsync(lstHesabs.ListGardeshTafsil, e.ConnectionData, e.Connection.cancellationToken, 10, ""));
                line = 20;
                // Here errors are reported through SendError, and Changed is raised on the calling
                // thread only when every save succeeded.
                if (result.HasError)
                {
                    result.SendError();
                    return;
                }
                Changed?.Invoke(this, new EventArgs());
                line = 21;
            }
            catch (Exception ex) { PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, String.Format("Line:{0}", line)); }
            finally
            {
                monitor.Dispose("");
            }
        }



        /// <summary>
        /// Detaches both handlers and drops all Changed subscribers; a failure is logged and not
        /// thrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Cache.Context.WebHesabTree.OnReadResponse -= HesabTreeInstance_OnReadResponse;
                Cache.Context.WebHesabTree.OnSync -= HesabTreeInstance_OnSync;
                Changed = null;
            }
            catch (Exception ex) { PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
    }
}
