/*
 * Saves, removes and loads technical attribute rows for products through the shared cache
 * repository. Reads pass straight through to the repository, keyed by technical type, by product
 * or by row guid. RemoveAsync and SaveAsync wrap one repository call in an optional owned
 * transaction. Exceptions are logged and gathered into a ReturnedSaveFuncInfo rather than thrown.
 * A caller batching several changes passes the same tranName to each call and commits once itself.
 */
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{
    /// <summary>
    /// Technical attribute row for a product, grouped by TechnicalType.
    /// </summary>
    public class PrdTechnicalBusiness : IPrdTechnical, IHasGuid
    {
        /// <summary>
        /// No default here, unlike the serial class, so a new instance keeps Guid.Empty until the
        /// caller sets one.
        /// </summary>
        public Guid Guid { get; set; }
        public Guid ProductGuid { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public short TechnicalType { get; set; }
        /// <summary>
        /// Set when the instance is created; nothing here refreshes it before a save.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;

        /// <summary>
        /// Returns rows of one technical type across every product, as the repository returns them.
        /// </summary>
        public static async Task<List<PrdTechnicalBusiness>> GetAllAsync(short technicalType)
        {
            return await StaticCache.CacheRepository.IPrdTechnical.GetAllAsync(technicalType);
        }

        public static async Task<List<PrdTechnicalBusiness>> GetAllAsync(Guid prdGuid)
        {
            return await StaticCache.CacheRepository.IPrdTechnical.GetAllAsync(prdGuid);
        }


        /// <summary>
        /// An empty tranName makes this method own a transaction, committed on success and rolled
        /// back on error. A named transaction is left to the caller.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount = 10, string tranName = "")
        {
            // A new Guid string gives each owned transaction its own name, apart from any name a
            // caller uses.
            var autoCommit = string.IsNullOrEmpty(tranName); if (autoCommit) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoCommit) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "RemoveAsync");
                ret.AddReturnedValue(await StaticCache.CacheRepository.IPrdTechnical.RemoveAsync(guid, tryCount, tranName));
            }
            catch (Exception c)
            {
                WebErrorLog.ErrorLogInstance.StartLog(c);
                // Storing the exception sets HasError, which makes the finally block roll back
                // instead of commit.
                ret.AddReturnedValue(c);
            }
            finally
            {
                // With a caller's tranName nothing is committed or rolled back here, so that
                // transaction stays open until the caller ends it.
                if (autoCommit)
                    if (ret.HasError) ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }

        public static async Task<PrdTechnicalBusiness> GetAsync(Guid guid)
        {
            return await StaticCache.CacheRepository.IPrdTechnical.GetAsync(guid);
        }

        /// <summary>
        /// Saves this instance with the same transaction rules as RemoveAsync.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            var ret = new ReturnedSaveFuncInfo();
            // Here ret is built before tranName is chosen, the reverse of RemoveAsync, with no
            // effect on the result.
            var autoCommit = string.IsNullOrEmpty(tranName); if (autoCommit) tranName = Guid.NewGuid().ToString();
            try
            {
                if (autoCommit) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "SaveAsync");
                // The instance itself is handed to the repository, so any field the caller left
                // unset is saved as it stands.
                ret.AddReturnedValue(await StaticCache.CacheRepository.IPrdTechnical.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception c)
            {
                WebErrorLog.ErrorLogInstance.StartLog(c);
                ret.AddReturnedValue(c);
            }
            finally
            {
                if (autoCommit)
                    if (ret.HasError) ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            // The result holds the repository outcome, any caught exception and the commit or
            // rollback outcome.
            return ret;
        }
    }
}
