/*
 * Holds a named list of selected products as a master object with detail rows, and persists it
 * through the cache repository's IPrdSelectedList. Detail rows are added or removed in memory
 * through the master's methods, which stamp each row with the master's Guid. SaveAsync validates
 * the master first, then saves inside a database transaction. When no transaction name is passed,
 * SaveAsync and RemoveAsync open their own transaction and commit or roll it back themselves. The
 * synchronous Get, GetAll, Save and Remove block on their async counterparts through
 * AsyncContext.Run.
 */
using PacketParser;
using System;
using System.Collections.Generic;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Nito.AsyncEx;
using System.Linq;
using Nito.AsyncEx.Synchronous;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{

    /// <summary>
    /// A detail row of a selection list, pointing at a product by PrdGuid and at its owning list by
    /// MasterGuid.
    /// </summary>
    public class PrdSelectedDetListBusiness : IPrdSelectedDetList
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid PrdGuid { get; set; }
        public Guid MasterGuid { set; get; }
        public string Description { get; set; }

        public bool IsChecked { get; set; }

        public string PrdName
        {
            // Looks the product up again on every read, and yields an empty string when PrdGuid
            // matches no product.
            get
            {
                var product = ProductCompactBusiness.Get(PrdGuid);
                return product?.Name ?? "";
            }
        }
        public string PrdCode
        {
            // Code is converted with ToString, and an empty string is returned when the product or
            // its code is missing.
            get
            {
                var code = ProductCompactBusiness.Get(PrdGuid)?.Code;
                return code == null ? "" : code.ToString();
            }
        }
    }
    public class PrdSelectedBusiness : IPrdSelected
    {
        public Guid Guid { set; get; } = Guid.NewGuid();
        public DateTime Modified { get; set; }
        public string Code { set; get; }
        public string Title { get; set; }

        /// <summary>
        /// Excluded from JSON because it is derived from DetList. Reading it also runs the DetList
        /// cleanup.
        /// </summary>
        [JsonIgnore]
        public int SubItem => DetList?.Count ?? 0;
        public short? Type { get; set; }
        public Guid UGuid { get; set; }
        public string Description { get; set; }

        private List<PrdSelectedDetListBusiness> _detList;
        /// <summary>
        /// Each read replaces _detList with a new list without null entries, or with an empty list
        /// if it was unset. A list obtained from an earlier read is therefore no longer the backing
        /// list, and later adds or removes won't show in it.
        /// </summary>
        public IReadOnlyList<PrdSelectedDetListBusiness> DetList => _detList = _detList?.Where(p => p != null).ToList() ?? new List<PrdSelectedDetListBusiness>();

        /// <summary>
        /// When item is given, it is matched by its Guid and guid is ignored. Only the first match
        /// is removed, and a missing match does nothing.
        /// </summary>
        public void RemoveFromDetList(PrdSelectedDetListBusiness item = null, Guid? guid = null)
        {
            using var perf = new PerfMonitor(nameof(RemoveFromDetList));
            try
            {
                if (item != null)
                {
                    var det = _detList?.FirstOrDefault(p => p.Guid == item.Guid);
                    if (det != null)
                        _detList.Remove(det);
                }
                else if (guid != null)
                {
                    var det = _detList?.FirstOrDefault(p => p.Guid == guid);
                    if (det != null)
                        _detList.Remove(det);
                }
            }
            catch (Exception exception)
            {
                exception.AddErrorLog();
            }
        }
        public void AddToDetList(PrdSelectedDetListBusiness item)
        {
            using var perf = new PerfMonitor(nameof(AddToDetList));
            try
            {
                // An empty Guid is replaced first, so the duplicate check below compares the new
                // value.
                if (item == null) return;
                if (item.Guid == Guid.Empty) item.Guid = Guid.NewGuid();
                _detList ??= new List<PrdSelectedDetListBusiness>();
                // The item is silently skipped when any existing row has the same Guid or the same
                // PrdGuid. For example, with row {Guid A, Prd P} present, adding {Guid B, Prd P}
                // adds nothing, because each product may appear once.
                if (_detList.All(p => p.Guid != item.Guid && p.PrdGuid != item.PrdGuid))
                {
                    item.MasterGuid = Guid;
                    _detList.Add(item);
                }
            }
            catch (Exception exception)
            {
                exception.AddErrorLog();
            }
        }
        /// <summary>
        /// Unlike AddToDetList, this performs no duplicate or empty-Guid check and appends every
        /// element as given. It only sets MasterGuid on each one.
        /// </summary>
        public void AddRangeToDetList(List<PrdSelectedDetListBusiness> detList)
        {
            using var perf = new PerfMonitor(nameof(AddRangeToDetList));
            try
            {
                if (detList == null || detList.Count <= 0) return;
                _detList ??= new List<PrdSelectedDetListBusiness>();
                foreach (var i in detList)
                    i.MasterGuid = Guid;
                _detList.AddRange(detList);
            }
            catch (Exception exception)
            {
                exception.AddErrorLog();
            }
        }
        public static List<PrdSelectedBusiness> GetAll(string title = "", string description = "") => AsyncContext.Run(() => GetAllAsync(title, description));
        public static Task<List<PrdSelectedBusiness>> GetAllAsync(string title = "", string description = "") => StaticCache.CacheRepository.IPrdSelectedList.GetAllAsync(title, description);

        public static Task<PrdSelectedBusiness> GetAsync(Guid guid) => StaticCache.CacheRepository.IPrdSelectedList.GetAsync(guid);
        public static PrdSelectedBusiness Get(Guid guid) => AsyncContext.Run(() => GetAsync(guid));

        /// <summary>
        /// Blocks the calling thread until SaveAsync finishes.
        /// </summary>
        public ReturnedSaveFuncInfo Save(short tryCount = 10, string tranName = "") => AsyncContext.Run(() => SaveAsync(tryCount, tranName));
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // An empty tranName means this call owns the transaction. A generated name is used,
            // and it is committed or rolled back in finally. With a caller-supplied name, the
            // caller must end the transaction.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            ret.AddReturnedValue(CheckValidation());
            // Validation failures return before any transaction is opened, so nothing needs
            // rolling back.
            if (ret.HasError) return ret;
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.IPrdSelectedList.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception exception)
            {
                exception.AddErrorLog();
                // Recording the exception sets HasError, which makes finally roll back.
                ret.AddReturnedValue(exception);
            }
            finally
            {
                // The rollback or commit result is merged into ret, so a failed commit also shows
                // up as an error.
                if (autoTran && StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }

            return ret;
        }

        /// <summary>
        /// Gathers every failing rule into one result instead of stopping at the first. An empty
        /// Guid, an empty Title, and an empty detail list each add one Value-state message.
        /// </summary>
        private ReturnedSaveFuncInfo CheckValidation()
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (Guid == Guid.Empty)
                    ret.AddReturnedValue(ReturnedState.Value, "خطای Guid  تهی");
                if (string.IsNullOrEmpty(Title))
                    ret.AddReturnedValue(ReturnedState.Value, "عنوان را پر کنید");
                // Reading DetList here also removes null rows, so a list holding only nulls fails
                // this check.
                if (DetList == null || DetList.Count < 1)
                    ret.AddReturnedValue(ReturnedState.Value, "لیست بدون کالا نمی تواند ثبت شود");
                return ret;
            }
            catch (Exception exception)
            {
                exception.AddErrorLog();
                return new ReturnedSaveFuncInfo(exception);
            }
        }

        /// <summary>
        /// Deletes by Guid without loading or validating the object. Transaction ownership follows
        /// the same rule as SaveAsync.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.IPrdSelectedList.RemoveAsync(guid, tryCount, tranName));
            }
            catch (Exception exception)
            {
                exception.AddErrorLog();
                ret.AddReturnedValue(exception);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }

            return ret;
        }

        /// <summary>
        /// Blocks the calling thread until RemoveAsync finishes.
        /// </summary>
        public static ReturnedSaveFuncInfo Remove(Guid guid, short tryCount = 10, string tranName = "") => AsyncContext.Run(() => RemoveAsync(guid, tryCount, tranName));

    }
}
