/*
 * Holds one accounting document with its detail rows, and computes its totals from those rows. It
 * validates the document and saves or removes it inside a named database transaction through
 * StaticCache.CacheRepository.ISanad. Rows join through AddToListSanad or AddRangeToListSanad, and
 * Debit and Credit re-sum them on every read. SaveAsync validates, calls
 * ChangeIntegrity.UpdateAccountDatabase, then saves through the repository, and commits or rolls
 * back only when it opened the transaction itself. _oldSanad holds the stored copy of the
 * document, which IsEdit and the change lists compare against. The synchronous wrappers block on
 * their async versions through AsyncContext.Run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PacketParser.Entities;
using Newtonsoft.Json;
using System.Threading;
using PacketParser;
using static PacketParser.Entities.WebErrorLog;
using Nito.AsyncEx;
using PacketParser.BusinessLayer;
using EntityCache.Business.Accounting;
using EntityCache.Core;
using EntityCache.Entities;
using static EntityCache.Business.Accounting.CashierBussiness;
using static PacketParser.Utilities;
using EntityCache.Mapping.BusinessMappers.Sanad;
using EntityCache.Interfaces;
using static EntityCache.ClsCache;

namespace EntityCache.Business
{
    public class SanadBusiness : ISanad, IHasGuid, ISanadBusiness, IChangeIntegrity
    {
        /// <summary>
        /// Database copy of this document as it stood before the current change. It is filled
        /// lazily by GetOldSanad, or directly by the Guid/Document overloads of SaveAsync and
        /// RemoveAsync, and it is left out of JSON serialization.
        /// </summary>
        [JsonIgnore]
        private SanadBusiness _oldSanad;
        /// <summary>
        /// Blocks the calling thread through AsyncContext.Run until GetOldSanad finishes, so the
        /// first read costs a database round trip.
        /// </summary>
        public SanadBusiness OldSanad
        {
            get
            {
                return AsyncContext.Run(()=> GetOldSanad());
            }
        }
        /// <summary>
        /// Stays null until a row is added or removed, so ListSanad_Det can also be null.
        /// </summary>
        List<Sanad_DetBusiness> listSanadDet;
        /// <summary>
        /// While this is null, DateM returns the current time on every read, so an unset date moves
        /// forward between reads.
        /// </summary>
        DateTime? dateM;
        /// <summary>
        /// While this is null, each read of SanadNo asks the repository for the next id and does
        /// not store it, so repeated reads can differ.
        /// </summary>
        int? sanadNo;
        /// <summary>
        /// Becomes true once a load has been attempted, so a null result from the database is not
        /// fetched again.
        /// </summary>
        private bool OldSanadGet;
        /// <summary>
        /// The flag is checked once without the semaphore and again after taking it, so concurrent
        /// callers start at most one load. The flag is set before the load, so if GetFromDbAsync
        /// throws, later calls return null without retrying. An _oldSanad assigned by a save or
        /// remove overload does not set the flag, so the first later read reloads by Guid and
        /// replaces it.
        /// </summary>
        private async Task<SanadBusiness> GetOldSanad()
        {
            if (OldSanadGet)
            {
                return _oldSanad;
            }
            try
            {
                await oldSanadGetSemaphore.WaitAsync();
                if (OldSanadGet)
                {
                    return _oldSanad;
                }
                OldSanadGet = true;
                // This loads by Guid alone, while the save and remove overloads load by Guid and
                // Document type.
                _oldSanad = await StaticCache.CacheRepository.ISanad.GetFromDbAsync(this.Guid);
            }
            finally
            {
                oldSanadGetSemaphore.Release();
            }
            return _oldSanad;
        }
        /// <summary>
        /// The default is the construction time of the instance.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
        public IReadOnlyList<Sanad_DetBusiness> ListSanad_Det => listSanadDet;
        /// <summary>
        /// Sum equals Credit as well once CheckValidation's balance rule holds.
        /// </summary>
        public decimal Sum { get { return Debit; } }
        public DateTime DateM { get => dateM.GetValueOrDefault(DateTime.Now); set => dateM = value; }
        /// <summary>
        /// Recomputed from DateM on each read through Calendar.MiladiToShamsi, so an unset DateM
        /// gives a different value each time.
        /// </summary>
        public string DateSh { get { return Calendar.MiladiToShamsi(DateM); } }

        /// <summary>
        /// True only when a stored copy exists, its Debit is positive and its IsTemp is false.
        /// Every read goes through OldSanad, which blocks on the first database load.
        /// </summary>
        public bool IsEdit
        {
            get
            {
                // OldSanad is known to be non-null here, so the last clause reduces to
                // OldSanad.IsTemp being false.
                return (OldSanad != null && OldSanad.Debit > 0 && !OldSanad?.IsTemp == true);
            }
        }
        public string Description { get; set; }
        public int SanadNo
        {
            get
            {
                // An unset number is fetched synchronously from NextIdAsync on each read.
                return sanadNo ?? AsyncContext.Run(() => NextIdAsync());
            }
            set => sanadNo = value;
        }
        public string SanadStName { get; }
        public SanadSt SanadSt { get; set; }
        public Guid UserGuid { get; set; }
        /// <summary>
        /// Looks up the cashier on every read and falls back to an empty string when none matches
        /// UserGuid.
        /// </summary>
        public string UserName { get { return CashierBussiness.Get(UserGuid)?.Name ?? ""; } }
        public Guid Guid { get; set; }
        public bool IsTemp { get; set; }

        /// <summary>
        /// An async handler. AddToListSanad, RemoveFromListSanad and Det_OnSumChanged raise it or
        /// pass it on.
        /// </summary>
        public event Func<object, EventArgs, Task> OnSumChanged;

        /// <summary>
        /// Adds the Debit of every row and counts null rows as zero, so rows of 100, 250 and null
        /// give 350. A null or empty list gives 0. An exception is logged and the sum reached so
        /// far is returned.
        /// </summary>
        public decimal Debit
        {
            get
            {
                using var m = new PerfMonitor();
                decimal ret = 0;
                try
                {
                    if ((ListSanad_Det?.Count) > 0)
                    {
                        foreach (var item in ListSanad_Det)
                        {
                            ret += item?.Debit ?? 0;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex);
                }
                return ret;
            }
        }

        /// <summary>
        /// Same summing rules as Debit, applied to each row's Credit.
        /// </summary>
        public decimal Credit
        {
            get
            {
                using var m = new PerfMonitor();
                decimal ret = 0;
                try
                {
                    if ((ListSanad_Det?.Count) > 0)
                    {
                        foreach (var item in ListSanad_Det)
                        {
                            ret += item?.Credit ?? 0;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex);
                }
                return ret;
            }
        }

        public SanadBusiness()
        {
        }

        /// <summary>
        /// Allows one holder at a time, so GetOldSanad's load runs once under contention.
        /// </summary>
        SemaphoreSlim oldSanadGetSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Creates a blank row and attaches it through the overload below.
        /// </summary>
        public Sanad_DetBusiness AddToListSanad()
        {
            return AddToListSanad(new Sanad_DetBusiness());
        }
        /// <summary>
        /// Attaches a row and returns it. Removing the handler before adding it keeps a row from
        /// being subscribed twice when it is added again, though the row itself is appended again
        /// and then counts twice in Debit and Credit. A null argument throws at the first
        /// assignment, is logged, and null is returned.
        /// </summary>
        public Sanad_DetBusiness AddToListSanad(Sanad_DetBusiness sanad_DetBusiness)
        {
            using var m = new PerfMonitor();
            try
            {
                sanad_DetBusiness.MasterSanadItem = this;
                sanad_DetBusiness.OnSumChanged -= this.OnSumChanged;
                // += this.OnSumChanged copies the document's current invocation list into the row.
                // Handlers attached to the document later are not reached from this row, and
                // nothing is attached if the event has no handlers yet.
                sanad_DetBusiness.OnSumChanged += this.OnSumChanged;
                listSanadDet ??= new List<Sanad_DetBusiness>();
                if (sanad_DetBusiness != null)
                {
                    listSanadDet.Add(sanad_DetBusiness);
                }

                return sanad_DetBusiness;
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Removes the first row with the given Guid and detaches the document's current handlers
        /// from it. The method contains no await, so it runs synchronously.
        /// </summary>
        public async Task RemoveFromListSanad(Guid Guid)
        {
            using var m = new PerfMonitor();
            try
            {
                listSanadDet ??= new List<Sanad_DetBusiness>();
                var Removeitm = listSanadDet.FirstOrDefault(p => p.Guid == Guid);
                if (Removeitm != null)
                {
                    Removeitm.OnSumChanged -= this.OnSumChanged;
                    listSanadDet.Remove(Removeitm);
                }

                // The event is raised even when no row matched. It is started on the thread pool
                // and not awaited, so handlers may run after this method returns.
                if (OnSumChanged != null)
                {
                    _=Task.Run(()=> OnSumChanged.RaiseEvent(this, new EventArgs(), default, 60));
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Unlike AddToListSanad, each row is subscribed to Det_OnSumChanged, which forwards to
        /// whatever handlers the document has when a row raises. A null list throws in the loop, is
        /// logged, and nothing is added.
        /// </summary>
        public void AddRangeToListSanad(List<Sanad_DetBusiness> Sanaddet)
        {
            using var m = new PerfMonitor();
            try
            {
                listSanadDet ??= new List<Sanad_DetBusiness>();
                foreach (var item in Sanaddet)
                {
                    if (item != null)
                    {
                        item.MasterSanadItem = this;
                        item.OnSumChanged -= Det_OnSumChanged;
                        item.OnSumChanged += Det_OnSumChanged;

                    }
                }
                // Null items skip the wiring above but are still appended, and Debit and Credit
                // count them as zero.
                listSanadDet?.AddRange(Sanaddet);
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Re-raises a row's change as coming from this document and returns a completed task
        /// straight away, without waiting for the handlers.
        /// </summary>
        private Task Det_OnSumChanged(object arg1, EventArgs arg2)
        {
            if (OnSumChanged != null)
            {
                OnSumChanged.RaiseEvent(this, new EventArgs(), default, 60);
            }
            return Task.CompletedTask;
        }


        
        /// <summary>
        /// Each static lookup below hands off to the repository, and each synchronous twin blocks
        /// on it through AsyncContext.Run.
        /// </summary>
        public static Task<SanadBusiness> GetAsync(int SanadNo)
        {
            return StaticCache.CacheRepository.ISanad.GetAsync( SanadNo);
        }

        public static SanadBusiness Get(int SanadNo)
        {
            return AsyncContext.Run(() => GetAsync(SanadNo));
        }
        public static Task<SanadBusiness> GetAsync(Guid guid)
        {
            // The cast selects the repository's generic Guid lookup instead of an ISanad-specific
            // overload.
            return ((IRepository<SanadBusiness>)StaticCache.CacheRepository.ISanad).GetAsync(guid);
        }

        public static SanadBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => GetAsync(guid));
        }

        public static Task<SanadBusiness> GetBySanadNoAsync(int sanadno)
        {
          return  StaticCache.CacheRepository.ISanad.GetBySanadNoAsync(sanadno);
        }

        public static SanadBusiness GetBySanadNo(int sanadno)
        {
            return AsyncContext.Run(() => GetBySanadNoAsync(sanadno));
        }

        public static Task<bool> SanadSortAsync()
        {
            return StaticCache.CacheRepository.ISanad.SanadSortAsync();
        }

        public static Task<SanadSt> GetSanadStBySanadNoAsync(int SanadNo)
        {
            return StaticCache.CacheRepository.ISanad.GetSanadStBySanadNoAsync(SanadNo);
        }
        public static SanadSt GetSanadStBySanadNo(int SanadNo)
        {
            return AsyncContext.Run(() => GetSanadStBySanadNoAsync(SanadNo));
        }

        /// <summary>
        /// Generates a transaction name when none is given and passes it on. This method itself
        /// neither begins nor commits a transaction.
        /// </summary>
        public static Task<bool> ChangeSanadStAsync(string SanadNOs, SanadSt St, short tryCount = 10, string tranName = "")
        {
            if (string.IsNullOrEmpty(tranName))
            {
                tranName = Guid.NewGuid().ToString();
            }
            return StaticCache.CacheRepository.ISanad.ChangeSanadStAsync(SanadNOs, St, tryCount, tranName);
        }

       
        /// <summary>
        /// When tranName is empty, this call owns the transaction: it begins it, and commits or
        /// rolls it back in finally. The inner SaveAsync then receives the name and does not manage
        /// its own transaction. When a name is passed in, the caller must commit.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(bool isAutomaticSanad, Guid SanadGuid, Document SanadType, short tryCount = 10, string tranName = "")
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
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                // Loads the stored version by Guid and type before saving, so lstHesabChange
                // compares against it. OldSanadGet is not set here.
                _oldSanad = await StaticCache.CacheRepository.ISanad.GetFromDbAsync(SanadGuid, SanadType);
                ret.AddReturnedValue(await SaveAsync(isAutomaticSanad, tryCount, tranName));
                // Returning early still runs finally, which rolls back because ret has an error.
                if(ret.HasError)
                {
                    return ret;
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex, "(bool isAutomaticSanad, Guid SanadGuid, Document SanadType, short tryCount = 10, string tranName)");
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    // The commit or rollback result is merged into ret, so a failed commit turns a
                    // successful save into an error result.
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
        /// The steps run in order: validation, then account update, then repository save. Each step
        /// stops on error. A validation failure returns after the owned transaction has begun, and
        /// finally rolls that transaction back.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(bool isAutomaticSanad , short tryCount = 10, string tranName = "")
        {
            using var monitor = new PerfMonitor();
            var ret = new ReturnedSaveFuncInfo();
            bool autoCommit = string.IsNullOrEmpty(tranName);
            if (autoCommit)
            {
                tranName = Guid.NewGuid().ToString();
            }
            // Validation runs before the transaction begins, and its errors are kept so the early
            // return below still reports them.
            ret.AddReturnedValue(CheckValidation(isAutomaticSanad));
            try
            {
                if (autoCommit)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                if (ret.HasError)
                {
                    return ret;
                }
                // Account balances are updated before the document is saved, inside the same named
                // transaction, so a failed save rolls the account update back with it.
                ret.AddReturnedValue(await ChangeIntegrity.UpdateAccountDatabase(this, tryCount, tranName, false));
                if (ret.HasError)
                {
                    return ret;
                }
                ret.AddReturnedValue(await StaticCache.CacheRepository.ISanad.SaveAsync(this, tryCount, tranName));
                if (ret.HasError)
                {
                    return ret;
                }

            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex, "SaveAsync(bool isAutomaticSanad, short tryCount = 10, string tranName)");
                ret.AddReturnedValue(new ReturnedSaveFuncInfo(ex));
            }
            finally
            {
                // As in the outer overload, the commit or rollback result is merged into ret, so a
                // failed commit is reported here.
                if (autoCommit)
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
            return ret;
        }

        /// <summary>
        /// Collects every failure instead of stopping at the first. For example, an empty
        /// description together with a debit of 500 and a credit of 300 yields two failures. An
        /// exception is logged and added as an error.
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidation(bool isAutomaticSanad)
        {
            using var m = new PerfMonitor();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (string.IsNullOrEmpty(Description))
                {
                    ret.AddReturnedValue(ReturnedState.Fail, "شرح سند تکمیل نشده است");
                }
                // Debit and Credit each re-enumerate the rows, so these checks walk the list
                // several times.
                if (Debit != Credit)
                {
                    ret.AddReturnedValue(ReturnedState.Fail, "ستون بدهكار و بستانكار تراز نيست . ");
                }
                if (Debit == 0)
                {
                    ret.AddReturnedValue(ReturnedState.Fail, "سند با مبلغ صفر قابل ثبت نمیباشد");
                }
                // The bounds are inclusive, so a date equal to the start or end of the configured
                // fiscal range passes.
                if (DateM < LocalSettingBusiness.Settings.Sanads.StartMaliYearDate || DateM > LocalSettingBusiness.Settings.Sanads.EndMaliYearDate)
                {
                    ret.AddReturnedValue(ReturnedState.Fail, $"تاریخ سند({DateM})\r\n در بازه مجاز({LocalSettingBusiness.Settings.Sanads.StartMaliYearDate}=>{LocalSettingBusiness.Settings.Sanads.EndMaliYearDate}) نیست");
                }
                if (ListSanad_Det != null && ListSanad_Det.Any())
                {
                    foreach (var item in ListSanad_Det)
                    {
                        // Each row's own validation result is merged, so row failures appear
                        // alongside the document-level ones.
                        ret.AddReturnedValue(item.CheckValidation());
                    }
                }
                // Access rights are checked only for manual documents. IsEdit here may block on
                // the first load of the stored copy.
                if (!isAutomaticSanad)
                {
                    if (IsEdit)
                    {
                        if (!UserAccBusiness.CurrentUser.UserAccess.ManualSanad.ManualSanad_Update)
                        {
                            ret.AddReturnedValue(ReturnedState.Fail, $"شما دسترسی اصلاح سند را ندارید");
                        }
                        if (!(UserAccBusiness.CurrentUser.UserAccess.ManualSanad.ManualSanad_Update) && (this.UserGuid != UserAccBusiness.CurrentUser.Guid))
                        {
                            ret.AddReturnedValue(ReturnedState.Fail, $"شما دسترسی اصلاح سند ثبت شده توسط سایر کاربران را ندارید");
                        }
                    }
                    else
                        if (!UserAccBusiness.CurrentUser.UserAccess.ManualSanad.ManualSanad_Insert)
                            ret.AddReturnedValue(ReturnedState.Fail, $"شما دسترسی صدور سند را ندارید");
                }
                // This check also applies to automatic documents, so a document in state Daemi is
                // rejected whichever way it is saved.
                if (SanadSt == SanadSt.Daemi)
                {
                    ret.AddReturnedValue(ReturnedState.Fail, "سند دائم قابل ویرایش نمیباشد");
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(new ReturnedSaveFuncInfo(ex));
            }
            return ret;
        }
        
        /// <summary>
        /// Copies this document through SanadMapper into a new WebSanad.
        /// </summary>
        public WebSanad ToWebItem()
        {
            return SanadMapper.Instance.Map(this, new WebSanad());
        }
        
        public static Task<int> NextIdAsync()
        {
            return StaticCache.CacheRepository.ISanad.NextIdAsync();
        }
        public static int NextId()
        {
            return AsyncContext.Run(() =>  NextIdAsync());
        }
        /// <summary>
        /// Follows the same transaction ownership as the Guid/Document SaveAsync overload. It loads
        /// the stored copy by Guid and type, then runs the inner removal under the same transaction
        /// name.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid sanadGuid, Document sanadType, short tryCount = 10, string tranName = "")
        {
            var monitor = new PerfMonitor();
            var ret = new ReturnedSaveFuncInfo();
            bool autoCommit = string.IsNullOrEmpty(tranName);
            if (autoCommit)
            {
                tranName = Guid.NewGuid().ToString();
            }
            try
            {
                if (autoCommit)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                _oldSanad = await StaticCache.CacheRepository.ISanad.GetFromDbAsync(sanadGuid, sanadType);
                ret.AddReturnedValue(await RemoveAsync(tryCount, tranName));
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // The monitor is disposed explicitly here rather than through a using declaration.
                monitor.Dispose("");
                if (autoCommit)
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
            return ret;

        }
        /// <summary>
        /// Runs no validation. It updates account balances from this document first, then removes
        /// the document by this.Guid. The removal is skipped if the account update reports an
        /// error.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            var monitor = new PerfMonitor();
            var ret = new ReturnedSaveFuncInfo();
            bool autoCommit = string.IsNullOrEmpty(tranName);
            if (autoCommit)
            {
                tranName = Guid.NewGuid().ToString();
            }
            try
            {
                if (autoCommit)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                ret.AddReturnedValue(await ChangeIntegrity.UpdateAccountDatabase(this, tryCount, tranName, false));
                if (ret.HasError)
                {
                    return ret;
                }
                ret.AddReturnedValue(await StaticCache.CacheRepository.ISanad.RemoveAsync(this.Guid, tryCount, tranName));
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoCommit)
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
            return ret;
        }

        /// <summary>
        /// An exception is logged and 0 is returned, so 0 also stands for a failed update.
        /// </summary>
        private async Task<int> UpdateVSanadDetailAsync(short Mode, int ID, int SanadNO, int OLDSanadNO, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            var Result = 0;
            try
            {
                if (autoTran)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                Result = await StaticCache.CacheRepository.ISanad.UpdateVSanadDetailAsync(Mode, ID, SanadNO, OLDSanadNO, tryCount, tranName);
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                Result = 0;
            }
            return Result;
        }
        
       
        public static Task<int> GetSanadNoByGuidAsync(Guid Guid)
        {
            return StaticCache.CacheRepository.ISanad.GetSanadNoByGuidAsync(Guid);
        }

        public static Task<bool> IsVSanadDetailAsync(int SanadNo)
        {
            return StaticCache.CacheRepository.ISanad.IsVSanadDetailAsync(SanadNo);
        }

        public static SanadSt GetSanadSTByGuidType(Guid SanadGuid, Document SanadType)
        {
            return AsyncContext.Run(() => GetSanadSTByGuidTypeAsync(SanadGuid,SanadType));
           
        }
        public static Task<SanadSt> GetSanadSTByGuidTypeAsync(Guid SanadGuid, Document SanadType)
        {
            return StaticCache.CacheRepository.ISanad.GetSanadStByGuidTypeAsync(SanadGuid, SanadType);
        }
        
        /// <summary>
        /// Builds the title from a verb chosen by the action, the document number and DateSh. An
        /// action outside the four listed gives an empty verb, so the title starts with a space.
        /// Reading SanadNo may fetch a new id when none is set. An exception returns an empty
        /// string.
        /// </summary>
        public string AutoTitle(ENAction act)
        {
            var m = new PerfMonitor();
            try
            {
                string ret = "";
                if (act == ENAction.Insert)
                    ret = "صدور";
                else if (act == ENAction.Delete)
                    ret = "حذف";
                else if (act == ENAction.Update)
                    ret = "ویرایش";
                else if (act == ENAction.Show)
                    ret = "مشاهده";
                ret = ret + " سند حسابداری (" + this.SanadNo.ToString() + ")صادر شده در تاریخ : " + this.DateSh;
                return ret;
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex, "");
                return "";
            }
            finally
            {
                m.Dispose("");
            }
        }

        /// <summary>
        /// Returns the same text as AutoTitle for the same action.
        /// </summary>
        public string AutoDescription(ENAction act)
        {
            var m = new PerfMonitor();
            try
            {
                return this.AutoTitle(act);
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex, "");
                return "";
            }
            finally
            {
                m.Dispose("");
            }
        }
        /// <summary>
        /// Passes every filter to the repository's GetAllAsync unchanged and in the same order.
        /// </summary>
        public static Task<List<Accounting.SanadReportBusiness>> GetAllReportAsync(long number_1, long number_2, string numbers, decimal sum1, decimal sum2, Guid userGuid, DateTime date1, DateTime date2, short sanadST, string description, decimal debit_Min, decimal debit_Max, decimal credit_Min, decimal credit_Max, string rowDescription, Guid tafsilGuid, Guid moeinGuid, long tafsilCode1, long tafsilCode2, long moeinCode1, long moeinCode2)
        {
            return StaticCache.CacheRepository.ISanad.GetAllAsync(number_1, number_2, numbers, sum1, sum2, userGuid, date1, date2, sanadST, description, debit_Min, debit_Max, credit_Min, credit_Max, rowDescription, tafsilGuid, moeinGuid, tafsilCode1, tafsilCode2, moeinCode1, moeinCode2);
        }
        public static Task<List<Accounting.SanadDetReportBusiness>> GetAllRoznameSanadDetAsync(DateTime date1, DateTime date2)
        {
            return StaticCache.CacheRepository.ISanad.GetAllRoznameSanadDetAsync(date1, date2);
        }

        public static Task<List<EntityCache.Business.Accounting.SanadDetRoznameKolBusiness>> GetAllRoznameKolSanadDetAsync(DateTime date1, DateTime date2)
        {
            return StaticCache.CacheRepository.ISanad.GetAllSanadDetRoznameKolAsync(date1, date2);
        }

        /// <summary>
        /// Hands the date straight to the repository and returns its rows unchanged.
        /// </summary>
        public static Task<List<SanadDetRoznameKolBusiness>> GetTestTarazNameAsync(DateTime date)
        {
            return StaticCache.CacheRepository.ISanad.GetTestTarazNameAsync(date);
        }
        public static Task<List<EntityCache.Business.Accounting.SanadDetReportBusiness>> GetMoein2TafsilsRptAsync(DateTime date1, DateTime date2, Guid moeinGuid)
        {
            return StaticCache.CacheRepository.ISanad.GetMoein2TafsilsRptAsync(date1, date2, moeinGuid);
        }

        public static Task<List<EntityCache.Business.Accounting.SanadDetReportBusiness>> GetTafsil2MoeinsRprAsync(DateTime date1, DateTime date2, Guid tafsilGuid)
        {
            return StaticCache.CacheRepository.ISanad.GetTafsil2MoeinsRptAsync(date1, date2, tafsilGuid);
        }
        /// <summary>
        /// Derived from lstHesabChange, so every read recomputes the changes.
        /// </summary>
        public List<MoeinChanges> lstMoeinChanges { get => MoeinChanges.Convert(lstHesabChange); }
        public List<TafsilChanges> lstTafsilChanges { get => TafsilChanges.Convert(lstHesabChange); }
        /// <summary>
        /// Uses the _oldSanad field rather than OldSanad, so it never triggers a load. The result
        /// depends on whether a save or remove overload, or an earlier OldSanad read, has filled
        /// the field.
        /// </summary>
        public List<HesabChanges> lstHesabChange => Entities.calcChanges.ComputeHesabChange(_oldSanad, this);
        /// <summary>
        /// This document reports no product changes to its consumers.
        /// </summary>
        public List<ProductsChanges> lstProductsAnbarChanges => null;

        public SanadBusiness Sanad => this;

        /// <summary>
        /// Returns this same instance, not a copy.
        /// </summary>
        public SanadBusiness GenerateSanad()
        {
            return this;
        }
    }
}
