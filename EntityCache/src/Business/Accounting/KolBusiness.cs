/*
 * Represents a record with a name, group, numeric code, status flag, description and decimal
 * Account value, and sends every read and write to the IKol repository of the shared
 * ClsCache.StaticCache. Each write method follows one pattern. It runs the repository call inside
 * a transaction it opens itself when no transaction name is passed, logs any exception into a
 * ReturnedSaveFuncInfo, then commits or rolls back in finally. Synchronous wrappers block on the
 * async versions. The search overload of GetAllAsync loads the whole list and narrows it in memory
 * by status and search terms before sorting by name.
 */
using EntityCache.Core;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Business.Accounting
{
    public class KolBusiness : Serializable<KolBusiness>, IKol
    {
        private DateTime dateM;
        private string _name = "";
        private string _description = "";

        public Guid Guid { get; set; }

        /// <summary>
        ///     نام
        /// </summary>	
        public string Name
        {
            get => _name;
            // Trims surrounding whitespace before Text.FixString normalizes the text. A null value
            // is stored as null, so Name can be null even though the field starts as an empty
            // string.
            set => _name = value != null ? Text.FixString(value.Trim()) : null;
        }

        /// <summary>
        ///     گروه کل
        /// </summary>	
        public Guid GroupGuid { get; set; }

        /// <summary>
        ///     کد
        /// </summary>	
        public int Code { get; set; }

        /// <summary>
        ///     وضعیت
        /// </summary>	
        public bool St { get; set; }

        /// <summary>
        ///     توضیحات
        /// </summary>	
        public string Description
        {
            get => _description;
            // Uses the same normalization as Name: trim, then Text.FixString, with null kept as
            // null.
            set => _description = value != null ? Text.FixString(value.Trim()) : null;
        }

        /// <summary>
        /// Because this property is named System, the System namespace is hidden inside the class,
        /// which is why DateM and Modified spell out global::System.DateTime.
        /// </summary>
        public bool System { get; set; }

        /// <summary>
        ///     حسابداری
        /// </summary>	
        public decimal Account { get; set; }

        /// <summary>
        ///     تاریخ ایجاد
        /// </summary>	
        public global::System.DateTime DateM
        {
            // A stored value more than 50 years before now, such as an unset default(DateTime),
            // reads back as the current time. For example, a value 60 years old returns now, while
            // one 40 years old is returned unchanged. The check runs on each read, so repeated
            // reads of an unset value give different times.
            get => dateM < global::System.DateTime.Now.AddYears(-50) ? global::System.DateTime.Now : dateM;
            set => dateM = value;
        }

        /// <summary>
        ///     بروزرسانی
        /// </summary>	
        public global::System.DateTime Modified { get; set; } = global::System.DateTime.Now;


        /// <summary>
        /// سازنده
        /// </summary>
        public KolBusiness()
        {

        }

        /// <summary>
        /// This is not async and returns the repository task as is. A null ClsCache.StaticCache
        /// therefore throws here directly, and repository errors reach the caller through the task
        /// instead of being captured as in the write methods.
        /// </summary>
        public static Task<KolBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IKol.GetAsync(guid);
        }

        public static KolBusiness Get(Guid guid)
        {
            // Blocks the calling thread until GetAsync finishes, running its continuations inside
            // a Nito.AsyncEx AsyncContext so the wait does not depend on the caller's
            // synchronization context.
            return Nito.AsyncEx.AsyncContext.Run(() => GetAsync(guid));
        }

        /// <summary>
        /// کد بعدی در گروهی که جنرال ژورنال داده
        /// </summary>
        public static Task<string> NextCodeInGroupAsync(Guid groupGuid)
        {
            // The repository returns the next code as a string, while Code on this class is an
            // int, so callers must convert it.
            return ClsCache.StaticCache.CacheRepository.IKol.NextCodeInGroupAsync(groupGuid);
        }

        public static string NextCodeInGroup(Guid groupGuid)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => NextCodeInGroupAsync(groupGuid));
        }

        public static Task<KolBusiness> GetAsync(string codeKol)
        {
            return ClsCache.StaticCache.CacheRepository.IKol.GetAsync(codeKol);
        }

        public static KolBusiness Get(string codeKol)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAsync(codeKol));
        }

        public static Task<List<KolBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IKol.GetAllAsync();
        }

        public static List<KolBusiness> GetAll()
        {
            // Passes the parameterless GetAllAsync as a method group. The search overload cannot
            // be chosen because it needs arguments.
            return Nito.AsyncEx.AsyncContext.Run(GetAllAsync);
        }

        public static async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount = 10,
            string tranName = "")
        {
            // With no tranName, the method owns a new transaction named by a fresh GUID and begins
            // it inside try, so a failing begin is also logged and captured. In finally it rolls
            // back when ret.HasError is set and commits otherwise. With a tranName, it only
            // enlists the repository call and leaves begin, commit and rollback to the caller.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IKol.ChangeStatusAsync(guid, status, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    // Skips commit and rollback when the cache or its DatabaseManager is null.
                    // When they run, their outcome is merged into ret as well.
                    if (ClsCache.StaticCache != null && ClsCache.StaticCache.DatabaseManager != null)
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
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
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
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IKol.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache != null && ClsCache.StaticCache.DatabaseManager != null)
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

        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount = 10, string tranName = "")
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
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // Removal does not delete anything here: it calls the repository's
                // ChangeStatusAsync with status false under the same transaction handling as the
                // other writes.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IKol.ChangeStatusAsync(guid, false, tryCount,
                    tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache != null && ClsCache.StaticCache.DatabaseManager != null)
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

        public static async Task<int> CountChilderenNotZero(Guid guid)
        {
            // Returns the repository's count for this guid unchanged. Exceptions are not caught
            // here, unlike in the write methods.
            return await ClsCache.StaticCache.CacheRepository.IKol.CountChilderenNotZeroAsync(guid);
        }

        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<KolBusiness> lstHesabsListKol,
            short tryCount = 10, string tranName = "")
        {
            // line records the last step reached: 0 before the transaction name is set, 1 before
            // the try and 2 before the repository call. It is written to the error log with the
            // exception to show how far the method got.
            int line = 0;
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            line = 1;
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                line = 2;
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IKol.SaveRangeAsync(lstHesabsListKol, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, string.Format("line={0}", line));
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache != null && ClsCache.StaticCache.DatabaseManager != null)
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

        public static async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> select, short tryCount = 10, string tranName = "")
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
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IKol.KeepRangeAsync(select, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache != null && ClsCache.StaticCache.DatabaseManager != null)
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
        /// Loads every record, drops those with St false unless getStatusFalse is true, then
        /// applies each search term in turn, so a record must match all terms. For example, "ab 12"
        /// keeps only records whose code text or name contains "ab" and also contains "12". Returns
        /// null on cancellation and an empty list after logging any other exception.
        /// </summary>
        public static async Task<List<KolBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            var monitor = new PerfMonitor("GetAllAsync");
            try
            {
                // Replaces a null search with an empty string before it is split.
                if (string.IsNullOrEmpty(search))
                {
                    search = "";
                }

                // Cancellation is checked between every step. The OperationCanceledException it
                // throws is caught below and turned into a null result, which callers must tell
                // apart from an empty list.
                token.Token.ThrowIfCancellationRequested();

                List<KolBusiness> items = null;
                items = await GetAllAsync();
                if (!getStatusFalse)
                    items = items?.Where(p => p.St).ToList();

                // Splits on whitespace, slashes, brackets, common punctuation and the
                // Arabic-script question mark and comma, so none of these characters can be part
                // of a search term.
                var strings = Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                var cutomercustommer = UserAccBusiness.CurrentUser.Settings.CustomerS;

                if (strings?.Count > 0)
                {
                    foreach (var item in strings)
                    {
                        token.Token.ThrowIfCancellationRequested();
                        // Whitespace-only terms are skipped, so they filter nothing.
                        if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                        {
                            token.Token.ThrowIfCancellationRequested();
                            // This uses a case-sensitive ordinal Contains on the decimal code text
                            // and on Name. A record whose Name is null matches on its code only.
                            items = items.Where(x => x.Code.ToString().Contains(item) || (x.Name?.Contains(item) ?? false))?.ToList();
                            token.Token.ThrowIfCancellationRequested();
                        }
                        token.Token.ThrowIfCancellationRequested();
                    }
                }
                token.Token.ThrowIfCancellationRequested();
                if (items != null)
                {
                    // Sorts by Name with the default culture-aware string comparer, where null
                    // names come first. OrderBy is stable, so records with equal names keep the
                    // repository's order.
                    items = items?.OrderBy(o => o.Name)?.ToList();
                }

                token.Token.ThrowIfCancellationRequested();
                return items;
            }
            catch (OperationCanceledException)
            {
                return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new List<KolBusiness>();
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Fills in missing arguments before querying. A null Date1 or Date2 becomes a fixed early
        /// or far-future date, so an open end of the range is widened, and a null code becomes "0".
        /// Any failure is logged and gives an empty list.
        /// </summary>
        public static async Task<List<SanadDetReportBusiness>> GetAllGardeshSanadAsync(DateTime? Date1, DateTime? Date2, string Code1, string Code2, string Code)
        {
            try
            {
                Date1 = Date1 ?? new DateTime(1990, 01, 01);
                Date2 = Date2 ?? new DateTime(2999, 01, 01);

                Code1 = Code1 ?? "0";
                Code2 = Code2 ?? "0";
                Code = Code ?? "0";
                return await ClsCache.StaticCache.CacheRepository.IKol.GetAllGardeshSanadAsync(Date1.Value, Date2.Value, Code1, Code2, Code);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new List<SanadDetReportBusiness>();
            }
        }

    }
}
