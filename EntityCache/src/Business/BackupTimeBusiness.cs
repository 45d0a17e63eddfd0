/*
 * Holds one backup time entry: a day of the week plus a DateTime whose time of day Time exposes,
 * grouped under a ParentId. Reads, saves and removals are passed to
 * ClsCache.StaticCache.CacheRepository.IBackupTime. The parent-filtered GetAllAsync loads every
 * entry through the unfiltered overload and filters in memory. SaveAsync and RemoveAsync wrap the
 * repository call in a transaction of their own when no transaction name is passed.
 */
using Newtonsoft.Json;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static PacketParser.Entities.WebErrorLog;

namespace EntityCache.Business
{
    public class BackupTimeBusiness : Serializable<BackupTimeBusiness>, IBackupTime, IHasGuid
    {
        #region Props
        public Guid Guid { get; set; }
        /// <summary>
        /// The new modifier hides the inherited member. Unlike the schedule type there is no
        /// default here, so the value stays DateTime.MinValue until assigned.
        /// </summary>
        public new DateTime Modified { get; set; }
        public Guid ParentId { get; set; }
        public DayOfWeek DayOfWeek { get; set; }
        public DateTime DateTime { get; set; }

        #endregion
        #region Custom Props
        [JsonIgnore]
        public TimeSpan Time
        {
            get
            {
                // Inside this class DateTime names the property, not the type, so this reads the
                // stored value's time of day and drops the date part. A value at 14:30 on any day
                // gives 14:30:00.
                return DateTime.TimeOfDay;
            }
        }


        #endregion
        #region Custom Methods

        /// <summary>
        /// Get All
        /// </summary>
        /// <returns></returns>
        public static async Task<List<BackupTimeBusiness>> GetAllAsync()
        {
            return await ClsCache.StaticCache.CacheRepository.IBackupTime.GetAllAsync();
        }

        /// <summary>
        /// Get All
        /// </summary>
        /// <returns></returns>
        public static async Task<List<BackupTimeBusiness>> GetAllAsync(Guid parentGuid)
        {
            // Every entry is loaded first, then filtered by ParentId. A null result from the
            // unfiltered call stays null, while no matches give an empty list.
            return (await GetAllAsync())?.Where(w=>w.ParentId == parentGuid).ToList();
        }

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="tryCount"></param>
        /// <param name="tranName"></param>
        /// <returns></returns>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // Guid.NewGuid still reaches the System.Guid type despite the Guid property, and the
            // generated name is used only for this method's own transaction.
            bool AutoTran = string.IsNullOrEmpty(tranName);
            if (AutoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {
                if (AutoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // The repository result joins ret, so a failure it reports leads to rollback
                // rather than commit.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IBackupTime.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                ex.StartLog();
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (AutoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        // Rollback happens when ret holds the repository error or a caught
                        // exception; commit happens otherwise. Either outcome is added to ret.
                        if (ret.HasError) ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Despite the missing Async suffix, this returns a task that must be awaited.
        /// </summary>
        public static async Task<BackupTimeBusiness> Get(Guid guid)
        {
            return await ClsCache.StaticCache.CacheRepository.IBackupTime.GetAsync(guid);
        }

        /// <summary>
        /// Remove
        /// </summary>
        /// <param name="tryCount"></param>
        /// <param name="tranName"></param>
        /// <returns></returns>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            bool AutoTran = string.IsNullOrEmpty(tranName);
            if (AutoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {
                if (AutoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // Removal is keyed by this entry's Guid alone; ParentId and the times are not
                // consulted.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IBackupTime.RemoveAsync(Guid, tryCount, tranName));
            }
            catch (Exception ex)
            {
                ex.StartLog();
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (AutoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        // A null DatabaseManager means Begin already failed inside the try, so
                        // finishing is skipped. Otherwise the outcome is merged into ret.
                        if (ret.HasError) ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }

            return ret;
        }


        #endregion
    }
}
