/*
 * Holds one GPS point for the local cache and moves it between the local store and the server.
 * SaveAsync either sends a point straight to the server when the cache is empty or stores it
 * through the cache repository. ResentNotSents later sends the stored points in batches and
 * deletes only the Guids the server acknowledged. Each write method uses the same pattern: with no
 * transaction name it opens its own transaction under a new Guid name, then in finally rolls back
 * if any error was collected or commits otherwise; with a name it joins the caller's transaction.
 * Telegram log messages go out at once while logged in, or wait in a static queue capped at 200
 * that one background drain task empties while the connection is up.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Mapping.BusinessMappers;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using PacketParser.Entities.Interfaces;
using PacketParser.TransferLayer;
using Logger = PacketParser.Assistance.Logger;

namespace EntityCache.Business
{
    /// <summary>
    /// Serves as the cached entity and, through ISyncFromClient2Server, as the handler for delivery
    /// and save-result messages about GPS points. All storage goes through
    /// ClsCache.StaticCache.CacheRepository.IGps.
    /// </summary>
    public class GPSBusiness : Serializable<GPSBusiness>, IGPS, IHasGuid, ISyncFromClient2Server<GPSBusiness>
    {

        #region Properties

        /// <summary>
        /// SaveAsync compares this with MaxAccuracy and rejects the point before anything is stored
        /// or sent when it is larger.
        /// </summary>
        public double Accuracy { get; set; }

        public EnGpsActivity Activity { get; set; }
        public double Altitude { get; set; }
        public double Bearing { get; set; }

        /// <summary>
        /// Like the other string properties here, the setter stores the result of
        /// PacketParser.Text.FixString, so the getter returns that result rather than the raw
        /// assigned value.
        /// </summary>
        private string _colorHex;
        public string ColorHex
        {
            get => _colorHex;
            set => _colorHex = PacketParser.Text.FixString(value);
        }

        public DateTime DateM { get; set; }

        private string _description;
        public string Description
        {
            get => _description;
            set => _description = PacketParser.Text.FixString(value);
        }

        public double Distance { get; set; }
        public double FromLastPointDistance { get; set; }
        public double FromStartPointDistance { get; set; }
        public DateTime GPSTime { get; set; }
        /// <summary>
        /// Each new instance gets a fresh Guid. SaveAsync also replaces Guid.Empty, because this
        /// Guid is the key the waiter matches against the server's save response and the key used
        /// to delete the row.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        private string _icon;
        public string Icon
        {
            get => _icon;
            set => _icon = PacketParser.Text.FixString(value);
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double PointDurationSeconds { get; set; }
        public string PointDurationTime { get; }
        public int PreviewsID { get; set; }
        public double Speed { get; set; }
        public double Time { get; set; }
        public int UId { get; set; }
        public Guid UserAccGuid { get; set; }

        /// <summary>
        /// Defaults to 100 and has only a private setter. Accuracy 120 makes SaveAsync return an
        /// error, while Accuracy 100 passes, because the test is strictly greater-than.
        /// </summary>
        public double MaxAccuracy { get; private set; } = 100;

        #endregion Properties

        #region ISyncFromClient2Server

        #region ISyncFromClient2Server

        /// <summary>
        /// Explicit interface member that forwards to the static SetDeliveryAsync, so callers
        /// holding the interface reach the same transaction logic.
        /// </summary>
        Task<ReturnedSaveFuncInfo> ISyncFromClient2Server<GPSBusiness>.SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount, string tranName)
        {
            return SetDeliveryAsync(del, token, tryCount, tranName);
        }

        #endregion ISyncFromClient2Server

        /// <summary>
        /// Applies a server delivery message to the cached points through the repository. With an
        /// empty tranName it owns the transaction. The commit or rollback result is also added to
        /// ret, so a failed commit appears as an error to the caller. With a caller-supplied
        /// tranName it only joins, and the caller decides commit or rollback.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del
            , CancellationToken token, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IGps.SetDelivery(del, token, tryCount,
                    tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
                ret.AddReturnedValue(e);
            }
            finally
            {
                // These null checks guard only the finally block. If StaticCache was null, the
                // begin call in try has already thrown, and that exception was recorded in ret.
                if (autoTran)
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                        ret.AddReturnedValue(ret.HasError
                            ? await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName)
                            : await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }


            return ret;
        }

        /// <summary>
        /// Same own-or-join transaction pattern as SetDeliveryAsync, but it records the server's
        /// SaveResponse for the points through the repository's SetSaveResult.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token,
            short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IGps.SetSaveResult(item, token,
                    tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                        ret.AddReturnedValue(ret.HasError
                            ? await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName)
                            : await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }


            return ret;
        }
        /// <summary>
        /// Instance wrapper over the repository query. It does not use this instance's own data.
        /// </summary>
        public Task<List<GPSBusiness>> GetAllNotSentAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IGps.GetAllNotSentAsync();
        }

        public DateTime Modified { get; set; }

        public ServerStatusForClient ServerStatus { get; set; }

        public DateTime DeliveryDate       { get; set; }

        public int      DeliveryId         { get; set; }

        public string   DeliveryMessage    { get; set; }

        public string   DeliveryShortMessage { get; set; }

        public string   HostRefrenced { get; set; }

        #endregion IHasGuid

        #region Method

        /// <summary>
        /// Re-sends cached unsent points in batches until none remain. Returns false on
        /// cancellation, on an exception or when a batch is not acknowledged, and true once the
        /// cache is drained.
        /// </summary>
        internal static async Task<bool> ResentNotSents(CancellationToken token)
        {
            using (var monitor = new PerfMonitor(nameof(ResentNotSents)))
                try
                {
                    List<GPSBusiness> lst;
                    do
                    {
                        // A missing StaticCache or Buffer counts as cancelled here. The
                        // null-conditional chain yields null, null != false is true, and the
                        // method returns false.
                        if (token.IsCancellationRequested || ClsCache.StaticCache?.Buffer?.CancellationToken.IsCancellationRequested != false)
                            return false;
                        // Each pass reads from the repository again, so rows deleted after the
                        // previous batch are not fetched twice. The loop ends when a read returns
                        // null or an empty list.
                        lst = await ClsCache.StaticCache.CacheRepository.IGps.GetAllNotSentAsync();
                        if (lst?.Count > 0)
                        {
                            if (token.IsCancellationRequested || ClsCache.StaticCache?.Buffer?.CancellationToken.IsCancellationRequested != false)
                                return false;

                            Logger.LoggerInstance.SaveLog($"lst Count:{lst?.Count}");
                            
                            // Passes empty credentials, so SendRange sends through the logged-in
                            // main buffer, with 120000 as the waiter timeout.
                            var res = await SendRange(lst.ToList(), "","", token, 120000);
                            
                            Logger.LoggerInstance.SaveLog($"lst save response Count:{res?.value?.Count()}");
                            
                            if (token.IsCancellationRequested ||ClsCache.StaticCache?.Buffer?.CancellationToken.IsCancellationRequested != false)
                                return false;
                            
                            // Only the Guids the server acknowledged are removed locally. A failed
                            // or empty response leaves the whole batch cached, and a later call
                            // re-reads it.
                            if (!res.HasError && (res.value?.Any() ?? false))
                            {
                                // Deletes the acknowledged Guids in their own auto transaction,
                                // separate from any transaction a caller may hold.
                                await RemoveAllAsync(res?.value);
                            }
                            else
                                return false;
                        }

                        if (token.IsCancellationRequested ||ClsCache.StaticCache?.Buffer?.CancellationToken.IsCancellationRequested != false)
                            return false;
                    } while (lst != null && lst.Any());

                    // Even when the cache is fully drained, a cancellation seen at this point
                    // makes the result false.
                    if (token.IsCancellationRequested ||ClsCache.StaticCache?.Buffer?.CancellationToken.IsCancellationRequested != false)
                        return false;

                    return true;
                }
                catch (Exception e)
                {
                    // Any exception is logged and reported as false rather than rethrown,
                    // including a null StaticCache at the repository read.
                    WebErrorLog.ErrorLogInstance.StartLog(e, "");
                    return false;
                }
        }

        /// <summary>
        /// Shared by all callers. SendTelegramLogAsync adds to it only while login has not
        /// succeeded and fewer than 200 messages are waiting, and SendGpsLogs removes from it on
        /// another task, which is why a concurrent queue is used.
        /// </summary>
        private static ConcurrentQueue<WebTelegramMessage> telegramMessages =
            new ConcurrentQueue<WebTelegramMessage>();

        /// <summary>
        /// Deletes only the given Guids with the own-or-join transaction pattern. ResentNotSents
        /// calls it with the Guids the server acknowledged.
        /// </summary>
        private static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(IEnumerable<Guid> res, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();

            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IGps.RemoveAllAsync(res, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                        ret.AddReturnedValue(ret.HasError
                            ? await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName)
                            : await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }


            return ret;
        }

        /// <summary>
        /// Maps the points to WebGPS and builds the save-request packets. It then starts the send
        /// on a background task without awaiting it and awaits a GpsWaiter for the batch's Guids.
        /// ret.value holds whatever Guid list the waiter returns, and ResentNotSents deletes
        /// exactly that list.
        /// </summary>
        private static async Task<ReturnedSaveFuncInfoWithValue<List<Guid>>> SendRange(IEnumerable<GPSBusiness> gpsBusinesses
            , string CustomerUserName, string CustomerPassword, CancellationToken token,  int timeout)
        {
            using (var monitor = new PerfMonitor(nameof(SendRange)))
            {
                var ret = new ReturnedSaveFuncInfoWithValue<List<Guid>>();
                try
                {
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    
                    var webGps = GpsMapper.Instance.MapList(gpsBusinesses.ToList(), new List<WebGPS>());

                    var paks = WebGPS.GenerateSaveRequest(webGps);
                    
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                    var waiter = new GpsWaiter(timeout, token);

                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                    // Sending is refused unless the main buffer's login status is Success. A null
                    // Buffer or LoginState also fails this test, because null != Success.
                    if (ClsCache.StaticCache.Buffer?.LoginState?.Status != EnLoginResult.Success)
                        return ret.AddError( "LoginFailed //(ClsCache.StaticCache.Buffer?.LoginState?.Status ?? EnLoginResult.Unknown) != EnLoginResult.Success");

                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    
                    // Both credentials must be non-empty to send through a per-customer buffer
                    // obtained from the main buffer; otherwise the main buffer sends.
                    // ResentNotSents always passes empty strings, so it takes the else branch.
                    if (!string.IsNullOrEmpty(CustomerUserName) && !string.IsNullOrEmpty(CustomerPassword))
                    {
                        if (token.IsCancellationRequested)
                            return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                        var buffer =
                             await ClsCache.StaticCache.Buffer.GetCustomerBuffer(CustomerUserName,
                                CustomerPassword, default, timeout);

                        // Not awaited, so the outcome comes only from the waiter below. If
                        // GetCustomerBuffer returned no value, nothing is sent, and the result
                        // depends only on what the waiter returns.
                        Task.Run(() => buffer?.value?.SendAndWaitForResponse(paks, token, timeout));

                        if (token.IsCancellationRequested)
                            return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                        ret.value = await waiter.WaitForSaveResponse(webGps.Select(s => s.Guid)?.ToList(),
                            ClsCache.StaticCache.Context);
                    }
                    else
                    {
                        // The main-buffer send receives 20 as its timeout argument, while the
                        // waiter uses the method's timeout.
                        Task.Run(() => ClsCache.StaticCache.Buffer.SendAndWaitForResponse(paks, token, 20));
                        
                        if (token.IsCancellationRequested)
                            return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                        ret.value = await waiter.WaitForSaveResponse(
                            webGps.Select(s => s.Guid)?.ToList(),
                            ClsCache.StaticCache.Context);
                    }

                    
                    // If cancellation arrives during the wait, the method returns the cancellation
                    // error in place of the normal return.
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, "");
                    ret.AddReturnedValue(e);
                }

                return ret;
            }
        }

        /// <summary>
        /// زمانی که برای ارسال و دریافت ارسال به سرور تنظیم میشوند
        /// </summary>
        /// <param name="CustomerUserName">نام کاربری اگر از سمت سرور بخواهیم ارسال کنیم</param>
        /// <param name="CustomerPassword">رمز عبور مشتری اگر از سمت سرور بخواهیم ارسال کنیم</param>
        /// <param name="token"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        private async Task<ReturnedSaveFuncInfo> Send2Server(string CustomerUserName, string CustomerPassword
            , CancellationToken token, int timeout)
        {
            // Sends this single point the way SendRange sends a batch, but waits only for this
            // point's Guid and returns the waiter's result directly. The line variable records the
            // last step reached, and the error log message includes it.
            var ret = new ReturnedSaveFuncInfo();
            int line = 1;
            try
            {
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                line = 2;
                var webGps = GpsMapper.Instance.Map(this, new WebGPS());
                var paks = WebGPS.GenerateSaveRequest(new List<WebGPS>() {webGps});

                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                line = 2;
                var waiter = new GpsWaiter(timeout, token);

                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                // Same login gate as SendRange: anything other than Success, including a null
                // Buffer or LoginState, returns an error before anything is sent.
                if (ClsCache.StaticCache.Buffer?.LoginState?.Status != EnLoginResult.Success)
                    return ret.AddError( "LoginFaield! //(ClsCache.StaticCache.Buffer?.LoginState?.Status ?? EnLoginResult.Unknown) != EnLoginResult.Success");

                line = 3;
                if (!string.IsNullOrEmpty(CustomerUserName) && !string.IsNullOrEmpty(CustomerPassword))
                {
                    var buffer =
                        await ClsCache.StaticCache.Buffer.GetCustomerBuffer(CustomerUserName,
                            CustomerPassword, default, timeout);

                    // Not awaited. The result comes only from the waiter, and if no customer
                    // buffer value was returned, nothing is sent.
                    Task.Run(() => buffer?.value?.SendAndWaitForResponse(paks, token, timeout));

                    line = 4;
                    // The waiter's result is returned as it is, so ret is not used on this path.
                    var ret2 = await waiter.WaitForSaveResponse(Guid, ClsCache.StaticCache.Context);
                    line = 5;
                    return ret2;
                }
                else
                {
   
                    Logger.LoggerInstance.SaveLog($"Gps Point SentToServer-Latitude:{Latitude}.Longitude:{Longitude}.DateTime:{DateTime.Now}");
                    
                    // Main-buffer send with 20 as its timeout argument. The waiter below uses the
                    // timeout passed to this method.
                    Task.Run(() => ClsCache.StaticCache.Buffer.SendAndWaitForResponse(paks, token, 20));
                    
                    line = 6;
                    return await waiter.WaitForSaveResponse(Guid, ClsCache.StaticCache.Context);
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e,$"The Error Log IS : {line}");
                ret.AddReturnedValue(e);
            }

            return ret;
        }
        /// <summary>
        ///     ارسال لاگ تلگام
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="memberName"></param>
        /// <param name="sourceFilePath"></param>
        /// <param name="sourceLineNumber"></param>
        /// <returns></returns>
        public static async Task SendTelegramLogAsync(string msg, [System.Runtime.CompilerServices.CallerMemberName]
            string memberName = "", [System.Runtime.CompilerServices.CallerFilePath]
            string sourceFilePath = "", [System.Runtime.CompilerServices.CallerLineNumber]
            int sourceLineNumber = 0)
        {
            // Builds a fresh message object on every call, so queued messages do not share state.
            var log = WebTelegramMessage.GetNp_GpsLog_bot("http://www.gps-portal.example", "مشاهده جزئیات خطا");
            // The user record is read once and kept in the static field. Its DepId and UserName
            // prefix every message.
            if (user == null)
                user = await UserInformationBusiness.GetAsync();
            msg = $"\r\n#User:{user.DepId}|{user.UserName}\r\n{msg}";
            // When logged in, the message is sent at once on a background task. Otherwise it is
            // queued, and once 200 messages are waiting, further ones are dropped.
            if (ClsCache.StaticCache?.Buffer?.LoginState?.Status == EnLoginResult.Success)
                Task.Run(() => log.SentToSever(msg, 1, null, memberName, sourceFilePath, sourceLineNumber));
            else if (telegramMessages.Count < 200)
            {
                log.Message = log.CreateMessage(msg, sourceFilePath, memberName, sourceLineNumber);
                telegramMessages.Enqueue(log);
                // A new drain starts only when the stored task has run to completion. SendGpsLogs
                // catches all exceptions, so a failed drain still ends in that state and does not
                // block later drains.
                if (logsSending.Status == TaskStatus.RanToCompletion)
                    logsSending = Task.Run(SendGpsLogs);
            }
        }
        /// <summary>
        /// ارسال لاگ تلگام
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="memberName"></param>
        /// <param name="sourceFilePath"></param>
        /// <param name="sourceLineNumber"></param>
        /// <returns></returns>
        public static void SendTelegramLog(string msg, [System.Runtime.CompilerServices.CallerMemberName]
            string memberName = "", [System.Runtime.CompilerServices.CallerFilePath]
            string sourceFilePath = "", [System.Runtime.CompilerServices.CallerLineNumber]
            int sourceLineNumber = 0)
        {
            // Fire-and-forget wrapper. The caller-info values are passed on explicitly, because
            // otherwise the async method would record this wrapper as the caller.
            Task.Run(()=> SendTelegramLogAsync(msg, memberName, sourceFilePath, sourceLineNumber));
        }
        /// <summary>
        /// Starts as an already completed task, so the first queued message can launch a drain.
        /// </summary>
        private static Task logsSending = Task.CompletedTask;
        private static async Task SendGpsLogs()
        {
            try
            {
                // The drain stops once the connection is no longer Connected or a send throws, and
                // messages still queued wait for the next drain.
                while (telegramMessages.TryDequeue(out WebTelegramMessage msg))
                {
                    if (ClsCache.StaticCache?.Buffer?.State != ConnectionState.Connected)
                        break;
                    await msg.Sent2webAsync();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion Method


        /// <summary>
        /// Checks accuracy, makes sure the point has a Guid, then either sends it directly or
        /// stores it in the cache. A direct send is tried only when send2Server is true and DbCount
        /// is 0, so a new point is not sent ahead of points already queued. A successful send
        /// returns without storing. A failed send falls through to the local save, so
        /// ResentNotSents can send the point later.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(bool send2Server, CancellationToken token, short tryCount = 10
            , string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            int line = 0;
            try
            {

                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                line = 1;
                // This return happens after the transaction began, and the finally block still
                // runs and ends that transaction.
                if (Accuracy > MaxAccuracy)
                    return ret.AddError($"accuracy({Accuracy}) is more than max value({MaxAccuracy})");

                line = 2;
                if (Guid == Guid.Empty)
                    Guid = Guid.NewGuid();

                line = 5;
                if (send2Server && DbCount == 0)
                {
                    line = 6;
                    // Empty credentials select the main buffer, and 99999 is the waiter timeout.
                    var sendRet = await Send2Server("", "", token, 99999);
                    line = 7;
                    if (!sendRet.HasError)
                    {
                        ret.AddReturnedValue(sendRet);
                        return ret;
                    }
                }

                line = 9;
                Logger.LoggerInstance.SaveLog($"Gps Point Saved-Latitude:{Latitude}.Longitude:{Longitude}.DateTime:{DateTime.Now}");
                line = 10;
                // Stores the point in the cache repository inside the current transaction. It is
                // reached when send2Server is false, when points are already queued, or when the
                // direct send failed.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IGps.SaveAsync(this, tryCount, tranName));
                line = 11;

            }
            catch (Exception e)
            {
                // Logs whether StaticCache was null, since the begin call and the repository calls
                // dereference it without a null check.
                WebErrorLog.ErrorLogInstance.StartLog(e, $"Line:{line}//ClsCache.StaticCache is null:{ClsCache.StaticCache == null}");
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran) 
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }

        /// <summary>
        /// Deletes one point by Guid. The log entry is written before the transaction starts, so it
        /// appears even when the delete fails.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount = 10
            , string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                Logger.LoggerInstance.SaveLog($"Gps Point Removed-Guid:{guid}");
                
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(
                    await ClsCache.StaticCache.CacheRepository.IGps.RemoveAsync(guid, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                        if (ret.HasError)
                            ret.AddReturnedValue(
                                await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(
                                await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }

        /// <summary>
        /// Same as the static overload, but it deletes this point's own Guid and writes no log
        /// entry.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(
                    await ClsCache.StaticCache.CacheRepository.IGps.RemoveAsync(Guid, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                        if (ret.HasError)
                            ret.AddReturnedValue(
                                await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(
                                await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }


            return ret;
        }

        /// <summary>
        /// Clears every cached point through the repository overload that takes no Guids, with the
        /// own-or-join transaction pattern. Calling ToString on the string tranName returns the
        /// same text.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName.ToString());

                ret.AddReturnedValue(
                    await ClsCache.StaticCache.CacheRepository.IGps.RemoveAllAsync(
                        tryCount, tranName.ToString()));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                        if (ret.HasError)
                            ret.AddReturnedValue(
                                await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName
                                    .ToString()));
                        else
                            ret.AddReturnedValue(
                                await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName
                                    .ToString()));
            }


            return ret;
        }

        /// <summary>
        /// Returns every cached point, sent or not, straight from the repository.
        /// </summary>
        public static Task<List<GPSBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IGps.GetAllAsync();
        }

    

        /// <summary>
        /// Looks up one cached point by its Guid through the repository.
        /// </summary>
        public static Task<GPSBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IGps.GetAsync(guid);
        }
        /// <summary>
        /// Read from the repository on every access. SaveAsync treats 0 as permission to try a
        /// direct send.
        /// </summary>
        public static int DbCount => ClsCache.StaticCache.CacheRepository.IGps.DbCount;
        /// <summary>
        /// Filled on first use by SendTelegramLogAsync and never cleared by this class.
        /// </summary>
        private static UserInformationBusiness user = null;

    }
}
