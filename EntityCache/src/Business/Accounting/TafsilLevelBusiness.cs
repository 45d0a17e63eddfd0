/*
 * Holds one tafsil level record (name, numeric code range, status and a set of moein account
 * Guids) and passes reads and writes to the repository at
 * ClsCache.StaticCache.CacheRepository.ITafsilLevel. The base moein Guid falls back to
 * ParentDefaults.MoeinCoding.CLSMoein9 when unset, and each specific moein Guid falls back to that
 * base value. The save, save-range and status-change methods share one pattern. With no
 * transaction name they open their own transaction and commit or roll it back according to the
 * collected result; with a name, the caller owns the transaction. Synchronous variants block on
 * the async ones, and the search overload loads everything, then filters and orders it in memory.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EntityCache.Core;
using PacketParser.DefaultsCoding;
using PacketParser;

namespace EntityCache.Business.Accounting
{
    public class TafsilLevelBusiness : Serializable<TafsilLevelBusiness>, ITafsilLevel, IHasGuid
    {
        /// <summary>
        /// Returns a different Guid on every read, unlike Guid, which is fixed once at
        /// construction.
        /// </summary>
        public Guid RandomGuid => Guid.NewGuid();
        public string Name { get; set; }
        public string Tbl { get; set; }
        public string Description { get; set; }
        public long CodeMin { get; set; }
        public long CodeMax { get; set; }
        public bool Status { get; set; }
        /// <summary>
        /// Lazy default: a read while the field is Guid.Empty stores CLSMoein9 and returns it, so
        /// later reads keep that value. Setting Guid.Empty makes the next read apply the default
        /// again.
        /// </summary>
        public Guid MoeinGuid
        {
            get
            {
                if (moeinGuid == Guid.Empty)
                    moeinGuid = ParentDefaults.MoeinCoding.CLSMoein9;
                return moeinGuid;
            }
            set => moeinGuid = value;
        }
        /// <summary>
        /// Falls back to MoeinGuid, which may itself resolve to the default. The fallback is
        /// written into the field on first read, so it does not follow later changes: set MoeinGuid
        /// to A and read this (A is stored), then set MoeinGuid to B, and this still returns A.
        /// </summary>
        public Guid MoeinSellGuid
        {
            get
            {
                if (moeinSellGuid == Guid.Empty)
                    moeinSellGuid = MoeinGuid;
                return moeinSellGuid;
            }
            set =>
                moeinSellGuid = value;
        }
        /// <summary>
        /// Same first-read fallback to MoeinGuid as the sell Guid; the getters below follow the
        /// same rule.
        /// </summary>
        public Guid MoeinBuyGuid
        {
            get
            {
                if (moeinBuyGuid == Guid.Empty)
                    moeinBuyGuid = MoeinGuid;
                return moeinBuyGuid;
            }
            set => moeinBuyGuid = value;
        }
        public Guid MoeinBackSellGuid
        {
            get
            {
                if (moeinBackSellGuid == Guid.Empty)
                    moeinBackSellGuid = MoeinGuid;
                return moeinBackSellGuid;
            }
            set => moeinBackSellGuid = value;
        }
        public Guid MoeinBackBuyGuid
        {
            get
            {
                if (moeinBackBuyGuid == Guid.Empty)
                    moeinBackBuyGuid = MoeinGuid;
                return moeinBackBuyGuid;
            }
            set => moeinBackBuyGuid = value;
        }
        public Guid MoeinReceptionGuid
        {
            get
            {
                if (moeinReceptionGuid == Guid.Empty)
                    moeinReceptionGuid = MoeinGuid;
                return moeinReceptionGuid;
            }
            set => moeinReceptionGuid = value;
        }
        public Guid MoeinPardakhtGuid
        {
            get
            {
                if (moeinPardakhtGuid == Guid.Empty)
                    moeinPardakhtGuid = MoeinGuid;
                return moeinPardakhtGuid;
            }
            set => moeinPardakhtGuid = value;
        }
        public Guid MoeinAmaniMaNazdDigaranGuid
        {
            get
            {
                if (moeinAmaniMaNazdDigaranGuid == Guid.Empty)
                    moeinAmaniMaNazdDigaranGuid = MoeinGuid;
                return moeinAmaniMaNazdDigaranGuid;
            }
            set => moeinAmaniMaNazdDigaranGuid = value;
        }
        public Guid MoeinAmaniDigaranNazdMaGuid
        {
            get
            {
                if (moeinAmaniDigaranNazdMaGuid == Guid.Empty)
                    moeinAmaniDigaranNazdMaGuid = MoeinGuid;
                return moeinAmaniDigaranNazdMaGuid;
            }
            set => moeinAmaniDigaranNazdMaGuid = value;
        }
        /// <summary>
        /// Newtonsoft.Json skips these two flags, so they hold in-memory state only and are not
        /// persisted with the record.
        /// </summary>
        [JsonIgnore]
        public bool Checked { get; set; }
        [JsonIgnore]
        public bool IsChecked { get; set; }
        /// <summary>
        /// Each new instance gets its own Guid and a Modified stamp of its creation time in local
        /// time.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; } = DateTime.Now;
        /// <summary>
        /// Backing fields where Guid.Empty means unset. Newtonsoft.Json serializes through the
        /// public getters, so serializing an instance writes the resolved fallbacks into these
        /// fields.
        /// </summary>
        private Guid moeinPardakhtGuid;
        private Guid moeinGuid;
        private Guid moeinSellGuid;
        private Guid moeinBuyGuid;
        private Guid moeinBackSellGuid;
        private Guid moeinBackBuyGuid;
        private Guid moeinReceptionGuid;
        private Guid moeinAmaniMaNazdDigaranGuid;
        private Guid moeinAmaniDigaranNazdMaGuid;
        /// <summary>
        /// The explicit cast to INoGuidRepository is needed to reach its parameterless GetAllAsync;
        /// it throws if the repository object does not implement that interface.
        /// </summary>
        public static Task<List<TafsilLevelBusiness>> GetAllAsync()
        {
            return ((INoGuidRepository<TafsilLevelBusiness>)ClsCache.StaticCache.CacheRepository.ITafsilLevel).GetAllAsync();
        }

        public static List<TafsilLevelBusiness> GetAll()
        {
            // AsyncContext.Run blocks the calling thread until the task completes, running its
            // continuations on a private single-threaded context.
            return Nito.AsyncEx.AsyncContext.Run(GetAllAsync);
        }

        public static Task<TafsilLevelBusiness> GetAsync(Guid guid)
        {
            // Because of the null-conditional call, a missing repository makes the returned Task
            // itself null rather than a task that yields null.
            return ClsCache.StaticCache.CacheRepository.ITafsilLevel?.GetAsync(guid);
        }

        public static TafsilLevelBusiness Get(Guid guid)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAsync(guid));
        }
        /// <summary>
        /// When tranName is supplied, the caller's transaction is used and left open; only an empty
        /// name makes this method begin and end its own transaction.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10,
            string tranName = "")
        {
            // An empty name marks this call as the owner; a fresh Guid string becomes the
            // transaction name used for begin, save and commit or rollback.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // The repository's result is merged into ret, and ret.HasError later decides
                // between commit and rollback.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITafsilLevel.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception exception)
            {
                // Exceptions are logged and added to ret instead of rethrown, so callers must
                // check HasError; a recorded error also forces the rollback below.
                WebErrorLog.ErrorLogInstance.StartLog(exception);
                ret.AddReturnedValue(exception);
            }
            finally
            {
                if (autoTran)
                {
                    // If the cache or its DatabaseManager is null, nothing is committed or rolled
                    // back. In that case BeginTransactionAsync would already have thrown and been
                    // recorded.
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        // The commit or rollback outcome is added to ret too, so a failed commit
                        // still shows up as an error to the caller.
                        if (ret.HasError)
                            ret.AddReturnedValue(
                                await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(
                                await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }

            return ret;
        }
        /// <summary>
        /// Same transaction pattern as SaveAsync, applied to the whole list: with an owned
        /// transaction, one failing item rolls back every item in the range.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<TafsilLevelBusiness> lstHesabsList, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITafsilLevel.SaveRangeAsync(
                    lstHesabsList,
                    tryCount, tranName));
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
                            ret.AddReturnedValue(
                                await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(
                                await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Same transaction pattern, changing only the Status flag of the record with the given
        /// guid.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITafsilLevel.ChangeStatusAsync(guid, status, tryCount,
                     tranName));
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
                            ret.AddReturnedValue(
                                await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(
                                await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }

            return ret;
        }

        public static async Task<List<TafsilLevelBusiness>> GetAllAsync(string search,
            System.Threading.CancellationTokenSource token, bool getStatusFalse = false)
        {
            // The PerfMonitor is disposed when the method returns on any path, including the catch
            // branches.
            using var monitor = new PerfMonitor();
            try
            {
                // Null becomes empty so SplitString always receives a string.
                if (string.IsNullOrEmpty(search))
                    search = "";
                token.Token.ThrowIfCancellationRequested();
                List<TafsilLevelBusiness> ret = null;
                ret = await GetAllAsync();
                // By default only records with Status true are kept; getStatusFalse includes
                // inactive ones.
                if (!getStatusFalse)
                    ret = ret?.Where(x => x.Status).ToList();
                // Splits the search text into tokens on whitespace, slashes and many punctuation
                // marks, including the Arabic-script question mark and comma.
                var searchItems = search.SplitString(" /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                var customerS = UserAccBusiness.CurrentUser.Settings.CustomerS;
                if (searchItems?.Count > 0)
                    foreach (var item in searchItems)
                    {
                        token.Token.ThrowIfCancellationRequested();
                        if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                        {
                            token.Token.ThrowIfCancellationRequested();
                            // Each token narrows the previous result, so tokens combine with AND
                            // while the fields combine with OR. For example, "12 store" keeps
                            // records where CodeMin, CodeMax or Name contains "12" and one of them
                            // also contains "store". Contains compares case-sensitively.
                            ret =
                                ret?.Where(x =>
                                    x.CodeMin.ToString().Contains(item)
                                || x.CodeMax.ToString().Contains(item)
                                   || x.Name.Contains(item)).ToList();
                            token.Token.ThrowIfCancellationRequested();
                        }

                        token.Token.ThrowIfCancellationRequested();
                    }
                token.Token.ThrowIfCancellationRequested();
                if (ret != null)
                {
                    // Sorted by Name with the default string comparer after all filtering.
                    ret = ret.OrderBy(
                        o => o.Name)?.ToList();
                }
                token.Token.ThrowIfCancellationRequested();
                return ret;
            }
            catch (OperationCanceledException)
            {
                return null;
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
                return new List<TafsilLevelBusiness>();
            }
        }

        /// <summary>
        /// Synchronous wrapper that blocks on the filtered search through AsyncContext.Run, with
        /// the same null-on-cancel result.
        /// </summary>
        public static List<TafsilLevelBusiness> GetAll(string search, System.Threading.CancellationTokenSource token, bool getStatusFalse = false)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllAsync(search, token, getStatusFalse));
        }
    }
}
