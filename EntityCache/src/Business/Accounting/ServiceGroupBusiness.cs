/*
 * Holds a service group record and routes its reads and writes through
 * StaticCache.CacheRepository.IServiceGroup. The write methods share one transaction pattern. With
 * no tranName they begin a transaction under a new Guid name and, in finally, commit or roll back
 * depending on whether the accumulated result has an error. With a tranName they only join the
 * caller's transaction. Get blocks on GetAsync via AsyncContext.Run.
 */
using EntityCache.Core;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using SQLite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{
    public class ServiceGroupBusiness : IServiceGroup, IHasGuid
    {
        public Guid Guid { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public bool Status { get; set; }
        public DateTime Modified { get; set; } = DateTime.Now;
        public static Task<ServiceGroupBusiness> GetAsync(Guid guid) => StaticCache.CacheRepository.IServiceGroup.GetAsync(guid);
        /// <summary>
        /// Exceptions are not rethrown: they are logged and added to the returned result, whose
        /// HasError then decides between rollback and commit.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.IServiceGroup.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "SaveAsync");
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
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
        /// Removal sets this group's status to false. Services that point at the group through
        /// GroupGuid are not changed here.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.IServiceGroup.ChangeStatusAsync(this.Guid, false, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "RemoveAsync");
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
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
        public static Task<List<ServiceGroupBusiness>> GetAllAsync() => StaticCache.CacheRepository.IServiceGroup.GetAllAsync();
        /// <summary>
        /// Although this is an instance method, it acts on the passed guid rather than this
        /// object's Guid, so any group can be changed through any instance.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.IServiceGroup.ChangeStatusAsync(guid, status, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "ChangeStatusAsync");
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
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
        /// ServiceBusiness.Group uses this to resolve GroupGuid. It blocks the calling thread until
        /// the cached lookup completes.
        /// </summary>
        public static ServiceGroupBusiness Get(Guid groupGuid)
        {
            return AsyncContext.Run(() => GetAsync(groupGuid));
        }
    }
}
