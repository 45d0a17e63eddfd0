/*
 * Holds one advertisement category record (identity, name, parent link, advertise type and
 * modification time) and passes its load, save and delete calls to the shared cache repository in
 * ClsCache.StaticCache. The writing methods share one transaction pattern. An empty tranName makes
 * the method open its own transaction under a fresh Guid name, then commit it or roll it back in
 * finally according to ret.HasError. A given name makes the method join the caller's transaction
 * and leave the ending to the caller. Results and caught exceptions are gathered into one
 * ReturnedSaveFuncInfo, so callers check HasError rather than catching.
 */
#region

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Core;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Advertise;

#endregion

namespace EntityCache.Business.Advertise {
    public class AdvCategoryBusiness : IAdvCategory, IHasGuid {
        #region Public Methods

        /// <summary>
        ///     RemoveAllAsync
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="tryCount">count of try to problem solved</param>
        /// <param name="tranName">Transaction Name If instance not set the method is auto commit</param>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(List<AdvCategoryBusiness> lst,
            short tryCount = 10, string tranName = "") {
            // An empty or null name means this call owns the transaction; the flag is kept so the
            // finally block ends only a transaction this method began.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // Every removal runs under the same transaction name, so in the auto case the
                // deletions commit or roll back together. An empty list removes nothing and just
                // commits the empty transaction.
                foreach (AdvCategoryBusiness item in lst) {
                    ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IAdvCategoryRepository.RemoveAsync(
                        item.Guid, tryCount,
                        tranName));
                    // Stops at the first failed removal. The return still passes through finally,
                    // which sees HasError and, when the transaction is owned here, rolls back the
                    // removals already done.
                    if (ret.HasError)
                        return ret;
                }
            } catch (Exception exc) {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
                // The exception is logged and also recorded in ret, so the caller receives it as
                // part of the result instead of as a throw.
                ret.AddReturnedValue(exc);
            } finally {
                // The null-conditional check skips ending the transaction when the cache or its
                // database manager is missing. The commit or rollback outcome is merged into ret
                // as well, so a failed commit appears in the returned result.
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
        ///     GetAllAsync
        /// </summary>
        /// <returns></returns>
        public static async Task<List<AdvCategoryBusiness>> GetAllAsync() {
            return await ClsCache.StaticCache.CacheRepository.IAdvCategoryRepository.GetAllAsync();
        }

        #endregion

        //--------------------------------------------------------------------

        #region Public Methods

        /// <summary>
        ///     SaveAsync
        /// </summary>
        /// <param name="tryCount">count of try to problem solved</param>
        /// <param name="tranName">Transaction Name If instance not set the method is auto commit</param>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "") {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // Saves this instance under tranName. The surrounding steps match RemoveAllAsync,
                // so a failure rolls back here only when this method opened the transaction.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IAdvCategoryRepository.SaveAsync(this,
                    tryCount,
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
        ///     GetAllAsync
        /// </summary>
        /// <param name="parentGuid"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static async Task<List<AdvCategoryBusiness>> GetAllAsync(Guid parentGuid, AdvertiseType type) {
            // Filtering by parent and advertise type is done entirely by the repository call.
            return await ClsCache.StaticCache.CacheRepository.IAdvCategoryRepository.GetAllAsync(parentGuid, type);
        }

        #endregion

        #region Properties

        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public string Name { get; set; }

        public Guid ParentGuid { get; set; }

        public AdvertiseType Type { get; set; }

        #endregion
    }
}
