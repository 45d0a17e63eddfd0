/*
 * Wraps a customer-title record (a Guid, a name, a status flag and a modification time) and routes
 * its persistence and lookups to StaticCache.CacheRepository.ICustomerTitle. The remove,
 * remove-all, save-range and keep-range methods share one transaction pattern. When the caller
 * passes no transaction name, they begin a transaction under a fresh Guid name and commit or roll
 * it back in finally, depending on whether the accumulated result has an error. Failures are
 * logged and folded into the returned ReturnedSaveFuncInfo rather than thrown. The synchronous
 * methods block on their async counterparts through AsyncContext.Run.
 */
using PacketParser;
using PacketParser.Entities;
using System;
using PacketParser.BusinessLayer;
using System.Threading.Tasks;
using System.Collections.Generic;
using Nito.AsyncEx;
using System.Linq;
using EntityCache.Core;
using static EntityCache.ClsCache;

namespace EntityCache.Business
{
    public class CusTitleBusiness : ICusTitle, IHasGuid
    {
        public static int DbCount { get; }
        /// <summary>
        /// Unlike the other write methods here, this one never calls BeginTransactionAsync,
        /// CommitTransactionAsync or RollBackTransactionAsync. It only hands the repository a
        /// transaction name.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // An empty name is replaced with a new Guid string, so the repository always
                // receives a non-empty name, even though no transaction is opened for it here.
                if (string.IsNullOrEmpty(tranName)) tranName = Guid.NewGuid().ToString();
                ret.AddReturnedValue(await StaticCache.CacheRepository.ICustomerTitle.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                // The exception is logged and recorded in the result instead of propagating, so
                // callers must check the returned info for errors.
                ex.StartLog();
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        public ReturnedSaveFuncInfo Save(short tryCount = 10, string tranName = "")
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // Generating the name before delegating means SaveAsync sees a non-empty name and
                // skips its own generation. Both paths still end up with one fresh Guid name.
                if (string.IsNullOrEmpty(tranName)) tranName = Guid.NewGuid().ToString();
                // AsyncContext.Run blocks the calling thread until SaveAsync finishes, and the
                // async result is merged into this method's own result.
                ret.AddReturnedValue(AsyncContext.Run(() => SaveAsync(tryCount, tranName)));
            }
            catch (Exception ex)
            {
                ex.StartLog();
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        public ReturnedSaveFuncInfo CheckValidation()
        {
            using (new PerfMonitor())
            {
                var ret = new ReturnedSaveFuncInfo();
                try
                {
                    // Trim makes a whitespace-only name count as blank as well as an empty one. A
                    // null Name throws here and ends in the catch, which returns an error result.
                    if (Name.Trim() == "")
                        ret.AddReturnedValue(ReturnedState.BlankValidation, "وارد کردن عنوان الزامي است");
                    return ret;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    // On failure a new result built from the exception is returned, not the partly
                    // filled ret.
                    return new ReturnedSaveFuncInfo(ex);
                }
            }
        }
        /// <summary>
        /// Blocks on GetAllAsync, so it returns only records whose Status is true.
        /// </summary>
        static public List<CusTitleBusiness> GetAll()
        {
            return AsyncContext.Run(() => GetAllAsync());
        }
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            // A caller that passes its own tranName owns the transaction, and this method neither
            // begins, commits nor rolls it back. With an empty name the method manages the whole
            // transaction itself.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // The repository removes the record by this instance's Guid, and its outcome is
                // merged into ret before the finally block decides between commit and rollback.
                ret.AddReturnedValue(await StaticCache.CacheRepository.ICustomerTitle.RemoveAsync(Guid, tryCount,tranName));
            }
            catch (Exception ex)
            {
                ex.StartLog();
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // The finally runs even when BeginTransactionAsync itself throws. In that case ret
                // already holds the error, so the transaction is rolled back.
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Static counterpart of RemoveAsync that asks the repository to delete every customer
        /// title, using the same auto-transaction rule.
        /// </summary>
        static public async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.ICustomerTitle.RemoveAllAsync(tryCount, tranName));
            }
            catch (Exception ex)
            {
                ex.StartLog();
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Saves every item in one call to the repository. With no tranName they all share one
        /// transaction, so any error rolls back the whole batch.
        /// </summary>
        static public async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<CusTitleBusiness> items, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.ICustomerTitle.SaveRangeAsync(items, tryCount, tranName));
            }
            catch (Exception ex)
            {
                ex.StartLog();
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }
        static public async Task<List<CusTitleBusiness>> GetAllAsync()
        {
            // The repository list is filtered to Status == true. For example, of three stored
            // titles with statuses true, false and true, two are returned.
            return (await StaticCache.CacheRepository.ICustomerTitle.GetAllAsync()).Where(x => x.Status).ToList();
        }

        /// <summary>
        /// Hands the given Guid set to the repository's KeepRangeAsync under the same
        /// auto-transaction rule as the other write methods.
        /// </summary>
        static public async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.ICustomerTitle.KeepRangeAsync(items, tryCount, tranName));
            }
            catch (Exception ex)
            {
                ex.StartLog();
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }
        static public Task<CusTitleBusiness> GetAsync(Guid guid)
        {
            // The cast makes the call go through the IRepository<CusTitleBusiness> interface. No
            // Status filter is applied, so an inactive title is still returned by Guid.
            return ((IRepository<CusTitleBusiness>)StaticCache.CacheRepository.ICustomerTitle).GetAsync(guid);
        }
        static public CusTitleBusiness Get(Guid guid)
        {
            return AsyncContext.Run(()=>GetAsync(guid));
        }
        static public  CusTitleBusiness Get(string Name)
        {
            return AsyncContext.Run(()=>GetAsync(Name));
        }

        static public Task<CusTitleBusiness> GetAsync(string Name)
        {
            // The name passes through PacketParser.Text.FixString before the lookup, so callers
            // may pass the raw text.
            return StaticCache.CacheRepository.ICustomerTitle.GetAsync(PacketParser.Text.FixString(Name));
        }
        /// <summary>
        /// No initializer is given, so a new instance starts with Guid.Empty until one is assigned.
        /// </summary>
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public bool Status { get; set; }
        /// <summary>
        /// Parsed from a fixed string on every access, so each read yields an equal Guid value.
        /// </summary>
        static public Guid Default => Guid.Parse("6db9aa94-1a33-4a0a-dfd8-8f30a23fb3ff");
        /// <summary>
        /// Set to the local time when the object is constructed, not when it is saved.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
    }
}
