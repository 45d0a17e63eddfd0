/*
 * Wraps customer-group records held in the shared static cache and passes every operation to
 * ClsCache.StaticCache.CacheRepository.ICustomerGroup. Each write method runs the same steps: if
 * no transaction name is given, it makes a fresh Guid-named transaction, begins it, calls the
 * repository, and then commits or rolls back in finally depending on whether the collected result
 * holds an error. Exceptions are logged and folded into the returned ReturnedSaveFuncInfo instead
 * of being rethrown. Reads skip transactions. Synchronous getters block on their async twins
 * through Nito.AsyncEx.AsyncContext.Run.
 */
namespace EntityCache.Business
{
    using Core;
    using PacketParser;
    using PacketParser.BusinessLayer;
    using PacketParser.Entities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class CusGroupBusiness : ICusGroup, IHasGuid
    {
        /// <summary>
        /// Stays null until GetCustomers first runs and is not cleared anywhere here, so an
        /// instance keeps showing the customers it saw at that moment.
        /// </summary>
        private List<CusCompactBusiness> customers;
        private string _description;
        private string _name;

        public Guid Guid { get; set; }
        /// <summary>
        /// The setter passes the value through Text.FixString, so reading the property back may not
        /// return exactly what was assigned; Name below works the same way.
        /// </summary>
        public string Description { get => _description; set => _description = Text.FixString(value); }
        public string Name { get => _name; set => _name = Text.FixString(value); }
        public bool Special { get; set; }
        public bool Status { get; set; }
        public Guid MoeinDefaultGuid { get; set; }
        public Guid TafsilLevelGuid { get; set; }

        /// <summary>
        /// Read from the repository on each access; nothing is stored here.
        /// </summary>
        public static int DbCount => ClsCache.StaticCache.CacheRepository.ICustomerGroup.DbCount;

        /// <summary>
        /// Parses the same fixed text on each access, so every call returns an equal value.
        /// </summary>
        public static Guid DefaultTafsilLevelGuid => Guid.Parse("6db9aa94-1a33-4a0a-dfd8-8f30a23fb3ff");

        public async Task<List<CusCompactBusiness>> GetCustomers()
        {
            // A fetch that matches no customers still yields an empty list, not null, so later
            // calls do not query again.
            if (customers == null)
                customers = (await CusCompactBusiness.GetAllAsync()).Where(w => w.GroupGuid == Guid).ToList();
            return customers;
        }

        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // An empty or null tranName means this method owns the transaction; a non-empty name
            // joins the caller's transaction, and the caller must then commit or roll it back.
            bool autoTran = string.IsNullOrEmpty(tranName);
            // Guid here resolves to the System.Guid type, not the instance property, so this
            // creates a fresh, unique transaction name.
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // AddReturnedValue merges the repository's result into ret, so HasError reflects
                // repository-reported errors as well as caught exceptions.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ICustomerGroup.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // The exception is not rethrown; callers must check the returned result to see the
                // failure.
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Runs after success or a caught exception, and is skipped when the cache or its
                // DatabaseManager is null; the commit or rollback result is also added to ret, so
                // a failed commit makes the result report an error.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }

        /// <summary>
        /// Same transaction steps as SaveAsync, but removes the record keyed by this instance's
        /// Guid.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ICustomerGroup.RemoveAsync(Guid, tryCount, tranName));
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
        /// Static; clears all groups through the repository under a single transaction.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ICustomerGroup.RemoveAllAsync(tryCount, tranName));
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
        /// All items go to the repository in one call under one transaction, so when this method
        /// owns the transaction, an error rolls back the whole range rather than a single item.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<CusGroupBusiness> items, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ICustomerGroup.SaveRangeAsync(items, tryCount, tranName));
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
        /// Blocks the calling thread until GetAllAsync finishes inside a single-threaded
        /// AsyncContext.
        /// </summary>
        public static List<CusGroupBusiness> GetAll() => Nito.AsyncEx.AsyncContext.Run(() => GetAllAsync());

        public static async Task<List<CusGroupBusiness>> GetAllAsync()
        {
            // The list always starts with this placeholder, which is not loaded from the
            // repository; its Status is true so it survives the final filter, and it stays first
            // because only the repository items are sorted.
            var ret = new List<CusGroupBusiness>()
            {
                new CusGroupBusiness() {Name="[کلیه گروه ها]", Description="تمام گروه ها",Status=true}
            };
            // A null repository result leaves firstlist null, which the next check handles by
            // adding nothing.
            var firstlist = (await ClsCache.StaticCache.CacheRepository.ICustomerGroup.GetAllAsync())?.OrderBy(p => p.Name).ToList();
            if (firstlist != null && firstlist.Count > 0)
                ret.AddRange(firstlist);
            // Drops inactive groups. Example: a repository holding B (active) and A (inactive)
            // gives [placeholder, B], since A is sorted first but then filtered out.
            return ret?.Where(p => p.Status)?.ToList();
        }

        /// <summary>
        /// Uses the same owned-or-joined transaction steps as SaveAsync; the meaning of keeping the
        /// given Guids is left to the repository.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ICustomerGroup.KeepRangeAsync(items, tryCount, tranName));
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
        /// Uses the same transaction steps; the Guids are passed unchanged to the repository's
        /// DeleteRangeAsync.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> DeleteRangeAsync(IEnumerable<Guid> items, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ICustomerGroup.DeleteRangeAsync(items, tryCount, tranName));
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
        /// The cast calls the GetAsync(Guid) defined on IRepository&lt;CusGroupBusiness&gt;,
        /// separate from the name-based GetAsync used further down.
        /// </summary>
        public static Task<CusGroupBusiness> GetAsync(Guid guid) => ((IRepository<CusGroupBusiness>)ClsCache.StaticCache.CacheRepository.ICustomerGroup).GetAsync(guid);

        /// <summary>
        /// Blocking wrapper over the name lookup; Get(Guid) below does the same for the Guid
        /// lookup.
        /// </summary>
        public static CusGroupBusiness Get(string Name) => Nito.AsyncEx.AsyncContext.Run(() => GetAsync(Name));

        public static CusGroupBusiness Get(Guid guid) => Nito.AsyncEx.AsyncContext.Run(() => GetAsync(guid));

        public static Task<CusGroupBusiness> GetAsync(string Name) => ClsCache.StaticCache.CacheRepository.ICustomerGroup.GetAsync(Name);

        /// <summary>
        /// The repository computes the count on each call; no result is cached here.
        /// </summary>
        public static Task<int> CountInGroupActiveAsync(Guid selectedGroupGuid) => ClsCache.StaticCache.CacheRepository.ICustomerGroup.CountInGroupActiveAsync(selectedGroupGuid);

        public static int CountInGroupActive(Guid selectedGroupGuid) => Nito.AsyncEx.AsyncContext.Run(() => CountInGroupActiveAsync(selectedGroupGuid));



        /// <summary>
        /// Set to local time when the object is constructed; the save methods here do not update
        /// it.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
    }
}
