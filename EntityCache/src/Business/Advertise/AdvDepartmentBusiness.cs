/*
 * Represents an advertising department with its title, status flags, chat settings stored as JSON
 * text and its visitors, and routes reads and writes through the shared cache repository. The chat
 * settings live as raw strings in ChatData and ChatCityData and are turned into typed objects only
 * when first read. VisitorList is fetched from VisitorBusiness on demand. The search overload
 * loads every department, drops inactive ones unless asked not to, then narrows the list by each
 * search word and sorts it by title. SaveAsync writes categories, visitors and the department
 * itself in that order inside one transaction, using the same own-or-join transaction pattern as
 * ChangeStatusAsync.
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

#endregion

namespace EntityCache.Business.Advertise {
    public class AdvDepartmentBusiness : Serializable<AdvDepartmentBusiness>, IAdvDepartment, IHasGuid {
        private string _chatCityData;

        private AdvDepartmentChatCity _chatCityInfo;

        private string _chatData;

        private AdvDepartmentChatList _chatInfo;

        private List<VisitorBusiness> _visitorList;

        #region Properties

        public Guid Guid { get; set; }

        public DateTime Modified { get; set; } = DateTime.Now;

        public string Title { get; set; }

        public AdvDepartmentChatList ChatList {
            get
            {
                // Empty or null raw text yields null rather than an empty object. Otherwise the
                // JSON is parsed once and kept in _chatInfo, so later reads return the same object
                // without parsing again.
                if (string.IsNullOrEmpty(ChatData))
                    return null;
                return _chatInfo ?? (_chatInfo = JsonConvert.DeserializeObject<AdvDepartmentChatList>(ChatData));
            }
            set
            {
            }
        }

        public string ChatData {
            get => _chatData;
            // The stored value is whatever Text.FixString returns for the assigned text, so
            // reading the property back may not give exactly what was assigned.
            set => _chatData = Text.FixString(value);
        }

        public bool IsSendChat { get; set; }

        /// <summary>
        /// Defaults to true, so a new department counts as active and passes the search overload's
        /// default status filter.
        /// </summary>
        public bool Status { get; set; } = true;

        public string Description { get; set; }

        public int ChatCount { get; set; }

        public AdvDepartmentChatCity ChatCity {
            get
            {
                // Same lazy pattern as ChatList: null for empty text, otherwise parsed once and
                // cached in _chatCityInfo.
                if (string.IsNullOrEmpty(ChatCityData))
                    return null;
                return _chatCityInfo ?? (_chatCityInfo = JsonConvert.DeserializeObject<AdvDepartmentChatCity>(ChatCityData));
            }
            set
            {
            }
        }

        public string ChatCityData {
            get => _chatCityData;
            set => _chatCityData = Text.FixString(value);
        }

        public List<VisitorBusiness> VisitorList {
            get
            {
                // A null or empty list triggers a load by this department's Guid. If that load
                // also returns an empty list, the next read loads again. Assigning a non-empty
                // list through the setter avoids the load.
                if (_visitorList == null || _visitorList.Count <= 0)
                    _visitorList = VisitorBusiness.GetAll(Guid);
                return _visitorList;
            }
            set => _visitorList = value;
        }

        #endregion

        #region Static Methods

        /// <summary>
        ///     GetAllAsync
        /// </summary>
        /// <returns></returns>
        public static async Task<List<AdvDepartmentBusiness>> GetAllAsync() {
            return await ClsCache.StaticCache.CacheRepository.IAdvDepartment.GetAllAsync();
        }

        #endregion

        //------------------------------------------------------------

        #region Public Methods

        /// <summary>
        ///     GetAsync
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static async Task<AdvDepartmentBusiness> GetAsync(Guid guid) {
            return await ClsCache.StaticCache.CacheRepository.IAdvDepartment.GetAsync(guid);
        }

        #endregion

        //---------------------------------------------------------

        #region Public Methods

        /// <summary>
        ///     Get
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static AdvDepartmentBusiness Get(Guid guid) {
            // Blocks the calling thread until GetAsync finishes, running it inside a
            // single-threaded AsyncContext so synchronous callers can use it without the usual
            // sync-over-async deadlock.
            return AsyncContext.Run(async () => await GetAsync(guid));
        }

        #endregion

        //----------------------------------------------------------------

        #region Static Methods

        /// <summary>
        ///     GetAllAsync
        /// </summary>
        /// <param name="search"></param>
        /// <param name="token"></param>
        /// <param name="getStatusFalse"></param>
        /// <returns></returns>
        public static async Task<List<AdvDepartmentBusiness>> GetAllAsync(string search, CancellationTokenSource token,
            bool getStatusFalse = false) {
            try {
                // A null search becomes an empty string so that the splitting below always has a
                // string to work on.
                if (string.IsNullOrEmpty(search))
                    search = "";
                // Cancellation is checked between the steps. A cancel raises
                // OperationCanceledException, which the first catch turns into a null return; this
                // is distinct from the empty list returned after a logged error.
                token.Token.ThrowIfCancellationRequested();
                List<AdvDepartmentBusiness> lst = null;
                lst = await GetAllAsync();
                // By default only departments whose Status is true are kept; passing
                // getStatusFalse = true returns inactive ones as well.
                if (!getStatusFalse)
                    lst = lst?.Where(x => x.Status).ToList();
                // The search text is split on whitespace and a fixed set of punctuation marks. If
                // the split produces no words, only the status filter and the sorting apply.
                var searchValues = Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                if (searchValues?.Count > 0)
                    foreach (string item in searchValues) {
                        token.Token.ThrowIfCancellationRequested();
                        if (!string.IsNullOrEmpty(item) && item.Trim() != "") {
                            token.Token.ThrowIfCancellationRequested();
                            // Each word narrows the previous result, so a department survives only
                            // if its Title contains every word, with case-sensitive matching.
                            // Example: the search "red car" keeps "red car sale" and "car red" but
                            // drops "blue car".
                            lst = lst.Where(x => x.Title.Contains(item)).ToList();
                            token.Token.ThrowIfCancellationRequested();
                        }

                        token.Token.ThrowIfCancellationRequested();
                    }

                token.Token.ThrowIfCancellationRequested();
                // Results are ordered by Title using the default string comparer.
                lst = lst?.OrderBy(o => o.Title).ToList();
                token.Token.ThrowIfCancellationRequested();

                return lst;
            } catch (OperationCanceledException exc) {
                return null;
            } catch (Exception ex) {
                // Any other failure is logged and reported as an empty list, which callers cannot
                // tell apart from a search with no matches.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new List<AdvDepartmentBusiness>();
            }
        }

        /// <summary>
        ///     CheckNameAsync
        /// </summary>
        /// <param name="name"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static Task<bool> CheckNameAsync(string name, Guid guid) {
            return ClsCache.StaticCache.CacheRepository.IAdvDepartment.CheckNameAsync(name, guid);
        }

        /// <summary>
        ///     ChangeStatusAsync
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="status"></param>
        /// <param name="tryCount"></param>
        /// <param name="tranName"></param>
        /// <returns></returns>
        public static async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status,
            short tryCount = 10, string tranName = "") {
            // Same own-or-join transaction pattern as SaveAsync: an empty tranName opens a
            // transaction named by a new Guid, which the finally block commits or rolls back
            // according to ret.HasError.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(
                    await ClsCache.StaticCache.CacheRepository.IAdvDepartment.ChangeStatusAsync(guid, status, tryCount,
                        tranName));
            } catch (Exception exc) {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
                ret.AddReturnedValue(exc);
            } finally {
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
        ///     SaveAsync
        /// </summary>
        /// <param name="categories"></param>
        /// <param name="tryCount">count of try to problem solved</param>
        /// <param name="tranName">Transaction Name If instance not set the method is auto commit</param>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(List<DepartmentCategoryBusiness> categories,
            short tryCount = 10, string tranName = "") {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var result = new ReturnedSaveFuncInfo();
            try {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // Categories are saved first and tied to this department by its Guid. On failure
                // the method returns at once, and in the auto case finally rolls back.
                result.AddReturnedValue(
                    await DepartmentCategoryBusiness.SaveRangeAsync(categories, Guid, tryCount, tranName));
                if (result.HasError)
                    return result;
                // Reading VisitorList here loads the visitors from VisitorBusiness.GetAll when the
                // list is empty, so the save also writes back any visitors loaded this way, within
                // the same transaction.
                result.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IVisitor.SaveRangeAsync(VisitorList,
                    tryCount,
                    tranName));
                if (result.HasError)
                    return result;
                // The department itself is written last, so it is saved only if the categories and
                // visitors before it saved without error.
                result.AddReturnedValue(
                    await ClsCache.StaticCache.CacheRepository.IAdvDepartment.SaveAsync(this, tryCount,
                        tranName));
            } catch (Exception exc) {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
                result.AddReturnedValue(exc);
            } finally {
                // Commit or rollback covers all three writes together, because they share
                // tranName.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                    if (result.HasError)
                        result.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager
                            .RollBackTransactionAsync(tranName));
                    else
                        result.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager
                            .CommitTransactionAsync(tranName));
            }

            return result;
        }

        #endregion

        //--------------------------------------------------------------------

        //---------------------------------------------------------

        #region Public Methods

        /// <summary>
        ///     Get
        /// </summary>
        /// <param name="depName"></param>
        /// <returns></returns>
        public static async Task<AdvDepartmentBusiness> GetAsync(string depName) {
            // Looks the department up by name instead of Guid, leaving the matching entirely to
            // the repository.
            return await ClsCache.StaticCache.CacheRepository.IAdvDepartment.GetAsync(depName);
        }

        #endregion

        //------------------------------------------------------------
    }
}
