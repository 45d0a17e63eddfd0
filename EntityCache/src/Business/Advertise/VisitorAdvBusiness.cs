/*
 * Records a link between a visitor and an advertisement. Saving or removing a link runs in a
 * database transaction, and reads go straight to the shared cache repository. Both write methods
 * follow one pattern. They open their own transaction when no name is given, collect results and
 * exceptions into a ReturnedSaveFuncInfo, and then commit or roll back depending on whether an
 * error was recorded.
 */
using EntityCache.Core;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Advertise;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace EntityCache.Business.Advertise
{
    public class VisitorAdvBusiness : IVisitorAdv
    {
        /// <summary>
        /// Identifier passed to the repository when this link is saved.
        /// </summary>
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; } = DateTime.Now;


        /// <summary>
        /// Visitor side of the link. RemoveByVisitorGuidAsync and GetAllAsync(Guid) filter on this
        /// value.
        /// </summary>
        public Guid VisitorGuid { get; set; }

        public Guid AdvGuid { get; set; }

        /// <summary>
        /// If tranName is null or empty, the method runs and finishes its own transaction.
        /// Otherwise the caller's named transaction is used and left open for the caller to commit.
        /// A failed save is logged and reported through HasError rather than thrown.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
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
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IVisitorAdv.SaveAsync(this, tryCount, tranName));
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
                        // Rollback is chosen whenever any earlier step added an error to ret,
                        // including a caught exception. The rollback or commit outcome is then
                        // added to the same result.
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


        public static Task<List<VisitorAdvBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IVisitorAdv.GetAllAsync();
        }


        /// <summary>
        /// Removes the links for one visitor in a single repository call. The default tranName is
        /// null, which IsNullOrEmpty treats the same as an empty string, so this method opens and
        /// finishes its own transaction.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveByVisitorGuidAsync(Guid visitorGuid, short tryCount = 10, string tranName = null)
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
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IVisitorAdv.RemoveByVisitorGuidAsync(visitorGuid, tryCount, tranName));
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
                    // Skips commit and rollback when the cache or its database manager is gone, so
                    // the finally block does not throw over the result.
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
        /// Returns only the links for the given visitor. The parameterless overload returns every
        /// link.
        /// </summary>
        public static Task<List<VisitorAdvBusiness>> GetAllAsync(Guid visitorGuid)
        {
            return ClsCache.StaticCache.CacheRepository.IVisitorAdv.GetAllAsync(visitorGuid);
        }
    }
}
