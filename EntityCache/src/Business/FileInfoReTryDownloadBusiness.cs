/*
 * Keeps a stored record of a file that must be fetched again from a URL, and runs the retry pass
 * over such records. Instance and static members forward to
 * ClsCache.StaticCache.CacheRepository.IFileInfoReTryDownload, and each write method wraps that
 * call in a database transaction when no transaction name is given. The file's CRC and length are
 * read lazily from the local copy found through LocalFullPath, so Part, FileName and SubDirectory
 * must be set before either is read. ReTryDownload loads the pending records, maps each one to a
 * FileInfoBusiness and hands it to Downloader.Instance. An item whose download throws gets its
 * retry counter and next-try time advanced and is saved back.
 */
using EntityCache.Download;
using Force.Crc32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers;
using EntityCache.WebService.Repository.Files;
using Newtonsoft.Json;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace EntityCache.Business
{
    public class FileInfoReTryDownloadBusiness : Serializable<FileInfoReTryDownloadBusiness>,IFileInfo, IHasGuid
    {
        private string _fileName;
        /// <summary>
        /// Lazy caches for the Crc and FileLen getters. A value of 0 means "not known yet", so the
        /// getters read the local file to fill it in, and setting either property skips that read.
        /// </summary>
        private long   crc;
        private long   fileLen;

        public Guid Guid { get; set; }
        public long Crc
        {
            get
            {
                // Because 0 counts as unknown, a file whose real CRC is 0 is read again on every
                // access.
                if (crc != 0)
                {
                    return crc;
                }

                // Reads the whole local file into memory, and File.ReadAllBytes throws if it is
                // missing. The same bytes also fill the length cache when that is still 0, so a
                // later FileLen read needs no disk access.
                var fileStream = File.ReadAllBytes(LocalFullPath);
                if (fileLen == 0)
                {
                    fileLen = fileStream.Length;
                }

                // Crc32Algorithm.Compute returns an unsigned 32-bit value, and widening it to long
                // keeps it non-negative.
                crc = Crc32Algorithm.Compute(fileStream);

                fileStream = null;

                return crc;
            }
            set => crc = value;
        }

        public long FileLen
        {
            get
            {
                if (fileLen != 0)
                {
                    return fileLen;
                }

                // The length is taken from reading every byte. An empty file yields 0, which the
                // check above treats as unknown, so it is read again on each call.
                var fileStream = File.ReadAllBytes(LocalFullPath);
                fileLen = fileStream.Length;

                fileStream = null;

                return fileLen;
            }
            set => fileLen = value;
        }

        public string FileName
        {
            get => _fileName;
            // Each assignment is stored as FixString returns it, so later name comparisons and
            // path lookups see that form rather than the raw input.
            set => _fileName = value.FixString();
        }

        /// <summary>
        /// Recomputed on every access by blocking on clsFileInfo.GetFilePathAsync through
        /// AsyncContext.Run. Callers that read it several times, as IsValid does, resolve the path
        /// each time.
        /// </summary>
        public string LocalFullPath { get => AsyncContext.Run(() => clsFileInfo.GetFilePathAsync(Part, FileName,ClsCache.StaticCache,SubDirectory)); }

        /// <summary>
        ///     آدرس کامل فایل
        /// </summary>
        public string FullPath { get; set; }

        public DateTime Modified { get; set; }
        public FileManagement_Parts Part { get; set; }

        /// <summary>
        ///     وضعیت فایل روی سرور
        ///     فعال : false
        ///     غیر فعال : true
        /// </summary>
        public bool Status { get; set; }

        public string SubDirectory { get; set; } = "";

        /// <summary>
        ///  ورودی که این فایل به ان وابسته است مثل پرداخت
        /// </summary>
        public Guid EntityGuid { get; set; }
        /// <summary>
        ///  آدرس اینترنتی
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        ///  تعداد دفعاتی که تلاش کرده است که از اینترنت دائن لود بکند
        /// </summary>
        public int ReTryCount { get; set; }

        /// <summary>
        ///  دفعورد بعدی که باید اجرا شود
        /// </summary>
        public DateTime NextTryCount { get; set; }

        public static int DbCount { get; }

        /// <summary>
        /// With an empty tranName the method owns the transaction: it begins one under a new Guid
        /// name, then commits it or rolls it back depending on ret.HasError. With a name given, the
        /// caller's transaction is used and left open for the caller to finish.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            bool                   autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret      = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IFileInfoReTryDownload.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception e)
            {
                // Exceptions are not rethrown; they are logged and added to ret, which marks it as
                // failed, so the finally block chooses rollback.
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                    // If the cache or its DatabaseManager has gone, the transaction is neither
                    // committed nor rolled back.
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
        /// Deletes the stored record by its Guid, using the same transaction ownership rule as
        /// SaveAsync.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            bool                   autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret      = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IFileInfoReTryDownload.RemoveAsync(Guid, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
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
        /// Clears every stored record through the repository, using the same transaction rule as
        /// SaveAsync.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            bool                   autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret      = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IFileInfoReTryDownload.RemoveAllAsync(tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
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
        /// All items go to the repository in one call inside one transaction. When this method owns
        /// that transaction, any recorded error rolls back the whole batch.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<FileInfoReTryDownloadBusiness> items, short tryCount = 10, string tranName = "")
        {
            bool                   autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret      = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IFileInfoReTryDownload.SaveRangeAsync(items, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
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

        public static Task<List<FileInfoReTryDownloadBusiness>> GetAllAsync() { return ClsCache.StaticCache.CacheRepository.IFileInfoReTryDownload.GetAllAsync(); }

        /// <summary>
        /// Hands the Guid list to the repository's KeepRangeAsync, using the same transaction rule
        /// as SaveAsync.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount = 10, string tranName = "")
        {
            bool                   autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret      = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IFileInfoReTryDownload.KeepRangeAsync(items, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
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

        public static Task<FileInfoReTryDownloadBusiness> GetAsync(Guid guid) { return ClsCache.StaticCache.CacheRepository.IFileInfoReTryDownload.GetAsync(guid); }

        /// <summary>
        /// Looks a record up by the same name, subdirectory and part that LocalFullPath uses to
        /// locate the file on disk.
        /// </summary>
        public static Task<FileInfoReTryDownloadBusiness> GetAsync(string name, string subDirectory, FileManagement_Parts part)
        {
            return ClsCache.StaticCache.CacheRepository.IFileInfoReTryDownload.GetAsync(name, subDirectory, part);
        }

        public static Task<List<FileInfoReTryDownloadBusiness>> GetFilesByPartAsync(FileManagement_Parts part) { return ClsCache.StaticCache.CacheRepository.IFileInfoReTryDownload.GetFilesByPartAsync(part); }

        /// <summary>
        /// Picks the first PageSite record whose FileName contains "banner". string.Contains is
        /// case-sensitive here, so "Banner.jpg" would not match. If nothing matches, it returns a
        /// new unsaved instance that has only a default file name, an empty Guid and the default
        /// Part.
        /// </summary>
        public static async Task<FileInfoReTryDownloadBusiness> GetBannerSiteUrlAsync()
        {
            FileInfoReTryDownloadBusiness ret = (await ClsCache.StaticCache.CacheRepository.IFileInfoReTryDownload.GetFilesByPartAsync(FileManagement_Parts.PageSite)).FirstOrDefault(w => w.FileName.Contains("banner"));
            if (ret == null) return new FileInfoReTryDownloadBusiness
                                    {
                                        FileName = "Banner.jpg"
                                    };

            return ret;
        }

        /// <summary>
        /// Same search as the banner lookup, but for "favicon", with "favicon.jpg" as the unsaved
        /// fallback.
        /// </summary>
        public static async Task<FileInfoReTryDownloadBusiness> GetIconSiteUrlAsync()
        {
            FileInfoReTryDownloadBusiness ret = (await ClsCache.StaticCache.CacheRepository.IFileInfoReTryDownload.GetFilesByPartAsync(FileManagement_Parts.PageSite)).FirstOrDefault(w => w.FileName.Contains("favicon"));
            if (ret == null) return new FileInfoReTryDownloadBusiness
                                    {
                                        FileName = "favicon.jpg"
                                    };

            return ret;
        }

        /// <summary>
        /// Same search as the banner lookup, but for "logo", with "logo.jpg" as the unsaved
        /// fallback.
        /// </summary>
        public static async Task<FileInfoReTryDownloadBusiness> GetLogoSiteUrlAsync()
        {
            FileInfoReTryDownloadBusiness ret = (await ClsCache.StaticCache.CacheRepository.IFileInfoReTryDownload.GetFilesByPartAsync(FileManagement_Parts.PageSite)).FirstOrDefault(w => w.FileName.Contains("logo"));
            if (ret == null) return new FileInfoReTryDownloadBusiness
                                    {
                                        FileName = "logo.jpg"
                                    };

            return ret;
        }

        public static Task<List<FileInfoReTryDownloadBusiness>> GetListSliderSiteAsync() { return ClsCache.StaticCache.CacheRepository.IFileInfoReTryDownload.GetFilesByPartAsync(FileManagement_Parts.SiteSlider); }

        /// <summary>
        /// Returns false when the local file is missing or has zero length, and true otherwise. Any
        /// exception, including one from resolving the path, is logged with this record serialized
        /// as JSON and gives false.
        /// </summary>
        public bool IsValid()
        {
            using var monitor = new PerfMonitor("IsValid");

            try
            {
                if (File.Exists(LocalFullPath) == false) return false;

                if (new FileInfo(LocalFullPath).Length <= 0) return false;

                if (FileName.ToLower().EndsWith(".jpeg") == false &&
                    FileName.ToLower().EndsWith(".png") == false  &&
                    FileName.ToLower().EndsWith(".jpg") == false  &&
                    FileName.ToLower().EndsWith(".gif") == false)
                    FileName.ToLower().EndsWith(".bmp");

                return true;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, ToString(Formatting.None));
                return false;
            }
        }

        /// <summary>
        /// Runs one retry pass. Results and exceptions from every item are merged into one
        /// ReturnedSaveFuncInfo instead of being thrown, so a failed item does not stop the loop.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ReTryDownload(CancellationToken token)
        {
            var                   monitor = new PerfMonitor("ReTryDownload");
            int                   line    = 0;
            ReturnedSaveFuncInfo ret     = new ReturnedSaveFuncInfo();

            try
            {
                // Returns before touching the repository if cancellation was already requested.
                if(token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                // The thrown exception lands in the outer generic catch, which logs it and records
                // it in ret.
                if (ClsCache.StaticCache.CacheRepository.IFileInfoReTryDownload == null) throw new NullReferenceException("ClsCache.StaticCache .CacheRepository.IFileInfoReTryDownload is null");

                // The value 10 is passed straight through to the repository query.
                var list = await ClsCache.StaticCache.CacheRepository.IFileInfoReTryDownload.GetAllForDownloadAsync(10);
                if (list?.Count > 0)
                {
                    foreach (var item in list)
                    {
                        // Checked before each item, so a cancellation stops the pass before the
                        // next download starts.
                        if (token.IsCancellationRequested)
                            return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                        if (item == null) continue;
                        try
                        {
                            // The target directory is resolved from the item's own Part and
                            // SubDirectory, and its value is what the downloader receives.
                            var path = await clsFileInfo.GetDirectoryAsync(item.Part, ClsCache.StaticCache, item.SubDirectory);

                            // Copies the record into a new FileInfoBusiness, the type the
                            // downloader accepts.
                            var fileInfo = FileInfoMapper.Instance.Map(item, new FileInfoBusiness());
                            // Errors the downloader reports in its returned value are merged into
                            // ret but leave the retry fields unchanged; only a thrown exception
                            // advances them.
                            ret.AddReturnedValue(await Downloader.Instance.DownloadAsync(fileInfo, path.value, token));
                        }
                        catch (OperationCanceledException e)
                        {
                            // A cancelled download is recorded without changing the item's retry
                            // fields. The loop then moves on, and the token check at the top of
                            // the next iteration returns.
                            ret.AddReturnedValue(e);
                        }
                        catch (Exception e)
                        {
                            ret.AddReturnedValue(e);
                            WebErrorLog.ErrorLogInstance.StartLog(e, $"Line:{line}");
                            // The next-try time moves forward from its stored value, not from the
                            // current time. For example, a time of 10:00 becomes 10:05 after one
                            // failure and 10:10 after two.
                            item.ReTryCount++;
                            item.NextTryCount = item.NextTryCount.AddMinutes(5);
                            // Saved in its own transaction, because no tranName is passed. The
                            // save's result is not merged into ret.
                            await item.SaveAsync();
                        }
                    }
                }
            }
            catch (OperationCanceledException e)
            {
                ret.AddReturnedValue(e);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"Line:{line}");
                ret.AddReturnedValue(e);
            }
            finally
            {
                // The monitor is disposed here, on every exit path including the early
                // cancellation returns.
                monitor.Dispose();
            }

            return ret;
        }
    }
}
