/*
 * Wraps one account record and passes its reads and writes to the repository at
 * ClsCache.StaticCache.CacheRepository.ITafsil, adding text cleanup, validation, search filtering
 * and transaction handling around those calls. The write methods share one pattern: if no
 * transaction name is passed they start a transaction named with a new GUID, run the repository
 * call, then roll back when the result holds an error and commit otherwise. SaveAsync and
 * SaveRangeAsync also hold a static one-slot semaphore and set each object's TranName, so a Code
 * read during validation fetches the next free code inside that same transaction. Each synchronous
 * wrapper runs its async counterpart through AsyncContext.Run and blocks the calling thread until
 * it finishes.
 */
using PacketParser;
using System.Linq;
using PacketParser.Entities;
using EntityCache.Core;
using PacketParser.Entities.Interfaces.Accounting;
using Nito.AsyncEx;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Business.Accounting
{
    public class TafsilBusiness : Serializable<TafsilBusiness>, ITafsil, IHasGuid
    {
        private readonly bool _st = false;

        /// <summary>
        /// Shared by every instance. SaveAsync and SaveRangeAsync hold it from before their
        /// transaction begins until after commit or rollback, so only one of those two runs at a
        /// time in the process. The other write methods in this class do not take it.
        /// </summary>
        static SemaphoreSlim _databaseSemaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Starts as null and is set only while SaveAsync or SaveRangeAsync runs; their finally
        /// blocks reset it to "". The Code getter turns null into "", so both values mean no
        /// transaction.
        /// </summary>
        string TranName { get; set; } = null;

        /// <summary>
        /// Returns whatever the repository reports, typed as object, with no caching here.
        /// </summary>
        public static object DbCount =>
            ClsCache.StaticCache.CacheRepository.ITafsil.DbCount;

        string _name = "";
        /// <summary>
        /// The setter trims the value and passes it through Text.FixString. A null assignment
        /// stores null, so Name can be null even though the field starts as "".
        /// </summary>
        public string Name
        {
            get => _name;
            set => _name = value != null ? Text.FixString(value.Trim()) : null;
        }

        /// <summary>
        /// Backing field for Code. The getter treats any value of 0 or less as unassigned.
        /// </summary>
        long code = 0;
        /// <summary>
        /// The code fetched for an unassigned account is returned but not stored in the field.
        /// Every later read repeats the repository query until a positive value is assigned through
        /// the setter.
        /// </summary>
        public long Code
        {
            get
            {
                if (code > 0)
                    return code;
                // The first read of Code on an account with no stored code (0 or negative) asks
                // the repository for the next free code in the group, so a simple get runs a
                // blocking call. It passes the current TranName, or an empty string when none is
                // set, so the query runs inside the open transaction.
                return NextCodeInGroup(TafsilLevelGuid, TranName ?? "");
            }
            set
            {
                code = value;
            }
        }

        string _description = "";
        /// <summary>
        /// Cleaned the same way as Name: trimmed, then Text.FixString. Null stays null.
        /// </summary>
        public string Description
        {
            get => _description;
            set => _description = value != null ? Text.FixString(value.Trim()) : null;
        }

        public bool System { get; set; }
        /// <summary>
        /// Looked up again from TafsilLevelGuid on every access. Nothing is cached on this object.
        /// </summary>
        public TafsilLevelBusiness TafsilLevel => TafsilLevelBusiness.Get(TafsilLevelGuid);
        public HesabType HType { get; set; }

        /// <summary>
        /// Balance checked by CheckDelete, where any nonzero value (positive or negative) blocks
        /// deletion. UpdateAccount changes it only in the repository, not in this field.
        /// </summary>
        public decimal Account { get; set; } = 0m;

        /// <summary>
        /// Each new instance gets a fresh GUID, so it is non-empty unless set to Guid.Empty;
        /// server-side validation rejects Guid.Empty.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        public DateTime Modified { get; set; } = DateTime.Now;

        /// <summary>
        /// A false value marks the account as deactivated. RemoveAsync sets it to false through the
        /// repository, and the search overload of GetAllAsync drops such rows unless getStatusFalse
        /// is true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        public DateTime DateM { get; set; } = DateTime.Now;

        /// <summary>
        /// Group key. Validation requires it to be non-empty, and that group's CodeMin and CodeMax
        /// bound Code. NextCodeInGroup uses it to pick the next free code.
        /// </summary>
        public Guid TafsilLevelGuid { get; set; }
        /// <summary>
        /// گرفتن همه حسابها
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public async static Task<List<TafsilBusiness>> GetAllAsync(string search, CancellationTokenSource token, HesabType? type = null, List<Guid> TafsilLevelGuids = null, bool getStatusFalse = false)
        {
            // Timing monitor, disposed in the finally block on every exit path: return,
            // cancellation or error.
            PerfMonitor _mon = new PerfMonitor("GetAllAsync");
            try
            {
                if (string.IsNullOrEmpty(search))
                {
                    // A null search becomes "" so SplitString always gets a string; an empty
                    // search leaves the list unfiltered by text.
                    search = "";
                }
                // Each check throws when the caller's source has been cancelled, which leads to
                // the OperationCanceledException branch (which returns null, unlike the empty
                // list returned for other errors).
                token.Token.ThrowIfCancellationRequested();
                // The full unfiltered list is loaded first. It is kept only when neither a group
                // list nor a type is given.
                var ret = await GetAllAsync();
                // The group list takes precedence over type. When both are given, only the group
                // filter is applied.
                if (TafsilLevelGuids != null)
                {
                    // Type is passed as null here, so a type argument has no effect whenever a
                    // group list is supplied.
                    ret = await GetAllAsync(null, TafsilLevelGuids);
                }

                else if (type != null)
                {
                    ret = await GetAllAsync(type);
                }
                // Inactive rows (Status false) are removed unless the caller asks for them.
                if (!getStatusFalse)
                    ret = ret?.Where(x => x.Status).ToList();
                // Splits the search on spaces, slashes, brackets, punctuation and line breaks,
                // including Arabic-script question mark and comma, into separate terms.
                var strsParameters = search.SplitString(" /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");

                _ = UserAccBusiness.CurrentUser.Settings.CustomerS;
                if (strsParameters?.Count > 0)
                {
                    // Each term narrows the previous result, so a row must match every term. For a
                    // given term, the row matches if either the Code text or the Name contains it.
                    // Example: search "10 Main" keeps code 1001 named "Main Cash" ("1001" contains
                    // "10", Name contains "Main"), but drops code 2001 with the same name, because
                    // neither "2001" nor the name contains "10".
                    foreach (var item in strsParameters)
                    {
                        token.Token.ThrowIfCancellationRequested();
                        if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                        {
                            token.Token.ThrowIfCancellationRequested();
                            // Reading x.Code on a row with no stored code triggers a blocking
                            // repository query for that row. Contains is case-sensitive.
                            ret = ret.Where(x => x.Code.ToString().Contains(item) || x.Name.Contains(item))?.ToList();
                            token.Token.ThrowIfCancellationRequested();

                        }
                        token.Token.ThrowIfCancellationRequested();

                    }

                }
                token.Token.ThrowIfCancellationRequested();

                // Sorting by Name happens after all filters, so it only orders the rows that
                // remain.
                ret = ret?.OrderBy(o => o.Name)?.ToList();

                token.Token.ThrowIfCancellationRequested();

                return ret;
            }
            catch (OperationCanceledException)
            {
                return null;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Any failure other than cancellation is logged, and the caller gets an empty list
                // rather than null.
                return new List<TafsilBusiness>();
            }
            finally
            {
                _mon?.Dispose();
            }
        }

        /// <summary>
        /// دریافت تفصیلی بر اساس شناسه گذرای تفصیلی
        /// </summary>
        /// <param name="tafsilGuid"></param>
        /// <returns></returns>
        public static Task<TafsilBusiness> GetAsync(Guid tafsilGuid) =>
            ClsCache.StaticCache.CacheRepository.ITafsil?.GetAsync(tafsilGuid);

        /// <summary>
        /// دریافت تفصیلی بر اساس شناسه حساب و نوع حساب
        /// </summary>
        /// <param name="hesabGuid"></param>
        /// <param name="hesabtype"></param>
        /// <returns></returns>
        public static Task<TafsilBusiness> GetAsync(Guid hesabGuid, HesabType hesabtype) =>
            ClsCache.StaticCache.CacheRepository.ITafsil?.GetAsync(hesabGuid, hesabtype);

        /// <summary>
        /// دریافت تفصیلی بر اساس کد تفصیلی
        /// </summary>
        /// <param name="tafsilCode"></param>
        /// <returns></returns>
        public static Task<TafsilBusiness> GetAsync(long tafsilCode) =>
            ClsCache.StaticCache.CacheRepository.ITafsil?.GetAsync(tafsilCode);


        /// <summary>
        /// ذخیره تفصیلی در پایگاه داده و بروز رسانی آن
        /// </summary>
        /// <param name="tryCount"></param>
        /// <param name="tranName"></param>
        /// <returns></returns>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10,string tranName="")
        {

            var ret = new ReturnedSaveFuncInfo();
            // An empty or null tranName means this method owns the transaction. A caller that
            // passes a name keeps commit and rollback in its own hands.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            try

            {
                await _databaseSemaphore.WaitAsync();
                // Set before validation so that reading Code in CheckValidationAsync queries for
                // the next code inside this transaction.
                this.TranName = tranName;
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                ret.AddReturnedValue(await CheckValidationAsync());
                // On a validation error nothing is saved. The finally block still runs, rolls back
                // an owned transaction because ret.HasError is true, and releases the semaphore.
                if (ret.HasError)
                {
                    return ret;
                }
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITafsil.SaveAsync(this, tryCount:tryCount,tranName:tranName));
                
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Rollback and commit results are merged into ret, so a failed commit turns an
                // otherwise successful save into an error result.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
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
                // Released on every path, including the early return after failed validation and
                // the catch path.
                _databaseSemaphore.Release();
                TranName = "";

            }
            return ret;

        }
        /// <summary>
        /// اعتبار سنجی تفصیلی پیش از ذخیره
        /// </summary>
        /// <returns></returns>
        public async Task<ReturnedSaveFuncInfo> CheckValidationAsync()
        {

            try
            {
                // On any source other than the server, validation is skipped and an empty result
                // with no error is returned.
                if (ClsCache.StaticCache.Source != ENSource.Server)
                {
                    //تقریبا بی نیاز به اعتبار سنجی
                    return new ReturnedSaveFuncInfo();
                }
                var ret = new ReturnedSaveFuncInfo();

                // Checks run in order and return at the first failure, so the result carries at
                // most one error message.
                if (Guid == global::System.Guid.Empty)
                {
                    ret.AddReturnedValue(ReturnedState.Critical_Error, "شناسه تهی");
                    return ret;
                }
                
                if (TafsilLevelGuid == global::System.Guid.Empty)
                {
                    ret.AddReturnedValue(ReturnedState.Critical_Error, "گروه تفصیلی انتخاب نشده است");
                    return ret;

                }
                // Reading Code may first fetch the next free code in the group, and that value is
                // then range-checked. Example: with CodeMin 1000 and CodeMax 1999, code 1500
                // passes and 2000 fails.
                if (!await IsCodeTafsilInRangeAsync(Code.ToString(), TafsilLevelGuid))
                {
                    ret.AddReturnedValue(ReturnedState.Critical_Error, "کد  وارد شده در بازه کد گروه تفصیلی نمی باشد");
                    return ret;

                }

                return ret;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Exceptions become an error result instead of propagating, which makes SaveAsync
                // and SaveRangeAsync treat them as a validation failure.
                return new ReturnedSaveFuncInfo(ex);
            }


        }

        /// <summary>
        /// تغییر وضعیت تفصیلی 
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public static async Task<ReturnedSaveFuncInfo> ChecngeStatusAsync(Guid guid, bool status, short tryCount = 10,string tranName="")
        {
            // Same owned-transaction pattern as SaveAsync, but with no validation and no
            // semaphore.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                // Only the GUID and the new status go to the repository. No instance is loaded or
                // changed here.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITafsil.ChecngeStatusAsync(guid, status,tryCount: tryCount, tranName: tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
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
            return ret;
        }

        /// <summary>
        /// در صورت خالی بودن کد تفصیلی مورد نظر مقدار درست را برمی گرداند
        /// </summary>
        /// <param name="tafsilCode"></param>
        /// <returns></returns>
        public static Task<bool> IsEmptyCodeTafsilAsync(long tafsilCode,Guid GuidHesab, Guid tafsilLevelGuid) =>
            ClsCache.StaticCache.CacheRepository.ITafsil.IsEmptyCodeTafsilAsync(tafsilCode,GuidHesab, tafsilLevelGuid);

        /// <summary>
        /// در صورت خالی بودن کد تفصیلی مورد نظر مقدار درست را برمی گرداند
        /// </summary>
        /// <param name="tafsilCode"></param>
        /// <returns></returns>
        public static bool IsEmptyCodeTafsil(long tafsilCode, Guid GuidHesab, Guid tafsilLevelGuid) =>
            AsyncContext.Run(() => IsEmptyCodeTafsilAsync(tafsilCode,GuidHesab, tafsilLevelGuid));


        /// <summary>
        /// دریافت همه اطلاعات کارمزد
        /// </summary>
        /// <param name="tafsilGuid"></param>
        /// <returns></returns>
        public static async Task<List<TafsilBusiness>> GetFareAsync(Guid? tafsilGuid)
        {
            // Timing monitor, disposed in finally.
            PerfMonitor _mon = new PerfMonitor("GetFareAsync");
            try
            {
                var ret = new List<TafsilBusiness>();

                // When a GUID is given, that account is looked up first.
                if (tafsilGuid.HasValue)
                {
                    var tafsil = await GetAsync(tafsilGuid.Value);
                    if (tafsil != null)
                    {
                        ret.Add(tafsil);
                    }
                }

                // Falls back to the current user's SandoghGuid account when no GUID was given or
                // the lookup found nothing. The list therefore holds zero or one entry.
                if (ret?.Count == 0)
                {
                    var tafsil = await GetAsync(UserAccBusiness.CurrentUser.SandoghGuid);

                    if (tafsil != null)
                    {
                        ret.Add(tafsil);
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Unlike the empty list of the not-found case, an exception returns null.
                return null;
            }
            finally
            {
                _mon?.Dispose();

            }

        }

        public static Task<string> NextTafsilSayerAsync(Guid ParentGuid) =>
            ClsCache.StaticCache.CacheRepository.ITafsil.NextTafsilSayerAsync(ParentGuid);


        /// <summary>
        /// ذخیره سازی محدوده ای از حسابها
        /// </summary>
        /// <param name="lstHesabsListTafsil"></param>
        /// <returns></returns>
        public async static Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<TafsilBusiness> lstHesabsListTafsil, short tryCount = 10,string tranName="")

        {
            var ret = new ReturnedSaveFuncInfo();
            //برای چگونگی گرفتن خطا
            int line = 0;
            bool autoTran = string.IsNullOrEmpty(tranName);
            line = 1;
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            try
            {
                await _databaseSemaphore.WaitAsync();
                // Every item gets the transaction name before validation, so a Code read on any
                // item queries inside this transaction. A null list throws here and is logged with
                // line=1.
                foreach (TafsilBusiness item in lstHesabsListTafsil)
                {
                    item.TranName = tranName;
                }
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                line = 2;
                // Validation stops at the first invalid item. Nothing is saved, and an owned
                // transaction is rolled back in finally.
                foreach (TafsilBusiness wrArgument in lstHesabsListTafsil)
                {
                    ret.AddReturnedValue(await wrArgument.CheckValidationAsync());
                    line = 3;

                    if (ret.HasError)
                    {

                        return ret;
                    }
                }

                // The whole list goes to the repository in one call within the single transaction.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITafsil.SaveRangeAsync(lstHesabsListTafsil,tryCount,tranName));
            }

            catch (Exception ex)
            {
                // The log text records the progress marker and whether the repository reference is
                // null at that moment.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "line=" + line+"//ClsCache.StaticCache.CacheRepository.ITafsil is null:"+(ClsCache.StaticCache?.CacheRepository?.ITafsil==null));
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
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
                // Clears the transaction name on every item, skipping null entries, so later Code
                // reads run outside the finished transaction.
                if (lstHesabsListTafsil != null && lstHesabsListTafsil.Any())
                {
                    foreach (TafsilBusiness tka in lstHesabsListTafsil)
                    {
                        if (tka != null)
                        {
                            tka.TranName = "";
                        }
                    }
                }
                // Released last, after the commit or rollback and the TranName reset.
                _databaseSemaphore.Release();
            }
            return ret;


        }

        /// <summary>
        /// Sends a one-element list holding this account's Guid together with the debit amount. The
        /// local Account field is not changed, so this instance shows the old balance until it is
        /// reloaded.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> UpdateAccount(decimal debit, short tryCount = 10,string tranName="")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = global::System.Guid.NewGuid().ToString();
            }
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITafsil.UpdateAccountAsync(new List<Guid> {this.Guid}, debit,tryCount:tryCount,tranName:tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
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
            return ret;



        }

        /// <summary>
        /// Forwards the GUID sequence as it is to the repository inside the usual owned-or-caller
        /// transaction.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<System.Guid> select, short tryCount = 10,string tranName="")

        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITafsil.KeepRangeAsync(select, tryCount,tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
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
            return ret;
        }

        /// <summary>
        /// The code string is passed on as it is. No trimming is done here despite the parameter
        /// name.
        /// </summary>
        public static Task<TafsilBusiness> GetByTypeAndCodeAsync(HesabType hesabType, string trim) =>
            ClsCache.StaticCache.CacheRepository.ITafsil.GetByTypeAndCodeAsync(hesabType, trim);
        public static TafsilBusiness GetByTypeAndCode(HesabType hesabType, string trim) =>
            AsyncContext.Run(() => GetByTypeAndCodeAsync(hesabType, trim));

        /// <summary>
        /// بازگرداندن همه تفصیلی ها به جز آنهایی که در گروه کالا هستند
        /// </summary>
        /// <param name="hesabType"></param>
        /// <returns></returns>
        public static Task<List<TafsilBusiness>> GetAllAsync(HesabType? hesabType = null, List<Guid> TafsilLevelGuids = null) =>
            ClsCache.StaticCache.CacheRepository.ITafsil.GetAllAsync(hesabType, TafsilLevelGuids);

        /// <summary>
        /// بازگرداندن همه تفصیلی ها به جز آنهایی که در گروه کالا هستند
        /// </summary>
        /// <param name="hesabType"></param>
        /// <returns></returns>
        public static List<TafsilBusiness> GetAll(HesabType? hesabType = null, List<Guid> TafsilLevelGuids = null) =>
            AsyncContext.Run(() => GetAllAsync(hesabType, TafsilLevelGuids));

        /// <summary>
        /// Blocks until the search finishes. Like the async version, it returns null on
        /// cancellation and an empty list on other errors.
        /// </summary>
        public static List<TafsilBusiness> GetAll(string search, CancellationTokenSource token, HesabType? type = null, List<Guid> TafsilLevelGuids = null, bool getStatusFalse = false) =>
            AsyncContext.Run(() => GetAllAsync(search, token, type, TafsilLevelGuids, getStatusFalse));

        public static Task<List<TafsilBusiness>> GetAllByTafsilLevelAsync(Guid tfGuid) =>
            ClsCache.StaticCache.CacheRepository.ITafsil.GetAllByTafsilLevelAsync(tfGuid);

        public static Task<decimal> GetSandoghsBalanceAsync() =>
            ClsCache.StaticCache.CacheRepository.ITafsil.GetSandoghsBalanceAsync();

        public static Task<decimal> GetBanksBalanceAsync() =>
            ClsCache.StaticCache.CacheRepository.ITafsil.GetBanksBalanceAsync();

        /// <summary>
        /// بررسی در صورت در محدوده بودن کد تفصیلی با کد تفصیلی  گروه مورد نظر در درست در غیر این صورت به نادرست
        /// </summary>
        /// <param name="txtCodeText"></param>
        /// <param name="tfGuid"></param>
        /// <returns></returns>
        public static async Task<bool> IsCodeTafsilInRangeAsync(string txtCodeText, Guid tfGuid)
        {
            try
            {
                // A group that cannot be found counts as out of range.
                var tafsilLevel = await ClsCache.StaticCache.CacheRepository.ITafsilLevel.GetAsync(tfGuid);
                if (tafsilLevel == null)
                {
                    return false;
                }
                // The code arrives as text and is parsed to decimal before the comparison.
                var codeText = PacketParser.Utilities.ParseToDecimal(txtCodeText);
                // Both bounds are inclusive: with CodeMin 1000 and CodeMax 1999, both 1000 and
                // 1999 pass.
                if (tafsilLevel.CodeMin <= codeText && tafsilLevel.CodeMax >= codeText)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Errors also return false, so during validation a failed group lookup shows up as
                // the out-of-range error.
                return false;
            }

        }

        /// <summary>
        /// بررسی در صورت در محدوده بودن کد تفصیلی با کد تفصیلی  گروه مورد نظر در درست در غیر این صورت به نادرست
        /// </summary>
        /// <param name="txtCodeText"></param>
        /// <param name="tfGuid"></param>
        /// <returns></returns>
        public static bool IsCodeTafsilInRange(string txtCodeText, Guid tfGuid) =>
            AsyncContext.Run(() => IsCodeTafsilInRangeAsync(txtCodeText, tfGuid));

        /// <summary>
        /// The transaction name is passed through so the next-code query sees rows written earlier
        /// in the same open transaction.
        /// </summary>
        public static Task<long> NextCodeInGroupAsync(Guid tfLevelGuid,string tranName) =>
            ClsCache.StaticCache.CacheRepository.ITafsil.NextCodeInGroupAsync(tfLevelGuid,tranName);

        /// <summary>
        /// Blocking wrapper used by the Code getter. An empty tranName means no transaction.
        /// </summary>
        public static long NextCodeInGroup(Guid tfLevelGuid,string tranName="") => AsyncContext.Run(() => NextCodeInGroupAsync(tfLevelGuid,tranName));
        /// <summary>
        /// Does not delete the row. It sets Status to false through the repository's status change,
        /// using this account's Guid. The Account balance is not checked here; CheckDelete is a
        /// separate call.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10,string tranName="")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = global::System.Guid.NewGuid().ToString();
            }
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                // tryCount is passed positionally as the third argument and tranName by name.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITafsil.ChecngeStatusAsync(Guid, false, tryCount,tranName: tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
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
            return ret;
        }

        /// <summary>
        /// An empty string means the account may be deleted. Otherwise the message includes the
        /// account's Name.
        /// </summary>
        public string CheckDelete()
        {
            string result = "";
            // Zero is the only deletable balance; a negative balance blocks deletion just like a
            // positive one.
            if (Account == Decimal.Zero)
            {
                result = "";
            }
            else
            {
                result = "حساب " + Name + " به دلیل داشتن موجودی قابل حذف نیست";
            }
            return result;
        }

        public static async Task<List<SanadDetReportBusiness>> GetAllGardeshSanadAsync(DateTime? Date1, DateTime? Date2, string Code1, string Code2, string CodeMoein, string Code)
        {
            try
            {

                // Missing dates are replaced by a fixed early start and a far-future end, so a
                // null bound leaves that side of the range effectively open.
                Date1 = Date1 ?? new DateTime(1990, 1, 1);
                Date2 = Date2 ?? new DateTime(2999, 1, 1);

                // Missing code filters become "0" before being passed to the repository.
                Code1 = Code1 ?? "0";
                Code2 = Code2 ?? "0";
                Code = Code ?? "0";
                CodeMoein = CodeMoein ?? "0";

                return await ClsCache.StaticCache.CacheRepository.ITafsil.GetAllGardeshSanadAsync(Date1.Value, Date2.Value, Code1, Code2, CodeMoein, Code);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Errors are logged and an empty list is returned, so a caller cannot tell a
                // failure from a report with no rows.
                return new List<SanadDetReportBusiness>();
            }
        }

        /// <summary>
        /// Blocking wrapper over GetAsync(Guid). It returns null when no account has that GUID only
        /// if the repository does so.
        /// </summary>
        public static TafsilBusiness Get(Guid guid) =>
            AsyncContext.Run(() => GetAsync(guid));

        /// <summary>
        /// دریافت تفصیلی بر اساس کد تفصیلی
        /// </summary>
        /// <param name="tafsilCode"></param>
        /// <returns></returns>
        public static TafsilBusiness Get(long tafsilCode) =>
            AsyncContext.Run(() => GetAsync(tafsilCode));
    }
}
