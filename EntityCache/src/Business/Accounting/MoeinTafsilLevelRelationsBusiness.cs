/*
 * Stores and reads links between a Moein Guid and a TafsilLevel Guid through the cache repository,
 * and wraps every write in a named database transaction. Each write method starts and ends its own
 * transaction when the caller passes no transaction name; otherwise it joins the caller's
 * transaction and leaves commit or rollback to the caller. Errors are logged and gathered into a
 * ReturnedSaveFuncInfo rather than thrown. SaveRelationsAsync replaces all links of one Moein by
 * removing them and then saving the new list inside the same transaction.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using Nito.AsyncEx;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{
    /// <summary>
    /// Each instance is one link row; Guid and Modified get fresh values when the object is
    /// created.
    /// </summary>
    public class MoeinTafsilLevelRelationsBusiness : IMoeinTafsilLevelRelations, PacketParser.Entities.IHasGuid
    {
        #region Properties
        public Guid MoeinGuid { get; set; }

        public Guid TafsilLevelGuid { get; set; }

        #endregion Properties

        #region StaticMethods
        public static Task<List<Guid>> GetInRelTafsilLevelsAsync(Guid moeinGuid)
        {
            return StaticCache.CacheRepository.IMoeinTafsilLevelRelations.GetInRelTafsilLevelsAsync(moeinGuid);
        }

        /// <summary>
        /// Blocks the calling thread until the query ends; AsyncContext.Run drives the task on its
        /// own context, so the wait does not depend on the caller's synchronization context.
        /// </summary>
        public static List<Guid> GetInRelTafsilLevels(Guid moeinGuid)
        {
            return AsyncContext.Run(() => GetInRelTafsilLevelsAsync(moeinGuid));
        }

        public static Task<List<Guid>> GetInRelMoeinsAsync(Guid tafsilLevelGuid)
        {
            return StaticCache.CacheRepository.IMoeinTafsilLevelRelations.GetInRelMoeinsAsync(tafsilLevelGuid);
        }

        public static async Task<ReturnedSaveFuncInfo> RemoveByMoeinGuidAsync(Guid MoeinGuid, short tryCount = 10, string tranName = "")
        {
            // An empty or null name means this method owns the transaction; a fresh Guid string
            // gives it a name no other caller shares.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // The transaction is begun only when it is owned here, so a caller's open
                // transaction is reused as is.
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.IMoeinTafsilLevelRelations.RemoveByMoeinGuidAsync(MoeinGuid, tryCount, tranName));
            }
            catch (Exception ex)
            {
                // The exception is logged and stored in ret instead of rethrown, so callers must
                // check HasError.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Commit or rollback runs only for an owned transaction, and HasError chooses
                // which one; the result of that step is added to ret too.
                if (autoTran && StaticCache?.DatabaseManager != null)
                    if (ret.HasError) ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }
        #endregion StaticMethods

        #region OverloadMethods
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // Saves this instance with its current Guid and Modified values.
                ret.AddReturnedValue(await StaticCache.CacheRepository.IMoeinTafsilLevelRelations.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                    if (ret.HasError) ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }

        public static async Task<ReturnedSaveFuncInfo> SaveRelationsAsync(Guid moeinGuid, List<Guid> lstTafsilLevelGuid = null, short tryCount = 10, string tranName = null)
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // All existing links for the Moein are removed first, so the list that follows
                // becomes the full set.
                ret.AddReturnedValue(await StaticCache.CacheRepository.IMoeinTafsilLevelRelations.RemoveByMoeinGuidAsync(moeinGuid, tryCount, tranName));
                // Returning here still runs finally, so an owned transaction is rolled back and
                // nothing is removed.
                if (ret.HasError) return ret;
                // A null list saves nothing, so the call only clears the Moein's links.
                if (lstTafsilLevelGuid != null)
                {
                    foreach (var TafsilLevelGuid in lstTafsilLevelGuid)
                    {
                        // Guid.Empty entries are skipped without error; for the list {A, Empty,
                        // B}, two links are saved.
                        if(TafsilLevelGuid != Guid.Empty)
                        {
                            MoeinTafsilLevelRelationsBusiness relation = new MoeinTafsilLevelRelationsBusiness
                            {
                                MoeinGuid = moeinGuid,
                                Modified = DateTime.Now,
                                TafsilLevelGuid = TafsilLevelGuid
                            };
                            ret.AddReturnedValue(await StaticCache.CacheRepository.IMoeinTafsilLevelRelations.SaveAsync(relation, tryCount, tranName));
                            // The first failed save stops the loop; in an owned transaction the
                            // removal and every earlier save are rolled back.
                            if (ret.HasError) return ret;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                    if (ret.HasError) ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }
        #endregion OverloadMethods

        #region IHasGuid Members

        /// <summary>
        /// Each new instance gets its own Guid, so every saved link has a distinct key.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        #endregion IHasGuid Members

        #region IHasModified Members

        public DateTime Modified { get; set; } = DateTime.Now;

        #endregion IHasModified Members
    }
}
