/*
 * Gives hyperlink records (title, URL, category, icon, style, target, parent and order) static and
 * instance methods that read from and write to the repository exposed by
 * ClsCache.StaticCache.CacheRepository.IHyperLink. Every write method follows one pattern: if no
 * transaction name is given, it makes a GUID-named transaction, begins it, and commits or rolls it
 * back itself. If a name is given, it runs inside that caller-owned transaction and leaves begin
 * and commit to the caller. Errors are logged and gathered into a ReturnedSaveFuncInfo instead of
 * being thrown. Synchronous readers block on the async ones through AsyncContext.Run.
 */
using EntityCache.Entities;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business
{
    public class HyperLinkBusiness : Serializable<HyperLinkBusiness>, IHyperLink
    {
        /// <summary>
        /// Static, so one permit is shared by every caller in the process; only SaveRangeAsync
        /// takes it, so range saves run one at a time while the other writes are not held back by
        /// it.
        /// </summary>
        private static SemaphoreSlim _databaseSemaphore = new SemaphoreSlim(1, 1);

        private string _category;
        private string _icon;
        private string _style;
        private string _target;
        private string _title;
        private string _url;

        public static int DbCount { get; }

        public Guid Guid { get; set; }

        public string Category
        {
            // Every string setter in this class stores the value after passing it through
            // FixString, so a getter returns that processed value, which may differ from what was
            // assigned.
            set => _category = value.FixString();
            get => _category;
        }

        public DateTime Modified { get; set; }

        public bool Enable { get; set; }

        public string Icon
        {
            set => _icon = value.FixString();
            get => _icon;
        }

        /// <summary>
        /// The attribute only tells components that read it what the default is; the initializer is
        /// what makes new instances start with true.
        /// </summary>
        [DefaultValue(true)]
        public bool St { get; set; } = true;

        public short Order { get; set; }

        public Guid ParentGuid { get; set; }

        public string Style
        {
            set => _style = value.FixString();
            get => _style;
        }

        public string Target
        {
            set => _target = value.FixString();
            get => _target;
        }

        public static List<HyperLinkBusiness> GetByCategory(string category, int top)
        {
            // Runs the async query on a single-threaded context and blocks the calling thread
            // until the sorted list is ready.
            return AsyncContext.Run(() => GetByCategoryAsync(category, top));
        }

        public string Title
        {
            set => _title = value.FixString();
            get => _title;
        }

        public string Url
        {
            set => _url = value.FixString();
            get => _url;
        }

        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // An empty name means this call owns the transaction: with tranName "" a new GUID
            // string becomes the name, and begin plus commit or rollback all happen here. With
            // tranName "T1" the save joins T1 and nothing is committed.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // The repository's outcome is merged into ret, and ret.HasError later decides
                // between commit and rollback.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IHyperLink.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                // The exception is logged and recorded in ret rather than rethrown, so callers
                // must check ret.HasError instead of catching.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Runs on success and on failure, and only when this call opened the transaction.
                // Results of the rollback or commit are also added to ret, so a failed commit
                // shows up in the returned info.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // Only this instance's Guid is sent to the repository; the other property values
                // play no part in the removal.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IHyperLink.RemoveAsync(Guid, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }

        /// <summary>
        /// Static: works on the whole repository rather than on one record, with the same
        /// transaction and error handling as the instance methods.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IHyperLink.RemoveAllAsync(tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }

        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<HyperLinkBusiness> items, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // Taken before the transaction begins, so two range saves never have transactions
                // open at the same time.
                await _databaseSemaphore.WaitAsync();
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IHyperLink.SaveRangeAsync(items, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));

                // Released last, after commit or rollback, so the next range save starts only once
                // this one's transaction is closed.
                _databaseSemaphore.Release();
            }

            return ret;
        }

        public static Task<List<HyperLinkBusiness>> GetAllAsync()
        {
            // No sorting or filtering here; whatever order the repository gives is returned as is.
            return ClsCache.StaticCache.CacheRepository.IHyperLink.GetAllAsync();
        }

        public static async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // The whole Guid set goes to the repository's KeepRangeAsync in one call, inside
                // the transaction chosen above.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IHyperLink.KeepRangeAsync(items, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }

        public static Task<HyperLinkBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IHyperLink.GetAsync(guid);
        }

        public static async Task<List<HyperLinkBusiness>> GetByCategoryAsync(string category,
            int top)
        {
            var links = await ClsCache.StaticCache.CacheRepository.IHyperLink.GetByCategoryAsync(category, top);
            // Sorting happens after the repository has applied category and top, so which rows are
            // kept is the repository's choice; this only puts them in ascending Order, for example
            // Order values 3, 1, 2 come back as 1, 2, 3.
            return links.OrderBy(p => p.Order).ToList();
        }

        public static List<HyperLinkBusiness> GetAll()
        {
            // Blocks the caller until GetAllAsync finishes, using a single-threaded async context.
            return AsyncContext.Run(() => GetAllAsync());
        }
    }
}
