/*
 * Holds one payment cheque record and moves it through the shared cache repository's
 * IChequeShPardakht member. Static GetAsync finds one record by key and GetAllAsync returns the
 * full list. SaveAsync and RemoveAsync write through the repository inside a transaction. Both
 * write methods gather the repository result, any caught exception and the commit or rollback
 * outcome into one ReturnedSaveFuncInfo for the caller to inspect.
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
    /// The Guid property is the identity used by both GetAsync and RemoveAsync.
    /// </summary>
    public class ChequeSHPardakhtBusiness : Serializable<ChequeSHPardakhtBusiness>, IChequeSHPardakht, IHasGuid
    {
        public Guid Guid { get; set; }
        public short SanadSt { get; set; }
        public DateTime Modified { get; set; } = DateTime.Now;
        public DateTime DateM { get; set; } = DateTime.Now;
        /// <summary>
        /// SanadNo and SanadSt are not read or checked by any method here; they travel to the
        /// repository only as part of the object in SaveAsync.
        /// </summary>
        public int SanadNo { get; set; }
        public Guid UserGuid { get; set; }


        public static async Task<ChequeSHPardakhtBusiness> GetAsync(Guid guid)
        {
            return await ClsCache.StaticCache.CacheRepository.IChequeShPardakht.GetAsync(guid);
        }

        public static async Task<List<ChequeSHPardakhtBusiness>> GetAllAsync()
        {
            return await ClsCache.StaticCache.CacheRepository.IChequeShPardakht.GetAllAsync();
        }

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            // The transaction is owned here only when tranName is null or empty. In that case a
            // new unique name is made so it cannot collide with another caller's transaction. A
            // non-empty name means the caller began the transaction and must finish it.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName: tranName);
                // The repository's own outcome goes into ret so that an error it reports leads to
                // rollback even when nothing throws.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IChequeShPardakht.RemoveAsync(
                       Guid,
                       tryCount: tryCount, tranName: tranName));
             
            }
            catch (Exception ex)
            {
                // A thrown exception is logged, then recorded in ret, which also marks the
                // operation as failed for the finally block.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {

                // The null-conditional check lets the finally block run without throwing when the
                // cache or its database manager is absent; in that case no commit or rollback is
                // attempted. Rollback follows any recorded error, and commit follows otherwise.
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
                // The save call gets the same transaction handling as removal. The whole instance
                // is sent, so every field value at call time reaches the repository.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IChequeShPardakht.SaveAsync(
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
