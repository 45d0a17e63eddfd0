/*
 * Holds a record with a Guid, a modification time, two name fields and a status flag, and saves a
 * batch of such records through the cache repository. SaveRangeAsync either joins a transaction
 * named by the caller or opens its own, and it commits or rolls back only in the second case.
 * Failures are logged and returned in a ReturnedSaveFuncInfo rather than thrown.
 */
using EntityCache.Core;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Business.Accounting
{
    public class En2FaBusiness : Serializable<En2FaBusiness>, IEn2Fa
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string LName { get; set; }
        public string FName { get; set; }
        public bool Status { get; set; }

        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<En2FaBusiness> items, short tryCount = 10, string tranName = "")
        {
            // An empty or null tranName means this call owns the transaction: it creates one under
            // a fresh GUID name and ends it in the finally block. A given name means the caller
            // begins and ends it.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IEn2FaRepositpry.SaveRangeAsync(items, tryCount, tranName));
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
                    if (ClsCache.StaticCache != null && ClsCache.StaticCache.DatabaseManager != null)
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
