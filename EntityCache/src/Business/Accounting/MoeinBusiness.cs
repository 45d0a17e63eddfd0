/*
 * Reads, saves and searches "Moein" accounting entries, each tied to a parent Kol through KolGuid,
 * by passing nearly every call to StaticCache.CacheRepository.IMoein. Each synchronous method runs
 * its async counterpart through AsyncContext.Run. Every write method shares one transaction rule:
 * with an empty tranName it creates a GUID-named transaction, begins it, calls the repository, and
 * in finally rolls back if the ReturnedSaveFuncInfo reports an error or commits otherwise; with a
 * non-empty tranName the caller owns the transaction and must begin, commit or roll it back.
 * Exceptions are logged through WebErrorLog and added to the returned result instead of being
 * rethrown. The search overload of GetAllAsync loads entries from the repository and filters them
 * in memory.
 */
using static EntityCache.ClsCache;
namespace EntityCache.Business.Accounting;

using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PacketParser;
using PacketParser.BusinessLayer;
using System.Linq;
using EntityCache.Core;
using Nito.AsyncEx;
using Newtonsoft.Json;

/// <summary>
/// One Moein entry, saved through the repository and identified there by Guid; KolGuid links it to
/// its parent Kol and is the field the search overload of GetAllAsync filters on.
/// </summary>
public class MoeinBusiness : Serializable<MoeinBusiness>, IMoein, IHasGuid
{
    /// <summary>
    /// پلاک
    /// </summary>
    public Guid Guid
    {
        get;
        set;
    }
    /// <summary>
    /// نام حساب
    /// </summary>
    public string Name
    {
        get;
        set;
    }
    /// <summary>
    /// تعلق به کل حسابداری
    /// </summary>
    public Guid KolGuid
    {
        get;
        set;
    }
    /// <summary>
    /// کد حسابداری
    /// </summary>
    public long Code
    {
        get;
        set;
    }
    /// <summary>
    /// فعال/غیرفعال
    /// </summary>
    public bool St
    {
        get;
        set;
    }
    public string Description
    {
        get;
        set;
    }
    /// <summary>
    /// نوع ماهیت
    /// </summary>
    public ENMahiat Mahiat { get; set; }
    /// <summary>
    /// Starts false on every new instance unless a caller sets it.
    /// </summary>
    public bool System { get; set; } = false;
    /// <summary>
    /// در زبانه 8 شکل در سمت راست حساب تفصیلی استفاده می شود
    /// </summary>
    public bool Peygiri { get; set; }
    /// <summary>
    /// Set to the creation time here; only the SaveAsync overload that takes a tafsil-level list
    /// stamps it again before writing.
    /// </summary>
    public DateTime Modified { get; set; } = DateTime.Now;
    public bool Tedadi { get; set; }
    public decimal Account { get; set; }
    public int CodeKol { get; set; }
    /// <summary>
    /// Also set to the creation time on construction; no method in this class changes it
    /// afterwards.
    /// </summary>
    public DateTime DateM { get; set; } = DateTime.Now;
    public MoeinBusiness() { }

    /// <summary>
    /// گرفتن حساب معین
    /// </summary>
    /// <param name="moeinCode">کد حساب به صورت کامل 3 تایی</param>
    /// <returns></returns>
    public static MoeinBusiness Get(string moeinCode)
    {
        // AsyncContext.Run blocks the calling thread until the task finishes and runs its
        // continuations on a private single-threaded context, so this wrapper does not depend on
        // the caller's synchronization context.
        return AsyncContext.Run(() =>
        {
            return GetAsync(moeinCode);
        });
    }
    public static Task<MoeinBusiness> GetAsync(Guid moeinGuid)
    {
        // Lookup by primary key; the repository decides what comes back when the Guid is unknown.
        return StaticCache.CacheRepository.IMoein.GetAsync(moeinGuid);
    }
    /// <summary>
    /// گرفتن حساب معین
    /// </summary>
    /// <param name="moeinGuid">پلاک حساب</param>
    /// <returns></returns>
    public static MoeinBusiness Get(Guid moeinGuid)
    {
        return AsyncContext.Run(() =>
        {
            return GetAsync(moeinGuid);
        });
    }
    public static async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount = 10, string tranName = "")
    {
        // An empty or null tranName means this method owns the transaction; otherwise the status
        // change joins the caller's open transaction and is neither committed nor rolled back
        // here.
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
                await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
            }
            // The repository's result is merged into ret, so an error it reports decides between
            // rollback and commit in finally.
            ret.AddReturnedValue(await StaticCache.CacheRepository.IMoein.ChangeStatusAsync(guid, status, tryCount, tranName));
        }
        catch (Exception ex)
        {
            WebErrorLog.ErrorLogInstance.StartLog(ex);
            // The exception is stored in ret instead of thrown, so callers learn of failure only
            // by inspecting the returned object.
            ret.AddReturnedValue(ex);
        }
        finally
        {
            if (autoTran)
            {
                // If StaticCache or its DatabaseManager is null at this point, an auto-started
                // transaction is left without either a commit or a rollback.
                if (StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                    {
                        // The rollback's own outcome is also added to ret, so the caller sees both
                        // the original failure and how the rollback went.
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
    /// گرفتن حساب معین
    /// </summary>
    /// <param name="moeinCode">کد حساب به صورت کامل 3 تایی</param>
    /// <returns></returns>
    public static Task<MoeinBusiness> GetAsync(string moeinCode)
    {
        return StaticCache.CacheRepository.IMoein.GetAsync(moeinCode);
    }
    /// <summary>
    /// گرفتن حساب معین
    /// </summary>
    /// <param name="CodeMoein">درست:2 تایی_غیر مجاز/ نادرست:هزار تایی-ده هزار تایی/نادرست:100</param>
    /// <param name="CodeKol">کد حساب های کل</param>
    /// <returns></returns>
    public static Task<MoeinBusiness> GetAsync(string CodeMoein, string CodeKol)
    {
        return StaticCache.CacheRepository.IMoein.GetAsync(CodeMoein, CodeKol);
    }

    /// <summary>
    /// گرفتن حساب معین
    /// </summary>
    /// <param name="CodeMoein">درست:2 تایی_غیر مجاز/ نادرست:هزار تایی-ده هزار تایی/نادرست:100</param>
    /// <param name="CodeKol">کد حساب های کل</param>
    /// <returns></returns>
    public static MoeinBusiness Get(string CodeMoein, string CodeKol)
    {
        return AsyncContext.Run(() =>
        {
            return GetAsync(CodeMoein, CodeKol);
        });
    }
    /// <summary>
    /// ذخیره یک حساب معین در حافظه موقت
    /// </summary>
    /// <returns></returns>
    public async Task<ReturnedSaveFuncInfo> SaveAsync(List<Guid> ListTafsillevel = null, short tryCount = 10, string tranName = "")
    {
        // Unlike the overload without a list, this one writes the tafsil-level relations and the
        // entry itself inside the same transaction.
        ReturnedSaveFuncInfo result = new ReturnedSaveFuncInfo();
        bool autoCommitTran = string.IsNullOrEmpty(tranName);
        if (autoCommitTran)
        {
            tranName = Guid.NewGuid().ToString();
        }
        try
        {
            if (autoCommitTran)
            {
                await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
            }
            // Relations are keyed by this entry's Guid, so Guid must already hold the final key
            // before this call.
            result.AddReturnedValue(await MoeinTafsilLevelRelationsBusiness.SaveRelationsAsync(Guid, ListTafsillevel, tryCount, tranName));
            if (result.HasError)
            {
                // Returning early still runs finally, and because result already has an error an
                // auto-started transaction is rolled back; the entry itself is never written.
                return result;
            }
            // Stamped only after the relations succeed, so a failed relation save leaves Modified
            // unchanged.
            Modified = DateTime.Now;
            result.AddReturnedValue(await StaticCache.CacheRepository.IMoein.SaveAsync(this, tryCount, tranName));
        }
        catch (Exception ex)
        {
            WebErrorLog.ErrorLogInstance.StartLog(ex);
            result.AddReturnedValue(ex);
        }
        finally
        {
            if (autoCommitTran)
            {
                if (result.HasError)
                {
                    result.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                }
                else
                {
                    result.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
        }
        return result;
    }
    /// <summary>
    /// ذخیره یک حساب معین در حافظه موقت
    /// </summary>
    /// <returns></returns>
    public ReturnedSaveFuncInfo Save(List<Guid> ListTafsillevel = null, short tryCount = 10, string tranName = "")
    {
        // Synchronous form of the list overload; the same defaults pass through, including a null
        // ListTafsillevel.
        return AsyncContext.Run(() =>
        {
            return SaveAsync(ListTafsillevel, tryCount, tranName);
        });
    }
    /// <summary>
    /// ذخیره یک حساب معین در حافظه موقت
    /// </summary>
    /// <returns></returns>
    public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
    {
        // Writes only the entry itself; relations and Modified are left as they are.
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
                await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
            }
            ret.AddReturnedValue(await StaticCache.CacheRepository.IMoein.SaveAsync(this, tryCount, tranName));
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
    /// یک حسابمعین را با کل حسابداری خودش دریافت نمایید
    /// </summary>
    /// <returns></returns>
    public static Task<List<MoeinBusiness>> GetAllAsync(Guid kolGuid)
    {
        return StaticCache.CacheRepository.IMoein.GetAllAsync(kolGuid);
    }
    /// <summary>
    /// گرفتن لیست حساب های معین
    /// </summary>
    /// <returns></returns>
    public static Task<List<MoeinBusiness>> GetAllAsync()
    {
        return StaticCache.CacheRepository.IMoein.GetAllAsync();
    }
    /// <summary>
    /// Same ownership rule as the other writes, but the transaction name is generated inside the
    /// outer try.
    /// </summary>
    public static async Task<ReturnedSaveFuncInfo> SaveMoeinRelationTafsilLevelAsync(Guid moeinGuid, List<TafsilLevelBusiness> lst, short tryCount = 10, string tranName = "")
    {
        bool autoTran = string.IsNullOrEmpty(tranName);
        ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
        try
        {
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            try
            {
                if (autoTran)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                // Passes the whole TafsilLevelBusiness list for moeinGuid to the repository in one
                // call under tranName.
                ret.AddReturnedValue(await StaticCache.CacheRepository.IMoein.SaveMoeinRelationTafsilLevelAsync(moeinGuid, lst, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Failures from Begin or from the repository are caught here and stored in ret, so
                // the outer catch below only sees exceptions raised outside this inner block.
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        catch (Exception ex)
        {
            WebErrorLog.ErrorLogInstance.StartLog(ex);
            // This path returns a new, empty result, so nothing caught here reaches the caller.
            return new ReturnedSaveFuncInfo();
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
    }
    public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<MoeinBusiness> lstHesabsListMoein, short tryCount = 10, string tranName = "")
    {
        // Progress marker for the error log: 1 means the failure came from BeginTransactionAsync,
        // 2 means it came from the repository's SaveRangeAsync.
        int line = 0;
        bool autoTran = string.IsNullOrEmpty(tranName);
        if (autoTran)
        {
            tranName = Guid.NewGuid().ToString();
        }
        ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
        try
        {
            line = 1;
            if (autoTran)
            {
                await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
            }
            line = 2;
            // The whole list is handed to the repository in one call, so an auto-started
            // transaction commits or rolls back all entries together.
            ret.AddReturnedValue(await StaticCache.CacheRepository.IMoein.SaveRangeAsync(lstHesabsListMoein, tryCount, tranName));
        }
        catch (Exception ex)
        {
            // The log text also records whether DatabaseManager was null, which separates a
            // missing cache from a failing call; for example "line=1//...is null:True" points to
            // the transaction start with no manager.
            WebErrorLog.ErrorLogInstance.StartLog(ex, string.Format("line={0}//ClsCache.StaticCache.DatabaseManager is null:{1}", line, StaticCache?.DatabaseManager == null));
            ret.AddReturnedValue(ex);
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
    /// Updates the stored Account value of this entry only; Sum is passed to the repository as
    /// given.
    /// </summary>
    public async Task<ReturnedSaveFuncInfo> UpdateAccountAsync(decimal Sum, short tryCount = 10, string tranName = "")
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
                await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
            }
            // The repository takes a list of keys, so this entry's Guid is wrapped in a
            // one-element list.
            ret.AddReturnedValue(await StaticCache.CacheRepository.IMoein.UpdateAccountAsync(new List<Guid>() { Guid }, Sum, tryCount, tranName));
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
    /// اگر کلید اصلی یکی از حساب های موجود در دیتابیس نبود حذف شود
    /// </summary>
    /// <param name="select"></param>
    /// <returns></returns>
    public static async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> select, short tryCount = 10, string tranName = "")
    {
        // Same transaction rule as the other writes; the repository performs the removal against
        // the given keys.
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
                await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
            }
            // select is passed through as it stands, so a deferred LINQ query is enumerated inside
            // the repository while the transaction is open.
            ret.AddReturnedValue(await StaticCache.CacheRepository.IMoein.KeepRangeAsync(select, tryCount, tranName));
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
    /// online
    /// </summary>
    /// <param name="KolGuid"></param>
    /// <returns></returns>
    public static Task<string> NextCodeInGroupAsync(Guid KolGuid)
    {
        // Asks the repository for the next code under the given Kol and returns it as a string,
        // not a number.
        return StaticCache.CacheRepository.IMoein.NextCodeInGroupAsync(KolGuid);
    }
    /// <summary>
    /// online
    /// </summary>
    /// <param name="KolGuid"></param>
    /// <returns></returns>
    public static string NextCodeInGroup(Guid KolGuid)
    {
        return AsyncContext.Run(() =>
        {
            return NextCodeInGroupAsync(KolGuid);
        });
    }
    /// <summary>
    /// گرفتن لیست حساب های معین
    /// </summary>
    /// <returns></returns>
    public static async Task<List<MoeinBusiness>> GetAllAsync(string search, Guid groupGuid, CancellationTokenSource token, bool getStatusFalse = false)
    {
        using PerfMonitor monitor = new(nameof(GetAllAsync));
        // The PerfMonitor declared just above is disposed when the method exits, including the
        // early returns from both catch blocks.
        try
        {
            // Turns a null search into an empty string so the split below always has a string to
            // work on.
            if (string.IsNullOrEmpty(search))
            {
                search = "";
            }
            // A token that is already cancelled stops the search before anything is loaded and
            // leads to the null return below.
            token.Token.ThrowIfCancellationRequested();
            List<MoeinBusiness> list = null;
            // A non-empty groupGuid uses the repository's per-Kol query; Guid.Empty loads every
            // entry.
            if (groupGuid != Guid.Empty)
            {
                list = await GetAllAsync(groupGuid);
            }
            else
            {
                list = await GetAllAsync();
            }

            if (groupGuid != Guid.Empty)
            {
                // Keeps only entries whose KolGuid equals groupGuid, whatever the per-Kol query
                // returned.
                list = list.Where(p => p.KolGuid == groupGuid).ToList();
            }
            // By default inactive entries (St false) are removed; getStatusFalse true keeps active
            // and inactive alike.
            if (!getStatusFalse)
                list = list.Where(p => p.St).ToList();

            // The second argument lists the separator characters: whitespace, slashes, brackets,
            // common punctuation, and the Arabic-script question mark and comma.
            List<string> listString = search.SplitString(" /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
            _ = UserAccBusiness.CurrentUser.Settings.CustomerS;
            if (listString?.Count > 0)
            {
                // Each token narrows the list left by the previous one, so an entry must match
                // every token to survive.
                foreach (string item in listString)
                {
                    token.Token.ThrowIfCancellationRequested();
                    // Empty and whitespace-only tokens are skipped, so they never narrow the list.
                    if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                    {
                        token.Token.ThrowIfCancellationRequested();
                        // Code is compared through its decimal text and Name with case-sensitive
                        // Contains; a null Name never matches. With tokens "10" and "Cash", code
                        // 1012 named "Cash box" passes both, but the token "cash" would not match
                        // that name.
                        list = list.Where(x => x.Code.ToString().Contains(item) || (x.Name?.Contains(item) ?? false)).ToList();
                        token.Token.ThrowIfCancellationRequested();
                    }
                    token.Token.ThrowIfCancellationRequested();
                }
            }
            token.Token.ThrowIfCancellationRequested();
            // Sorted by Name with the default string comparer, so entries with a null Name come
            // first.
            list = list?.OrderBy(o => o.Name).ToList();
            token.Token.ThrowIfCancellationRequested();
            return list;
        }
        catch (OperationCanceledException)
        {
            // Cancellation returns null, unlike the empty list from other failures, so callers can
            // tell a cancelled search apart from a failed or empty one.
            return null;
        }
        catch (Exception ex)
        {
            WebErrorLog.ErrorLogInstance.StartLog(ex);
            return new List<MoeinBusiness>();
        }
    }
}
