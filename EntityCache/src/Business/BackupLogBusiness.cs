/*
 * Holds one backup log record and passes its storage work to
 * ClsCache.StaticCache.CacheRepository.IBackupLog: static methods read or bulk-remove records, and
 * an instance saves itself. When the caller gives no transaction name, save and bulk removal wrap
 * the repository call in a transaction on ClsCache.StaticCache.DatabaseManager. Computed
 * properties marked JsonIgnore derive display values from the stored fields: a converted backup
 * date, a size string read from the file named by FileName, and whether that file or the URL can
 * be reached. UrlExists caches its first answer per instance, so the HEAD request in CheckURL runs
 * at most once per object.
 */
using Newtonsoft.Json;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using static PacketParser.Entities.WebErrorLog;

namespace EntityCache.Business
{
    public class BackupLogBusiness : Serializable<BackupLogBusiness>, IBackupLog
    {
        #region Props
        public Guid Id { get; set; }
        public Guid DPId { get; set; }
        public Guid FileId { get; set; }
        public DateTime LastBackup { get; set; }
        public BackupState Status { get; set; }
        public string Path { get; set; }
        public string Message { get; set; }
        public short RetryCount { get; set; }
        public long TotalCrc { get; set; }
        public string URL { get; set; }
        public string FileName { get; set; }
        public BackupType BackupType { get; set; }
        public bool IsDelete { get; set; }

        #endregion
        #region Custom Props
        public DateTime LastStateChange { get; set; } = DateTime.Now;

        /// <summary>
        /// Json.NET skips this and the other computed properties below, so they are never written
        /// out and are recomputed on each read.
        /// </summary>
        [JsonIgnore]
        public string DateSh
        {
            get
            {
                // Converts LastBackup, not LastStateChange, with Calendar.MiladiToShamsi.
                return Calendar.MiladiToShamsi(LastBackup);
            }
        }
        [JsonIgnore]
        public string FileSize
        {
            get
            {
                try
                {
                    // The size comes from the file named by FileName, which is the same value
                    // PathExists checks; Path is not used here. A missing file gives a dash, and
                    // any exception is logged and gives an empty string.
                    if (PathExists)
                    {
                        // Decimal keeps the divisions below exact before rounding to two places.
                        // Sizes under 1024 are shown unrounded with no space, for example 500Byte.
                        decimal s = new FileInfo(FileName).Length;
                        if (s < 1024)
                            return s.ToString() + "Byte";

                        if (s < 1048576)
                            return Math.Round(s / 1024, 2).ToString().Replace(".", "/") + "KB";

                        if (s < 1073741824)
                            return Math.Round(s / 1048576, 2).ToString().Replace(".", "/") + "MB";

                        return Math.Round(s / 1073741824, 2).ToString().Replace(".", "/") + "GB";
                    }

                    return "-";
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    return "";
                }
            }
        }

        [JsonIgnore]
        public bool PathExists
        {
            get
            {
                return File.Exists(FileName);
            }
        }

        /// <summary>
        /// Null until UrlExists is first read; after that it holds the first result for the life of
        /// the instance.
        /// </summary>
        private bool? _UrlExists;

        [JsonIgnore]
        public bool UrlExists
        {
            get
            {
                try
                {
                    // Either cached value returns at once, so a URL changed after the first read
                    // is not checked again.
                    if (_UrlExists != null && _UrlExists.Value == true) return true;
                    if (_UrlExists != null && _UrlExists.Value == false) return false;
                    _UrlExists = CheckURL(URL);
                    return _UrlExists.Value;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    return false;
                }
            }
        }

        /// <summary>
        /// Sends a HEAD request and returns true only for a 200 response. An empty or malformed
        /// URL, a network failure or an error status all return false, because GetResponse throws a
        /// WebException for error statuses and the catch swallows it.
        /// </summary>
        public static bool CheckURL(string URL)
        {
            PerfMonitor __mo = new PerfMonitor(nameof(CheckURL));
            try
            {
                if (string.IsNullOrEmpty(URL))
                {
                    return false;
                }

                HttpWebRequest request = WebRequest.Create(URL) as HttpWebRequest;
                request.Method = "HEAD";
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                var isOk = response.StatusCode == HttpStatusCode.OK;
                response.Close();
                return isOk;
            }
            catch
            {
                return false;
            }
            finally
            {
                // The monitor is disposed on every path, including the early return for an empty
                // URL.
                __mo.Dispose();
            }
        }


        #endregion
        #region Custom Methods

        /// <summary>
        /// Remove All the Datas
        /// </summary>
        /// <param name="tryCount"></param>
        /// <param name="tranName"></param>
        /// <returns></returns>
        public static async Task<ReturnedSaveFuncInfo> RemoveAll(short tryCount = 10, string tranName = "")
        {
            // An empty tranName means this method owns the transaction: it begins one under a
            // fresh Guid name and commits or rolls it back itself. A non-empty name joins the
            // caller's transaction and leaves it open for the caller to finish.
            bool AutoTran = string.IsNullOrEmpty(tranName);
            if (AutoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {
                if (AutoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IBackupLog.RemoveAllAsync(tryCount, tranName));
            }
            catch (Exception ex)
            {
                ex.StartLog();
                // Recording the exception in ret makes HasError true, which the finally block uses
                // to choose rollback.
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (AutoTran)
                {
                    // If StaticCache or its DatabaseManager is null, BeginTransactionAsync already
                    // threw inside the try and nothing is open, so commit and rollback are both
                    // skipped.
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        // The commit or rollback outcome is added to ret as well, so a failed
                        // commit reaches the caller.
                        if (ret.HasError) ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Get All Log History
        /// </summary>
        public static async Task<List<BackupLogBusiness>> GetAllAsync()
        {
            return await ClsCache.StaticCache.CacheRepository.IBackupLog.GetAllAsync();
        }

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="tryCount"></param>
        /// <param name="tranName"></param>
        /// <returns></returns>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            bool AutoTran = string.IsNullOrEmpty(tranName);
            if (AutoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {
                if (AutoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // The repository receives this instance; its result joins ret, so a reported
                // failure leads to rollback in the finally block.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IBackupLog.SaveAsync(this, tryCount, tranName));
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
        /// Looks up a single log by file id together with the checksum value crc; what comes back
        /// when nothing matches is up to the repository.
        /// </summary>
        public static async Task<BackupLogBusiness> GetAsync(Guid fileId, long crc)
        {
            return await ClsCache.StaticCache.CacheRepository.IBackupLog.GetAsync(fileId, crc);
        }
        #endregion

    }
}
