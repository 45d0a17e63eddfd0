/*
 * Represents an accounting user record: it is validated, stored through
 * StaticCache.CacheRepository.IUserAcc inside a named database transaction, and optionally pushed
 * to the server. The write methods share one pattern. If the caller passes no transaction name,
 * the method makes a Guid name, begins the transaction, calls the repository, and in finally
 * commits or rolls back depending on whether the collected ReturnedSaveFuncInfo has an error. If a
 * name is passed, the caller owns begin, commit and rollback. A static current user is loaded
 * lazily. SaveAsync runs validation, refreshes that cache, saves, and then sends through
 * Send2Server, which lets only one send per instance run at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Mapping.BusinessMappers.Accounting;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.Access;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using PacketParser.Settings.Accounting.UserSettings;
using Newtonsoft.Json;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{
    public class UserAccBusiness : Serializable<UserAccBusiness>,IUserAcc, IHasGuid, ISyncFromClient2Server<UserAccBusiness>
    {
        /// <summary>
        /// Process-wide cache of the logged-in user. CurrentUser fills it lazily, and it is
        /// replaced by SetCurrentUser or by SaveAsync when the saved instance has the same Guid.
        /// </summary>
        private static UserAccBusiness _currentUser;
        private AccessLevel _accessLevel;

        /// <summary>
        /// Bit-packed role flags in the encoding used by GenerateLevel and ParseLevel: bit 1 is
        /// isAccounting, bit 2 is isBaje and bit 4 is isAndroid.
        /// </summary>
        private short Level { get; set; }
        public bool isAndroid { get; set; }
        public bool isAccounting { get; set; }
        public bool isBaje { get; set; }
        public bool AccessChangeSt { get; private set; }
        public string CryptoAccesslevel { get; set; }
        public bool AllVisitorAccess { get; set; }
        public bool AllSandoghsAccess { get; set; }
        public bool AllDepotsAccess { get; set; }
        public bool AllBanksAccess { get; set; }
        public Guid BankGuid1 { get; set; }
        public Guid BankGuid2 { get; set; }
        public Guid BankGuid3 { get; set; }
        public Guid BankGuid4 { get; set; }
        public Guid CusGuid { get; set; }
        public Guid DepotGuid { get; set; }
        public Guid SandoghGuid { get; set; }
        public Guid VisitorGuid { get; set; }
        public Guid DefaultCusGroup { get; set; }

        /// <summary>
        /// Loads the user on first read and then returns the cached instance. If the lookup returns
        /// null, the field stays null and the next read tries the lookup again.
        /// </summary>
        public static UserAccBusiness CurrentUser
        {
            get
            {
                if (_currentUser == null)
                {
                    // When there is no user information, or it has no accounting guid, the lookup
                    // uses Guid.Empty.
                    _currentUser =  Get(UserInformationBusiness.Get()?.UserAccountingGuid ?? Guid.Empty );
                }
                return _currentUser;
            }
        }
  
        /// <summary>
        /// Blocking wrapper that runs GetAsync inside a Nito AsyncContext until it completes, so
        /// non-async code such as the CurrentUser getter can load a user.
        /// </summary>
        public static UserAccBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => GetAsync(guid));
        }

        public static void SetCurrentUser(UserAccBusiness user)
        {
            _currentUser = user;
        }
        /// <summary>
        /// Lazily creates an empty AccessLevel on first read so readers never get null. Assigning
        /// null makes the next read create a fresh one.
        /// </summary>
        public AccessLevel UserAccess
        {
            get
            {
                return _accessLevel ?? (_accessLevel = new AccessLevel());
            }
            set
            {
                _accessLevel = value;
            }
        }
        //*******
        public List<Tuple<DateTime, DateTime>> UserTime { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }

        /// <summary>
        /// Computed display text, excluded from JSON so it is not serialized with the record.
        /// </summary>
        [JsonIgnore]
        public string SendToServerStatus
        {
            get
            {
                return ServerSt();
            }
        }

        /// <summary>
        /// Maps ServerStatus to display text. SendToDesktop and ConfirmedByManager append
        /// HostRefrenced in parentheses. Error appends DeliveryId, so Error with DeliveryId 17
        /// yields the enum display followed by "(17)". Any other value falls to the default branch,
        /// which formats the raw enum value into an error text.
        /// </summary>
        public string ServerSt()
        {
            switch (ServerStatus)
            {
                case ServerStatusForClient.ConfirmedByEmployee:
                    return "در حال ارسال..";
                case ServerStatusForClient.SendToDesktop:
                    return ServerStatus.GetDisplay() + "(" + HostRefrenced + ")";
                case ServerStatusForClient.ConfirmedByManager:
                    return ServerStatus.GetDisplay() + "(" + HostRefrenced + ")";
                case ServerStatusForClient.DeliveredToDesktop:
                    return ServerStatus.GetDisplay();
                case ServerStatusForClient.Delivered:
                    return ServerStatus.GetDisplay();
                case ServerStatusForClient.Error:
                    return string.Format("{0}({1})", ServerStatus.GetDisplay(), DeliveryId);
                default:
                    return string.Format("خطا در تشخیص{0}", ServerStatus);
            }
        }

        public int DeliveryId { get; set; }
        /// <summary>
        /// Returns the stored settings, or a new UserSettings while the field is null.
        /// </summary>
        public UserSettings Settings
        {
            get
            {
                // The fallback instance is not written back to _settings, so each read while the
                // field is null yields a separate object.
                return _settings ?? new UserSettings();
            }
            set
            {
                _settings = value;
            }
        }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        //***_______
        //************************************************************************************
        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; } = DateTime.Now;
        /// <summary>
        /// کد کاربر
        /// Max Length 20
        /// در صورت عدم درج کد ، بصورت خودکار مقدار دهی می شود
        /// </summary>
        public string Code { get; set; } = "";
        /// <summary>
        /// توضیحات کاربری
        /// Max Length 600
        /// </summary>
        public string Description { get; set; } = "";
        /// <summary>
        /// نام کاربر
        /// Max Length 100
        /// </summary>
        public string Name { get; set; } = "";
        /// <summary>
        /// رمز عبور
        /// Max Length 100
        /// </summary>
        public string Pass { get; set; } = "";
        /// <summary>
        /// وضعیت کاربر
        /// True:فعال
        /// False:غیر فعال
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public DateTime DeliveryDate { get; set; } = DateTime.Now;

        /// <summary>
        /// A count of 1 with a maximum of 1 makes Send2Server calls on the same instance run one
        /// after another. Separate instances have separate semaphores, so their sends can overlap.
        /// </summary>
        private SemaphoreSlim _semaphore = new SemaphoreSlim(1,1);
        /// <summary>
        /// Cancelled and replaced each time SaveAsync sends, so a send from an earlier save on this
        /// instance sees cancellation if it has not started yet.
        /// </summary>
        private CancellationTokenSource _token=new CancellationTokenSource();
        private UserSettings _settings = new UserSettings();
        #region overrides

        #endregion
        /// <summary>
        /// Soft delete: clears Status and Code, then saves with sendToServer set to true so the
        /// change also goes to the server. Because a non-empty transaction name is always passed,
        /// SaveAsync treats the transaction as caller-owned and does not begin, commit or roll back
        /// one itself. The SaveAsync result is not returned, and exceptions are only logged.
        /// </summary>
        public async Task Deleted(short tryCount = 10, string tranName = "")
        {
            using var monitor = new PerfMonitor();
            if (string.IsNullOrEmpty(tranName))
            {
                tranName = Guid.NewGuid().ToString();
            }
            try
            {
                Status = false;
                Code = "";
                await SaveAsync(true, tryCount, tranName);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        /// <summary>
        /// Saves a whole list in one repository call under a single transaction, so the records are
        /// committed or rolled back together when the transaction is owned here.
        /// </summary>
        internal static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<UserAccBusiness> list, short tryCount = 10, string tranName = "")
        {
            // An empty name means this method owns the transaction. A name supplied by the caller
            // means an outer transaction is already open, and the caller finishes it.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await StaticCache.CacheRepository.IUserAcc.SaveRangeAsync(list, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                // Recording the exception in ret sets HasError, which makes the finally block roll
                // back instead of commit.
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                    // The begin call above assumes DatabaseManager exists. This check keeps the
                    // finally block from throwing if the cache has no manager.
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }

                }
            }

            return ret;
        }
        /// <summary>
        /// Validates, saves locally and, when sendToServer is true and the client is logged in,
        /// sends the record. Any error from validation, saving or sending makes HasError true, so
        /// an owned transaction is rolled back.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(bool sendToServer, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            var ret = new ReturnedSaveFuncInfo();
            // Step marker written into the error log together with the Guid, to show how far the
            // method got before an exception.
            var line = 0;
            try
            {
                if (autoTran)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                line = 1;
                //چک کردن داده ها
                
                ret.AddReturnedValue(CheckValidation());
                line = 2;
                // A validation failure returns before any database write. The finally block still
                // runs and rolls back the transaction begun above.
                if (ret.HasError)
                {
                    return ret;
                }
                line = 3;
                // Reading CurrentUser may trigger its lazy load. When this record is the logged-in
                // user, the cache is pointed at this instance so later reads see the edited
                // values.
                if (CurrentUser != null && CurrentUser.Guid == Guid)
                {
                    SetCurrentUser(this);
                }
                line = 4;
                ret.AddReturnedValue(await StaticCache.CacheRepository.IUserAcc.SaveAsync(this, tryCount, tranName));
                line = 5;
                // A failed local save stops here, so nothing is sent for data that will be rolled
                // back.
                if (ret.HasError)
                {
                    return ret;
                }
                if (sendToServer)
                {
                    // When not logged in, the record is stored locally only and no send result is
                    // added.
                    if (StaticCache?.Buffer?.LoginState.Status == EnLoginResult.LoggedIn)
                    {
                        line = 6;
                        // Cancels the previous send of this instance before starting a new one, so
                        // a queued older send does not go out after the newer data.
                        _token?.Cancel();
                        line = 7;
                        _token = new CancellationTokenSource();
                        line = 8;
                        // The server response is merged into ret. A failed send therefore also
                        // counts as an error for the commit-or-rollback decision.
                        ret.AddReturnedValue(await Send2Server(_token.Token));
                        line = 9;
                    }

                }
                line = 10;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"Line:{line}//data:{Guid}");
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }

                }
            }

            return ret;
        }

        /// <summary>
        /// Waits for this instance's semaphore, maps the record to a WebUserAcc, wraps it in a
        /// one-item save request and waits for the server's response. Errors are logged and
        /// returned, not thrown. The finally block always releases the semaphore, so a failed send
        /// does not block later sends.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> Send2Server(CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfo();
            var monitor = new PerfMonitor();
            await _semaphore.WaitAsync();
            try
            {
                var save = WebUserAcc.GenerateSaveRequest(new List<WebUserAcc>()
                {
                    UserAccMapper.Instance.Map(this, new WebUserAcc())
                });
                // Checked after the semaphore wait, because a newer SaveAsync may have cancelled
                // this token while the call was queued.
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                ret.AddReturnedValue(await StaticCache.Buffer.SendAndWaitForResponse(save,token));
                return ret;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
                return ret;
            }
            finally
            {
                monitor.Dispose();
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Sends every record the repository reports as not sent, each without cancellation.
        /// Returns true when nothing needs sending or all sends finish, and false after logging any
        /// other exception. Cancellation exceptions are rethrown to the caller.
        /// </summary>
        internal static async Task<bool> ResentNotSents()
        {
            var monitor = new PerfMonitor();
            try
            {
                // A missing repository raises an exception that the general catch logs, so the
                // method returns false.
                if (StaticCache.CacheRepository.IUserAcc == null)
                {
                    throw new NullReferenceException(nameof(StaticCache.CacheRepository.IUserAcc));
                }
                var all = await StaticCache.CacheRepository.IUserAcc.GetAllNotSentAsync();
                if (all?.Count > 0)
                {
                    List<Task> tasks = new List<Task>();
                    int maxtasks = 10;
                    foreach (var bt2Carts in all)
                    {
                        // Each record is a separate instance with its own semaphore, so these
                        // sends are not serialized against each other.
                        tasks.Add(bt2Carts.Send2Server(CancellationToken.None));
                    }

                    if (tasks.Count > maxtasks)
                    {
                        tasks.Remove(await Task.WhenAny(tasks));
                    }

                    await Task.WhenAll(tasks);
                }
                return true;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {

                WebErrorLog.ErrorLogInstance.StartLog(e);
                return false;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Writes the server's delivery information for a record through the repository, using the
        /// shared transaction pattern. The token is passed to the repository call, not checked
        /// here.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await StaticCache.CacheRepository.IUserAcc.SetDelivery(del,token, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Stores the server's response to an earlier save request through the repository, using
        /// the same commit-or-rollback pattern as the other writes.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await StaticCache.CacheRepository.IUserAcc.SetSaveResult(item, token, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Decodes the Level bits into the three flags. It only ever sets flags to true and never
        /// clears them, so a flag already true stays true. For example, v = 5 (binary 101) sets
        /// isAndroid and isAccounting and leaves isBaje as it was.
        /// </summary>
        private void ParseLevel(short v)
        {
            using var m = new PerfMonitor();
            try
            {
                short Android = (short)(v & 4);
                if (Android != 0)
                    isAndroid = true;
                short Baje = (short)(v & 2);
                short Accoun = (short)(v & 1);
                if (Baje != 0)
                    isBaje = true;
                if (Accoun != 0)
                    isAccounting = true;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        #region Get
        /// <summary>
        /// Looks up a user by name and password through the repository. The returned task comes
        /// straight from the repository, without wrapping.
        /// </summary>
        public static Task<UserAccBusiness> GetAsync(string userName, string password)
        {
            return StaticCache.CacheRepository.IUserAcc.GetAsync(userName, password);
        }
        /// <summary>
        /// Blocking wrapper over the credential lookup, run inside AsyncContext.
        /// </summary>
        public static UserAccBusiness Get(string userName, string password)
        {
            return AsyncContext.Run(() => GetAsync(userName, password));
        }

        /// <summary>
        /// Looks up a user by user name only, delegating to the repository.
        /// </summary>
        public static Task<UserAccBusiness> GetAsync(string uName)
        {
            return StaticCache.CacheRepository.IUserAcc.GetAsync(uName);
        }

        public static async Task<List<UserAccBusiness>> GetAllAsync()
        {
            return await StaticCache.CacheRepository.IUserAcc.GetAllAsync();
        }
        /// <summary>
        /// Removes the record by guid through the repository under the transaction pattern. Unlike
        /// Deleted, this does not mark the record and send it to the server.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount = 10,string tranName="")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await StaticCache.CacheRepository.IUserAcc.RemoveAsync(guid,
                    tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Sets only the Status flag of the record with the given guid through the repository. It
        /// does not load the record or run CheckValidation.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status,
            short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                
                ret.AddReturnedValue(await StaticCache.CacheRepository.IUserAcc.ChangeStatusAsync(guid, status,tryCount,tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {

                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }
            return ret;
        }


        #endregion

        /// <summary>
        /// Loads the user by guid and returns true when the stored Pass equals pass, using ordinal
        /// string equality. Exceptions are logged and give false.
        /// </summary>
        public static async Task<bool> CheckInfo(Guid guid, string pass)
        {
            using var monitor = new PerfMonitor();
            try
            {
                if ((await GetAsync(guid))?.Pass == pass)
                {
                    return true;

                }

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return false;
            }

            return false;
        }
        /// <summary>
        /// Inverse of ParseLevel. For example, isAccounting and isAndroid both true give 1 | 4 = 5,
        /// and all three true give 7. If an exception is logged, it returns 0.
        /// </summary>
        private static short GenerateLevel(UserAccBusiness user)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                short Level = 0;
                if (user.isAccounting)
                    Level |= 1;
                if (user.isBaje)
                    Level |= 2;
                if (user.isAndroid)
                    Level |= 4;
                return Level;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return 0;
            }
        }

        /// <summary>
        /// افزودن 
        /// </summary>
        /// <param name="guid">موجودیت</param>
        /// <param name="vID">شناسه حضوری  ارزیاب</param>
        public void ADDVisitor(Guid guid, int vID)
        {
            using var monitor = new PerfMonitor();
            try
            {
            }
            finally
            {
            }
        }
        private string SetCryptoAcceessLevel()
        {

            return "";
        }

        public static List<UserAccBusiness> GetALL_ByModified(DateTime modified)
        {
            return null;
        }
        public UserAccBusiness()
        {
        }
        /// <summary>
        /// When the repository is not set, the null-conditional returns null instead of a task, so
        /// anything awaiting the result must handle that case.
        /// </summary>
        public static Task<UserAccBusiness> GetAsync(Guid itemGuid)
        {
            return StaticCache.CacheRepository.IUserAcc?.GetAsync(itemGuid);
        }
        /// <summary>
        /// The only rule checked is a non-empty Name. Problems are reported as Error entries in the
        /// result rather than thrown, and an exception is turned into an entry holding its message.
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidation()
        {
            using var monitor = new PerfMonitor();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (string.IsNullOrEmpty(Name))
                {
                    ret.AddReturnedValue(ReturnedState.Error, "نام بخش را باید مشخص نمائید");
                }
                return ret;
            }
            catch (Exception e)
            {
                ret.AddReturnedValue(ReturnedState.Error, e.Message);
                return ret;
            }
        }

        /// <summary>
        /// Delegates to the repository, passing the code together with this record's guid.
        /// </summary>
        public static Task<bool> CheckCodeAsync(string code, Guid guid)
        {
            return StaticCache.CacheRepository.IUserAcc.CheckCodeAsync(code, guid);
        }


        /// <summary>
        /// Asks the repository for the next numeric code. This is what a caller can use to fill
        /// Code when it is left empty.
        /// </summary>
        public static Task<int> NextCodeAsync()
        {
            return StaticCache.CacheRepository.IUserAcc.NextCodeAsync();
        }

        /// <summary>
        /// Delegates the user-name check to the repository, passing the name together with the
        /// given guid.
        /// </summary>
        public static Task<bool> CheckUserNameAsync(string uName, Guid _guid)
        {
            return StaticCache.CacheRepository.IUserAcc.CheckUserNameAsync(uName, _guid);
        }

        /// <summary>
        /// متغیر مربوط به رمز ورود ویدئو کنفرانس
        /// </summary>
        private static string _VID = "";
    }
}
