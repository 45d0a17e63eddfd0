/*
 * Wraps a visit record with validation, local storage through the visit repository, and delivery
 * to the server. The writing methods share one transaction rule. An empty tranName makes the
 * method open its own transaction under a new Guid name; in finally it rolls back if the collected
 * result has an error, or commits otherwise. A supplied name leaves the transaction to the caller.
 * SaveAsync validates, stores and optionally sends the record. ResentNotSents resends what the
 * repository reports as not sent, with bounded parallelism.
 */
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Business
{
    public class VisitBusiness : PacketParser.Entities.WebVisit, ISyncFromClient2Server<VisitBusiness>
    {
        /// <summary>
        /// Token of the latest send started by SaveAsync on this instance; each new send cancels
        /// the previous one before replacing it.
        /// </summary>
        private CancellationTokenSource _token = new CancellationTokenSource();
        /// <summary>
        /// Allows only one Send2ServerAsync at a time per instance, so two sends of the same record
        /// never overlap.
        /// </summary>
        private SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        public VisitBusiness():base() 
        { }

        public static int DbCount => ClsCache.StaticCache.CacheRepository.IVisit.DbCount;


        /// <summary>
        /// Kept out of JSON output because it is display text computed from ServerStatus.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string SendToServerStatus => ServerSt();
        /// <summary>
        /// به دست آوردن وضعیت ارسال
        /// </summary>
        /// <returns></returns>
        public string ServerSt()
        {
            // notarrived and retrivedbyproxy append HostRefrenced in brackets, and iscancelled
            // appends DeliveryId. The two database results show only GetDisplay(). Any unlisted
            // value yields an error text that contains the raw status.
            switch (ServerStatus)
            {
                case ServerStatusForClient.notstart:
                    return "در حال ارسال..";
                case ServerStatusForClient.notarrived:
                    return ServerStatus.GetDisplay() + "(" + this.HostRefrenced + ")";
                case ServerStatusForClient.retrivedbyproxy:
                    return ServerStatus.GetDisplay() + "(" + this.HostRefrenced + ")";
                case ServerStatusForClient.dbresultok:
                    return ServerStatus.GetDisplay();
                case ServerStatusForClient.dbresulterror:
                    return ServerStatus.GetDisplay();
                case ServerStatusForClient.iscancelled:
                    return ServerStatus.GetDisplay() + "(" + this.DeliveryId + ")";
                default:
                    return ($"خطا در تشخیص{ServerStatus}");
            }
        }

        /// <summary>
        /// Runs every check and records each failure instead of stopping at the first. A null
        /// Description with VisitNo 0 therefore yields two E2001 entries. An exception becomes one
        /// more E2001 entry carrying its message.
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidation()
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(CheckValidation));
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (String.IsNullOrEmpty(this.Description))
                {
                    ret.AddReturnedValue(ReturnedState.E2001, "توضیحات نباید خالی باشد");
                }
				if(this.VisitNo <= 0 ) {
                    ret.AddReturnedValue(ReturnedState.E2001, "شماره ویزیت باید مقدار داشته باشد");
                }
				

                return ret;
            }
            catch (Exception exception)
            {
                ret.AddReturnedValue(ReturnedState.E2001, exception.Message);
                return ret;
            }
        }

        /// <summary>
        /// The transaction opens before validation, so an invalid record returns early and finally
        /// rolls that transaction back. The server send also runs inside the transaction, before
        /// commit. If its result carries an error, HasError makes finally roll back the local save
        /// too. Commit or rollback results are merged into the same returned object.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(bool sendToServer, short tryCount = 10, string tranName = "")
        {

            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            using PerfMonitor monitor = new PerfMonitor(nameof(SaveAsync));
            try
            {


                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName: tranName);
                }
                
                ret.AddReturnedValue(this.CheckValidation());
                if (ret.HasError)
                {
                    return ret;
                }


                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IVisit.SaveAsync(this, tryCount, tranName));
                // When the login state is not Success, sending is skipped and no error is added.
                if (sendToServer && ClsCache.StaticCache.Buffer.LoginState.Status == EnLoginResult.Success)
                {
                    // Cancelling makes a still-running send of this instance quit at its next
                    // token check. The new send then waits on the semaphore until the old one
                    // releases it.
                    _token?.Cancel();
                    _token = new CancellationTokenSource();
                    ret.AddReturnedValue(await Send2ServerAsync(_token.Token));
                }
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
                ret.AddReturnedValue(exception);
            }
            finally
            {
                if (autoTran)
                {
                    // If the cache or its database manager is gone by now, the transaction is
                    // neither committed nor rolled back.
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// The semaphore is awaited outside try, so finally releases only a slot this call holds.
        /// The token is checked before and after building packets, so a cancelled send stops before
        /// reaching the network.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> Send2ServerAsync(CancellationToken token)
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(Send2ServerAsync));
            await _semaphore.WaitAsync();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                }
                // Maps this record to a plain WebVisit and wraps it in a one-item list, the shape
                // GenerateSaveRequest takes.
                List<Packet> packets = WebVisit.GenerateSaveRequest(new List<WebVisit>() { ToWebItem() });
                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                }
                ret.AddReturnedValue(await ClsCache.StaticCache.Buffer.SendAndWaitForResponse(packets, token));
            }
            catch (OperationCanceledException canceledEx)
            {
                // Cancellation is recorded in the result but, unlike other exceptions, not written
                // to the error log.
                ret.AddReturnedValue(canceledEx);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                _semaphore.Release();
            }
            return ret;
        }

        public WebVisit ToWebItem()
        {
            return Mapping.BusinessMappers.VisitMapper.Instance.Map(this, new WebVisit());
        }
        /// <summary>
        /// Returns true when there was nothing to send or every started send has finished. Returns
        /// false on cancellation or on any exception, which is logged. It returns false as soon as
        /// a check sees cancellation, without awaiting sends already started.
        /// </summary>
        internal static async Task<bool> ResentNotSents(CancellationToken token)
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(ResentNotSents));
            try
            {
                if (token.IsCancellationRequested)
                {
                    return false;
                }
                if (ClsCache.StaticCache.CacheRepository.IVisit == null)
                {
                    // Thrown so the catch below logs it and the method returns false.
                    throw new NullReferenceException(nameof(ClsCache.StaticCache.CacheRepository.IVisit)); ;
                }
                var items = await ClsCache.StaticCache.CacheRepository.IVisit.GetAllNotSentAsync();

                if (token.IsCancellationRequested)
                {
                    return false;
                }
                // A null list and an empty list both skip straight to returning true.
                if (items?.Count > 0)
                {
                    if (token.IsCancellationRequested)
                    {
                        return false;
                    }
                    List<Task> tasks = new List<Task>();
                    // The check below fires only when the list holds more than this number, so up
                    // to 11 sends run at once. Adding the 11th makes Count 11; WhenAny waits for
                    // one to finish, and removing it brings Count back to 10.
                    int maxParalelTasks = 10;
                    foreach (WebVisit item in items)
                    {
                        if (token.IsCancellationRequested)
                        {
                            return false;
                        }
                        if (item != null)
                        {
                            // The cast needs each item to be a VisitBusiness. Any other WebVisit
                            // throws InvalidCastException, and the catch returns false. Each send
                            // uses its own item's semaphore and the shared token.
                            tasks.Add(((VisitBusiness)item).Send2ServerAsync(token));
                        }
                        if (tasks.Count > maxParalelTasks)
                        {
                            tasks.Remove(await Task.WhenAny(tasks));
                        }
                        if (token.IsCancellationRequested)
                        {
                            return false;
                        }
                    }

                    if (token.IsCancellationRequested)
                    {
                        return false;
                    }
                    // Send2ServerAsync turns its own exceptions into result entries, so this
                    // mainly waits for completion; the individual results are discarded.
                    await Task.WhenAll(tasks);
                }
                return true;
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }
            return false;
        }

        /// <summary>
        /// Forwards to the static SetDeliveryAsync, so code holding only the interface can call it
        /// through an instance.
        /// </summary>
        Task<ReturnedSaveFuncInfo> ISyncFromClient2Server<VisitBusiness>.SetDeliveryAsync(PacketParser.Entities.WebDelivery del, CancellationToken token, short tryCount, string tranName)
        {
            return SetDeliveryAsync(del, token, tryCount, tranName);
        }

        /// <summary>
        /// Stores the server's delivery data through the repository under the shared transaction
        /// rule. Cancellation is recorded without being logged.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IVisit.SetDelivery(del, token, tryCount, tranName));
            }
            catch (OperationCanceledException opException)
            {
                ret.AddReturnedValue(opException);
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
                ret.AddReturnedValue(exception);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }

            return ret;
        }
        /// <summary>
        /// Same pattern as SetDeliveryAsync, for a save response. Only the response passed in is
        /// used, not this instance's fields.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IVisit.SetSaveResult(item, token, tryCount, tranName));
            }
            catch (OperationCanceledException opException)
            {
                ret.AddReturnedValue(opException);
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
                ret.AddReturnedValue(exception);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }

            return ret;
        }
        /// <summary>
        /// Read-only passthroughs to the repository; they open no transaction.
        /// </summary>
        public static Task<List<VisitBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IVisit.GetAllAsync();
        }
        public static Task<VisitBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IVisit.GetAsync(guid);
        }
        /// <summary>
        /// Removes every stored visit. When this method owns the transaction, an error in the
        /// result rolls back the whole removal.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IVisit.RemoveAllAsync(tryCount, tranName));
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
                ret.AddReturnedValue(exception);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }

            return ret;
        }
        /// <summary>
        /// Saves the whole list in one repository call inside one transaction, so with its own
        /// transaction one error rolls back the entire list. Unlike SaveAsync, it runs no
        /// CheckValidation and sends nothing to the server.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<VisitBusiness> list, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IVisit.SaveRangeAsync(list, tryCount, tranName));
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
                ret.AddReturnedValue(exception);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// These explicit members map the interface's status and delivery properties onto the
        /// inherited WebVisit properties of the same names.
        /// </summary>
        ServerStatusForClient ISyncFromClient2Server<VisitBusiness>.ServerStatus { get => this.ServerStatus; set => this.ServerStatus = value; }

        DateTime ISyncFromClient2Server<VisitBusiness>.DeliveryDate { get => this.DeliveryDate; set => this.DeliveryDate = value; }

        int ISyncFromClient2Server<VisitBusiness>.DeliveryId { get => this.DeliveryId; set => this.DeliveryId = value; }

        string ISyncFromClient2Server<VisitBusiness>.DeliveryMessage { get => this.DeliveryMessage; set => this.DeliveryMessage = value; }

        string ISyncFromClient2Server<VisitBusiness>.DeliveryShortMessage { get => this.DeliveryShortMessage; set => this.DeliveryShortMessage = value; }

        string ISyncFromClient2Server<VisitBusiness>.HostRefrenced { get => this.HostRefrenced; set => this.HostRefrenced = value; }
    }

}
