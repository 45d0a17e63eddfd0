/*
 * Removes GPS records from the cache once the web service reports they were saved. The constructor
 * hands the cache's GPS repository to the base class and subscribes to the WebGPS save-response
 * event, and Dispose unsubscribes before base cleanup. For each successful response, the handler
 * looks up the cached entity by guid and deletes it through GPSBusiness.RemoveAsync. Failed
 * responses leave their entries in place.
 */
using System;
using System.Threading.Tasks;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.EventArgs;
using static EntityCache.ClsCache;

namespace EntityCache.WebService.Repository
{
    public class GpsWebServiceRepository : WebServiceRepository<GPSBusiness>, IDisposable
    {
        public GpsWebServiceRepository(ClsCache cache) : base(ClsCache.StaticCache.CacheRepository.IGps, cache) 
        {
            // Kept so Dispose detaches from the same context whose event is subscribed to here.
            cpm = cache;
            cpm.Context.WebGPS.OnSaveResponse += GpsInstance_OnSaveResponse;
        }

        public override void Dispose()
        {
            try
            {
                // Stops a second unsubscription and base disposal; any exception during teardown
                // is swallowed.
                if (IsDisposed)
                    return;
                cpm.Context.WebGPS.OnSaveResponse -= GpsInstance_OnSaveResponse;
                base.Dispose();
            }
            catch { }
        }



        private async Task GpsInstance_OnSaveResponse(object sender, PacketParser.EventArgs.SaveResponseEventArgs e)
        {
            #region Perf
            PerfMonitor monitor = new PerfMonitor(nameof(GpsInstance_OnSaveResponse));
            #endregion
            try
            {
                LogBusiness.CreateLogAndSave($"{nameof(GpsInstance_OnSaveResponse)} with Count {e.SaveResponses?.Count}  ");

                if (e?.SaveResponses == null)
                    return;
                if (e.SaveResponses.Count == 0)
                    return;

                foreach (var item in e.SaveResponses)
                {
                    if (item != null)
                    {
                        try
                        {
                            // Each item has its own catch, so one failing lookup or removal is
                            // logged and the loop goes on with the remaining responses.
                            var entity = await this.CacheRepository.GetAsync(item.Guid);
                            if (item.SaveResultStatus)
                            {
                                // When the guid is not found in the cache, Guid.Empty is passed
                                // instead.
                                await GPSBusiness.RemoveAsync(entity?.Guid ?? Guid.Empty);
                            }
                        }
                        catch (Exception ex)
                        {
                            WebErrorLog.ErrorLogInstance.StartLog(ex);
                        }
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                #region Perf
                // Runs on every exit, including the early returns, so the perf measurement always
                // ends.
                monitor.Dispose();
                #endregion
            }
        }

    }
}
