/*
 * Gives static access to Naghz records held by the cache repository, which can read all records,
 * read one record, or save a list of them. SaveRangeAsync opens its own named transaction when the
 * caller passes no name, then commits or rolls back according to HasError. Exceptions are logged
 * and returned inside the result instead of thrown.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using Nito.AsyncEx;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{
    public class NaghzBusiness : Serializable<NaghzBusiness>, INaghz
    {
        #region IHasGuid Members

        /// <summary>
        /// No initializer here, so a new instance has Guid.Empty until a value is assigned.
        /// </summary>
        public Guid Guid { get; set; }

        #endregion IHasGuid Members

        #region IHasModified Members

        /// <summary>
        /// Defaults to DateTime.MinValue until set.
        /// </summary>
        public DateTime Modified { get; set; }

        #endregion IHasModified Members

        #region Static Methods
        /// <summary>
        /// The whole list is handed to the repository in one call inside one transaction; when the
        /// transaction is owned here, any error rolls back the entire range.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<NaghzBusiness> lst, short tryCount = 10, string tranName = "")
        {
            var ret = new ReturnedSaveFuncInfo();
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            try
            {
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.INaghzRepository.SaveRangeAsync(lst, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                    if (ret.HasError) ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }

        public static async Task<List<NaghzBusiness>> GetAllAsync()
        {
            return await StaticCache.CacheRepository.INaghzRepository.GetAllAsync();
        }

        /// <summary>
        /// Takes no key; the repository decides which single record comes back.
        /// </summary>
        public static async Task<NaghzBusiness> GetAsync()
        {
            return await StaticCache.CacheRepository.INaghzRepository.GetAsync();
        }

        /// <summary>
        /// Runs the async read inside AsyncContext.Run and blocks until it completes.
        /// </summary>
        public static NaghzBusiness Get()
        {
            return AsyncContext.Run(() => StaticCache.CacheRepository.INaghzRepository.GetAsync());
        }

        #endregion

        #region INaghz Members
        public string Message { get; set; }
        public short Count { get; set; }
        public bool Status { get; set; }
        #endregion INaghz Members
    }
}
