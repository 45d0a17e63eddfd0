/*
 * Holds one record of this cheque type and moves it to and from the shared cache repository at
 * ClsCache.StaticCache.CacheRepository. GetAsync and GetAllAsync are static reads. SaveAsync sends
 * the whole object to the repository, and RemoveAsync sends only its Guid key. Both write methods
 * either run their own database transaction or join one the caller names. They report failures
 * through the returned ReturnedSaveFuncInfo instead of throwing.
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
    /// Guid is the key for both lookup and removal. SanadSt and SanadNo are only stored here and
    /// are passed along whole when the object is saved.
    /// </summary>
    public class ChequeSHBargashtBussiness : Serializable<ChequeSHBargashtBussiness>, IChequeSHBargasht, IHasGuid
    {
        public Guid Guid { get; set; }
        public short SanadSt { get; set; }
        /// <summary>
        /// Modified and DateM are stamped when the object is constructed, not when it is saved, so
        /// a caller that wants save time must set them.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
        public DateTime DateM { get; set; } = DateTime.Now;
        public int SanadNo { get; set; }
        public Guid UserGuid { get; set; }


        public static async Task<ChequeSHBargashtBussiness> GetAsync(Guid guid)
        {
            return await ClsCache.StaticCache.CacheRepository.IChequeShBargasht.GetAsync(guid);
        }

        public static async Task<List<ChequeSHBargashtBussiness>> GetAllAsync()
        {
            return await ClsCache.StaticCache.CacheRepository.IChequeShBargasht.GetAllAsync();
        }

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            // A null or empty tranName makes this method own the transaction: it generates a name,
            // begins the transaction, and later commits or rolls it back. A caller-supplied name
            // joins that transaction, and ending it is left to the caller. Guid.NewGuid() resolves
            // to the System.Guid static method despite the Guid property, because the property's
            // type shares its name.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName: tranName);
                // The repository result is added to ret, which the finally block inspects through
                // HasError to choose commit or rollback.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IChequeShBargasht.RemoveAsync(
                       Guid,
                       tryCount: tryCount, tranName: tranName));
             
            }
            catch (Exception ex)
            {
                // The exception is logged and stored in ret rather than rethrown, so callers learn
                // of failure only by checking the returned object.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {

                // Only an owned transaction is ended here, and only when StaticCache and its
                // DatabaseManager are both present. Any error already in ret causes a rollback;
                // otherwise the transaction is committed. The result of that call is appended to
                // ret as well.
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
                // The save path mirrors RemoveAsync step for step, except that the entire object
                // is passed to the repository. Its fields reach the repository as they stand at
                // the time of the call.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IChequeShBargasht.SaveAsync(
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
