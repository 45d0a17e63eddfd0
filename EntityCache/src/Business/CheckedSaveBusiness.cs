/*
 * Deletes, reads and saves checked-save records by passing each call to the repository reached
 * through the shared static cache. Each write method follows one pattern. With no transaction name
 * given, it makes a fresh Guid string, begins a transaction under that name, calls the repository,
 * then rolls back if the result holds an error and commits otherwise. With a name given, it joins
 * that transaction and leaves begin, commit and rollback to the caller. Exceptions from the
 * repository call are logged and stored in the returned result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Core;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;

namespace EntityCache.Business
{
    public class CheckedSaveBusiness : PacketParser.Entities.Serializable<CheckedSaveBusiness>, PacketParser.Entities.Interfaces.Accounting.ICheckedSave, PacketParser.Entities.IHasGuid
    {
        public Guid Guid { get; set; }

        public Guid HesabGuid { get; set; }
        /// <summary>
        /// Set to the local time when the instance is constructed. A value assigned later replaces
        /// it, and DateM works the same way.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
        public bool IsDebit { get; set; }

        public DateTime DateM { get; set; } = DateTime.Now;

        public short ReportType { get; set; }


        /// <summary>
        /// Passes the report type, the Guid and the d1 to d2 range straight to the repository. Any
        /// filtering by these values happens there.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> DeleteAsync(short reportType, Guid TafsilGuid, DateTime d1, DateTime d2, short tryCount = 10, string tranName = "")
        {
            // A null or empty name means this call owns the transaction. Passing the name of an
            // open transaction lets several deletes and saves commit or roll back together.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                // Adding the repository result means its errors set HasError, which the finally
                // block uses to choose between rollback and commit.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.CheckedSave.DeleteAsync(reportType, TafsilGuid, d1, d2, tranName));
            }
            catch (Exception er)
            {
                WebErrorLog.ErrorLogInstance.StartLog(er);
                ret.AddReturnedValue(er);
            }
            finally
            {
                // The null-conditional check skips commit and rollback when the cache or its
                // database manager is gone. For example, if the repository reports an error,
                // HasError is true, the transaction is rolled back, and the rollback's own result
                // is added as well.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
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
            return ret;
        }






        /// <summary>
        /// Has the same transaction handling as the range overload but sends no dates to the
        /// repository.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> DeleteAsync(short reportType, Guid TafsilGuid, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.CheckedSave.DeleteAsync(reportType, TafsilGuid, tranName));
            }
            catch (Exception er)
            {
                WebErrorLog.ErrorLogInstance.StartLog(er);
                ret.AddReturnedValue(er);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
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
            return ret;
        }

        /// <summary>
        /// Reads go straight to the repository without a transaction, and exceptions are not caught
        /// here.
        /// </summary>
        public static async Task<List<CheckedSaveBusiness>> GetAllAsync()
        {
            return await ClsCache.StaticCache.CacheRepository.CheckedSave.GetAllAsync();
        }
        /// <summary>
        /// Filtering by report type and account Guid is done by the repository.
        /// </summary>
        public static async Task<List<CheckedSaveBusiness>> GetAllAsync(short reportType, Guid hesabGuid)
        {
            return await ClsCache.StaticCache.CacheRepository.CheckedSave.GetAllAsync(reportType, hesabGuid);
        }

        /// <summary>
        /// Saves this instance. Unlike the static deletes, all of the work sits inside an outer
        /// try, so an exception thrown by the commit or rollback is also logged and returned rather
        /// than thrown.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            ReturnedSaveFuncInfo outerRet = new ReturnedSaveFuncInfo();
            try
            {
                bool autoTran = string.IsNullOrEmpty(tranName);
                if (autoTran)
                {
                    tranName = Guid.NewGuid().ToString();
                }
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
                try
                {
                    if (autoTran)
                    {
                        await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                    }
                    // Passes this instance and tryCount to the repository along with the
                    // transaction name.
                    ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.CheckedSave.SaveAsync(this, tryCount, tranName));
                }
                catch (Exception er)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(er);
                    ret.AddReturnedValue(er);
                }
                finally
                {
                    if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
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
                // On the normal path the inner result is returned, and the outer result stays
                // unused.
                return ret;
            }
            catch (Exception er)
            {
                WebErrorLog.ErrorLogInstance.StartLog(er);
                outerRet.AddReturnedValue(er);
            }
            // Reached only if the outer catch runs, for example when the commit or rollback itself
            // throws. The exception is logged and carried in the returned result.
            return outerRet;
        }

    }
}
