/*
 * Removes an order along with its dependent records inside one database transaction, collecting
 * every step's outcome in a ReturnedSaveFuncInfo instead of throwing. The stored copy is read
 * first to decide whether Sanad entries must go too, and product data is then updated through
 * ChangeIntegrity. A call without a transaction name opens its own transaction and commits or
 * rolls it back at the end; otherwise it joins the caller's.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Nito.AsyncEx;
using Nito.AsyncEx.Synchronous;
using EntityCache.Entities;
using PacketParser.Entities;
using PacketParser.BusinessLayer;
using EntityCache.Interfaces;

namespace EntityCache.Business
{
    public partial class OrderBusiness : PacketParser.Entities.Serializable<OrderBusiness>, PacketParser.Entities.IOrder, PacketParser.Entities.IHasGuid, PacketParser.Entities.Interfaces.IEntityCache, IDisposable, ISanadBusiness, IChangeIntegrity
    {
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 1, string tranName = null)
        {
            ReturnedSaveFuncInfo returnedValue = new ReturnedSaveFuncInfo();
            var perf = new PerfMonitor("RemoveAsync");
            // Only a call that owns the transaction begins, logs exceptions for, commits or rolls
            // back that transaction.
            bool startedTransaction = string.IsNullOrEmpty(tranName);
            if (startedTransaction)
            {
                tranName = Guid.NewGuid().ToString();
            }

            try
            {
                try
                {
                    if (startedTransaction)
                    {
                        returnedValue.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName));
                    }

                    // Read before removal because the row is gone afterwards; a missing row (null)
                    // or a Sum of zero or less makes shouldRemove false, so Sanad is skipped.
                    OrderBusiness thisItemHas = await ClsCache.StaticCache.CacheRepository.IOrder.GetFromDbAsync(this.Guid);
                    bool shouldRemove = thisItemHas?.Sum > 0;

                    returnedValue.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IOrder.RemoveAsync(this.Guid, tryCount, tranName));
                    // An early return still runs the finally block, so an owned transaction is
                    // rolled back.
                    if (returnedValue.HasError)
                    {
                        return returnedValue;
                    }

                    if (shouldRemove && !returnedValue.HasError)
                    {
                        returnedValue.AddReturnedValue(await Sanad.RemoveAsync(this.Guid, this.FactorType, tryCount, tranName));
                    }

                    if (returnedValue.HasError)
                    {
                        return returnedValue;
                    }

                    returnedValue.AddReturnedValue(await ChangeIntegrity.UpdateProductsDatabase(this, tryCount, tranName, false));
                }
                catch (Exception ex)
                {
                    // A joined call only records the exception in the result; the transaction's
                    // owner decides the outcome.
                    if (startedTransaction)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                    }

                    returnedValue.AddReturnedValue(ex);
                }
            }
            finally
            {
                // Disposed before commit or rollback, so the measured time excludes finishing the
                // transaction.
                perf.Dispose();
                if (startedTransaction)
                {
                    // Any recorded error, including a caught exception, causes rollback; the
                    // commit or rollback result is added to the returned value too.
                    if (returnedValue.HasError)
                    {
                        returnedValue.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    }
                    else
                    {
                        returnedValue.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }

            return returnedValue;
        }
    }
}
