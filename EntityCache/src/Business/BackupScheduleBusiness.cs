/*
 * Holds one backup schedule, with its connection string, target folder, hour and backup type, and
 * passes saving, lookup and removal to ClsCache.StaticCache.CacheRepository.IBackupSchedule. Save
 * and remove run inside a transaction of their own when no transaction name is given, and they
 * commit only when the collected result holds no error. CreatePath builds a time-stamped folder
 * path under BackupPath from the current clock each time it is read, and BackupTypeFr maps the
 * type to a display label.
 */
using Newtonsoft.Json;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using static PacketParser.Entities.WebErrorLog;

namespace EntityCache.Business
{
    public class BackupScheduleBusiness : Serializable<BackupScheduleBusiness>, IBackupSchedule, IHasGuid
    {
        #region Props
        public Guid Guid { get; set; }
        /// <summary>
        /// The new modifier hides the inherited Modified member, so code holding this object as the
        /// base type reads the base member, not this one. Both Modified and CreateDate default to
        /// the time of construction.
        /// </summary>
        public new DateTime Modified { get; set; } = DateTime.Now;
        public DateTime CreateDate { get; set; } = DateTime.Now;
        public string Title { get; set; }
        public string ConnectionString { get; set; }
        public BackupType BackupType { get; set; }
        public int Houre { get; set; }
        public string BackupPath { get; set; }

        #endregion
        #region Custom Props
        /// <summary>
        /// Not serialized and not filled by anything in this class, so callers must load and assign
        /// the times themselves.
        /// </summary>
        [JsonIgnore]
        public List<BackupTimeBusiness> TimeBusiness { get; set; }

        [JsonIgnore]
        public string CreatePath
        {
            get
            {
                // A null Title concatenates as empty, so the name then starts with the separator.
                var str = Title;

                // Slashes in the converted date are replaced by dashes so that the date stays
                // inside one folder name rather than creating subfolders.
                str += "__" + Calendar.MiladiToShamsi(DateTime.Now).Replace("/", "-");

                // Hour and minute are not zero-padded, so 9:05 gives 9-5. Each read calls
                // DateTime.Now again, so two reads can give different paths.
                str += "__" + DateTime.Now.Hour.ToString() + "-" + DateTime.Now.Minute.ToString();

                // Path.Combine places the built name under BackupPath.
                return Path.Combine(BackupPath, str);
            }
        }

        [JsonIgnore]
        public string BackupTypeFr
        {
            get
            {
                // Any BackupType other than Period or Days falls through to the empty string.
                switch (BackupType)
                {
                    case BackupType.Period: return "بازه زمانی";
                    case BackupType.Days: return "در زمان های مشخص";
                }
                return "";
            }
        }

        #endregion
        #region Custom Methods
        /// <summary>
        /// Save
        /// </summary>
        /// <param name="tryCount"></param>
        /// <param name="tranName"></param>
        /// <returns></returns>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // Guid.NewGuid resolves to the System.Guid type even though this class has a Guid
            // property, because C# lets a member named like its type still reach that type's
            // static members.
            bool AutoTran = string.IsNullOrEmpty(tranName);
            if (AutoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {
                if (AutoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // The result is merged into ret; an error in it makes the finally block roll back
                // instead of commit.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IBackupSchedule.SaveAsync(this, tryCount, tranName));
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
                        if (ret.HasError) ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// Get All
        /// </summary>
        /// <returns></returns>
        public static async Task<List<BackupScheduleBusiness>> GetAllAsync()
        {
            return await ClsCache.StaticCache.CacheRepository.IBackupSchedule.GetAllAsync();
        }

        /// <summary>
        /// Get
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static async Task<BackupScheduleBusiness> GetAsync(Guid guid)
        {
            return await ClsCache.StaticCache.CacheRepository.IBackupSchedule.GetAsync(guid);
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
                // Removal is keyed by this object's Guid property alone; the other fields play no
                // part.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IBackupSchedule.RemoveAsync(Guid, tryCount, tranName));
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
                        // If DatabaseManager is null, nothing was begun, because the Begin call
                        // threw inside the try. Otherwise the commit or rollback result is merged
                        // into ret.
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
