/*
 * Sends orders to the web service and applies the service's save responses to cached orders. The
 * constructor subscribes to the shared context's WebOrder save responses; the handler looks up
 * each response's order by Guid in the cache repository and passes the response to it. Three
 * methods build save request packets for a single order: Send queues them on the shared buffer,
 * while SendTempByCustomer and SendByCustomer go through CustomerBuffer with a customer's
 * credentials and a cancellation token and return a ReturnedSaveFuncInfo. Dispose unsubscribes and
 * clears the cache reference and the five count events.
 */
using EntityCache.Business;
using EntityCache.EventArguments;
using EntityCache.Mapping.BusinessMappers;
using Newtonsoft.Json;
using PacketParser;
using PacketParser.Assistance;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository
{
    public class OrderWebServiceRepository : IDisposable
    {

        /// <summary>
        /// Set in the constructor and nulled by Dispose; after Dispose, Send and SendTempByCustomer
        /// reach a null Cache and end in their catch.
        /// </summary>
        ClsCache Cache;

        #region Events
        /// <summary>
        /// Dispose sets these five events to null, dropping every subscriber.
        /// </summary>
        public event EventHandler<CountChangedEventArgs> PishfactorCountChanged;
        public event EventHandler<CountChangedEventArgs> SellCountChanged;
        public event EventHandler<CountChangedEventArgs> BackSellCountChanged;
        public event EventHandler<CountChangedEventArgs> BuyCountChanged;
        public event EventHandler<CountChangedEventArgs> BackBuyCountChanged;
        #endregion
        public OrderWebServiceRepository(ClsCache cache)
        {
            Cache = cache;

            Cache.Context.WebOrder.OnSaveResponse += FactorInstance_OnSaveResponse;
        }
        public void Dispose()
        {
            try
            {
                // Unsubscribing must come before Cache is nulled, since the context is reached
                // through it.
                Cache.Context.WebOrder.OnSaveResponse -= FactorInstance_OnSaveResponse;
                Cache = null;

                PishfactorCountChanged = null;
                SellCountChanged = null;
                BackSellCountChanged = null;
                BuyCountChanged = null;
                BackBuyCountChanged = null;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

        }

        /// <summary>
        /// Applies each save response to its cached order; nothing is sent back.
        /// </summary>
        private async Task FactorInstance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            // line records the last step reached so the catch can log where the failure happened;
            // for example Line:5 means the cache lookup or the save result for an item threw.
            int line = 0;
            try
            {
                line = 1;
                LogBusiness.CreateLogAndSave($"FactorInstance_OnSaveResponse with Count {e.SaveResponses?.Count} ", "", LogPartEnum.Order);
                if (e.SaveResponses == null) { return; }
                line = 2;
                if (e.SaveResponses.Count == 0) { return; }
                line = 3;
                line = 4;
                if (e?.SaveResponses != null)
                {
                    foreach (var item in e.SaveResponses)
                    {
                        // Null entries are skipped, and a response whose Guid has no cached order
                        // is ignored.
                        if (item != null)
                        {
                            line = 5;
                            OrderBusiness factor = await Cache.CacheRepository.IOrder.GetAsync(item.Guid);
                            line = 6;
                            if (factor != null)
                            {
                                // Awaited per item, so responses are applied one at a time in list
                                // order, with the connection's cancellation token passed on.
                                await factor.SetSaveResult(item, e.Connection.cancellationToken);
                            }
                            line = 7;
                        }
                    }
                }
                line = 8;

            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc, $"Line:{line}");
            }
        }

        /// <summary>
        /// Builds a temporary save request, unlike SendByCustomer and Send, and uses this
        /// repository's cache context rather than one passed in.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SendTempByCustomer(WebOrder item, string customerUsername, string customerPassword, System.Threading.CancellationToken token)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            var monitor = new PerfMonitor(nameof(SendTempByCustomer));
            try
            {
                List<Packet> packets = WebOrder.GenerateSaveTempRequest(new List<WebOrder>() { item });
                // Cancellation is checked only after the packets are built; SendByCustomer checks
                // both before and after.
                if (token.IsCancellationRequested == true)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                ReturnedSaveFuncInfo ret2 = await CustomerBuffer.Send(packets, customerUsername, Cache.Context, customerPassword, token);
                // The customer buffer's result is merged into ret, so its errors reach the caller.
                ret.AddReturnedValue(ret2);
            }
            catch (OperationCanceledException exc)
            {
                // Cancellation is returned in the result without being logged; other exceptions
                // are both logged and returned.
                ret.AddReturnedValue(exc);
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
                ret.AddReturnedValue(exc);
            }
            finally
            {
                monitor.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// Sends through the context the caller passes, so it does not use this repository's Cache.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SendByCustomer(WebOrder item, WebContextHolder context, string customerUsername, string customerPassword, System.Threading.CancellationToken token)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            var monitor = new PerfMonitor(nameof(SendByCustomer));
            try
            {

                if (token.IsCancellationRequested == true)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                // The order is wrapped in a one-item list because GenerateSaveRequest takes a
                // list.
                List<Packet> packets = WebOrder.GenerateSaveRequest(new List<WebOrder>() { item });
                if (token.IsCancellationRequested == true)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                ReturnedSaveFuncInfo ret2 = await CustomerBuffer.Send(packets, customerUsername, context, customerPassword, token);
                ret.AddReturnedValue(ret2);
            }
            catch (OperationCanceledException exc)
            {
                ret.AddReturnedValue(exc);
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
                ret.AddReturnedValue(exc);
            }
            finally
            {
                monitor.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// Queues the order at normal priority on the shared buffer; exceptions are logged and not
        /// returned, so the caller gets no result to check.
        /// </summary>
        public async Task Send(WebOrder item)
        {
            var monitor = new PerfMonitor(nameof(Send));
            try
            {
                List<Packet> packets = WebOrder.GenerateSaveRequest(new List<WebOrder>() { item });
                await Cache.Buffer.SendData(packets, Priority.Normal);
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

    }

}
