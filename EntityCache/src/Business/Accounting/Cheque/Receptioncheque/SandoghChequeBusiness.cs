/*
 * Holds one cheque-to-fund record and reads or writes it through the shared cache repository's
 * ISandoghCheque member. GetAsync and GetAllAsync are static pass-through reads. SaveAsync and
 * RemoveAsync run the repository call inside a transaction they either start themselves or join by
 * name. Results, caught exceptions and the final commit or rollback outcome all come back in one
 * ReturnedSaveFuncInfo, so a caller checks HasError instead of catching.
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
    /// The record joins a cheque key (GuidCheque) to another key (GuidSandogh). Its own identity is
    /// the separate Guid property, which GetAsync and RemoveAsync use.
    /// </summary>
    public class SandoghChequeBusiness : Serializable<SandoghChequeBusiness>, ISandoghCheque, IHasGuid
    {
        public Guid GuidCheque { get; set; }
        public int Id2 { get; set; }
        public Guid GuidSandogh { get; set; }
        /// <summary>
        /// DateM, Modified and DateSabt each take the local time at construction, so all three
        /// start equal and change only if assigned.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.Now;
        public Guid UserGuid { get; set; }
        /// <summary>
        /// SanadNO is spelled differently from the SanadNo used by the other cheque records, which
        /// matters to any code that copies fields between them by name.
        /// </summary>
        public int SanadNO { get; set; }
        public DateTime Modified { get; set; } = DateTime.Now;
        public short SanadSt { get; set; }
        public Guid Guid { get; set; }
        public DateTime DateSabt { get; set; } = DateTime.Now;


        public static async Task<SandoghChequeBusiness> GetAsync(Guid guid)
        {
            return await ClsCache.StaticCache.CacheRepository.ISandoghCheque.GetAsync(guid);
        }

        public static async Task<List<SandoghChequeBusiness>> GetAllAsync()
        {
            return await ClsCache.StaticCache.CacheRepository.ISandoghCheque.GetAllAsync();
        }

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            // Without a tranName this method owns the transaction under a freshly generated unique
            // name. With one, it enlists in the caller's transaction and never commits or rolls it
            // back.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName: tranName);
                // Only the record's Guid is passed, not GuidCheque, so removal targets this record
                // rather than every record for the cheque.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ISandoghCheque.RemoveAsync(
                       Guid,
                       tryCount: tryCount, tranName: tranName));
             
            }
            catch (Exception ex)
            {
                // The error is logged and recorded in ret, which both reports it to the caller and
                // triggers rollback below.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {

                // This block runs on both success and failure, but only ends a transaction this
                // call began. When ret holds any error the work is rolled back; otherwise it is
                // committed. The outcome of that step is added to ret too.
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
                // Saving passes the whole object, including both linked keys and the document
                // fields, through the same transaction and error handling as removal.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ISandoghCheque.SaveAsync(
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
