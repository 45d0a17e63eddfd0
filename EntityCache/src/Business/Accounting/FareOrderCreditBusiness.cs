/*
 * Holds one FareOrderCredit entry that links a TafsilGuid with a MoeinGuid, plus a Status flag and
 * a ViewOrder, and stores it in the cache repository exposed by ClsCache.StaticCache. The name and
 * code properties resolve those Guids on every read through TafsilBusiness.Get and
 * MoeinBusiness.Get. SaveAsync, RemoveAsync and RemoveAllAsync share one transaction pattern: with
 * no tranName they begin, commit or roll back their own named transaction, and with one they only
 * join the caller's. Errors are logged and returned in ReturnedSaveFuncInfo instead of thrown.
 */
using EntityCache.Core;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Business.Accounting
{
    /// <summary>
    /// Implements IHasGuid only, without the Serializable base the DepEnteghal classes use.
    /// </summary>
    public class FareOrderCreditBusiness : IHasGuid
    {
        /// <summary>
        /// Has no initializer, so a new instance holds Guid.Empty until a caller assigns one.
        /// </summary>
        public Guid Guid { get; set; }

        public Guid TafsilGuid { get; set; }

        /// <summary>
        /// Looks the Tafsil record up on each read and yields an empty string when none is found;
        /// TafsilCode repeats the lookup separately and yields 0 in that case.
        /// </summary>
        public string TafsilName
        {
            get
            {
                return TafsilBusiness.Get(TafsilGuid)?.Name ?? "";
            }
        }

        public long TafsilCode
        {
            get
            {
                return TafsilBusiness.Get(TafsilGuid)?.Code ?? 0;
            }
        }

        public Guid MoeinGuid { get; set; }

        public string MoeinName
        {
            get
            {
                // Yields an empty string when MoeinBusiness finds no record for MoeinGuid.
                return MoeinBusiness.Get(this.MoeinGuid)?.Name ?? "";
            }
        }

        public bool Status { get; set; }
        public int ViewOrder { get; set; }

        /// <summary>
        /// Set at construction only; SaveAsync here does not refresh it before saving.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;


        public static async Task<List<FareOrderCreditBusiness>> GetAllAsync()
        {
            return await ClsCache.StaticCache.CacheRepository.IFareOrderCredit.GetAllAsync();
        }

        /// <summary>
        /// Blocking wrapper that runs GetAllAsync inside AsyncContext.Run and waits for the list on
        /// the calling thread.
        /// </summary>
        public static List<FareOrderCreditBusiness> GetAll()
        {
            return Nito.AsyncEx.AsyncContext.Run(async () => await GetAllAsync());
        }

        public static async Task<FareOrderCreditBusiness> GetAsync(Guid guid)
        {
            return (await ClsCache.StaticCache.CacheRepository.IFareOrderCredit.GetAsync(guid));
        }

        /// <summary>
        /// Passes this object to the repository with no validation step; an empty tranName makes
        /// the call own its transaction.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }


            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IFareOrderCredit.SaveAsync( this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                // Logged and added to ret, so a failed begin or save shows up as ret.HasError and
                // leads to a rollback in the finally block.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Commit or rollback happens only for a self-started transaction and only while
                // StaticCache and its DatabaseManager exist; that outcome is added to ret as well.
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Removes the record with this guid under the same transaction ownership rule as
        /// SaveAsync.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IFareOrderCredit.RemoveAsync(guid, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Asks the repository to remove every FareOrderCredit record; with a self-started
        /// transaction, any error in ret leads to a rollback instead of a commit.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IFareOrderCredit.RemoveAllAsync( tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }

            return ret;
        }

     }   
}
