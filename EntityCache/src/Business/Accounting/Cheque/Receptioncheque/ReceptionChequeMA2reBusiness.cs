/*
 * Holds one received-cheque record that links to ledger accounts by key and moves it through the
 * shared cache repository's IReceptionChequeMa2Re member. Besides lookup by its own Guid and a
 * full list, it can find the record attached to a given cheque key, both asynchronously and
 * through a blocking wrapper. Save and remove run the repository call in a transaction that is
 * either owned here or joined from the caller. Every outcome is collected into a
 * ReturnedSaveFuncInfo rather than thrown.
 */
using Entities.Interfaces.Accounting.Cheque.Receptioncheque;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace EntityCache.Business.Accounting.Cheque.Receptioncheque
{
    /// <summary>
    /// TafsilGuid and MoeinGuid hold keys of related records. Is_Enteghali is a plain flag that
    /// nothing in this class reads.
    /// </summary>
    public class ReceptionChequeMA2reBusiness : Serializable<ReceptionChequeMA2reBusiness>, IReceptionChequeMA2re, IHasGuid
    {
        public Guid Guid { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid UserGuid { get; set; }
        /// <summary>
        /// ReceptionDate has no default, so it stays DateTime.MinValue unless set before saving.
        /// </summary>
        public DateTime ReceptionDate { get; set; }
        public bool Is_Enteghali { get; set; }


        public static async Task<ReceptionChequeMA2reBusiness> GetAsync(Guid guid)
        {
            return await ClsCache.StaticCache.CacheRepository.IReceptionChequeMa2Re.GetAsync(guid);
        }
        /// <summary>
        /// Looks up by the cheque's key rather than this record's own Guid, so the repository
        /// decides which record is returned when none or several match.
        /// </summary>
        public static async Task<ReceptionChequeMA2reBusiness> GetByGuidChequeAsync(Guid GuidCheque)
        {
            return await ClsCache.StaticCache.CacheRepository.IReceptionChequeMa2Re.GetByGuidChequeAsync(GuidCheque);
        }

        public static async Task<List<ReceptionChequeMA2reBusiness>> GetAllAsync()
        {
            return await ClsCache.StaticCache.CacheRepository.IReceptionChequeMa2Re.GetAllAsync();
        }
        /// <summary>
        /// Blocks the calling thread until the lookup finishes. It does so by running the async
        /// method inside a Nito.AsyncEx AsyncContext, a single-threaded context that lets the
        /// awaited continuations complete while the caller waits. It is meant for callers that
        /// cannot await.
        /// </summary>
        public static ReceptionChequeMA2reBusiness GetByGuidCheque(Guid GuidCheque)
        {
            return Nito.AsyncEx.AsyncContext.Run(async () => await GetByGuidChequeAsync(GuidCheque));
        }

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            // An empty tranName means this call begins, names and later ends its own transaction.
            // A supplied name means the caller's open transaction is reused and left open.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName: tranName);
                // Removal uses only the Guid key; the linked keys and flag are not consulted.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IReceptionChequeMa2Re.RemoveAsync(
                       Guid,
                       tryCount: tryCount, tranName: tranName));
             
            }
            catch (Exception ex)
            {
                // The exception is logged and stored in ret instead of being rethrown, and that
                // stored error later forces a rollback.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {

                // Ending the transaction is skipped when the caller owns it or when the cache or
                // database manager is null. Otherwise HasError chooses rollback over commit, and
                // that result is added to ret.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName: tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName: tranName));
                }
            }
            return ret;
        }

        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName: tranName);
                // The whole object is handed to the repository under the same transaction and
                // error rules as RemoveAsync.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IReceptionChequeMa2Re.SaveAsync(
                        this,
                         tryCount: tryCount, tranName: tranName));
             
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {

                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName: tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName: tranName));
                }
            }
            return ret;
        }
        /// <summary>
        /// Modified is declared after the methods but behaves like the other properties: it is set
        /// to the local time when the object is constructed.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
    }
}
