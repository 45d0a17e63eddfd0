/*
 * Defines a single detail row, which is tied to its header through MasterGuid and carries a date,
 * a Price and a deviation value. Static methods read rows through the shared
 * ClsCache.StaticCache.CacheRepository. The synchronous forms block on the async calls through
 * AsyncContext.Run. The two instance methods save a list of rows, or delete all rows of one
 * header, inside a transaction. They open that transaction themselves only when no transaction
 * name is given.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache;


using System.Runtime.CompilerServices;
using System.Globalization;
using EntityCache.Entities;

using Nito.AsyncEx;
using Newtonsoft.Json;

namespace EntityCache.Business
{
    public class RasGiriDetBusiness : PacketParser.Entities.Serializable<RasGiriDetBusiness>, PacketParser.Entities.Interfaces.IRasGiriDet, PacketParser.Entities.IHasGuid
    {
        #region P a r a m e t e r 
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// Unlike the other members, this is a public field rather than a property. It holds the
        /// Guid of the header the row belongs to, and the rows are grouped by this value when read
        /// or deleted.
        /// </summary>
        public Guid MasterGuid;
        public DateTime DateM { get; set; }
        /// <summary>
        /// Derived from DateM on every read; this is the date that CalDateS works with in the
        /// header's calculations.
        /// </summary>
        public string DateSh { get { return PacketParser.Calendar.MiladiToShamsi(DateM); } }
        public decimal Price { get; set; }
        public float Enheraf { get; set; }

        public string Description { get; set; }

        #endregion
        #region S t a t i c
        public static Task<RasGiriDetBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IRasGiriDet.GetAsync(guid);
        }
        public static Task<List<RasGiriDetBusiness>> GetAllByMasterGuidAsync(Guid masterGuid)
        {
            return ClsCache.StaticCache.CacheRepository.IRasGiriDet.GetAllByMasterGuidAsync(masterGuid);
        }
        /// <summary>
        /// Blocks the calling thread until the async lookup finishes, running it inside a private
        /// AsyncContext instead of the caller's synchronization context.
        /// </summary>
        public static List<RasGiriDetBusiness> GetAllByMasterGuid(Guid masterGuid)
        {
            return AsyncContext.Run(() => ClsCache.StaticCache.CacheRepository.IRasGiriDet.GetAllByMasterGuidAsync(masterGuid));
        }
        
        public static Task<List<RasGiriDetBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IRasGiriDet.GetAllAsync();
        }
        public static List<RasGiriDetBusiness> GetAll()
        {
            return AsyncContext.Run(() => ClsCache.StaticCache.CacheRepository.IRasGiriDet.GetAllAsync());
        }

        #endregion
        #region I n s t a n c e
        /// <summary>
        /// Saves the rows in lst, not this instance. An empty tranName starts a transaction named
        /// with a new Guid, which is committed or rolled back in finally depending on HasError; a
        /// supplied name leaves that to the caller.
        /// </summary>
        public async Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SaveRangeAsync(List<RasGiriDetBusiness> lst, short tryCount = 10, string tranName =null)
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IRasGiriDet.SaveRangeAsync(lst, tryCount, tranName));
                
            }
            catch (Exception ex)
            {

                // Exceptions are logged and recorded in ret instead of being rethrown, so callers
                // must check HasError on the result.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;
        }
        /// <summary>
        /// Deletes every row whose MasterGuid matches, whatever the current instance holds. It
        /// follows the same own-or-join transaction rule as SaveRangeAsync.
        /// </summary>
        public async Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> RemoveAllByMasterGuidAsync(Guid masterGuid, short tryCount = 10, string tranName =null)
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IRasGiriDet.RemoveAllByMasterGuidAsync(masterGuid, tryCount, tranName));

            }
            catch (Exception ex)
            {

                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // The null check lets the finally block finish without throwing if the shared
                // cache or its database manager has not been set.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;
        }


        #endregion


    }
}
