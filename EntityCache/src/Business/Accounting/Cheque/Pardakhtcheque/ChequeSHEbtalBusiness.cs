/*
 * Represents one cheque record of this type and exposes static reads plus instance save and remove
 * calls against the shared cache repository. Reads go straight to the repository's IChequeShEbtal
 * member. Writes wrap the repository call in a transaction and collect every result and exception
 * in a ReturnedSaveFuncInfo. A blank transaction name makes the method begin and end its own
 * transaction. A supplied name makes it work inside the caller's transaction.
 */
using Entities.Interfaces.Accounting.Cheque.Pardakhtcheque;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace EntityCache.Business.Accounting.Cheque.Pardakhtcheque
{
    /// <summary>
    /// Unlike the payment and bounce records, this type carries no document number or state, only
    /// its key, the user key and two timestamps.
    /// </summary>
    public class ChequeSHEbtalBusiness : Serializable<ChequeSHEbtalBusiness>, IChequeSHEbtal, IHasGuid
    {
        public Guid Guid { get; set; }
        /// <summary>
        /// Both timestamps default to the local time at construction, so an instance built long
        /// before saving keeps that earlier time unless reassigned.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
        public DateTime DateM { get; set; } = DateTime.Now;
        public Guid UserGuid { get; set; }


        public static async Task<ChequeSHEbtalBusiness> GetAsync(Guid guid)
        {
            return await ClsCache.StaticCache.CacheRepository.IChequeShEbtal.GetAsync(guid);
        }

        public static async Task<List<ChequeSHEbtalBusiness>> GetAllAsync()
        {
            return await ClsCache.StaticCache.CacheRepository.IChequeShEbtal.GetAllAsync();
        }

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            // For example, RemoveAsync() with defaults gets a fresh GUID string as its transaction
            // name and commits or rolls back before returning. RemoveAsync(tranName: "t1") only
            // enlists in "t1" and leaves commit to whoever began it.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName: tranName);
                // Only the Guid key is sent; the other field values play no part in removal.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IChequeShEbtal.RemoveAsync(
                       Guid,
                       tryCount: tryCount, tranName: tranName));
             
            }
            catch (Exception ex)
            {
                // Errors are logged and recorded in ret rather than propagated, so an awaited call
                // returns normally even when it failed.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {

                // An error added by the try or catch block turns the outcome into a rollback. The
                // commit or rollback result is itself added to ret, so a failed commit also
                // surfaces through the return value.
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
                // Persists this instance under the same transaction rules as RemoveAsync. tryCount
                // is passed unchanged to the repository.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IChequeShEbtal.SaveAsync(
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
    }
}
