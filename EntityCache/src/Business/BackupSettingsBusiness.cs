/*
 * Holds the backup settings, with credentials and flags for startup, zip and remember-me, and
 * passes saving and loading to ClsCache.StaticCache.CacheRepository.IBackupSetting. SaveAsync
 * opens its own transaction only when no transaction name is given, and GetAsync loads every
 * stored row and returns the first one.
 */
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Linq;
using System.Threading.Tasks;
using static PacketParser.Entities.WebErrorLog;

namespace EntityCache.Business
{
    public class BackupSettingsBusiness : Serializable<BackupSettingsBusiness>, IBackupSettings
    {
        #region Props
        /// <summary>
        /// Defaults to 1, so every new instance carries the same id unless it is changed.
        /// </summary>
        public int Id { get; set; } = 1;
        public string Username { get; set; }
        public string Password { get; set; }
        public bool Startup { get; set; }
        public bool Zip { get; set; }
        public bool RememberMe { get; set; }



        #endregion
        #region Custom Methods


        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // With no tranName, this method begins its own transaction and finishes it in finally;
            // with one, the caller must commit or roll back.
            bool AutoTran = string.IsNullOrEmpty(tranName);
            if (AutoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {
                if (AutoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IBackupSetting.SaveAsync(this, tryCount, tranName));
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
                    // The rollback outcome is not added to ret; the commit outcome is, so a failed
                    // commit is shown to the caller.
                    if (ret.HasError) await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName);
                    else ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }

            return ret;
        }

        public static async Task<BackupSettingsBusiness> GetAsync()
        {
            PerfMonitor monitor = new PerfMonitor(nameof(GetAsync));
            try
            {
                // All rows are loaded and the first is taken. An empty or null list, or any
                // exception (which is logged), gives null.
                var selected = await ClsCache.StaticCache.CacheRepository.IBackupSetting.GetAllAsync();
                return selected?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                ex.StartLog();
                return null;
            }
            finally
            {
                // Runs on every path, including the error return.
                monitor.Dispose();
            }
        }

        #endregion
    }
}
