/*
 * Stores the last price of a product for a tafsil Guid and passes reads and writes to
 * ClsCache.StaticCache.CacheRepository.LastPriceRepository. Writes use a shared pattern: an empty
 * transaction name makes the method open, commit or roll back its own GUID-named transaction,
 * while a non-empty name leaves that to the caller. Exceptions are logged and gathered into the
 * returned ReturnedSaveFuncInfo. The batch methods use a fixed default name, so by default they
 * rely on an outside transaction.
 */
using EntityCache.Entities;
using Nito.AsyncEx;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Business
{
    public class LastPriceBusiness : ILastPrice
    {
        public DateTime Date { get; set; }

        public DateTime Modified { get; set; }

        public decimal Price { get; set; }

        public Guid TafsilGuid { get; set; }

        public Guid PrdGuid { get; set; }

        public bool Invalidated { get; set; }

        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.LastPriceRepository.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }

        public static async Task<List<LastPriceBusiness>> GetAllAsync()
        {
            return await ClsCache.StaticCache.CacheRepository.LastPriceRepository.GetAllAsync();
        }

        public static LastPriceBusiness Get(Guid prdGuid, Guid tafsilGuid)
        {
            // Blocks the caller on GetAsync through AsyncContext.Run; the lookup key is the
            // product Guid together with the tafsil Guid.
            return AsyncContext.Run(() => GetAsync(prdGuid, tafsilGuid));
        }

        public static async Task<LastPriceBusiness> GetAsync(Guid prdGuid, Guid tafsilGuid)
        {
            return await ClsCache.StaticCache.CacheRepository.LastPriceRepository.GetLastPriceAsync(prdGuid, tafsilGuid);
        }

        public static Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<LastPriceBusiness> lists)
        {
            // Always passes flush false, tryCount 10 and the fixed name "LastpriceSaveAll".
            // Because that name is not empty, SaveAllAsync neither begins nor commits a
            // transaction for this call.
            return SaveAllAsync(lists, false, 10, "LastpriceSaveAll");
        }

        public static async Task<ReturnedSaveFuncInfo> SaveAllAsync(List<LastPriceBusiness> lstLastprice, bool flush = false, short tryCount = 10, string tranName = "LastpriceSaveAll")
        {
            // Only an explicit "" gives autoTran true; with the default name the method works
            // inside a transaction named "LastpriceSaveAll" that it does not open or close.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // The list and the flush flag go to the repository unchanged; this layer adds only
                // the transaction and error handling.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.LastPriceRepository.SaveAllAsync(lstLastprice, flush, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                // Commit or rollback runs only for a self-opened transaction, and their results
                // are added to ret.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }
    }
}
