/*
 * Stores a SanadPrint record and sends its saves, removals and reads to the ISanaDPrint repository
 * on ClsCache.StaticCache.CacheRepository. SaveAsync and RemoveAsync share one transaction
 * pattern: with an empty tranName they open a transaction under a new Guid name, call the
 * repository, then commit or roll back based on ret.HasError. With a given name, the caller must
 * begin and finish the transaction. Exceptions are logged and returned inside ReturnedSaveFuncInfo
 * instead of being thrown, and Get blocks on GetAsync through AsyncContext.Run.
 */
using System;
using System.Threading.Tasks;
using Nito.AsyncEx;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;

namespace EntityCache.Business.Accounting
{
    public class SanadPrintBusiness : ISanadPrint
    {
        #region Properties
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public string Tel { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// Both timestamps default to the local time when the object is constructed; nothing here
        /// refreshes them on save.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
        public DateTime DateM { get; set; } = DateTime.Now;
        public string Mob { get; set; }
        #endregion
        
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();

            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // The repository result is merged into ret before the commit-or-rollback decision
                // in the finally block.
                ret.AddReturnedValue(await
                    ClsCache.StaticCache.CacheRepository.ISanaDPrint.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                    // If StaticCache or its DatabaseManager is null here, the auto-created
                    // transaction is neither committed nor rolled back.
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager
                                .RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager
                                .CommitTransactionAsync(tranName));
                    }
                }
            }

            return ret;
        }
        
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount = 10,
            string tranName = "")
        {
            // Static, so the record to delete is chosen only by guid; an empty tranName again
            // means this call owns the transaction.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();

            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                
                ret.AddReturnedValue(await
                    ClsCache.StaticCache.CacheRepository.ISanaDPrint.RemoveAsync(guid, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager
                                .RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager
                                .CommitTransactionAsync(tranName));
                    }
                }
            }

            return ret;
        }
        
        public static Task<SanadPrintBusiness> GetAsync(Guid guid)
        {
            // No try/catch here: repository exceptions reach the caller, unlike in SaveAsync and
            // RemoveAsync.
            return ClsCache.StaticCache.CacheRepository.ISanaDPrint.GetAsync(guid);
        }

        public static SanadPrintBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => GetAsync(guid));
        }
    }
}
