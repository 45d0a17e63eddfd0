/*
 * Stores and reads keyed local settings through StaticCache.CacheRepository.ILocalSetting. Each
 * write runs in a database transaction that the method opens itself, unless the caller passes a
 * transaction name. Every synchronous method blocks on its async twin through AsyncContext.Run.
 * The typed getters turn the stored string into bool, int, short, decimal or float, and fall back
 * to a default on blank text or on errors. Two static values live in memory: the database guid
 * kept under the key DbGuid, and the parsed AccGlobalSettings, whose setter writes back to the
 * store at most about once a minute.
 */
using EntityCache.Core;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Settings.Accounting;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business
{
    public class LocalSettingBusiness : EntityCache.Entities.LocalSetting
    {
        const int Max = 20;
        public LocalSettingBusiness()
        {
        }
        /// <summary>
        /// Saves this instance's key and value. When tranName is empty the method owns the
        /// transaction: it names one with a new guid, begins it, and in finally rolls back if ret
        /// holds any error (a caught exception included) or commits otherwise. When the caller
        /// passes tranName, nothing here begins, commits or rolls back, so the caller must finish
        /// that transaction.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // Line records the last step reached, so the error log shows whether beginning the
            // transaction (1) or the repository save (2) failed.
            int Line = 0;
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                Line = 1;
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "SaveAsync");
                Line = 2;
                ret.AddReturnedValue(await StaticCache.CacheRepository.ILocalSetting.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"1111//Line:{Line}//ClsCache.StaticCache.DatabaseManager is null:{StaticCache?.DatabaseManager == null}" +
                    $"//SaveAsync(short tryCount = 10, string tranName)//ClsCache.StaticCache.DatabaseManager is null:{StaticCache?.DatabaseManager == null}");
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // The DatabaseManager check keeps finally from throwing when the cache has been
                // torn down; in that case the transaction is neither committed nor rolled back
                // here.
                if (autoTran && StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }

            return ret;
        }

        /// <summary>
        /// Blocks the calling thread until SaveAsync finishes; AsyncContext.Run drives the task on
        /// its own single-threaded context rather than the caller's.
        /// </summary>
        public ReturnedSaveFuncInfo Save(short tryCount = 10, string tranName = "")
        {
            return AsyncContext.Run(() => { return SaveAsync(tryCount, tranName); });
        }
        /// <summary>
        /// Returns the raw stored string for key, with no caching in this class; the typed getters
        /// below build on it.
        /// </summary>
        public static Task<string> GetAsync(string key)
        {
            return StaticCache.CacheRepository.ILocalSetting.GetAsync(key);
        }
        /// <summary>
        /// Blocking form of GetAsync, used by the Settings getter on every read.
        /// </summary>
        public static string Get(string key)
        {
            return AsyncContext.Run(() => { return GetAsync(key); });
        }


        private static ConcurrentDictionary<string, string> LstCach = new ConcurrentDictionary<string, string>();

        private static Guid dbGuid = Guid.Empty;
        public static Guid GetDbGuid()
        {
            return AsyncContext.Run(() => GetDbGuidAsync());
        }

        /// <summary>
        /// Returns the guid stored under DbGuid, and creates and saves one if none exists. Only a
        /// guid created and saved here is kept in dbGuid; a value read from the store is parsed
        /// again on each call. If the save fails, or any step throws (for example Guid.Parse on
        /// text that is not a guid), the method returns a new random guid that is not stored, so
        /// those cases can give different values across calls.
        /// </summary>
        public static async Task<Guid> GetDbGuidAsync()
        {
            // Checked before the try, so a missing repository reaches the caller as an exception
            // instead of being logged and replaced by a random guid.
            if (StaticCache.CacheRepository.ILocalSetting == null)
                throw new NullReferenceException(nameof(StaticCache.CacheRepository.ILocalSetting));
            PerfMonitor monitor = new PerfMonitor(nameof(GetDbGuidAsync));
            int line = 0;
            try
            {
                line = 1;
                if (dbGuid != Guid.Empty)
                    return dbGuid;
                line = 5;
                // A null result becomes an empty string, so the next test covers both missing and
                // empty values.
                var v = await StaticCache.CacheRepository.ILocalSetting.GetAsync("DbGuid") ?? "";
                line = 6;
                if (string.IsNullOrEmpty(v))
                {
                    line = 7;
                    var guid = Guid.NewGuid();
                    line = 8;
                    // Goes through the static SaveAsync(name, value), which opens and closes its
                    // own transaction because no tranName is passed.
                    var result = await SaveAsync("DbGuid", guid.ToString());
                    line = 9;
                    if (result.HasError)
                        return Guid.NewGuid();
                    line = 10;
                    dbGuid = guid;
                    line = 11;
                    return guid;
                }
                line = 12;
                return Guid.Parse(v);
            }
            catch (Exception ex)
            {
                var s = $"Line:{line}//ClsCache.StaticCache.CacheRepository.ILocalSetting is null:{StaticCache?.CacheRepository?.ILocalSetting == null}//isDisposed:{StaticCache?.CacheRepository?.IsDisposed}//just for send the error always:{Guid.NewGuid()}";
                WebErrorLog.ErrorLogInstance.StartLog(ex, s);
                return Guid.NewGuid();
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Parsed settings held in memory; once this is set, the getter never parses the stored
        /// value again.
        /// </summary>
        static AccGlobalSettings _settings{ get;set; }
        /// <summary>
        /// Time of the last write-back. It starts at DateTime.MinValue, so the first set always
        /// saves.
        /// </summary>
        static DateTime LastSettingSaveTime { get; set; }

        /// <summary>
        /// The getter parses the stored AccGlobalSettings string only while _settings is null. The
        /// setter replaces the value in memory at once and persists it under the throttle described
        /// below.
        /// </summary>
        public static AccGlobalSettings Settings
        {
            get
            {
                int line = 0;
                try
                {
                    line = 1;
                    // The stored value is read on every get, but it is used only while _settings
                    // is still null.
                    var v = Get("AccGlobalSettings");
                    line = 2;
                    if (_settings == null)
                    {
                        line = 3;
                        // A missing stored value is parsed from the fallback text instead.
                        _settings = AccGlobalSettings.FromString(v ?? "P");
                        line = 4;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"get/Line:{line}//ClsCache.StaticCache==null:{ClsCache.StaticCache == null}//ClsCache.StaticCache.IsDisposed:{ClsCache.StaticCache?.IsDisposed ?? true}");
                }
                // If loading failed, callers get a fresh default object that is not kept, so the
                // next get tries to load again.
                return _settings ?? new AccGlobalSettings();
            }
            set
            {
                int line = 0;
                try
                {
                    line = 1;
                    // The in-memory value changes on every set, even when no save follows. A value
                    // set inside the interval reaches the store only through a later set made
                    // after the interval.
                    _settings = value;
                    line = 2;
                    // Persists at most about once a minute, counted from the last save. Example:
                    // sets at 0:00, 0:50 and 1:40 save the first and the third.
                    if ((DateTime.Now.Subtract(LastSettingSaveTime)).TotalMinutes>1)
                    {

                    line = 3;
                    LocalSettingBusiness local = new LocalSettingBusiness();
                    line = 4;
                    local.Key = "AccGlobalSettings";
                    line = 5;
                    local.Value = _settings.ToString();
                    line = 6;
                    // The save runs in the background and is not awaited. Its result in r is never
                    // checked, so a failed save does not reach the setter, and LastSettingSaveTime
                    // advances either way.
                    var r = Task.Run(() => local.SaveAsync());
                    line = 7;
                    LastSettingSaveTime = DateTime.Now;
                    }
                    line = 8;
                    line = 9;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"sety//Line:{line}");
                }
            }
        }

        /// <summary>
        /// Deletes the setting for key. It follows the same transaction rule as SaveAsync: it
        /// begins, commits or rolls back only when tranName is empty.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(string key, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "RemoveAsync");
                ret.AddReturnedValue(await StaticCache.CacheRepository.ILocalSetting.RemoveAsync(key, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns def when the key is missing, empty or whitespace, or when the read throws;
        /// otherwise Utilities.ParseToBoolean does the parse, with def as its fallback.
        /// </summary>
        public static async Task<bool> GetBoolValueAsync(string propertyName, bool def = true)
        {
            try
            {
                var v = await GetAsync(propertyName);
                if (v == null || v.Trim() == "")
                    return def;
                return Utilities.ParseToBoolean(v, def);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return def;
        }

        /// <summary>
        /// Blocking wrapper; the int, short, decimal and float getter pairs below follow the same
        /// blank-or-failure-gives-def pattern as GetBoolValueAsync.
        /// </summary>
        public static int GetIntValue(string key, int def = 0)
        {
            return AsyncContext.Run(() => { return GetIntValueAsync(key, def); });
        }
        public static async Task<int> GetIntValueAsync(string propertyName, int def = 0)
        {
            try
            {
                var v = await GetAsync(propertyName);
                if (v == null || v.Trim() == "")
                    return def;
                return Utilities.ParseToInt(v, def);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return def;
        }

        public static short GetShortValue(string key, short def = 0)
        {
            return AsyncContext.Run(() => { return GetShortValueAsync(key, def); });
        }
        public static async Task<short> GetShortValueAsync(string propertyName, short def = 0)
        {
            try
            {
                var v = await GetAsync(propertyName);
                if (v == null || v.Trim() == "")
                    return def;
                return Utilities.ParseToShort(v, def);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return def;
        }

        public static decimal GetDecimalValue(string key, decimal def = 0)
        {
            return AsyncContext.Run(() => { return GetDecimalValueAsync(key, def); });
        }
        public static async Task<decimal> GetDecimalValueAsync(string propertyName, decimal def = 0)
        {
            try
            {
                var v = await GetAsync(propertyName);
                if (v == null || v.Trim() == "")
                    return def;
                return Utilities.ParseToDecimal(v, def, 0);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return def;
        }

        public static float GetFloatValue(string key, float def = 0)
        {
            return AsyncContext.Run(() => { return GetFloatValueAsync(key, def); });
        }
        public static async Task<float> GetFloatValueAsync(string propertyName, float def = 0)
        {
            try
            {
                var v = await GetAsync(propertyName);
                if (v == null || v.Trim() == "")
                    return def;
                return Utilities.ParseTofloat(v, def, 3);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return def;
        }

        /// <summary>
        /// Unlike the other synchronous getters, def has no default value here, so callers must
        /// always supply it.
        /// </summary>
        public static bool GetBoolValue(string propertyName, bool def)
        {
            return AsyncContext.Run(() => { return GetBoolValueAsync(propertyName, def); });
        }

        /// <summary>
        /// Saves a single name and value pair without building an entity; GetDbGuidAsync uses it to
        /// store a newly created guid.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveAsync(string name, string value, short tryCount = 10, string tranName = "")
        {
            int Line = 0;
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                Line = 1;
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "SaveAsync");
                Line = 2;
                ret.AddReturnedValue(await StaticCache.CacheRepository.ILocalSetting.SaveAsync(name, value, tryCount, tranName));
                Line = 3;
                // Returning from inside try still runs finally, so a repository error rolls back a
                // transaction this method owns.
                if (ret.HasError)
                    return ret;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{Line}//ClsCache.StaticCache.DatabaseManager is null:{StaticCache?.DatabaseManager == null}//SaveAsync(string name, string value, short tryCount = 10, string tranName)");
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;
        }

        /// <summary>
        /// Always opens its own transaction, since no tranName is passed through.
        /// </summary>
        public static ReturnedSaveFuncInfo Save(string name, string value)
        {
            return AsyncContext.Run(() => { return SaveAsync(name, value);});
        }
    }
}
