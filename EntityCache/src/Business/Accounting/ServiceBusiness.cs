/*
 * Represents a service record that lives in the cached repository alongside a matching tafsil
 * record, and offers lookups, filtered listing, saving and status changes for it. Reads go through
 * StaticCache.CacheRepository.IService, and blocking wrappers run the async calls via
 * AsyncContext.Run. The Tafsil property copies the service's fields onto a TafsilBusiness, and
 * SaveAsync writes that copy before the service itself inside one named transaction. Each write
 * method either joins a caller's transaction by name or opens its own, then commits or rolls it
 * back.
 */
using EntityCache.Core;
using Newtonsoft.Json;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{
    public class ServiceBusiness : IService, IHasGuid
    {        
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public HesabType HType { get; set; }
        public Guid GroupGuid { get; set; }
        public Guid VahedGuid { get; set; }
        /// <summary>
        /// Looks up the unit on every read and yields an empty string when ServiceVahedBusiness.Get
        /// returns null for VahedGuid.
        /// </summary>
        public string VahedName => ServiceVahedBusiness.Get(VahedGuid)?.Name ?? "";
        /// <summary>
        /// Ignore keeps this out of the SQLite table mapping and JsonIgnore keeps it out of JSON,
        /// so only VahedGuid is stored.
        /// </summary>
        [Ignore, JsonIgnore] public ServiceVahedBusiness Vahed => ServiceVahedBusiness.Get(VahedGuid);
        public decimal Price1 { get; set; }
        public decimal Price2 { get; set; }
        public decimal Price3 { get; set; }
        public decimal Price4 { get; set; }
        public decimal Price5 { get; set; }
        public decimal Price6 { get; set; }
        public decimal Price7 { get; set; }
        public decimal Price8 { get; set; }
        public short TafsilLevel { get; set; }
        public Guid TafsilLevelGuid { get; set; }
		public string Code { get; set; }
		public string Description{get; set;}
        public bool Status { get; set; }
        /// <summary>
        /// Builds a fresh copy on every read. It loads the tafsil with this service's Guid, or
        /// creates one stamped with DateM, then overwrites its code, name, status, level and
        /// description from this service and sets HType to Service. Any exception is logged and
        /// null is returned.
        /// </summary>
        [Ignore, JsonIgnore] public TafsilBusiness Tafsil
        {
            get
            {
                try
                {
                    TafsilBusiness tafsil = TafsilBusiness.Get(Guid);
                    if (tafsil == null)
                    {
                        tafsil = new TafsilBusiness();
                        tafsil.DateM = DateTime.Now;
                    }
                    // Sharing the service's Guid ties each service to the tafsil carrying the same
                    // Guid.
                    tafsil.Guid = Guid;
                    tafsil.Code = Code.ParseToLong();
                    tafsil.HType = HesabType.Service;
                    tafsil.Modified = DateTime.Now;
                    tafsil.Name = Name;
                    tafsil.Status = Status;
                    tafsil.TafsilLevelGuid = TafsilLevelGuid;
                    tafsil.Description = Description;
                    return tafsil;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Tafsil");
                    return null;
                }
            }
        }
        [Ignore, JsonIgnore] public ServiceGroupBusiness Group => ServiceGroupBusiness.Get(GroupGuid);
        public bool IsMaliat { get; set; }
        /// <summary>
        /// Defaults to the construction time and is set again by SaveAsync just before the service
        /// is written.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
        public static Task<ServiceBusiness> GetAsync(string code) => StaticCache.CacheRepository.IService.GetAsync(code);
        public static Task<ServiceBusiness> GetAsync(Guid guid) => StaticCache.CacheRepository.IService.GetAsync(guid);
        public static ServiceBusiness Get(Guid guid)
        {

            // Blocks the calling thread until the cached lookup finishes, running it on a
            // single-threaded context from Nito.AsyncEx.
            return AsyncContext.Run(() => GetAsync(guid));
        }
        public static ServiceBusiness Get(string code)
        {

            return AsyncContext.Run(() => GetAsync(code));
        }
        public static Task<List<ServiceBusiness>> GetAllAsync() => StaticCache.CacheRepository.IService.GetAllAsync();
        public static List<ServiceBusiness> GetAll()
        {
            return AsyncContext.Run(() => GetAllAsync());
        }
        /// <summary>
        /// Returns services, optionally limited to one group and to names that match every search
        /// term, sorted by Name. Cancellation through the passed source yields null, while any
        /// other exception is logged and yields an empty list, so callers must tell the two apart.
        /// </summary>
        public static async Task<List<ServiceBusiness>> GetAllAsync(CancellationTokenSource token, Guid? guidGroup = null, string search = "")
        {
            var monitor = new PerfMonitor(nameof(GetAllAsync));
            try
            {
                if (string.IsNullOrEmpty(search))
                    search = "";
                // Each check throws OperationCanceledException once the passed source has been
                // cancelled, and the catch below then returns null.
                token.Token.ThrowIfCancellationRequested();
                var lst = new List<ServiceBusiness>();

                // Both null and Guid.Empty mean that no group filter is applied.
                if (guidGroup != null && guidGroup != Guid.Empty)
                {
                    lst = (await GetAllAsync())
                        .Where(e => e.GroupGuid == guidGroup).ToList();
                }
                else lst = await GetAllAsync();

                // Each piece of the split search narrows the list again, so terms combine as AND
                // with a case-sensitive Contains. For example, pieces "ab" and "cd" keep a name
                // "abcd" but drop "ab x".
                var searchArr = search.SplitString(" /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                var tafsilTypeCustomer = UserAccBusiness.CurrentUser.Settings.CustomerS;
                if (searchArr?.Count > 0)
                {
                    foreach (var item in searchArr)
                    {
                        token.Token.ThrowIfCancellationRequested();
                        // Empty or whitespace-only pieces are skipped rather than used as a
                        // filter.
                        if (!String.IsNullOrEmpty(item) && item.Trim() != "")
                        {
                            token.Token.ThrowIfCancellationRequested();
                            lst = lst.Where(x => x.Name.Contains(item)).ToList();
                            token.Token.ThrowIfCancellationRequested();
                        }

                        token.Token.ThrowIfCancellationRequested();
                    }

                }
                token.Token.ThrowIfCancellationRequested();
                lst = lst?.OrderBy(o => o.Name).ToList();
                token.Token.ThrowIfCancellationRequested();
                return lst;
            }
            catch (System.OperationCanceledException ex)
            {
                return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GetAllAsync");
                return new List<ServiceBusiness>();
            }
            finally
            {
                // Disposing the monitor here ends the timing on every exit path, including the
                // null and empty-list returns.
                monitor.Dispose();
            }
        }
        public static List<ServiceBusiness> GetAll(CancellationTokenSource token, Guid? guidGroup = null, string search = "")
        {
            return AsyncContext.Run(() => GetAllAsync(token, guidGroup, search));
        }
        /// <summary>
        /// Writes the tafsil copy first and the service second. An error from the first write
        /// returns before the service is touched, and the finally block still rolls back a
        /// transaction that this call opened.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            var ret = new ReturnedSaveFuncInfo();
            // An empty name means this call owns the transaction: it creates one under a new Guid
            // name and commits or rolls it back in finally. When the caller supplies a name, the
            // caller must finish the transaction.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // If Tafsil returns null, this access throws, the catch records the exception, and
                // an owned transaction is rolled back.
                this.Tafsil.Modified = DateTime.Now;
                ret.AddReturnedValue(await StaticCache.CacheRepository.ITafsil.SaveAsync(this.Tafsil, tryCount,tranName));
                if (ret.HasError) return ret;
                this.Modified = DateTime.Now;
                ret.AddReturnedValue(await StaticCache.CacheRepository.IService.SaveAsync(this, tryCount, tranName));
                
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "SaveAsync");
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    // Commit or rollback is chosen from the accumulated result, so a failure in
                    // either write undoes both when this call owns the transaction.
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
        /// Removal is a status change to false. Only the service record is updated here, not its
        /// tafsil.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.IService.ChangeStatusAsync(this.Guid, false, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "RemoveAsync");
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
        /// Sets the status on the tafsil first and then on the service with the same Guid. It stops
        /// at the first error, so the service is left unchanged if the tafsil update fails.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount = 10, string tranName = "")
        {
            using (new PerfMonitor(nameof(ChangeStatusAsync)))
            {
                var ret = new ReturnedSaveFuncInfo();
                var autoTran = string.IsNullOrEmpty(tranName);
                if (autoTran)
                    tranName = Guid.NewGuid().ToString();
                try
                {
                    if (autoTran)
                        await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                    ret.AddReturnedValue(await StaticCache.CacheRepository.ITafsil.ChecngeStatusAsync(guid, status, tryCount, tranName));
                    // Returning here still runs finally, which rolls back an owned transaction.
                    if (ret.HasError) return ret;
                    ret.AddReturnedValue(await StaticCache.CacheRepository.IService.ChangeStatusAsync(guid, status, tryCount, tranName));
                    if (ret.HasError) return ret;
                    if (autoTran)
                        await StaticCache.DatabaseManager.CommitTransactionAsync(tranName);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "ChangeStatusAsync");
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
        }
        /// <summary>
        /// Blocking wrapper. Passing tranName joins an existing transaction exactly as the async
        /// version does.
        /// </summary>
        public static ReturnedSaveFuncInfo ChangeStatus(Guid guid, bool status, short tryCount = 10, string tranName = "")
        {
            return AsyncContext.Run(() => ChangeStatusAsync(guid, status, tryCount, tranName));
        }
    }
}
