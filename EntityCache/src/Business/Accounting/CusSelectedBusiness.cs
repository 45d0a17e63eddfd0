/*
 * Holds a titled list of detail rows and saves, loads and removes it through
 * StaticCache.CacheRepository.ICusSelectedList. Each synchronous method blocks on its async twin
 * through Nito.AsyncEx.AsyncContext.Run. SaveAsync and RemoveAsync open their own transaction when
 * no tranName is given, and commit or roll it back in finally depending on whether the collected
 * ReturnedSaveFuncInfo holds an error. Detail rows live in a private list: the add methods stamp
 * each accepted row's MasterGuid with this record's Guid, and SaveAsync refuses to save a record
 * with an empty Guid, a blank Title or no details.
 */
using static EntityCache.ClsCache;
namespace EntityCache.Business.Accounting
{
    using PacketParser;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using PacketParser.BusinessLayer;
    using PacketParser.Entities;
    using PacketParser.Entities.Interfaces.Accounting;

    // ReSharper disable once ClassNeverInstantiated.Global
    /// <inheritdoc cref="ICusSelected" />
    public class CusSelectedBusiness : Serializable<CusSelectedBusiness>, ICusSelected, IHasGuid
    {
        /// <summary>
        /// Stays null until a row is added or DetList is read. Each read of DetList replaces it
        /// with a new list that has null entries removed, so a list returned by an earlier read
        /// does not see later adds or removes.
        /// </summary>
        private List<CusSelectedDetListBusiness> _detList;


        #region Constructor

        #endregion


        #region Properties

        #region ICusSelected


        /// <inheritdoc />
        public Guid Guid { get; set; } = Guid.NewGuid();
        /// <inheritdoc />
        public DateTime Modified { get; set; }
        /// <inheritdoc />
        public string Code { get; set; }
        /// <inheritdoc />
        public string Title { get; set; }
        /// <inheritdoc />
        [Newtonsoft.Json.JsonIgnore]
        public int SubItem => DetList?.Count ?? 0;
        /// <inheritdoc />
        public short? Type { get; set; }
        /// <inheritdoc />
        public Guid UGuid { get; set; }
        /// <inheritdoc />
        public string Description { get; set; }

        /// <inheritdoc />
        public IReadOnlyList<CusSelectedDetListBusiness> DetList => _detList = _detList?.Where(p => p != null)?.ToList() ?? new List<CusSelectedDetListBusiness>();

    #endregion


    #endregion


    #region Method

    #region CrudMethod

    /// <summary>
    ///     گرفتن همه داده ها
    /// </summary>
    /// <returns></returns>
    public static Task<List<CusSelectedBusiness>> GetAllAsync(string title = "", string desc = "")
        {
            // The repository applies the title and desc arguments; this method only forwards them.
            return StaticCache.CacheRepository.ICusSelectedList.GetAllAsync(title, desc);
        }


        /// <summary>
        ///     گرفتن همه داده ها
        /// </summary>
        /// <returns></returns>
        public static List<CusSelectedBusiness> GetAll(string title = "", string desc = "")
        {
            // AsyncContext.Run blocks the calling thread until the task finishes and runs its
            // continuations on its own context, so they do not need the caller's synchronization
            // context.
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllAsync(title, desc));
        }


        /// <summary>
        ///     گرفتن داده با استفاده ار گوئید
        /// </summary>
        /// <param name="guid">گوئید</param>
        /// <returns></returns>
        public static Task<CusSelectedBusiness> GetAsync(Guid guid)
        {
            return StaticCache.CacheRepository.ICusSelectedList.GetAsync(guid);
        }


        /// <summary>
        ///     گرفتن داده با استفاده ار گوئید
        /// </summary>
        /// <param name="guid">گوئید</param>
        /// <returns></returns>
        public static CusSelectedBusiness Get(Guid guid)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAsync(guid));
        }


        /// <summary>
        ///     متد ذخیره
        /// </summary>
        /// <param name="tryCount">تعداد دفعاتی که میخواهد در صورت بروز خطا مجدد تلاش کند</param>
        /// <param name="tranName">نام تراکنش</param>
        /// <returns></returns>
        public ReturnedSaveFuncInfo Save(short tryCount = 10, string tranName = "")
        {
            return Nito.AsyncEx.AsyncContext.Run(() => SaveAsync(tryCount, tranName));
        }


        /// <summary>
        ///     متد ذخیره
        /// </summary>
        /// <param name="tryCount">تعداد دفعاتی که میخواهد در صورت بروز خطا مجدد تلاش کند</param>
        /// <param name="tranName">نام تراکنش</param>
        /// <returns></returns>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // A null or empty tranName means this call owns the transaction: it makes up a unique
            // name, begins it here and ends it in finally. When a name is passed, the caller must
            // already have begun that transaction and must commit or roll it back.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                //چک کردن شرط ثبت
                ret.AddReturnedValue(CheckValidation());

                // Validation errors return before anything is written; finally still runs and
                // rolls back the transaction this call opened, because HasError is set.
                if (ret.HasError)
                    return ret;

                // Passing tranName makes the repository's writes part of the same transaction that
                // finally commits or rolls back.
                ret.AddReturnedValue(await StaticCache.CacheRepository.ICusSelectedList.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception e)
            {
                e.StartLog();
                // The exception is stored in ret rather than rethrown, so callers learn of the
                // failure only through the returned object.
                ret.AddReturnedValue(e);
            }
            finally
            {
                // The commit or rollback result is merged into ret, so a failed commit also shows
                // up in what the caller gets back.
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
        ///     چک کردن شرایط قبل از ذخیره
        /// </summary>
        /// <returns></returns>
        private ReturnedSaveFuncInfo CheckValidation()
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                // Guid gets a fresh value when the object is built, so this fails only if it was
                // set to Guid.Empty explicitly.
                if (Guid == Guid.Empty)
                    ret.AddReturnedValue(ReturnedState.Error, "خطای Guid  تهی");

                if (string.IsNullOrEmpty(Title))
                    ret.AddReturnedValue(ReturnedState.Error, "عنوان را پر کنید");

                // DetList never returns null, so in practice only the count is checked. Reading it
                // here also strips null rows from _detList before the repository saves.
                if (DetList == null || DetList.Count < 1)
                    ret.AddReturnedValue(ReturnedState.Error, "لیست بدون شخص نمی تواند ثبت شود");

                return ret;
            }
            catch (Exception e)
            {
                e.StartLog();
                // The result returned here is built from the exception alone, so any validation
                // errors collected before it are dropped.
                return new ReturnedSaveFuncInfo(e);
            }
        }


        /// <summary>
        ///     متد حذف
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // Removal works by guid alone. Nothing is validated and nothing is loaded first.
                ret.AddReturnedValue(await StaticCache.CacheRepository.ICusSelectedList.RemoveAsync(guid, tryCount, tranName));
            }
            catch (Exception e)
            {
                e.StartLog();
                ret.AddReturnedValue(e);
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
        ///     متد حذف
        /// </summary>
        public static ReturnedSaveFuncInfo Remove(Guid guid, short tryCount = 10, string tranName = "")
        {
            return Nito.AsyncEx.AsyncContext.Run(() => RemoveAsync(guid, tryCount, tranName));
        }


        /// <summary>
        ///     حذف کردن دیتیل
        /// </summary>
        /// <param name="item">ای تم</param>
        /// <param name="guid">گوئید</param>
        public void RemoveFromDetListAsync(CusSelectedDetListBusiness item = null, Guid? guid = null)
        {
            using PerfMonitor perfMonitor = new PerfMonitor();

            try
            {
                if (item != null)
                {
                    // Rows are matched by Guid, not by reference, and only the first match is
                    // removed. When _detList is null, nothing happens.
                    CusSelectedDetListBusiness det = _detList?.FirstOrDefault(p => p.Guid == item.Guid);
                    if (det != null)
                        _detList.Remove(det);
                }
                else if (guid != null)
                {
                    // guid is consulted only when item is null. If both are null, the call does
                    // nothing.
                    CusSelectedDetListBusiness det = _detList?.FirstOrDefault(p => p.Guid == guid);
                    if (det != null)
                        _detList.Remove(det);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, and the method returns nothing, so the
                // caller gets no sign of a failure.
                e.StartLog();
            }
        }


        /// <summary>
        /// اضافه کردن
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public ReturnedSaveFuncInfo AddToDetList(CusSelectedDetListBusiness item)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => AddToDetListAsync(item));
        }


        /// <summary>
        ///     اضافت کردن دیتیل
        /// </summary>
        /// <param name="item">ای تم</param>
        public async Task<ReturnedSaveFuncInfo> AddToDetListAsync(CusSelectedDetListBusiness item)
        {
            using PerfMonitor perfMonitor = new PerfMonitor();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

            try
            {
                // A null item returns an empty result with no error.
                if (item == null)
                    return ret;

                // The caller's object is changed in place, so after the call it carries the Guid
                // it was stored under.
                if (item.Guid == Guid.Empty)
                    item.Guid = Guid.NewGuid();

                if (_detList == null)
                    _detList = new List<CusSelectedDetListBusiness>();

                // The row is added only if no existing row shares its Guid or its HGuid. For
                // example, a row with a fresh Guid but the same HGuid as a stored row is skipped
                // without any error in ret.
                if (_detList.All(p => p.Guid != item.Guid && p.HGuid != item.HGuid))
                {
                    // MasterGuid is set only on rows that are actually added; a skipped duplicate
                    // keeps its old MasterGuid.
                    item.MasterGuid = Guid;
                    _detList.Add(item);
                }
            }
            catch (Exception e)
            {
                e.StartLog();
                ret.AddReturnedValue(e);
            }

            return ret;
        }
        /// <summary>
		///     اضافت کردن گروهی
		/// </summary>
		/// <param name="detList"> لیست داده هایی که اضافه باید شوند</param>
		public async Task<ReturnedSaveFuncInfo> AddRangeToDetListAsync(List<CusSelectedDetListBusiness> detList)
        {
            using PerfMonitor perfMonitor = new PerfMonitor();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

            try
            {
                // A null or empty input returns an empty result and leaves _detList as it was.
                if (detList == null || detList.Count <= 0)
                    return ret;

                if (_detList == null)
                    _detList = new List<CusSelectedDetListBusiness>();

                // Unlike AddToDetListAsync, this does no duplicate check and fills in no empty
                // Guid. Every incoming row is stamped with this record's Guid and then appended as
                // is.
                foreach (CusSelectedDetListBusiness item in detList)
                    item.MasterGuid = Guid;

                _detList.AddRange(detList);
            }
            catch (Exception e)
            {
                // The exception is only logged and is not added to ret, so the returned result
                // shows no error.
                e.StartLog();
            }

            return ret;
        }


        /// <summary>
        ///     خالی کردن لیست
        /// </summary>
        public void DetListClear()
        {
            // Leaves an empty list when one exists. A later SaveAsync then fails validation until
            // rows are added again.
            _detList?.Clear();
        }


        #endregion

        #endregion

    }
}
