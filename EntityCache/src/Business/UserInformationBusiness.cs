/*
 * Holds one user profile record, serializes it to XML and JSON with derived properties left out,
 * and persists it through the cache repository's IUserInformation. SaveAsync, UpdateAsync,
 * RemoveAllAsync and SaveRangeAsync run in a named database transaction. They open that
 * transaction themselves when no name is passed, then commit or roll back depending on whether the
 * collected result has errors. GetFromWebServiceAsync posts the first client config to a login
 * endpoint and may hand a successful reply to ProccessLoginResponse in the background.
 * ProccessLoginResponse maps the reply and writes accounting, cashier, customer, account-tree and
 * profile rows in one transaction, guarded by a static semaphore. GetAsync with credentials asks
 * the buffer for a login and falls back to the locally stored record.
 */
using ClientHub;
using EntityCache.Business.Accounting;
using EntityCache.Business.Operations;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using EntityCache.Mapping.BusinessMappers.Accounting;
using EntityCache.Mapping.BusinessMappers.Customer;
using Newtonsoft.Json;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using PacketParser.Settings.Accounting.UserSettings;
using PacketParser.Settings.Host;
using PacketParser.Settings.PayOnline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace EntityCache.Business
{
    public class UserInformationBusiness : PacketParser.Entities.Serializable<UserInformationBusiness>, PacketParser.Entities.Interfaces.IUserInformation
    {

        /// <summary>
        /// Backing field shared by UserAccGuid and UserAccountingGuid. Both setters ignore
        /// Guid.Empty, so an assignment of an empty Guid, for example a deserialized payload
        /// missing one of the two properties, cannot clear a value already set through the other.
        /// </summary>
        private Guid userAccGuid;
        /// <summary>
        /// Per-instance lock with one slot. Only SaveAsync takes it, so two concurrent SaveAsync
        /// calls on the same object run one after the other; UpdateAsync does not wait on it.
        /// </summary>
        private SemaphoreSlim saveSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Computed on every read from UserRegisterDateM through Calendar.MiladiToShamsi, and
        /// excluded from XML and JSON because it can always be rebuilt from the stored date.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string UserRegisterDateSh => Calendar.MiladiToShamsi(this.UserRegisterDateM);
        /// <summary>
        /// Same derivation as UserRegisterDateSh, applied to UserExpireDateM; not serialized.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string UserExpireDateSh => Calendar.MiladiToShamsi(this.UserExpireDateM);
        /// <summary>
        /// زمان انتشار تنظیمات
        /// </summary>
        public DateTime Version { get; set; } = DateTime.Now;
        /// <summary>
        /// آدرس مربوط به کش مدیا
        /// </summary>
        public string CacheApiURL { get; set; } = "";
        /// <summary>
        /// Returns 0 when CustomerInfo is null, otherwise the customer's Id; computed, so not
        /// serialized.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public int CusId => CustomerInfo == null ? 0 : CustomerInfo.Id;
        /// <summary>
        /// Same rule as CusId, applied to HesabInfo: 0 when HesabInfo is null.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public int HesabTreeId => HesabInfo?.Id ?? 0;
        /// <summary>
        /// شماره شعبه ادمین
        /// </summary>
        public short DepId { get; set; }
        /// <summary>
        /// آدرس درگاه پرداخت
        /// </summary>
        public string PaymentURL { get; set; }
        /// <summary>
        /// نام کاربری مدیر سامانه
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// ایمیل مدیر سامانه
        /// </summary>
        public string UserEmail { get; set; }
        /// <summary>
        /// موبایل مدیر سامانه
        /// </summary>
        public string UserMobile { get; set; }
        /// <summary>
        /// آی دی عددی فروشگاه
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// عنوان حسابداری فروشگاه
        /// </summary>
        public Guid UserAccGuid { get => userAccGuid; set { if (value != Guid.Empty) userAccGuid = value; } }
        /// <summary>
        /// عنوان حسابداری فروشگاه
        /// </summary>
        public Guid UserDepGuid { get; set; }
        /// <summary>
        /// تاریخ ثبت نام در سامانه
        /// </summary>
        public DateTime UserRegisterDateM { get; set; }
        /// <summary>
        /// تاریخ اتمام اعتبار
        /// </summary>
        public DateTime UserExpireDateM { get; set; }
        /// <summary>
        /// نشانی پوشه دایرکتوری مجازی محل فایل های فروشگاه
        /// </summary>
        public string RelativePath { get; set; }
        public string UserDescription { get; set; }
        public bool GpsEnable { get; set; }
        public string SiteUrl { get; set; }
        public SiteType SiteType { get; set; }
        public bool AndroidPrint { get; set; }
        public Sync SyncInfo { get; set; }
        public ENSource Source { get; set; }
        public LastSavedNumbers LastSaved { get; set; }
        public WebCus CustomerInfo { get; set; }
        public WebOrder Order { get; set; }
        public List<AndroidPrintStyle> AndroidPrintStyles { get; set; }
        public bool IsHaveTicketting { get; set; }
        /// <summary>
        /// Blocks the calling thread until the credential-based GetAsync finishes. It runs that
        /// task on a Nito.AsyncEx AsyncContext, so continuations resume on that single-threaded
        /// context instead of needing a free thread-pool one.
        /// </summary>
        public static Tuple<EnLoginResult, UserInformationBusiness> Get(string username, string password, CancellationToken token, int watingSeconds = 60)
        {
            return AsyncContext.Run(() => UserInformationBusiness.GetAsync(username, password, token, watingSeconds));
        }
        /// <summary>
        /// Synchronous form of the parameterless GetAsync. It inherits that method's behavior: it
        /// throws when the repository is missing and returns null after a logged exception.
        /// </summary>
        public static UserInformationBusiness Get()
        {
            return AsyncContext.Run(() => UserInformationBusiness.GetAsync());
        }

        #region Ads

        public WebHesabTree HesabInfo { get; set; }
        public string DepartmentDescription { get; set; }
        public string MetaDescription { get; set; }
        public string MetaKeyword { get; set; }
        public string Script { get; set; }
        public string ScriptHeader { get; set; }
        public string ScriptFooter { get; set; }
        public string ScriptCounter { get; set; }
        public string ScriptEnamad { get; set; }
        public List<SocialNetwork> LstSocialNetwork { get; set; }
        public PayOnlineGlobalSettings PayOnline { get; set; }
        public DateTime CurrentServerTime { get; set; }
        public byte[] HashedPassword { get; set; }
        public List<MediaLinks> LstMediaLinks { get; set; }
        public Guid? TafsilGuid { get; set; }

        #endregion

        #region User
        /// <summary>
        /// Second property over the same userAccGuid field as UserAccGuid, so writing either
        /// changes both. Both are serialized, so both names appear in the output with the same
        /// value.
        /// </summary>
        public Guid UserAccountingGuid { get => userAccGuid; set { if (value != Guid.Empty) userAccGuid = value; } }
        /// <summary>
        /// Fetched anew through UserAccBusiness.Get on every read, using the current
        /// UserAccountingGuid; ignored by both serializers, so it is never stored with this record.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public UserAccBusiness UserAccounting { get => UserAccBusiness.Get(this.UserAccountingGuid); }
        public Guid DefaultCusGroup { get; set; }
        public List<UserAccCompact> UserAccCompacts { get; set; }
        #endregion

        #region Save Operation
        /// <summary>
        /// تعداد رکورد های این جدول در دیتابیس
        /// </summary>
        public static int DbCount { get; }

        /// <summary>
        /// Writes this object through the repository and returns the collected result instead of
        /// throwing. Errors from the repository and any caught exception both end up in the
        /// returned info, so callers must check HasError.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // Taken before anything else and released only in the finally block, so a failing save
            // cannot leave the lock held and block later saves on this instance.
            await this.saveSemaphore.WaitAsync();
            // An empty tranName means this call owns the transaction and must begin and end it. A
            // supplied name means the caller began it and will commit or roll it back, so this
            // method leaves it open.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IUserInformation.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                // Exceptions are logged and added to the result instead of propagating. This makes
                // HasError true, which drives the rollback below.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Runs only for a self-opened transaction, and only while the DatabaseManager is
                // still reachable. Rollback versus commit is decided by HasError, which covers
                // both repository-reported errors and the caught exception; the outcome of that
                // call is also appended to the result.
                if (autoTran)
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                // Released after commit or rollback, so the next waiting SaveAsync on this
                // instance starts only after the previous transaction has finished.
                saveSemaphore.Release();
            }

            return ret;
        }
        /// <summary>
        /// Same transaction pattern as SaveAsync, but with no instance lock. The optional username
        /// and password are passed to the repository's UpdateAsync together with this object.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> UpdateAsync(string username = "", string password = "", short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

            try
            {
                // When no default customer group is set, the first group returned by
                // CusGroupBusiness.GetAll is used. If there are no groups or the list is null, the
                // value stays Guid.Empty. This runs before the transaction begins.
                if (this.DefaultCusGroup == Guid.Empty)
                    this.DefaultCusGroup = CusGroupBusiness.GetAll()?.FirstOrDefault()?.Guid ?? Guid.Empty;
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IUserInformation.UpdateAsync(this, username, password, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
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
        #endregion

        /// <summary>
        /// Throws when the cache or its IUserInformation repository is missing; that check sits
        /// outside the try, so the throw reaches the caller. A repository exception is logged and
        /// turned into a null return instead.
        /// </summary>
        public static async Task<UserInformationBusiness> GetAsync()
        {
            // Progress marker written into the log text: 1 means the repository call was in
            // progress, 2 means it had returned.
            int line = 0;
            if (ClsCache.StaticCache?.CacheRepository?.IUserInformation == null)
                throw new Exception("User info is null");
            try
            {
                line = 1;
                var userInformation = await ClsCache.StaticCache.CacheRepository.IUserInformation.GetAsync();
                line = 2;
                return userInformation;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, string.Format("GetAsync()//Line:{0}", line));
            }
            return null;
        }


        /// <summary>
        /// Only the first config is sent. An empty list makes configs[0] throw inside the try, so
        /// the caller receives an Exception status rather than an exception.
        /// </summary>
        public static async Task<LoginResponseEventArgs> GetFromWebServiceAsync(List<ClientConfig> configs)
        {
            // PerfMonitor is disposed when the using block ends, whichever return path is taken.
            using (PerfMonitor monitor = new PerfMonitor(nameof(GetFromWebServiceAsync)))
            {
                try
                {
                    WebServiceRequest<LoginExtention> request = new WebServiceRequest<LoginExtention>() { ConnectionData = configs[0].ToLoginExtention() };
                    LoginResponseEventArgs result = new LoginResponseEventArgs();
                    // The base address comes from the IXRIVAN_WEBSERVICE_URL environment variable,
                    // falling back to the built-in local default when it is unset. The login path
                    // is then appended to that base.
                    var responseObject = await Utilities.PostToApi<LoginResponseEventArgs, WebServiceRequest<LoginExtention>>(request, (System.Environment.GetEnvironmentVariable("IXRIVAN_WEBSERVICE_URL") ?? "http://127.0.0.1:8040") + "/Webservice/User/Login");
                    if (responseObject.ResponseStatus == ResponseStatus.Ok)
                    {
                        result = responseObject.Data;
                        // Background processing starts only when the buffer holds at least one
                        // config and the reply is Ok with UserInfo. The task is not awaited, so
                        // this method returns before the local writes finish, and their errors
                        // never appear in the returned result.
                        if ((ClsCache.StaticCache?.Buffer?.Configs?.Count ?? 0) != 0)
                            if (result != null && result.Status == EnLoginResult.Ok && result.UserInfo != null)
                                Task.Run(() => ProccessLoginResponse(result, CancellationToken.None));
                    }
                    else
                    {
                        // A transport or server status other than Ok becomes a Failed login. Its
                        // message joins the status display text and the response description with
                        // a space.
                        result = new LoginResponseEventArgs()
                        {
                            Status = EnLoginResult.Failed,
                            LoginResultMessage = responseObject.ResponseStatus.GetDisplay() + " " + responseObject.Describtion
                        };
                    }
                    return result;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Exceptions are logged and returned as an Exception status carrying the
                    // exception message, so callers always get a result object.
                    return new LoginResponseEventArgs()
                    {
                        Status = EnLoginResult.Exception,
                        LoginResultMessage = ex.Message
                    };

                }
            }
        }
        /// <summary>
        /// Wraps the single config in a one-item list so both overloads share the same request
        /// path.
        /// </summary>
        public static Task<LoginResponseEventArgs> GetFromWebServiceAsync(ClientConfig config)
        {
            return GetFromWebServiceAsync(new List<ClientConfig> { config });
        }

        /// <summary>
        /// Static lock with one slot shared by every caller, so only one login reply is written to
        /// the local database at a time.
        /// </summary>
        private static SemaphoreSlim loginResponseSemaphor = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Maps the reply into a new object and, inside one transaction, saves accounting, cashier,
        /// profile, customer and account-tree rows, checking the token between steps. A
        /// cancellation returns early with a cancelled error, and the finally block then commits or
        /// rolls back on HasError. Those early returns skip the final assignment of value.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<UserInformationBusiness>> ProccessLoginResponse(LoginResponseEventArgs e, System.Threading.CancellationToken token, short tryCount = 10, string tranName = "")
        {
            int line = 0;
            // Checked before the semaphore is taken, so a missing cache throws straight to the
            // caller without holding the lock.
            if (ClsCache.StaticCache == null)
                throw new Exception("you must initialize cache first");
            await loginResponseSemaphor.WaitAsync();
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            UserInformationBusiness userInformation = new UserInformationBusiness();
            ReturnedSaveFuncInfoWithValue<UserInformationBusiness> retMain = new ReturnedSaveFuncInfoWithValue<UserInformationBusiness>();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                line = 100;
                // Mapping runs before the status check, so the returned object is filled from
                // e.UserInfo even when the login status is not Ok.
                UserInformationMapper.Instance.Map(e.UserInfo, userInformation);
                line = 101;
                if (e.Status == EnLoginResult.Ok && e.UserInfo != null)
                {
                    line = 102;
                    // For the Robot source, the global settings, the accounting user and the
                    // cashiers are skipped. The profile update, customer and account-tree steps
                    // below still run.
                    if (ClsCache.StaticCache.Source != ENSource.Robot)
                    {
                        line = 103;
                        // Replaces the process-wide LocalSettingBusiness.Settings, which
                        // PrintDepAddWithTitle and PrintDepTelWithTitle read.
                        if (e.UserInfo?.GlobalSettings != null)
                            LocalSettingBusiness.Settings = e.UserInfo.GlobalSettings;
                        if (e.UserInfo.UserAcc != null)
                        {
                            if (token.IsCancellationRequested)
                            {
                                return retMain.AddErrorTokenIsCancelled("token is Cancelled!");
                            }
                            // Loads the locally stored accounting record with the same Guid, so
                            // its settings timestamp can be compared with the incoming one.
                            var userAcc = await UserAccBusiness.GetAsync(e.UserInfo.UserAcc.Guid);
                            line = 8;
                            UserAccBusiness userAccBs = UserAccMapper.Instance.Map(e.UserInfo.UserAcc, new UserAccBusiness());
                            line = 9;
                            // Keeps the locally stored settings only when the incoming Modified is
                            // strictly earlier. For example, incoming 10:00 against local 11:00
                            // keeps local. If either timestamp is null, the lifted comparison is
                            // false and the incoming settings win.
                            if (e.UserInfo.UserAcc?.Settings?.Modified < userAcc?.Settings?.Modified)
                                userAccBs.Settings = userAcc?.Settings;
                            else
                                userAccBs.Settings = e.UserInfo?.UserAcc?.Settings;
                            line = 10;
                            if (token.IsCancellationRequested)
                            {
                                return retMain.AddErrorTokenIsCancelled("token is Cancelled!");
                            }
                            userAccBs.UserAccess = e.UserInfo.UserAcc.UserAccess;
                            line = 11;
                            // Customer sources always pass false as the first argument. Other
                            // sources pass the same incoming-is-older comparison used above to
                            // choose the settings.
                            if (ClsCache.StaticCache.Source == ENSource.Customer)
                                retMain.AddReturnedValue(await userAccBs.SaveAsync(false, tryCount, tranName));
                            else
                                retMain.AddReturnedValue(await userAccBs.SaveAsync(e.UserInfo.UserAcc?.Settings?.Modified < userAcc?.Settings?.Modified, tryCount, tranName));
                            line = 12;

                            if (token.IsCancellationRequested)
                            {
                                return retMain.AddErrorTokenIsCancelled("token is Cancelled!");
                            }

                            // Made current only after the save has been added to the result, and
                            // before any cashier is processed.
                            UserAccBusiness.SetCurrentUser(userAccBs);
                            line = 13;
                            // Cashiers are written only for sources other than Customer and only
                            // when the incoming list has items. Each one is mapped into a new
                            // business object and saved in the shared transaction.
                            if (ClsCache.StaticCache?.Source != ENSource.Customer && e.UserInfo.UserAcc.CashierList?.Count > 0)
                            {
                                if (token.IsCancellationRequested)
                                {
                                    return retMain.AddErrorTokenIsCancelled("token is Cancelled!");
                                }
                                foreach (var cash in e.UserInfo.UserAcc.CashierList)
                                {
                                    if (token.IsCancellationRequested)
                                    {
                                        return retMain.AddErrorTokenIsCancelled("token is Cancelled!");
                                    }

                                    CashierBussiness cashierBussiness = CashierMapper.Instance.Map(cash, new CashierBussiness());
                                    retMain.AddReturnedValue(await cashierBussiness.SaveAsync(tryCount, tranName));

                                }
                            }
                        }
                    }
                    line = 120;
                    // The repository is read directly here, with no null check, so a missing
                    // repository throws, is caught below, and rolls the transaction back.
                    var userInfo = ClsCache.StaticCache.CacheRepository.IUserInformation;
                    if (token.IsCancellationRequested)
                    {
                        return retMain.AddErrorTokenIsCancelled("token is Cancelled!");
                    }
                    // Credentials come from CustomerInfo when present, otherwise empty strings are
                    // passed. The update runs in the same named transaction as the earlier steps.
                    retMain.AddReturnedValue(await userInfo.UpdateAsync(userInformation, e?.UserInfo?.CustomerInfo?.User ?? "", e?.UserInfo?.CustomerInfo?.Password ?? "", tryCount, tranName));
                    if (e.UserInfo.CustomerInfo != null)
                    {
                        if (token.IsCancellationRequested)
                        {
                            return retMain.AddErrorTokenIsCancelled("token is Cancelled!");
                        }
                        line = 2;
                        // The customer is mapped into a new business object and saved with the
                        // shared transaction name, so it commits or rolls back together with the
                        // rest.
                        CusBusiness cusBu = CustomerMapper.Instance.Map(e.UserInfo.CustomerInfo, new CusBusiness());
                        line = 3;
                        retMain.AddReturnedValue(await cusBu.SaveAsync(false, "", "", 60000, false, null, 10, tranName));
                        if (token.IsCancellationRequested)
                        {
                            return retMain.AddErrorTokenIsCancelled("token is Cancelled!");
                        }
                        line = 4;
                    }

                    if (e.UserInfo.HesabInfo != null)
                    {
                        line = 5;
                        // CreateHesab splits the incoming tree into a list of GardeshTafsil
                        // entries plus one node object. The node's runtime type then selects which
                        // save to call.
                        HesabTreesSeparation hesabTreesSeparation = new HesabTreesSeparation();
                        Tuple<List<GardeshTafsilBusiness>, object> hesabPair = hesabTreesSeparation.CreateHesab(e.UserInfo.HesabInfo);
                        if (token.IsCancellationRequested)
                        {
                            return retMain.AddErrorTokenIsCancelled("token is Cancelled!");
                        }
                        line = 6;
                        // Only Tafsil, Moein and Kol nodes are saved. Any other type, including
                        // null, falls through without a save, and the entry list is still written
                        // below.
                        switch (hesabPair.Item2)
                        {
                            case TafsilBusiness tafsilBusiness:
                                retMain.AddReturnedValue(await tafsilBusiness.SaveAsync(tryCount, tranName));
                                break;
                            case MoeinBusiness moeinBusiness:
                                retMain.AddReturnedValue(await moeinBusiness.SaveAsync(tryCount, tranName));
                                break;
                            case KolBusiness kolBusiness:
                                retMain.AddReturnedValue(await kolBusiness.SaveAsync(tryCount, tranName));
                                break;
                        }
                        // The entries are saved together with the source tree wrapped in a
                        // one-item list, under the same token and transaction.
                        retMain.AddReturnedValue(await GardeshTafsilBusiness.SaveRangeAsync(hesabPair.Item1, new List<WebHesabTree>() { e.UserInfo.HesabInfo }, token, tryCount, tranName));
                        line = 7;
                    }
                }
                // Sends a processed notification through the buffer at medium priority without
                // awaiting it. It is reached for any status once the steps above finish without an
                // exception or a cancellation return.
                _ = Task.Run(() => ClsCache.StaticCache.Buffer.SendData(LoginExtention.GenerateOnLoginResponseProcessedPacket(), priority: Priority.Medium));
            }
            catch (Exception ex)
            {
                // The log records the last line marker reached and whether DatabaseManager was
                // null, to show how far processing got before failing.
                WebErrorLog.ErrorLogInstance.StartLog(ex, string.Format("line:{0}//ClsCache.StaticCache.DatabaseManager is null:{1}", line, ClsCache.StaticCache?.DatabaseManager == null));
                retMain.AddReturnedValue(ex);
            }
            finally
            {

                // Commits only when every collected step succeeded. Otherwise all writes made in
                // this call are rolled back together.
                if (autoTran)
                    if (retMain.HasError)
                        retMain.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        retMain.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                // Released in finally, so a failure or cancellation does not block the next login
                // reply.
                loginResponseSemaphor.Release();
            }

            // Set only on normal completion; the cancellation returns above leave value
            // unassigned.
            retMain.value = userInformation;
            return retMain;
        }
        /// <summary>
        /// Returns the login status and a user object. It prefers a live login through the buffer
        /// and falls back to the local record matched by credentials.
        /// </summary>
        public static async Task<Tuple<EnLoginResult, UserInformationBusiness>> GetAsync(string username, string password, System.Threading.CancellationToken token, int watingSeconds = 60)
        {
            using (PerfMonitor monitor = new PerfMonitor(nameof(GetAsync)))
            {

                try
                {
                    // Seconds are converted to milliseconds for the buffer, so the default 60
                    // becomes 60000.
                    var result = await ClsCache.StaticCache.Buffer.GetCustomerBuffer(username, password, token, watingSeconds * 1000);
                    var state = result.value.State;
                    // On an Ok login, the reply's UserInfo is mapped into a fresh object and
                    // returned with the reply's status.
                    if (result.value.LoginState.Status == EnLoginResult.Ok)
                    {
                        var finalUser = EntityCache.Mapping.BusinessMappers.UserInformationMapper.Instance.Map(result.value.LoginState.UserInfo, new UserInformationBusiness());
                        return new Tuple<EnLoginResult, UserInformationBusiness>(result.value.LoginState.Status, finalUser);
                    }
                    else
                    {
                        // When the live login is not Ok, the locally stored record for these
                        // credentials decides. A TafsilGuid with a non-empty value counts as Ok.
                        // Otherwise the result is Failed, and the record, which may be null, is
                        // still returned.
                        UserInformationBusiness userInformationTemp = await ClsCache.StaticCache.CacheRepository.IUserInformation.GetByCredentialAsync(username, password);
                        if (userInformationTemp?.TafsilGuid != null && userInformationTemp?.TafsilGuid != Guid.Empty)
                            return new Tuple<EnLoginResult, UserInformationBusiness>(EnLoginResult.Ok, userInformationTemp);
                        return new Tuple<EnLoginResult, UserInformationBusiness>(EnLoginResult.Failed, userInformationTemp);
                    }

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                // Reached only after a logged exception, and gives Failed with no user.
                return new Tuple<EnLoginResult, UserInformationBusiness>(EnLoginResult.Failed, null);
            }
        }




        /// <summary>
        /// Clears every stored record through the repository, using the same own-or-join
        /// transaction rule and error collection as SaveAsync, but with no lock.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IUserInformation.RemoveAllAsync(tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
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
        /// Passes all items to the repository in one call inside one transaction, so a reported
        /// error rolls back the whole batch when this call owns the transaction.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<UserInformationBusiness> items, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IUserInformation.SaveRangeAsync(items, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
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
        /// Returns the repository's task directly, without try or logging. Because the method is
        /// not async, a missing cache throws synchronously to the caller instead of inside the
        /// task.
        /// </summary>
        public static Task<List<UserInformationBusiness>> GetAllAsync()
        {

            return ClsCache.StaticCache.CacheRepository.IUserInformation.GetAllAsync();

        }

        #region Helpers

        /// <summary>
        /// Hashes the given password and compares it byte by byte with HashedPassword. It returns
        /// false when either hash is null, when the lengths differ, at the first differing byte, or
        /// after a logged exception.
        /// </summary>
        public bool IsTruePassword(string password)
        {
            using (PerfMonitor monitor = new PerfMonitor(nameof(IsTruePassword)))
            {
                try
                {
                    byte[] hashedPassword = PacketParser.Utilities.CalcHash(password);
                    if (hashedPassword == null || this.HashedPassword == null || hashedPassword.Length != this.HashedPassword.Length)
                        return false;
                    for (int i = 0; i < hashedPassword.Length; i++)
                    {
                        if (hashedPassword[i] != this.HashedPassword[i])
                            return false;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return false;
            }
        }
        /// <summary>
        /// Returns new copies of the styles that match printType and have non-null, non-empty Html,
        /// so changes by callers do not touch AndroidPrintStyles. The list is empty when nothing
        /// matches, when the list is null, or on error.
        /// </summary>
        internal List<AndroidPrintStyle> GetAndroidPrintStyles(PrintType printType)
        {
            using (PerfMonitor monitor = new PerfMonitor(nameof(GetAndroidPrintStyles)))
            {
                List<AndroidPrintStyle> result = new List<AndroidPrintStyle>();
                try
                {
                    List<AndroidPrintStyle> lstAndroidPrintStyle = this.AndroidPrintStyles?.Where(p => p != null && !string.IsNullOrEmpty(p.Html) && p.PrintType == printType).ToList();
                    if (lstAndroidPrintStyle?.Count > 0)
                    {
                        foreach (var item in lstAndroidPrintStyle)
                            result.Add(new AndroidPrintStyle() { Delay = item.Delay, Name = item.Name, PrintType = item.PrintType, ConnectionValue = item.ConnectionValue, ConnectoinType = item.ConnectoinType, Html = item.Html, PrintFormat = item.PrintFormat });
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return result;
            }
        }
        /// <summary>
        /// Builds the company address from the global settings with an address label in front, or
        /// returns an empty string when the address is empty.
        /// </summary>
        [JsonIgnore]
        public string PrintDepAddWithTitle
        {
            get
            {
                string result = "";
                if (!string.IsNullOrEmpty(LocalSettingBusiness.Settings.CompanyInfo.Address))
                    result += LocalSettingBusiness.Settings.CompanyInfo.Address;
                if (!string.IsNullOrEmpty(result))
                    result = result.Insert(0, "آدرس: ");
                return result;
            }
        }
        /// <summary>
        /// Uses the first non-empty value among Telephone, Mobile and Fax, then adds a telephone
        /// label in front. For example, an empty Telephone and a Mobile of M gives the label
        /// followed by M; if all three are empty, the result is an empty string.
        /// </summary>
        [JsonIgnore]
        public string PrintDepTelWithTitle
        {
            get
            {
                string result = "";
                if (!string.IsNullOrEmpty(LocalSettingBusiness.Settings.CompanyInfo.Telephone))
                    result += LocalSettingBusiness.Settings.CompanyInfo.Telephone;
                if (string.IsNullOrEmpty(result) && !string.IsNullOrEmpty(LocalSettingBusiness.Settings.CompanyInfo.Mobile))
                    result += LocalSettingBusiness.Settings.CompanyInfo.Mobile;
                if (string.IsNullOrEmpty(result) && !string.IsNullOrEmpty(LocalSettingBusiness.Settings.CompanyInfo.Fax))
                    result += LocalSettingBusiness.Settings.CompanyInfo.Fax;
                if (!string.IsNullOrEmpty(result))
                    result = result.Insert(0, "تلفن: ");
                return result;
            }

        }
        /// <summary>
        /// Replaces any existing Order with an empty, non-temporary factor order dated now. Items
        /// in the previous order are dropped.
        /// </summary>
        public void CreateNewOrder()
        {
            using (PerfMonitor monitor = new PerfMonitor(nameof(CreateNewOrder)))
            {
                try
                {
                    Order = new WebOrder() { ListKala = new List<WebOrderDetail>(), Date = DateTime.Now, FactorType = Document.Factor, IsTemp = false };
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }


        /// <summary>
        /// Stores the hash that IsTruePassword later compares against. If hashing throws, the error
        /// is logged and HashedPassword keeps its previous value.
        /// </summary>
        public void FillHash(string Password)
        {
            using (PerfMonitor monitor = new PerfMonitor(nameof(FillHash)))
            {
                try
                {
                    HashedPassword = Utilities.CalcHash(Password);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        #endregion
    }
}
