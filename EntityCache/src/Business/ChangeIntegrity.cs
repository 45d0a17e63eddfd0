/*
 * Applies or reverses the account and product effects listed in an IChangeIntegrity item.
 * UpdateAccountDatabase walks the moein and tafsil change lists and updates each matching record
 * by a signed amount. UpdateProductsDatabase walks the product changes and lets each product
 * update itself. Both methods open and finish their own transaction when tranName is empty, and
 * otherwise join the caller's transaction. Setting rollBack reverses changes that were applied
 * earlier.
 */
using EntityCache.Business.Accounting;
using EntityCache.Entities;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PacketParser;
using PacketParser.BusinessLayer;
using static EntityCache.ClsCache;
namespace EntityCache.Business
{
    public class ChangeIntegrity
    {
        #region Moein and tafsil


      

        /// <summary>
        /// Stops at the first failing update and returns its result. Because that return is inside
        /// try, finally still runs and rolls back an owned transaction, which undoes the earlier
        /// updates made in this call.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> UpdateAccountDatabase(IChangeIntegrity item, short tryCount = 10, string tranName = "", bool rollBack = false)
        {
            PerfMonitor perfMon = new PerfMonitor("UpdateAccountDatabase");
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            bool autoCommit = string.IsNullOrEmpty(tranName);
            if (autoCommit)
                tranName = Guid.NewGuid().ToString();

            try
            {
                List<MoeinChanges> moeins = new List<MoeinChanges>();
                List<TafsilChanges> tafsils = new List<TafsilChanges>();
                if (autoCommit)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // The null-conditional count makes a null list behave like an empty one, but item
                // itself is read directly and must not be null.
                if (item.lstMoeinChanges?.Count > 0)
                {
                    foreach (var moein in item.lstMoeinChanges)
                    {
                        // Changes whose record is not found are skipped without error.
                        MoeinBusiness moeinbusiness = MoeinBusiness.Get(moein.MoeinGuid);
                        if (moeinbusiness != null)
                        {
                            // rollBack negates the amount, so a change of 500 is applied as 500
                            // normally and as -500 when reversing. ret is replaced rather than
                            // merged, so only the latest update's result is kept.
                            ret = await moeinbusiness.UpdateAccountAsync(rollBack ? -moein.Account : moein.Account, tryCount, tranName);
                            if (ret.HasError) return ret;
                            moeins.Add(moein);
                        }
                    }
                }
                if (item.lstTafsilChanges?.Count > 0)
                {
                    foreach (var tafsil in item.lstTafsilChanges)
                    {
                        TafsilBusiness tafbusiness = TafsilBusiness.Get(tafsil.TafsilGuid);
                        if (tafbusiness != null)
                        {
                            ret = await tafbusiness.UpdateAccount(rollBack ? -tafsil.Account : tafsil.Account, tryCount, tranName);
                            if (ret.HasError) return ret;
                            tafsils.Add(tafsil);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
                ret.AddReturnedValue(exc);
            }
            finally
            {
                perfMon.Dispose();

                if (autoCommit)
                {
                    // The rollback result is not added to ret. The commit result is added, so a
                    // failed commit is shown to the caller, as in UpdateProductsDatabase.
                    if (ret.HasError)
                        await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName);
                    else
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;
        }


        /// <summary>
        /// Unlike the account method, each result is merged into ret with AddReturnedValue, and
        /// rollBack is handed to the product instead of being applied as a sign here.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> UpdateProductsDatabase(IChangeIntegrity item, short tryCount = 10, string tranName = "", bool rollBack = false)
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            int line = 0;
            try
            {
                List<ProductsChanges> products = new List<ProductsChanges>();
                line = 1;
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                line = 2;
                // A null item or list, null entries and unknown product GUIDs are all skipped, so
                // an item with no usable changes just begins and commits an empty owned
                // transaction.
                if (item?.lstProductsAnbarChanges?.Count > 0)
                {
                    foreach (var prd in item.lstProductsAnbarChanges)
                    {
                        if (prd != null)
                        {
                            line = 10;
                            ProductBusiness productBusiness = ProductBusiness.Get(prd.PrdGuid);
                            line = 11;
                            if (productBusiness != null)
                            {
                                line = 12;
                                ret.AddReturnedValue(await productBusiness.UpdateAccount(prd, rollBack, tryCount,
                                    tranName));

                                line = 13;
                                if (ret.HasError) return ret;
                                line = 14;
                                products.Add(prd);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // line identifies the failing step: 1 for begin, 2 after begin, 10 for the lookup,
                // 12 for the update, and 13 or 14 after it.
                WebErrorLog.ErrorLogInstance.StartLog(exc, $"Line:{line}");
                ret.AddReturnedValue(exc);
            }
            finally
            {
                // The commit or rollback result is merged into ret here, so a failed commit
                // reaches the caller as an error.
                if (autoTran && StaticCache.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;
        }
        public static void CheckChangesValidation(ReturnedSaveFuncInfo Result, IChangeIntegrity item)
        {
            using (PerfMonitor perfMon = new PerfMonitor("CheckChangesValidation"))
            {
            }
        }

        #endregion
    }
}
