/*
 * Handles the server's sync-reset notice. For the entity part named in the event, it passes the
 * listed Guids to that part's KeepRangeAsync, then sends GenerateSyncResetDone for the part back
 * through the cache's buffer. The handler is attached to the static Sync.SyncInstance.OnSyncReset
 * in the constructor and removed in Dispose. Exceptions are logged and not rethrown.
 */
using EntityCache.Business;
using EntityCache.Business.Accounting;
using PacketParser;
using PacketParser.EventArgs;
using PacketParser.Entities;
using System;
using System.Linq;
using System.Threading.Tasks;
using EntityCache.Mapping.BusinessMappers;

namespace EntityCache.WebService.Repository
{
    public class SyncWebServiceRepository:IDisposable
    {

        private ClsCache Cache;
        public SyncWebServiceRepository(ClsCache cache)
        {
            Cache = cache;
            // OnSyncReset is static, so any instance left undisposed keeps handling resets and
            // sending done packets alongside the others.
            Sync.SyncInstance.OnSyncReset += SyncInstance_OnSyncReset;

        }

        public void Dispose()
        {
            try
            {
                // Dispose clears Cache first and then unhooks the handler; any exception in either
                // step is swallowed.
                Cache = null;
                PacketParser.Entities.Sync.SyncInstance.OnSyncReset -= SyncInstance_OnSyncReset;
            }
            catch
            {

            }
        }

        /// <summary>
        /// بعد از اتمام پردازش همگام سازی کلاینت، سمت کلاینت فراخوانی می شود و در ادامه
        /// همگام سازی ید کامل می شود
        /// یعنی به صورت شروع موفق عمل می شود
        /// </summary>
        private async Task SyncInstance_OnSyncReset(object sender, SyncResetEventArgs e)
        {
            var monitor = new PerfMonitor(nameof(SyncInstance_OnSyncReset));
            try
            {
                // An EntityPart with no case here keeps nothing, but the done packet below is
                // still sent for it.
                switch (e.EntityPart)
                {

                    case EntityPart.Group:
                        // Each KeepRangeAsync result is discarded, so the switch and the done
                        // packet do not depend on what it reports.
                        _ = await PrdGroupBusiness.KeepRangeAsync(e.SyncResetItems.Select(x => x.Guid));
                        break;
                    case EntityPart.Vahed:
                        _ = await PrdVahedBusiness.KeepRangeAsync(e.SyncResetItems.Select(x => x.Guid));
                        break;
                    case EntityPart.Person:
                        _ = await CusBusiness.KeepRangeAsync(e.SyncResetItems.Select(x => x.Guid));
                        break;
                    case EntityPart.PersonGroup:
                        _ = await CusGroupBusiness.KeepRangeAsync(e.SyncResetItems.Select(x => x.Guid));
                        break;
                    case EntityPart.FldPst:
                        _ = await CusTitleBusiness.KeepRangeAsync(e.SyncResetItems.Select(x => x.Guid));
                        break;
                    case EntityPart.Depot:
                        _ = await DepotBusiness.KeepRangeAsync(e.SyncResetItems.Select(x => x.Guid));
                        break;
                    case EntityPart.Tafzily:
                        // Guids is a deferred Select, so each of the four calls below enumerates
                        // SyncResetItems again. The same Guid set is applied to the Tafsil, Moein,
                        // Kol and GardeshTafsil records, in that order.
                        var Guids = e.SyncResetItems.Select(x => x.Guid);

                        _ = await TafsilBusiness.KeepRangeAsync(Guids);
                        _ = await MoeinBusiness.KeepRangeAsync(Guids);
                        _ = await KolBusiness.KeepRangeAsync(Guids);
                        _ = await GardeshTafsilBusiness.KeepRangeAsync(Guids);

                        break;
                    case EntityPart.ContactUs:
                        _ = await ContactUsBusiness.KeepRangeAsync(e.SyncResetItems.Select(x => x.Guid));
                        break;
                    case EntityPart.HyperLink:
                        _ = await HyperLinkBusiness.KeepRangeAsync(e.SyncResetItems.Select(x => x.Guid));
                        break;
                    case EntityPart.News:
                        _ = await NewsBusiness.KeepRangeAsync(e.SyncResetItems.Select(x => x.Guid));
                        break;
                    case EntityPart.File:
                        _ = await FileInfoBusiness.KeepRangeAsync(e.SyncResetItems.Select(x => x.Guid));
                        break;

                    
               
                }
                // Sent only after the switch finishes. If a KeepRangeAsync throws, the catch skips
                // this send and the server gets no reset-done for that part.
                await Cache.Buffer.SendData(Sync.GenerateSyncResetDone(e.EntityPart));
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
