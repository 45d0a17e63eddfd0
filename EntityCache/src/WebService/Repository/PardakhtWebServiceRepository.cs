/*
 * Applies the web service's payment save responses to cached payments and resends payments not yet
 * sent. The constructor subscribes to the shared context's WebPardakht save responses; for each
 * response the handler finds the cached payment by Guid and stores the result on it.
 * ResendAllNotSent builds one save request per unsent payment and queues them all on the shared
 * buffer at once. Dispose runs once, unsubscribes, then disposes and clears the cache repository's
 * IPardakht before dropping the cache reference.
 */
using EntityCache.Business;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.Assistance;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository
{
    public class PardakhtWebServiceRepository : IDisposable
    {
        ClsCache Cache;

        public PardakhtWebServiceRepository(ClsCache cache)
        {
            Cache = cache;
            Cache.Context.WebPardakht.OnSaveResponse += PardakhtInstance_OnSaveResponse;
        }


        private async Task PardakhtInstance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            var monitor = new PerfMonitor(nameof(PardakhtInstance_OnSaveResponse));
            try
            {
                LogBusiness.CreateLogAndSave($"PardakhtInstance_OnSaveResponse with Count {e.SaveResponses?.Count} ", "", LogPartEnum.Pardakht);

                
                foreach (var item in e.SaveResponses)
                {
                    // Each response is matched to its cached payment by Guid; a response with no
                    // match is skipped.
                    var first = await Cache.CacheRepository.IPardakht.GetAsync(item.Guid);
                    // Awaited, so each result is stored before the loop moves on, and failures
                    // in that call reach this catch.
                    if (first != null)
                        await first.SetSaveResultAsync(item, e.Connection.cancellationToken);
                }

            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
            finally
            {
                monitor.Dispose("");
            }
        }
        public async Task ResendAllNotSent()
        {
            var monitor = new PerfMonitor(nameof(ResendAllNotSent));
            try
            {
                // IsSent false selects the payments treated as not yet sent.
                var first = await Cache.CacheRepository.IPardakht.GetAllAsync(IsSent: false);
                List<Task> tasks = new List<Task>();
                // A null or empty result leaves tasks empty, and Task.WhenAll on an empty list
                // completes at once.
                if (first?.Count > 0)
                {
                    foreach (var item in first)
                    {
                        // Each payment is reloaded by Guid through PardakhtBusiness.Get before
                        // mapping, and sent as its own one-item request.
                        var packets = WebPardakht.GenerateSaveRequest(new List<WebPardakht>() { PardakhtMapper.Instance.Map(PardakhtBusiness.Get(item.Guid, false), new WebPardakht()) });
                        // Sends are started without awaiting, so they run concurrently and are
                        // awaited together below.
                        tasks.Add(Cache.Buffer.SendData(packets, Priority.Normal));

                    }
                }
                // If a send fails, the awaited WhenAll throws and the catch logs it; sends already
                // started keep running.
                await Task.WhenAll(tasks);
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        private bool IsDisposed { get; set; }
        public void Dispose()
        {
            try
            {
                if (IsDisposed == true)
                    return;

                // Set before cleanup, so a second call returns early even if this one throws part
                // way.
                IsDisposed = true;
                if (Cache.Context.WebPardakht != null)
                    Cache.Context.WebPardakht.OnSaveResponse -= PardakhtInstance_OnSaveResponse;
                Cache?.CacheRepository?.IPardakht.Dispose();
                if (Cache?.CacheRepository != null)
                {
                    // After this, reads of CacheRepository.IPardakht through this cache return
                    // null.
                    Cache.CacheRepository.IPardakht = null;
                }
                Cache = null;
                

            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }
    }

}
