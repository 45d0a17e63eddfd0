/*
 * Represents a log entry and queues entries for batched, deferred storage instead of writing them
 * at once. Save and SaveAsync put the entry into one static CollectionWatcher keyed by Guid, which
 * hands queued entries back in lists through DataReady. The DataReady handler drops entries
 * already present in the ILog store and passes the rest to SaveRangeAsync. Reads and removals go
 * straight to ClsCache.StaticCache.CacheRepository.ILog, and RemoveAllByDateAsync owns its
 * transaction only when no name is given. Each instance subscribes itself to the static cache as
 * an observer when it is constructed.
 */
using EntityCache.Core;
using EntityCache.Interfaces;
using EntityCache.Mapping.BusinessMappers;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Business
{
    public class LogBusiness : IObserver, IDisposable,ILog, IHasGuid
    {
        public DateTime DateM { get; set; } = DateTime.Now;
        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; } = DateTime.Now;
        
        [DefaultValue(true)]
        public static bool CreateLog { get; set; } = true;
        public static int DbCount { get; }


        /// <summary>
        /// Subscribes only when StaticCache exists, so an entry created before the cache is set up
        /// is never subscribed.
        /// </summary>
        public LogBusiness()
        {
            ClsCache.StaticCache?.Subscribe(this);
        }

        public bool IsDisposd { get; set; }
        /// <summary>
        /// Runs once per instance, guarded by IsDisposd. It unhooks and disposes the shared static
        /// watcher rather than a per-instance resource, so disposing any entry stops batching for
        /// all entries until the next Save or SaveAsync builds a new watcher through ConfigWatcher.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposd)
                    return;
                IsDisposd = true;

                if (_watcher != null)
                {
                    _watcher.DataReady -= _watcher_DataReady;
                    _watcher.Dispose();
                }
                _watcher = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public string Message { get; set; }
        public string UserDescription { get; set; }
        public LogPartEnum LogPart { get; set; }

        /// <summary>
        /// Shared by every instance; null until the first save, and null again after any Dispose.
        /// </summary>
        private static CollectionWatcher<Guid, LogBusiness> _watcher = null;

        /// <summary>
        /// Creates the watcher only when none exists and hooks DataReady once per watcher, so
        /// repeated saves reuse the same queue.
        /// </summary>
        private static void ConfigWatcher()
        {
            try
            {
                if (_watcher == null)
                {
                    _watcher = new CollectionWatcher<Guid, LogBusiness>(30000, 100, LogMapper.Instance);
                    _watcher.DataReady+= _watcher_DataReady;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

        }

        /// <summary>
        /// Handles one batch from the watcher. Entries are looked up one at a time before the
        /// single save, so a batch of n entries costs n store reads. If the repository disappears
        /// partway through, the method returns without saving or re-queuing, and that batch is
        /// dropped.
        /// </summary>
        private static async Task _watcher_DataReady(object sender, List<LogBusiness> e)
        {
            int line = 1;
            PerfMonitor monitor = new PerfMonitor(nameof(_watcher_DataReady));
            try
            {
                line = 2;
                // Skips any entry whose Guid already exists in the log store. The remaining
                // entries are saved.
                var pending = new List<LogBusiness>();
                // A null or empty batch skips the lookups but still reaches SaveRangeAsync, with
                // an empty list.
                if ((e?.Any()) == true)
                {
                    foreach (var item in e)
                        if (e != null)
                        {
                            line = 3;
                            if (ClsCache.StaticCache?.CacheRepository == null)
                                return;
                            line = 4;
                            var stored = await ClsCache.StaticCache.CacheRepository.ILog.GetAsync(item.Guid);
                            line = 5;
                            // An entry counts as stored only when the lookup returns a non-empty
                            // Guid equal to its own; anything else is kept for saving.
                            if (stored != null && stored.Guid != Guid.Empty && stored.Guid == item.Guid)
                                continue;
                            pending.Add(item);
                        }
                }
                line = 6;
                if (ClsCache.StaticCache?.CacheRepository == null)
                    return;
                line = 7;
                await SaveRangeAsync(pending);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Error in Line {line}");
                // Re-queues every entry after a failure so it is retried in a later batch. An
                // entry that is already stored is skipped on the next attempt.
                if (e != null)
                    foreach (var item in e)
                    {
                        if (item != null)
                            await _watcher.Add(item.Guid, item);
                    }
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Collects every failed rule instead of stopping at the first one: one error when DateM is
        /// before Utilities.MinValidDateTime, another when Message is null or empty. A result
        /// without errors means the entry is valid.
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidation()
        {
            try
            {
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
                if (DateM < Utilities.MinValidDateTime)
                    ret.AddReturnedValue(ReturnedState.Error, "تاریخ نامعتبر است");
                if (string.IsNullOrEmpty(Message))
                    ret.AddReturnedValue(ReturnedState.Error, "پیغام نمیتواند خالی باشد");
                return ret;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
        }
        /// <summary>
        /// Gives the entry a Guid if it has none and then queues it. The returned value is the
        /// validation result, and the entry is queued whether or not validation passed.
        /// </summary>
        public ReturnedSaveFuncInfo Save()
        {
            PerfMonitor monitor = new PerfMonitor(nameof(Save));
            try
            {
                if (Guid == Guid.Empty)
                    Guid = Guid.NewGuid();
                ConfigWatcher();
                // Task.Run is not awaited, so Save can return before the entry reaches the
                // watcher.
                Task.Run(() => _watcher.Add(Guid, this));
                return CheckValidation();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }
        /// <summary>
        /// Runs the work on the thread pool. The task completes after validation and queuing, not
        /// after the entry is stored.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SaveAsync()
        {
            return Task.Run(() => SaveAsync_());
        }
        /// <summary>
        /// Unlike Save, validation runs first, and an invalid entry is returned without being
        /// queued.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> SaveAsync_()
        {
            var ret = CheckValidation();
            PerfMonitor monitor = new PerfMonitor(nameof(SaveAsync_));
            try
            {
                if (Guid == Guid.Empty)
                    Guid = Guid.NewGuid();
                if (ret.HasError)
                    return ret;
                ConfigWatcher();

                Task.Run(() => _watcher.Add(Guid, this));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                monitor.Dispose();
            }
            return ret;
        }

        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<LogBusiness> list)
        {
            return new ReturnedSaveFuncInfo();
        }

        public static Task<List<LogBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.ILog.GetAllAsync();
        }


        public static Task<LogBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.ILog.GetAsync(guid);
        }

        /// <summary>
        /// Builds a fresh entry with a new Guid and the current time, then saves it through
        /// SaveAsync. The bool is result.HasError, and it is false after a thread abort or any
        /// other exception.
        /// </summary>
        public static Task<bool> CreateLogAndSave(string message, string UserDescription = "", LogPartEnum Part = default)
        {
            return Task.Run(() => CreateLogAndSave_(message, UserDescription, Part));
        }

        private static async Task<bool> CreateLogAndSave_(string message, string UserDescription, LogPartEnum Part)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(CreateLogAndSave_));
            try
            {

                LogBusiness log = new LogBusiness()
                {
                    Guid = Guid.NewGuid(),
                    DateM = DateTime.Now,
                    LogPart = Part,
                    Message = message,
                    UserDescription = UserDescription
                };
                var result = await log.SaveAsync();
                return result.HasError;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // A thread abort is swallowed without being logged.
                return false;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
            return false;
        }

        /// <summary>
        /// Hands the date-based removal to the repository. It owns the transaction only when
        /// tranName is empty: it commits on success and rolls back when ret holds an error.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllByDateAsync(DateTime Date, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName, nameof(RemoveAllByDateAsync));
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ILog.RemoveAllByDateAsync(Date, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;
        }

        public static Task<List<LogBusiness>> GetAllWithOutCatchAsync()
        {
            return ClsCache.StaticCache.CacheRepository.ILog.GetAllWithOutCacheAsync();
        }
        /// <summary>
        /// Passes the current time to RemoveAllByDateAsync. That method catches its own errors into
        /// its result, so true here means only that no exception escaped, not that the removal
        /// succeeded.
        /// </summary>
        public static async Task<bool> ClearLogs()
        {
            PerfMonitor monitor = new PerfMonitor(nameof(ClearLogs));
            try
            {
                await RemoveAllByDateAsync(DateTime.Now);
                return true;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
            return false;
        }

        public static async Task<List<LogBusiness>> GetAllAsync(LogPartEnum part)
        {
            return await ClsCache.StaticCache.CacheRepository.ILog.GetAllAsync(part);
        }
    }
}
