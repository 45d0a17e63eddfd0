/*
 * Holds one ServiceVahed record and sends every read and write through the shared
 * StaticCache.CacheRepository.IServiceVahed repository. Reads are async statics, with blocking
 * wrappers for synchronous callers. Save, removal and status change share one transaction pattern.
 * When no transaction name is given, the method opens its own transaction under a fresh GUID name,
 * runs the repository call, then commits or rolls back depending on the collected result. When a
 * name is given, the method runs inside the caller's transaction and leaves commit and rollback to
 * the caller. Errors are logged and returned in ReturnedSaveFuncInfo rather than thrown.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{
    public class ServiceVahedBusiness : IServiceVahed
    {
        /// <summary>
        /// Defaults to the local time at which the instance is constructed.
        /// </summary>
        public System.DateTime Modified { get; set; } = System.DateTime.Now;

        public ServiceVahedBusiness()
        {
        }

        public System.Guid Guid { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public bool Status { get; set; }

        public static Task<ServiceVahedBusiness> GetAsync(Guid guid)
        {
            return StaticCache.CacheRepository.IServiceVahed.GetAsync(guid);
        }

        public static Task<List<ServiceVahedBusiness>> GetAllAsync()
        {
            return StaticCache.CacheRepository.IServiceVahed.GetAllAsync();
        }

        /// <summary>
        /// AsyncContext.Run blocks the calling thread while it runs GetAllAsync on its own
        /// single-threaded context, then hands back the finished list.
        /// </summary>
        public static List<ServiceVahedBusiness> GetAll()
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllAsync());
        }

        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // A null or empty tranName means this call owns the transaction. A non-empty name, for
            // example one passed down from a larger save, means the caller began the transaction
            // and must also end it.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                // The transaction is begun only when this call owns it. The repository call then
                // runs under tranName in both cases, so it joins either this transaction or the
                // caller's.
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await StaticCache.CacheRepository.IServiceVahed.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // The exception is captured into ret instead of being rethrown, so callers always
                // receive a result object.
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Only the owner ends the transaction. The outcome of the commit or rollback is
                // added to ret too, so a failed commit also shows up in the returned result.
                if (autoTran)
                {
                    if (StaticCache.DatabaseManager != null)
                    {
                        // Any error in ret causes a rollback, including one added by the catch
                        // block above.
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Does not delete the row. It sets this instance's record, found by its Guid, to status
        /// false through the repository's ChangeStatusAsync, inside the same owned-or-joined
        /// transaction.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await StaticCache.CacheRepository.IServiceVahed.ChangeStatusAsync(Guid, false, tryCount, tranName));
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
                    if (StaticCache.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Acts on the guid argument, not on this instance's Guid, so any instance can change the
        /// status of any record. It follows the same transaction and error rules as SaveAsync.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await StaticCache.CacheRepository.IServiceVahed.ChangeStatusAsync(guid, status, tryCount, tranName));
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
                    if (StaticCache.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Blocking counterpart of GetAsync, run through AsyncContext.Run in the same way as
        /// GetAll.
        /// </summary>
        public static ServiceVahedBusiness Get(Guid vahedGuid)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAsync(vahedGuid));
        }
    }
}
