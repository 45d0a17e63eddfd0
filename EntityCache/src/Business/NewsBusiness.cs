/*
 * Wraps a news record (category, type, texts, picture link, dates) as a business object whose
 * static and instance methods pass work to ClsCache.StaticCache.CacheRepository.INews. Each write
 * method (save, remove, remove-all, save-range, keep-range) follows one pattern: when no
 * transaction name is given it opens its own transaction under a new Guid string, collects the
 * repository result or any caught exception into a ReturnedSaveFuncInfo, and in the finally block
 * rolls back on error or commits otherwise. Reads are thin async pass-throughs, and the non-async
 * twins block on them through AsyncContext.Run. SaveRangeAsync alone takes a static semaphore, so
 * range saves run one at a time.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using EntityCache.Core.Repository;

namespace EntityCache.Business
{
    /// <summary>
    /// Text properties pass every assigned value through FixString before storing it, so readers
    /// always see the normalised form.
    /// </summary>
    public class NewsBusiness : Serializable<NewsBusiness>, INews, IHasGuid
    {
        /// <summary>
        /// Shared by all instances and held only inside SaveRangeAsync, with an initial and maximum
        /// count of 1, so at most one range save runs at a time.
        /// </summary>
        private static SemaphoreSlim _databaseSemaphore = new SemaphoreSlim(1, 1);
        public System.Guid Guid { get; set; }
        public System.DateTime Modified { get; set; }
        private string _category;
        public string Category
        {
            get => _category;
            set => _category = value.FixString();
        }
        public System.DateTime DateM { get; set; }
        /// <summary>
        /// Computed from DateM on every read and never stored, so changing DateM changes this value
        /// at once.
        /// </summary>
        public string DateSh => PacketParser.Calendar.MiladiToShamsi(DateM);

        private string _fullContent;
        public string FullContent
        {
            get => _fullContent;
            set => _fullContent = value.FixString();
        }

        private string _keyWords;
        public string KeyWords
        {
            get => _keyWords;
            set => _keyWords = value.FixString();
        }

        private string _metaDescription;
        public string MetaDescription
        {
            get => _metaDescription;
            set => _metaDescription = value.FixString();
        }

        private string _picUrl;
        public string PicUrl
        {
            get => _picUrl;
            set => _picUrl = value.FixString();
        }
        private string _quickText;
        public string QuickText
        {
            get => _quickText;
            set => _quickText = value.FixString();
        }

        public static List<NewsBusiness> GetAllByType(PacketParser.Entities.NewsType article)
        {
            // AsyncContext.Run blocks the caller until the task finishes, running its
            // continuations on a single-threaded context instead of the caller's.
            return AsyncContext.Run(() => GetAllByTypeAsync(article));
        }

        private string _title;
        public string Title
        {
            get => _title;
            set => _title = value.FixString();
        }
        public NewsType Type { get; set; }
        #region Members

        public static int DbCount
        {
            get;
        }

        #endregion

        #region Constructor

        #endregion

        #region Methods
        /// <summary>
        /// Passing a transaction name enlists this save in the caller's transaction, and the caller
        /// must then commit or roll back; an empty name makes the method own the transaction.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            #region Start Local Variables

            // Only an owned transaction is begun here and closed in the finally block.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = System.Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            #endregion  

            try
            {
                #region Start Tran

                if (autoTran)
                await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                #endregion

                #region Begin Code
                // Merges the repository's result into ret, so its errors set ret.HasError and
                // steer the finally block toward rollback.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.INews.SaveAsync(this, tryCount, tranName));
                #endregion

            }
            catch (System.Exception ex)
            {
                #region Catch
                // Exceptions are logged and folded into ret rather than rethrown, so callers must
                // check the returned info.
                ex.StartLog();
                ret.AddReturnedValue(ex);
                #endregion
            }
            finally
            {
                #region Final
                // The null-conditional check lets the finally block run without throwing when the
                // static cache or its database manager is gone. The commit or rollback outcome is
                // itself added to ret.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
                #endregion
            }

            return ret;
        }

        /// <summary>
        /// The record is found by its Guid property, so Guid must be set before calling.
        /// Transaction handling matches SaveAsync.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            #region Start Local Variables

            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = System.Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            #endregion  

            try
            {
                #region Start Tran

                if (autoTran)
                await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                #endregion

                #region Begin Code

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.INews.RemoveAsync(Guid, tryCount, tranName));

                #endregion

            }
            catch (System.Exception ex)
            {
                #region Catch
                ex.StartLog();
                ret.AddReturnedValue(ex);
                #endregion
            }
            finally
            {
                #region Final
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
                #endregion
            }

            return ret;

        }
        /// <summary>
        /// Clears every news record through the repository inside one transaction, owned here
        /// unless a name is supplied.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            #region Start Local Variables

            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = System.Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            #endregion  

            try
            {
                #region Start Tran

                if (autoTran)
                await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                #endregion

                #region Begin Code

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.INews.RemoveAllAsync(tryCount, tranName));

                #endregion

            }
            catch (System.Exception ex)
            {
                #region Catch
                ex.StartLog();
                ret.AddReturnedValue(ex);
                #endregion
            }
            finally
            {
                #region Final
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
                #endregion
            }

            return ret;

        }

        /// <summary>
        /// Handles a mixed batch. Items whose St is false are removed one by one, and the rest go
        /// to a single repository range save, all under one transaction name.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<NewsBusiness> items, short tryCount = 10, string tranName = "")
        {
            #region Start Local Variables

            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = System.Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            #endregion  

            try
            {
                // Taken inside the try, so the Release in the finally block runs on every exit
                // path, including the early return for an empty list.
                await _databaseSemaphore.WaitAsync();

                #region Start Tran

                // The transaction is opened before the empty-list check. An empty or null list
                // still passes through the finally block's commit or rollback.
                if (autoTran)
                await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                #endregion

                #region Begin Code

                if (items == null || !items.Any())
                {
                    ret.AddError("item List is null");
                    return ret;
                }

                // tranName is never empty by this point, so each RemoveAsync joins this
                // transaction instead of opening and committing its own. A failed removal
                // therefore rolls back the whole batch. For example, three items with St values
                // true, false and true give one removal and a range save of two.
                foreach (var p in items?.Where(p => !p.St))
                    ret.AddReturnedValue(await p.RemoveAsync(tryCount, tranName));

                // items is enumerated again here, so a lazily built sequence is evaluated once
                // more for this filter.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.INews.SaveRangeAsync(items?.Where(p => p.St), tryCount, tranName));

                #endregion

            }
            catch (System.Exception ex)
            {
                #region Catch
                ex.StartLog();
                ret.AddReturnedValue(ex);
                #endregion
            }
            finally
            {
                #region Final
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
                // Runs after the commit or rollback, so the next range save cannot start until
                // this transaction is closed.
                _databaseSemaphore.Release();
                #endregion
            }

            return ret;
        }


        /// <summary>
        /// Returns the repository task directly, without transaction or error collection.
        /// Exceptions reach the awaiting caller.
        /// </summary>
        public static Task<List<NewsBusiness>> GetAllAsync() => ClsCache.StaticCache.CacheRepository.INews.GetAllAsync();

        /// <summary>
        /// Hands the Guid list to the repository's KeepRangeAsync under the same transaction
        /// pattern as SaveAsync. What is kept or dropped is decided there.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<System.Guid> items, short tryCount = 10, string tranName = "")
        {
            #region Start Local Variables

            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = System.Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            #endregion  

            try
            {
                #region Start Tran

                if (autoTran)
                await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                #endregion

                #region Begin Code

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.INews.KeepRangeAsync(items, tryCount, tranName));

                #endregion

            }
            catch (System.Exception ex)
            {
                #region Catch
                ex.StartLog();
                ret.AddReturnedValue(ex);
                #endregion
            }
            finally
            {
                #region Final
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
                #endregion
            }

            return ret;
        }

        /// <summary>
        /// Looks up one record by Guid through the repository. What comes back when nothing matches
        /// is up to the repository.
        /// </summary>
        public static Task<NewsBusiness> GetAsync(System.Guid guid) => ClsCache.StaticCache.CacheRepository.INews.GetAsync(guid);



        public static Task<List<NewsBusiness>> GetAllByTypeCategoryAsync(PacketParser.Entities.NewsType type, string category) => ClsCache.StaticCache.CacheRepository.INews.GetAllByTypeCategoryAsync(type, category);


        /// <summary>
        /// Blocking form of GetAsync, built with AsyncContext.Run like the other synchronous
        /// wrappers.
        /// </summary>
        public static NewsBusiness Get(System.Guid guid) =>
            AsyncContext.Run(() => GetAsync(guid));

        #endregion

        #region ExtraCode

        /// <summary>
        /// The null-conditional yields a null task when INews is null, so awaiting the result would
        /// then throw NullReferenceException.
        /// </summary>
        public static Task<List<NewsBusiness>> GetAllByTypeAsync(NewsType type) => ClsCache.StaticCache.CacheRepository.INews?.GetAllByTypeAsync(type);

        /// <summary>
        /// Makes the same repository call as GetAllByTypeAsync, so both names return identical
        /// results.
        /// </summary>
        public static Task<List<NewsBusiness>> GetByTypeAsync(NewsType type) => ClsCache.StaticCache.CacheRepository.INews?.GetAllByTypeAsync(type);
        /// <summary>
        /// Despite its name, this wraps GetAllByTypeAsync, which has the same effect as
        /// GetByTypeAsync.
        /// </summary>
        public static List<NewsBusiness> GetByType(NewsType type) => AsyncContext.Run(() => GetAllByTypeAsync(type));

        public static Task<List<NewsBusiness>> GetByCategoryAsync(string catetory) => ClsCache.StaticCache.CacheRepository.INews.GetByCategoryAsync(catetory);

        /// <summary>
        /// Defaults to true, so a new item is saved by SaveRangeAsync unless St is cleared, which
        /// marks it for removal in that batch.
        /// </summary>
        [DefaultValue(true)]
        public bool St { get; set; } = true;

        #endregion

        /// <summary>
        /// Blocks until the whole list is loaded from the repository. The remaining synchronous
        /// wrappers work the same way for filtered queries.
        /// </summary>
        public static List<NewsBusiness> GetAll() => AsyncContext.Run(() => GetAllAsync());

        public static List<NewsBusiness> GetAllByTypeCategory(NewsType type, string category) => AsyncContext.Run(() => GetAllByTypeCategoryAsync(type, category));

        public static List<NewsBusiness> GetByCategory(string category) => AsyncContext.Run(() => GetByCategoryAsync(category));
    }
}
