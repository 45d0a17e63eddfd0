/*
 * Represents a named group of advertisement categories that keeps two category lists as JSON text
 * and exposes them as typed lists parsed on demand. Each raw string property holds the stored
 * form. Setting it runs the text through Text.FixString and clears the parsed cache, and setting a
 * typed list serializes it back into that string. Static methods load groups through the shared
 * cache repository, including a search overload that keeps groups whose name contains every search
 * word and sorts them by name. SaveAsync and RemoveAsync open and end their own transaction when
 * no tranName is given, and otherwise join the caller's.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Core;
using Newtonsoft.Json;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Advertise;
using PacketParser.Settings.Advertise;
using static EntityCache.ClsCache;

#endregion

namespace EntityCache.Business.Advertise {
    public class CategoryGroupBusiness : IAdvCategoryGroup, IHasGuid {
        /// <summary>
        /// Parsed cache for the first JSON list property; it stays null until the first read and is
        /// reset whenever the raw string is assigned.
        /// </summary>
        private List<DivarCategory> _divarCategoryListInfo;
        private string _divarCategoryListData;

        private List<SheypoorCategory> _sheypoorCategoryListInfo;
        private string _sheypoorCategoryListData;


        #region Properties

        public Guid Guid { get; set; }

        public string Name { get; set; }

        public string DivarCategoryList {
            get => _divarCategoryListData;
            // Clearing the cached list keeps the typed property in step with the new raw text, so
            // the next read parses that text again.
            set { _divarCategoryListData = Text.FixString(value); _divarCategoryListInfo = null; }
        }

        public string SheypoorCategoryList {
            get => _sheypoorCategoryListData;
            set { _sheypoorCategoryListData = Text.FixString(value); _sheypoorCategoryListInfo = null; }
        }

        public bool IsChecked { get; set; }

        public List<DivarCategory> DivarCategories {
            get
            {
                if (string.IsNullOrEmpty(DivarCategoryList))
                    return null;
                // The cache is reused only when it holds at least one item. An empty parsed list,
                // such as one from the text "[]", is parsed again on every read. Null or empty
                // text yields null.
                return _divarCategoryListInfo != null && _divarCategoryListInfo.Count > 0
                    ? _divarCategoryListInfo
                    : _divarCategoryListInfo =
                        JsonConvert.DeserializeObject<List<DivarCategory>>(DivarCategoryList);
            }
            // Assigning a list goes through the string setter, so the list is serialized, passed
            // through Text.FixString and the cache is cleared. The next read returns a freshly
            // parsed list, not the object that was assigned.
            set => DivarCategoryList = value.ToStringJson();
        }

        public List<SheypoorCategory> SheypoorCategories {
            get
            {
                if (string.IsNullOrEmpty(SheypoorCategoryList))
                    return null;
                // Same rules as the other list: null for empty text, and the cache is reused only
                // when it is non-empty.
                return _sheypoorCategoryListInfo != null && _sheypoorCategoryListInfo.Count > 0
                    ? _sheypoorCategoryListInfo
                    : _sheypoorCategoryListInfo =
                        JsonConvert.DeserializeObject<List<SheypoorCategory>>(SheypoorCategoryList);
            }
            set => SheypoorCategoryList = value.ToStringJson();
        }

        #endregion

        //--------------------------------------------------------------------

        #region Public Methods

        /// <summary>
        ///     GetAllAsync
        /// </summary>
        /// <returns></returns>
        public static async Task<List<CategoryGroupBusiness>> GetAllAsync() {
            return await ClsCache.StaticCache.CacheRepository.CategoryGroupRepository.GetAllAsync();
        }

        #endregion

        //--------------------------------------------------------------------

        #region Public Methods

        /// <summary>
        ///     GetAsync
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static async Task<CategoryGroupBusiness> GetAsync(Guid guid) {
            return await ClsCache.StaticCache.CacheRepository.CategoryGroupRepository.GetAsync(guid);
        }

        #endregion

        //--------------------------------------------------------------------

        #region Public Methods

        /// <summary>
        ///     Get
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static CategoryGroupBusiness Get(Guid guid) {
            // Runs GetAsync on a single-threaded AsyncContext and blocks until it completes, for
            // callers that are not async.
            return AsyncContext.Run(() => GetAsync(guid));
        }

        #endregion

        //--------------------------------------------------------------------

        #region Public Methods

        /// <summary>
        ///     SaveAsync
        /// </summary>
        /// <param name="tryCount">count of try to problem solved</param>
        /// <param name="tranName">Transaction Name If instance not set the method is auto commit</param>
        /// <returns></returns>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "") {
            // An empty tranName means this call owns a transaction named by a fresh Guid.
            // Otherwise the save joins the caller's transaction, and the caller commits or rolls
            // back.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(
                    await ClsCache.StaticCache.CacheRepository.CategoryGroupRepository.SaveAsync(this, tryCount,
                        tranName));
            } catch (Exception exc) {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
                ret.AddReturnedValue(exc);
            } finally {
                // Commit or rollback is chosen from ret.HasError, which also reflects an exception
                // caught above; the outcome is added to ret.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager
                            .RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager
                            .CommitTransactionAsync(tranName));
            }

            return ret;
        }

        #endregion

        //--------------------------------------------------------------------

        #region Public Methods

        /// <summary>
        ///     RemoveAsync
        /// </summary>
        /// <param name="tryCount">count of try to problem solved</param>
        /// <param name="tranName">Transaction Name If instance not set the method is auto commit</param>
        /// <returns></returns>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "") {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // Removal goes by this instance's Guid alone; no other property value is used.
                ret.AddReturnedValue(
                    await ClsCache.StaticCache.CacheRepository.CategoryGroupRepository.RemoveAsync(Guid, tryCount,
                        tranName));
            } catch (Exception exc) {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
                ret.AddReturnedValue(exc);
            } finally {
                // Unlike SaveAsync, the rollback result is not added to ret, and there
                // is no null check on StaticCache here.
                if (autoTran) {
                    if (ret.HasError)
                        await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName);
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }

            return ret;
        }

        #endregion

        //--------------------------------------------------------------------

        #region Static Methods

        /// <summary>
        ///     GetAllAsync
        /// </summary>
        /// <param name="search"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static async Task<List<CategoryGroupBusiness>> GetAllAsync(string search, CancellationTokenSource token) {
            // The monitor covers the whole search and is disposed in finally, so timing ends on
            // every exit path, including cancellation and errors.
            PerfMonitor monitor = new PerfMonitor("GetAllAsync",
                @"D:\Projects\IXRIVAN\WebService_Team\WebService\SharedEntityCache\Business\Advertise\CategoryGroupBusiness.cs");
            try {
                if (string.IsNullOrEmpty(search))
                    search = "";
                // Cancellation raises OperationCanceledException, which the first catch turns into
                // a null return; other failures are logged and yield an empty list.
                token.Token.ThrowIfCancellationRequested();
                var lst = await GetAllAsync();
                var searchValues = Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                if (searchValues?.Count > 0)
                    foreach (string item in searchValues) {
                        token.Token.ThrowIfCancellationRequested();
                        if (!string.IsNullOrEmpty(item) && item.Trim() != "") {
                            token.Token.ThrowIfCancellationRequested();
                            // Unlike the department search there is no status filter. Each pass
                            // filters the previous result, so every search word must appear in
                            // Name, with case-sensitive matching. Example: "home rent" keeps "rent
                            // home flat" but drops "home sale".
                            lst = lst.Where(x => x.Name.Contains(item)).ToList();
                            token.Token.ThrowIfCancellationRequested();
                        }

                        token.Token.ThrowIfCancellationRequested();
                    }

                token.Token.ThrowIfCancellationRequested();
                // Sorted by Name with the default string comparer before returning.
                lst = lst.OrderBy(o => o.Name).ToList();
                token.Token.ThrowIfCancellationRequested();

                return lst;
            } catch (OperationCanceledException exc) {
                return null;
            } catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new List<CategoryGroupBusiness>();
            } finally {
                monitor.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Defaults to the time the object is constructed. It sits outside the Properties region
        /// but belongs to the same record.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
    }
}
