/*
 * Stores reception records locally and sends them to the server, either through the cache's buffer
 * or, when a customer user name is given, through CustomerBuffer. The constructor subscribes to
 * WebReception.OnSaveResponse so that server replies are matched to cached receptions by Guid and
 * recorded with SetSaveResultAsync. AddAndSend saves and then sends, Send only sends, and
 * ResendAllNotSent reloads stored receptions and sends them all concurrently. The two send methods
 * return errors inside ReturnedSaveFuncInfo instead of throwing. Dispose detaches the handler and
 * disposes and clears the shared IReception repository.
 */
using EntityCache.Business;
using EntityCache.Mapping.BusinessMappers;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository
{
    public class ReceptionWebServiceRepository:IDisposable
    {
        private ClsCache Cache;
        public ReceptionWebServiceRepository(ClsCache cache)
        {
            Cache = cache;
            Cache.Context.WebReception.OnSaveResponse += ReceptionInstance_OnSaveResponse;
        }

        private async Task ReceptionInstance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            var monitor = new PerfMonitor(nameof(ReceptionInstance_OnSaveResponse));
            try
            {
                LogBusiness.CreateLogAndSave($"{nameof(ReceptionInstance_OnSaveResponse)} " +
                  $"with Count {e.SaveResponses?.Count} ", "", LogPartEnum.Reception);
                // If SaveResponses is null, the foreach throws, and the exception is caught and
                // logged below.
                foreach (var item in e.SaveResponses)
                {
                    var rec = await Cache.CacheRepository.IReception.GetAsync(item.Guid);
                    // The save result is awaited, so each is stored before the next item; a
                    // response whose record is not cached is skipped.
                    if (rec != null)
                        await rec.SetSaveResultAsync(item, e.Connection.cancellationToken);
                }

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose("");
            }
        }

         
        
       

        /// <summary>
        /// The token is checked between steps, but only CustomerBuffer.Send receives it; the local
        /// save and Cache.Buffer.SendData do not. For example, a cancellation that lands just after
        /// the save returns a cancelled error with the record already stored locally and nothing
        /// sent.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> AddAndSend(WebReception item, string CustomerUserName, string CustomerPassword,short tryCount, string tranName, CancellationToken token)
        {
           
            ReturnedSaveFuncInfo ret = new();
            var monitor = new PerfMonitor(nameof(AddAndSend));
            try
            {

                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                // tryCount and tranName reach only the local save. The value SaveAsync returns is
                // not inspected, so the send below goes ahead whenever no exception is thrown.
                await Cache.CacheRepository.IReception.SaveAsync(ReceptionMapper.Instance.Map(item, null), tryCount, tranName);

                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");


                // The request is built from a one-item list, so each call sends exactly one
                // reception.
                var lstPns = WebReception.GenerateSaveRequest(new List<WebReception>()
                {
                    item
                });

                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                // A null or empty user name selects the cache's own buffer; otherwise
                // CustomerBuffer.Send uses the customer credentials, the context and the token.
                if (string.IsNullOrEmpty(CustomerUserName))
                    ret.AddReturnedValue(await Cache.Buffer.SendData(lstPns));
                else
                    ret.AddReturnedValue(await CustomerBuffer.Send(lstPns, CustomerUserName,Cache.Context, CustomerPassword, token));

            }
           
            catch (OperationCanceledException ex)
            {
                // Cancellation is recorded in the result without being logged, unlike the other
                // exceptions.
                ret.AddReturnedValue(ex);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

                ret.AddReturnedValue(ex);
               
            }
            finally
            {
                monitor.Dispose();
            }

            return ret;
        }

        /// <summary>
        /// Sends without saving locally; like AddAndSend, the send result is put into the returned
        /// info.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> Send(WebReception item, CancellationToken token, string CustomerUserName = "", string CustomerPassword = "")
        {
            ReturnedSaveFuncInfo ret = new();
            var monitor = new PerfMonitor(nameof(Send));
            try
            {
              

                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");




                var lstPns = WebReception.GenerateSaveRequest(new List<WebReception>()
                {
                    item
                });


                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                if (string.IsNullOrEmpty(CustomerUserName))
                    ret.AddReturnedValue(await Cache.Buffer.SendData(lstPns));
                else
                    ret.AddReturnedValue(await CustomerBuffer.Send(lstPns, CustomerUserName, Cache.Context, CustomerPassword, token));
               
                // Here a cancellation noticed after the send still returns a cancelled error, even
                // though the data has already gone out.
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");


            }
            catch (OperationCanceledException ex)
            {
                ret.AddReturnedValue(ex);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                monitor.Dispose();
            }
            return ret;
        }

        public async Task ResendAllNotSent()
        {
            var monitor = new PerfMonitor(nameof(ResendAllNotSent));
            try
            {
                // Only the receptions this filtered query returns are resent; each one is reloaded
                // by Guid with ReceptionBusiness.Get and mapped into a new WebReception.
                var rptList = await ReceptionBusiness.GetAllAsync((DateTime?)null,(DateTime?)null,null,null,"",
                    false, "", 0, 0);
                var tasks = new List<Task>();
                if (rptList?.Count > 0)
                {

                
                foreach (var rpt in rptList)
                {
                    var lstPns = WebReception.GenerateSaveRequest(new List<WebReception>()
                            {
                                ReceptionMapper.Instance.Map(ReceptionBusiness.Get(rpt.Guid), new WebReception())
                            });
                        
                        // The sends are started without being awaited one by one, so they all run
                        // together. When several fail, only the exception rethrown by WhenAll is
                        // logged below.
                        tasks.Add(Cache.Buffer.SendData(lstPns));
                }
                }
                // For a null or empty list, tasks is empty and WhenAll completes at once.
                await Task.WhenAll(tasks);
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

        /// <summary>
        /// The IReception repository on the shared Cache.CacheRepository is disposed and set to
        /// null, so every other user of that repository loses it as well; Cache itself is kept.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Cache.Context.WebReception.OnSaveResponse -= ReceptionInstance_OnSaveResponse;
                
                Cache.CacheRepository?.IReception?.Dispose();
                if (Cache.CacheRepository != null)
                    Cache.CacheRepository.IReception = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
