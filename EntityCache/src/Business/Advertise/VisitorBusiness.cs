/*
 * Holds one visitor record with its city and advertisement child lists, and passes reads and
 * writes to the IVisitor, IVisitorCity and IVisitorAdv repositories on
 * StaticCache.CacheRepository. The save, status-change and remove methods share one pattern. With
 * no transaction name they create a Guid-named transaction, begin it, and commit or roll it back
 * in finally depending on the accumulated ReturnedSaveFuncInfo. With a name supplied, the caller
 * owns that transaction. Synchronous members block on the async ones through Nito.AsyncEx
 * AsyncContext.Run. The search overload of GetAllAsync loads every visitor and then filters and
 * sorts in memory.
 */
using EntityCache.Core;
using Newtonsoft.Json;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Advertise;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Advertise
{
    /// <summary>
    /// Guid is the key the child city and advertisement rows are loaded and deleted by, so it must
    /// be set before SaveAsync, ChangeStatusAsync or RemoveAsync run.
    /// </summary>
    public class VisitorBusiness : Serializable<VisitorBusiness>, IVisitor, IHasGuid
    {
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public short MasterCount { get; set; }
        public short SlaveCount { get; set; }
        public bool IsAgent { get; set; }

        public string AdvReplacement { get; set; }
        public string FullName { get; set; }
        public bool Status { get; set; }
        public bool IsChecked { get; set; }

        private List<VisitorAdvBusiness> _advList;
        /// <summary>
        /// Excluded from JSON. The getter returns the stored list only when it is non-null and
        /// non-empty. Otherwise it queries the repository by Guid and blocks, and the fetched list
        /// is not stored, so every such read queries again. Assigning an empty list therefore still
        /// triggers a load.
        /// </summary>
        [JsonIgnore]
        public List<VisitorAdvBusiness> AdvList
        {
            get
            {
                if(_advList != null && _advList.Count > 0)               
                    return _advList;                
                return Nito.AsyncEx.AsyncContext.Run(() => VisitorAdvBusiness.GetAllAsync(Guid));                           
            }
            set
            {
                _advList = value;
            }
        }

        private List<VisitorCityBusiness> _cityList;
        /// <summary>
        /// Same rule as AdvList: a null or empty stored list makes each read block on
        /// VisitorCityBusiness.GetAllAsync(Guid) without keeping the result.
        /// </summary>
        [JsonIgnore]
        public List<VisitorCityBusiness> CityList
        {
            get
            {
                if (_cityList != null && _cityList.Count > 0)
                    return _cityList;
                return Nito.AsyncEx.AsyncContext.Run(() => VisitorCityBusiness.GetAllAsync(Guid));
            }
            set
            {
                _cityList = value;
            }
        }


        /// <summary>
        /// Blocking wrapper over GetAsync for synchronous callers.
        /// </summary>
        public static VisitorBusiness Get(Guid visitorGuid)
        {

            return Nito.AsyncEx.AsyncContext.Run(() => GetAsync(visitorGuid));
        }

        public string Enable_Status { get; set; }
        public string Phone { get; set; }
        public Guid DepartmentGuid { get; set; }

        /// <summary>
        /// Rewrites the visitor together with its children in one transaction: existing city rows,
        /// then advertisement rows for this Guid are removed, then CityList, AdvList and finally
        /// the visitor row are saved. CityList and AdvList are read after the removals, so a list
        /// that was never assigned or is empty is fetched at that point.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(bool alaki,short tryCount =10,string tranName ="")
        {
            // An empty or null tranName means this method owns the transaction. A supplied name
            // means the caller has begun it and must commit or roll back itself.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo result = new ReturnedSaveFuncInfo();

            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                var m = await VisitorCityBusiness.RemoveByVisitorGuidAsync(
                    Guid,tryCount,tranName);

                result.AddReturnedValue(m);
                // Returning here still runs finally, so an owned transaction is rolled back and no
                // later step runs.
                if (result.HasError)
                    return result;

                m = await VisitorAdvBusiness.RemoveByVisitorGuidAsync(
                    Guid, tryCount, tranName);

                result.AddReturnedValue(m);
                if (result.HasError)
                    return result;

                m = await StaticCache.CacheRepository.IVisitorCity.SaveRangeAsync(CityList, tryCount, tranName);

                result.AddReturnedValue(m);
                if (result.HasError)
                    return result;

                m = await StaticCache.CacheRepository.IVisitorAdv.SaveRangeAsync(AdvList, tryCount, tranName);

                result.AddReturnedValue(m);
                if (result.HasError)
                    return result;

                m = await StaticCache.CacheRepository.IVisitor.SaveAsync(this, tryCount, tranName);

                result.AddReturnedValue(m);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and recorded in the result instead of being rethrown;
                // callers must inspect the returned ReturnedSaveFuncInfo.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                result.AddReturnedValue(ex);
            }
            finally
            {
                // Commit or rollback happens only for an owned transaction, and its own outcome is
                // appended to the same result, so a failed commit also shows up to the caller.
                if (autoTran && StaticCache.DatabaseManager != null)
                {
                    if (result.HasError)
                    {
                        result.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    }
                    else
                    {
                        result.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Returns every visitor regardless of Status; the search overload below adds the
        /// filtering.
        /// </summary>
        public static Task<List<VisitorBusiness>> GetAllAsync()
        {
            return StaticCache.CacheRepository.IVisitor.GetAllAsync();
        }

        /// <summary>
        /// Passes the SIM card number straight to the repository, which builds the master/slave
        /// replacement model.
        /// </summary>
        public static Task<MasterSlaveAdvReplacementsModel> GetMasterSlaveAdvReplacementsAsync(long simCardNumber)
        {
            return StaticCache.CacheRepository.IVisitor.GetMasterSlaveAdvReplacementsAsync(simCardNumber);
        }

        public static Task<VisitorBusiness> GetAsync(Guid guid)
        {
            return StaticCache.CacheRepository.IVisitor.GetAsync(guid);
        }


        /// <summary>
        /// Before the status is changed, the visitor's city and advertisement rows are removed in
        /// the same transaction. A failure in either removal returns early, and an owned
        /// transaction is then rolled back.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                var m = await VisitorCityBusiness.RemoveByVisitorGuidAsync(
                    guid, tryCount, tranName);

                ret.AddReturnedValue(m);
                if (ret.HasError)
                    return ret;

                m = await VisitorAdvBusiness.RemoveByVisitorGuidAsync(
                    guid, tryCount, tranName);

                ret.AddReturnedValue(m);
                if (ret.HasError)
                    return ret;

                m = await StaticCache.CacheRepository.IVisitor.ChangeStatusAsync(guid, status, tryCount, tranName);
                ret.AddReturnedValue(m);

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && StaticCache.DatabaseManager != null)
                {
                    if (ret.HasError)
                    {
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    }
                    else
                    {
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Example: search "Ali 12" is split into "Ali" and "12". Each non-blank token narrows the
        /// list, keeping visitors whose FullName or AdvReplacement contains it, so all tokens must
        /// match somewhere. Contains is case-sensitive. With getStatusFalse false, only visitors
        /// with Status true are kept. The result is ordered by FullName. Cancellation returns null,
        /// while any other exception is logged and returns an empty list, so callers can tell the
        /// two apart.
        /// </summary>
        public static async Task<List<VisitorBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            // The PerfMonitor is disposed when the method leaves, whichever path returns.
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    if(string.IsNullOrEmpty(search))
                        search = "";
                    // The given token source is checked between steps; a cancellation requested
                    // by the caller raises OperationCanceledException, which returns null.
                    token.Token.ThrowIfCancellationRequested();
                    List <VisitorBusiness> baseList = null;
                    baseList = await GetAllAsync();
                    if (!getStatusFalse)
                        baseList = baseList?.Where(x => x.Status).ToList();
                    // Splits on whitespace, slashes, brackets and punctuation, so those characters
                    // never take part in matching.
                    var separatedSearch = Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                    if (separatedSearch?.Count > 0)
                    {
                        foreach (var item in separatedSearch)
                        {
                            token.Token.ThrowIfCancellationRequested();
                            // Empty or whitespace-only pieces from the split are skipped, so they
                            // do not filter anything out.
                            if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                            {
                                token.Token.ThrowIfCancellationRequested();
                                // A null FullName or AdvReplacement simply does not match, so
                                // the other field can still match.
                                baseList = baseList.Where(x => (x.FullName?.Contains(item) ?? false) || (x.AdvReplacement?.Contains(item) ?? false)).ToList();
                                token.Token.ThrowIfCancellationRequested();
                            }
                            token.Token.ThrowIfCancellationRequested();
                        }                      
                    }
                    token.Token.ThrowIfCancellationRequested();
                    // Sorting happens after filtering, so only the surviving visitors are ordered.
                    baseList = baseList.OrderBy(o => o.FullName).ToList();
                    token.Token.ThrowIfCancellationRequested();
                    return baseList;
                    
                }
                catch (OperationCanceledException)
                {
                    return null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new List<VisitorBusiness>();
                }
            }
        }


        /// <summary>
        /// Unlike the other writes, this generates a transaction name when none is given but
        /// begins, commits and rolls back nothing itself. The name is only passed to the
        /// repository. Exceptions are logged and returned in the result.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ChangeEnableStatusAsync(Guid guid, string status, short tryCount = 10, string tranName = "")
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

            try
            {
                if (string.IsNullOrEmpty(tranName))
                    tranName = Guid.NewGuid().ToString();

                ret.AddReturnedValue(await StaticCache.CacheRepository.IVisitor.ChangeEnableStatusAsync(
                    guid, status, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }


        /// <summary>
        /// Generates a transaction name when none is given and returns the repository's count.
        /// There is no try block, so exceptions reach the caller.
        /// </summary>
        public static Task<int> DeleteCountAsync(short tryCount = 10, string tranName = "")
        {
            if (string.IsNullOrEmpty(tranName))
                tranName = Guid.NewGuid().ToString();
            return StaticCache.CacheRepository.IVisitor.DeleteCountAsync(tryCount, tranName);
        }

        /// <summary>
        /// Saves only the visitor row; CityList and AdvList are never read here, so child rows stay
        /// as they are. Transaction handling matches the other save overload.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo result = new ReturnedSaveFuncInfo();

            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                result.AddReturnedValue(await StaticCache.CacheRepository.IVisitor.SaveAsync(this, tryCount, tranName));

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                result.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && StaticCache.DatabaseManager != null)
                {
                    if (result.HasError)
                    {
                        result.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    }
                    else
                    {
                        result.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the visitors the repository associates with the given department Guid.
        /// </summary>
        public static async Task<List<VisitorBusiness>> GetAllAsync(Guid depGuid)
        {
            return await StaticCache.CacheRepository.IVisitor.GetAllAsync(depGuid);
        }

        /// <summary>
        /// Blocking wrapper over the department overload.
        /// </summary>
        public static List<VisitorBusiness> GetAll(Guid depGuid)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllAsync(depGuid));
        }
        /// <summary>
        /// Deletes the city rows, then the advertisement rows, then the visitor row, calling the
        /// repositories directly rather than through the VisitorCityBusiness and VisitorAdvBusiness
        /// helpers. A failed step returns early, so later rows are left in place and an owned
        /// transaction is rolled back.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid visitorGuid, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo result = new ReturnedSaveFuncInfo();

            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                var m = await StaticCache.CacheRepository.IVisitorCity.RemoveByVisitorGuidAsync(
                    visitorGuid, tryCount, tranName);

                result.AddReturnedValue(m);
                if (result.HasError)
                    return result;

                m = await StaticCache.CacheRepository.IVisitorAdv.RemoveByVisitorGuidAsync(
                    visitorGuid, tryCount, tranName);

                result.AddReturnedValue(m);
                if (result.HasError)
                    return result;

                m = await StaticCache.CacheRepository.IVisitor.RemoveAsync(
                    visitorGuid, tryCount, tranName);

                result.AddReturnedValue(m);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                result.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && StaticCache.DatabaseManager != null)
                {
                    if (result.HasError)
                    {
                        result.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    }
                    else
                    {
                        result.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return result;
        }

    }
}
