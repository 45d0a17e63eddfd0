/*
 * Holds a named, coded group record with a type and an active flag, and passes reads and writes
 * through to the cache repository's IHesabGroup store. Save, range save and remove share one
 * transaction pattern. When no transaction name is given, the method opens its own transaction
 * under a fresh Guid string, then rolls it back in finally if the result carries an error and
 * commits it otherwise. When a name is given, the caller owns the transaction and must begin and
 * end it. Exceptions are logged and folded into the returned ReturnedSaveFuncInfo instead of being
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using WebErrorLog = PacketParser.Entities.WebErrorLog;

namespace EntityCache.Business.Accounting
{
    public class HesabGroupBusiness : Serializable<HesabGroupBusiness>, IHesabGroup, IHasGuid
    {
        public Guid Guid { get; set; }
        public string Name { get; set; } = "";
        public string Code { get; set; } = "";
        /// <summary>
        /// Guid.Empty stands for a group with no type assigned.
        /// </summary>
        public Guid TypeGuid { get; set; } = Guid.Empty;

        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        /// <summary>
        /// Set to the local time at which the object is constructed, unless it is assigned later.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;

        public int Count { get; set; }
        public decimal Sum { get; set; }

        public static Task<List<HesabGroupBusiness>> GetAllAsync() =>
            ClsCache.StaticCache.CacheRepository.IHesabGroup.GetAllAsync();

        /// <summary>
        /// Blocks the calling thread until the async fetch finishes, running it inside its own Nito
        /// AsyncContext.
        /// </summary>
        public static List<HesabGroupBusiness> GetAll() => Nito.AsyncEx.AsyncContext.Run(() => GetAllAsync());

        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount = 10, string tranName = "")
        {
            // An empty or null tranName means this call owns the transaction, so it must also
            // commit or roll it back below.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // The repository's result is merged into ret, so a failure it reports without
                // throwing still sets HasError and leads to a rollback.
                ret.AddReturnedValue(
                    await ClsCache.StaticCache.CacheRepository.IHesabGroup.RemoveAsync(guid, tryCount, tranName));
            }
            catch (Exception e)
            {
                // The exception is logged and recorded in ret rather than rethrown, so callers
                // must check HasError on the returned value.
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                // The commit or rollback outcome is itself added to ret, so a failed commit also
                // shows up as an error for the caller. Nothing is ended when tranName was
                // supplied.
                if (autoTran)
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }

        public static Task<HesabGroupBusiness> GetAsync(Guid guid) =>
            ClsCache.StaticCache.CacheRepository.IHesabGroup.GetAsync(guid);

        /// <summary>
        /// Saves this instance using the same own-or-join transaction rules as RemoveAsync.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(
                    await ClsCache.StaticCache.CacheRepository.IHesabGroup.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }

        /// <summary>
        /// The whole list goes to the repository in one call under one transaction name. With an
        /// owned transaction, any error reported for the batch rolls back all of it together.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<HesabGroupBusiness> lstHesabsList,
            short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(
                    await ClsCache.StaticCache.CacheRepository.IHesabGroup.SaveRangeAsync(lstHesabsList, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }
    }
}
