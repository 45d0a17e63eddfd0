/*
 * Receives delivery packets from the web delivery connection, hands each item to the save routine
 * for its entity kind, and reports sync completion back through the cache buffer. The constructor
 * takes four repositories from the static cache and subscribes to OnSync and OnReadResponse.
 * Dispose undoes both steps. Both handlers call SaveDeliveryAsync, which starts one task per item
 * and merges every result into one ReturnedSaveFuncInfo. Only the OnSync path uses that result: it
 * sends SyncDone for the delivery part when the save had no error and the packet manager reports
 * the batch complete.
 */
using EntityCache.Business;
using EntityCache.Business.Accounting.Aghsat;
using EntityCache.Business.Crm;
using EntityCache.Business.Tickets;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers.OrderDepot;
using PacketParser.Assistance;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository
{
    public class DeliveryWebServiceRepository :  IDisposable
    {

        /// <summary>
        /// These come from ClsCache.StaticCache rather than from the constructor argument, and
        /// Dispose sets them to null after disposing them.
        /// </summary>
        private ICustomerRepository customerRepo;
        private IOrderRepository orderRepo;
        private IPardakhtRepository pardakhtRepo;
        private IReceptionRepository receptionRepo;
        #region Ctor

        /// <summary>
        /// The instance passed to the constructor; its Context supplies the WebDelivery events, and
        /// its Buffer carries the outgoing SyncDone packets.
        /// </summary>
        readonly ClsCache Cache;
        public DeliveryWebServiceRepository(ClsCache cache)
        {
            Cache = cache;

            // Each ?? throw runs before any event is subscribed, so a missing repository stops
            // construction before any handler is attached.
            customerRepo = ClsCache.StaticCache.CacheRepository.ICustomer ?? throw new ArgumentNullException("customerRepo");
            orderRepo = ClsCache.StaticCache.CacheRepository.IOrder ?? throw new ArgumentNullException("orderRepo");
            pardakhtRepo = ClsCache.StaticCache.CacheRepository.IPardakht ?? throw new ArgumentNullException("pardakhtRepo");
            receptionRepo = ClsCache.StaticCache.CacheRepository.IReception ?? throw new ArgumentNullException("receptionRepo");

            // Dispose removes these same two handlers after disposing the repositories.
            Cache.Context.WebDelivery.OnSync += DeliveryInstance_OnSync;
            Cache.Context.WebDelivery.OnReadResponse += DeliveryInstance_OnReadResponse;
            
        }

        public void Dispose()
        {
            // Everything sits in one try block, so an exception while disposing an earlier
            // repository skips the later repositories and the event removals, and the exception is
            // only logged.
            try
            {
                customerRepo.Dispose();
                customerRepo = null;
                orderRepo.Dispose();
                orderRepo = null;
                pardakhtRepo.Dispose();
                pardakhtRepo = null;
                receptionRepo.Dispose();
                receptionRepo = null;

                Cache.Context.WebDelivery.OnSync -= DeliveryInstance_OnSync;
                Cache.Context.WebDelivery.OnReadResponse -= DeliveryInstance_OnReadResponse;


            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion
        /// <summary>
        /// Picks the business SetDeliveryAsync that matches each item's Part and passes the token
        /// through. Every task result is merged with AddReturnedValue, so one failing item makes
        /// the whole result report an error. Exceptions thrown inside this method are logged and
        /// merged the same way instead of being rethrown.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> SaveDeliveryAsync(ConnectionEventArgs<WebDelivery> e, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfo();
            // Disposed when the method returns, on both the normal path and the exception path.
            using var monitor = new PerfMonitor();
            try
            {
                
                var tasks = new List<Task<ReturnedSaveFuncInfo>>();

                foreach (var d in e.ConnectionData)
                {
                    switch (d.Part)
                    {
                        case EntityPart.Customer:
                            tasks.Add(CusBusiness.SetDeliveryAsync(d, token));
                            break;
                        case EntityPart.Product:
                            tasks.Add(ProductBusiness.SetDeliveryAsync(d, token));
                            break;
                        case EntityPart.order:
                            tasks.Add(OrderBusiness.SetDeliveryAsync(d, token));
                            break;
                        case EntityPart.pardakht:
                            tasks.Add(PardakhtBusiness.SetDeliveryAsync(d, token));
                            break;
                        case EntityPart.reception:
                            tasks.Add(ReceptionBusiness.SetDeliveryAsync(d, token));
                            break;
                        case EntityPart.Ticket:
                            tasks.Add(TicketBusiness.SetDeliveryAsync(d, token));
                            break;
                        case EntityPart.TicketDet:
                            tasks.Add(TicketDetBusiness.SetDeliveryAsync(d, token));
                            break;
                        case EntityPart.TicketPart:
                            tasks.Add(TicketPartBusiness.SetDeliveryAsync(d, token));
                            break;
                        case EntityPart.Desc:
                            tasks.Add(DescBusiness.SetDeliveryAsync(d, token));
                            break;
                        case EntityPart.GPS:
                            tasks.Add(GPSBusiness.SetDeliveryAsync(d, token));
                            break;
                        case EntityPart.Visit:
                            tasks.Add(VisitBusiness.SetDeliveryAsync(d, token));
                            break;
                        case EntityPart.AghsatM:
                            tasks.Add(AghsatMBusiness.SetDeliveryAsync(d, token,3));
                            break;
                        case EntityPart.AghsatSh:
                            tasks.Add(AghsatShBusiness.SetDeliveryAsync(d, token,3));
                            break;
                        case EntityPart.CallingLog:
                            tasks.Add(CallingLogBusiness.SetDeliveryAsync(d, token,3));
                            break;
                        // An unknown Part adds no task but records an error in ret. For example, a
                        // packet with one Customer item and one unrecognised item still saves the
                        // customer, yet HasError becomes true and SyncDone is not sent.
                        default:
                            var ex = new Exception(string.Format("DeliveryInstance_OnReadResponse part not configed!{0}",d.Part));
                            ret.AddReturnedValue(ex);
                            WebErrorLog.ErrorLogInstance.StartLog(ex);
                            break;
                    }

                    // This is awaited inside the loop, so tasks already awaited are awaited again
                    // on every later item.
                    await Task.WhenAll(tasks);
                }

                // Each result is merged into ret, so a returned error stops SyncDone.
                foreach (var t in tasks)
                    ret.AddReturnedValue(t.Result);


            }
            catch (Exception ex)
            {

                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        #region Events
        
        /// <summary>
        /// Saves the data but ignores the returned result, and never counts the part or sends
        /// SyncDone.
        /// </summary>
        private async Task DeliveryInstance_OnReadResponse(object sender, ConnectionEventArgs<WebDelivery> e)
        {
            // When ConnectionData is null, the count prints as empty and the foreach in
            // SaveDeliveryAsync throws; that exception is caught and logged there.
            LogBusiness.CreateLogAndSave($"DeliveryInstance_OnReadResponse with Count {e.ConnectionData?.Count}  ", Part: LogPartEnum.Delivery);

            await SaveDeliveryAsync(e, e.Connection.cancellationToken);

        }
       
        private async Task DeliveryInstance_OnSync(object sender, ConnectionEventArgs<WebDelivery> e)
        {
            
            using var monitor = new PerfMonitor();
            // Holds the last step reached so the catch can log where a failure happened: 10 before
            // saving, 11 after saving, 12 before sending SyncDone, and 3 when finished.
            int line = 0;
            try
            {
                LogBusiness.CreateLogAndSave($"DeliveryInstance_OnSync with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ", Part: LogPartEnum.Delivery);

                line = 10;
                ReturnedSaveFuncInfo ret = await SaveDeliveryAsync(e, e.Connection.cancellationToken);
                

                line = 11;


                // HasError is checked first, so a part that failed to save is never passed to
                // PacketManager and does not count towards the batch.
                if (!ret.HasError && InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId))
                {
                    line = 12;
                    await Cache.Buffer.SendData(Sync.GenerateSyncDone(EntityPart.delivery, e.PartitionId), Priority.Normal);
                }

                line = 3;

                return;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
                return;
            }
            
        }

        #endregion

       
    }
}
