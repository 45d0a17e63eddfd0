/*
 * PrdVahedBusiness records hold a Guid, name, description, status and modified time, and hand all
 * storage and lookup to the IProductVahed repository on the shared static cache. Each write method
 * wraps one repository call in the same pattern. With no transaction name, the method opens its
 * own transaction under a fresh name, collects results and exceptions into a ReturnedSaveFuncInfo,
 * and in finally commits or rolls back by its HasError. With a name, the caller owns the
 * transaction. Reads go straight to the repository, with blocking wrappers over AsyncContext.Run.
 * GetFromWebService posts a token, maps the returned list and stores it through SaveRangeAsync.
 */
using static EntityCache.ClsCache;
namespace EntityCache.Business
{
    using EntityCache.Core;
    using EntityCache.Entities;
    using EntityCache.Mapping.BusinessMappers;
    using Newtonsoft.Json;
    using PacketParser;
    using PacketParser.BusinessLayer;
    using PacketParser.Entities;
    using PacketParser.EventArgs;
    using Nito.AsyncEx;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Text;
    using System.Threading.Tasks;

    public class PrdVahedBusiness : Serializable<PrdVahedBusiness>, IPrdVahed, IHasGuid
    {
        /// <summary>
        /// Read from the repository on every access; nothing is cached in this class.
        /// </summary>
        public static int DbCount
        {
            get
            {
                return ClsCache.StaticCache.CacheRepository.IProductVahed.DbCount;
            }
        }

        /// <summary>
        /// Backing fields exist so that both setters can pass every assigned value through
        /// FixString before storing it.
        /// </summary>
        private string _description;
        private string _name;

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // The stored text is whatever FixString returns for the assigned value, so reading
                // Description back may not give the exact string that was set.
                _description = value.FixString();
            }
        }

        public bool Status { get; set; }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value.FixString();
            }
        }

        /// <summary>
        /// tryCount is passed unchanged to the repository. An empty tranName makes this method
        /// start, commit and roll back its own transaction.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // autoTran records ownership: only a method that began the transaction ends it. With a
            // caller-supplied name, commit or rollback is left to the caller.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                // BeginTransactionAsync is inside the try, so a failure to begin is logged and
                // recorded in ret like any other error and then leads to rollback in finally.
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.IProductVahed.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ext)
            {
                // Exceptions are logged and added to ret instead of being rethrown, so callers
                // learn of failure only by checking HasError on the returned value.
                WebErrorLog.ErrorLogInstance.StartLog(ext);
                ret.AddReturnedValue(ext);
            }
            finally
            {
                if (autoTran)
                {
                    // The null-conditional check keeps finally from throwing when no
                    // DatabaseManager is set. An exception raised in finally would replace the
                    // result being returned.
                    if (StaticCache?.DatabaseManager != null)
                    {
                        // The commit or rollback result is also added to ret, so a commit that
                        // fails after a successful save still appears as an error to the caller.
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
        /// Removes the record identified by this instance's Guid, with the same transaction
        /// ownership and error collection as SaveAsync.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.IProductVahed.RemoveAsync(this.Guid, tryCount, tranName));
            }
            catch (Exception ext)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ext);
                ret.AddReturnedValue(ext);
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
        /// Loads every compact product and counts those whose GuidVahed equals vhdGuid, e.g. three
        /// matching products give 3. The full list is fetched on each call.
        /// </summary>
        public static async Task<int> CountInProductsAsync(Guid vhdGuid)
        {
            return (await StaticCache.CacheRepository.IProductCompact.GetAllAsync()).Where(q => q.GuidVahed == vhdGuid).Count();
        }

        public static async Task<bool> CheckGuidAsync(Guid Guid)
        {
            // True when the repository returns any record for the Guid, false when it returns
            // null.
            return await StaticCache.CacheRepository.IProductVahed.GetAsync(Guid) != null;
        }

        /// <summary>
        /// Static form of the same transaction pattern, applied to the repository's RemoveAllAsync.
        /// </summary>
        public async static Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.IProductVahed.RemoveAllAsync(tryCount, tranName));
            }
            catch (Exception ext)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ext);
                ret.AddReturnedValue(ext);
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

        public async static Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<PrdVahedBusiness> items, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            // The automatic name carries a fixed prefix before the Guid, unlike the other write
            // methods, which use the bare Guid.
            if (autoTran)
                tranName = "vahed_SaveRangeAsync_" + Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // The whole range goes to the repository in a single call under one transaction
                // name, so in the automatic case one error rolls back that transaction for every
                // item.
                ret.AddReturnedValue(await StaticCache.CacheRepository.IProductVahed.SaveRangeAsync(items, tryCount, tranName));
            }
            catch (Exception ext)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ext);
                ret.AddReturnedValue(ext);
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

        public static async Task<List<PrdVahedBusiness>> GetAllAsync()
        {
            // Only records with Status true are returned, ordered by Name. If the repository
            // returns null, the result is null rather than an empty list.
            return (await StaticCache.CacheRepository.IProductVahed.GetAllAsync())?.Where(x => x.Status)?.OrderBy(x => x.Name)?.ToList();
        }

        public static List<PrdVahedBusiness> GetAll()
        {
            // Blocks the calling thread until GetAllAsync finishes, running it on the
            // single-threaded context that AsyncContext.Run provides.
            return AsyncContext.Run(() => GetAllAsync());
        }

        /// <summary>
        /// Passes the Guid list to the repository's KeepRangeAsync inside the same
        /// begin/commit/rollback pattern as the other write methods.
        /// </summary>
        public async static Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.IProductVahed.KeepRangeAsync(items, tryCount, tranName));
            }
            catch (Exception ext)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ext);
                ret.AddReturnedValue(ext);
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

        public static Task<PrdVahedBusiness> GetAsync(Guid guid)
        {
            // Guid.Empty returns a completed null result without querying the repository; any
            // other Guid returns the repository's task directly.
            return guid == Guid.Empty ? Task.FromResult<PrdVahedBusiness>(null) : StaticCache.CacheRepository.IProductVahed.GetAsync(guid);
        }

        public static PrdVahedBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => GetAsync(guid));
        }

        /// <summary>
        /// Lookup by name goes straight to the repository, with none of the empty-value check that
        /// the Guid overload has.
        /// </summary>
        public static PrdVahedBusiness Get(string name)
        {
            return AsyncContext.Run(() => StaticCache.CacheRepository.IProductVahed.GetAsync(name));
        }

        /// <summary>
        /// Fetches records from the web service for the given token and saves them. Errors are
        /// logged and not rethrown, and nothing is returned to the caller.
        /// </summary>
        public async static Task GetFromWebService(Guid token)
        {
            // The PerfMonitor is disposed when the using block ends, so it spans the request,
            // deserialization and save.
            using (PerfMonitor Pm = new PerfMonitor("GetFromWebService"))
            {
                try
                {
                    WebServiceRequest<PrdVahedReadEventArgs> vahedRequest = new WebServiceRequest<PrdVahedReadEventArgs>();
                    vahedRequest.Token = token;

                    List<WebPrdVahed> prdVaheds = new List<WebPrdVahed>();
                    using (var client = new HttpClient())
                    {
                        // PostAsync below sends to this same BaseAddress, so the full endpoint is
                        // stored there rather than a base plus relative path.
                        client.BaseAddress = new Uri("https://webservice.vendor.example/Webservice/Product/GetPrdVahed");

                        // The request object, carrying only the token set above, is serialized
                        // with Newtonsoft and sent as a UTF-8 JSON body.
                        HttpContent httpContent = new StringContent(JsonConvert.SerializeObject(vahedRequest), Encoding.UTF8, "application/json");
                        HttpResponseMessage messge = await client.PostAsync(client.BaseAddress, httpContent);
                        // The status code is not examined. A body that is not a JSON list throws
                        // inside DeserializeObject and reaches the catch below.
                        string response = await messge.Content.ReadAsStringAsync();
                        if (response != null)
                        {
                            // A body of JSON null deserializes to a null list, which the next
                            // check handles.
                            prdVaheds = JsonConvert.DeserializeObject<List<WebPrdVahed>>(response);
                        }
                    }

                    // A null or empty list skips the save, so no transaction is opened when the
                    // service returns nothing.
                    if (prdVaheds != null && prdVaheds.Any())
                    {
                        // No transaction name is passed, so SaveRangeAsync opens and ends its own
                        // transaction for the mapped batch.
                        await PrdVahedBusiness.SaveRangeAsync(PrdVahedMapper.Instance.MapList(prdVaheds));
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
    }
}
