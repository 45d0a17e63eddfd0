/*
 * Represents a stored file record and ties it to the shared cache repository and to the file on
 * local disk. The save and remove methods share one pattern: when the caller passes no transaction
 * name, the method opens its own transaction on ClsCache.StaticCache.DatabaseManager, calls
 * CacheRepository.IFileInfo, and then commits or rolls back in finally, depending on whether the
 * result holds an error. The path properties resolve the disk location through clsFileInfo. Crc
 * and FileLen read the file on first use and keep the result in fields. Lookup helpers pick
 * banner, icon, logo and slider entries by part and by file name, and blocking wrappers run the
 * async versions through AsyncContext.Run.
 */
using Force.Crc32;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers;
using EntityCache.WebService.Repository.Files;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
namespace EntityCache.Business
{
    /// <summary>
    /// Errors from persistence calls are logged and collected into a ReturnedSaveFuncInfo, so
    /// callers check HasError instead of catching exceptions.
    /// </summary>
    public class FileInfoBusiness : PacketParser.Entities.Serializable<FileInfoBusiness>, PacketParser.Entities.IFileInfo, PacketParser.Entities.IHasGuid
    {
        #region CustomProperty ==================================================
        /// <summary>
        /// Written only through the FileName setter, so it always holds the value after
        /// PacketParser.Text.FixString has been applied.
        /// </summary>
        private string _fileName;
        /// <summary>
        /// Part of UniqueKey and of every path and URL lookup; the empty default means no
        /// subdirectory is passed to clsFileInfo.
        /// </summary>
        public string SubDirectory { get; set; } = "";


        /// <summary>
        /// When non-empty, FullPath returns this value as is and skips resolving a path or URL.
        /// </summary>
        private string _fullPath = "";
        #endregion CustomProperty ===============================================

       
        #region Props ===========================================================

        /// <summary>
        /// Zero means not yet computed; the Crc getter fills it on first read.
        /// </summary>
        private long crc;
        /// <summary>
        /// Zero means unknown; it is filled by the FileLen getter or, as a side effect, by the Crc
        /// getter.
        /// </summary>
        private long fileLen;
        /// <summary>
        /// Raw flag only; the Status getter ORs it with a check on Part.
        /// </summary>
        private bool status;

        private string TranName { get; set; }

        #region sqlite ==========================================================
        public static int DbCount { get; }
        #endregion sqlite =======================================================


        /// <summary>
        /// Record identity; RemoveAsync and the list removal pass this value to the repository.
        /// </summary>
        public Guid Guid { get; set; }
        /// <summary>
        /// Joins part, name and subdirectory with "//". For example, Part SliderImage, FileName
        /// "a.png" and an empty SubDirectory give "SliderImage//a.png//".
        /// </summary>
        public string UniqueKey => $"{Part}//{FileName}//{ SubDirectory}";
        public DateTime Modified { get; set; }
        /// <summary>
        /// Chooses the storage folder and URL through clsFileInfo and decides whether Status is
        /// forced to true.
        /// </summary>
        public FileManagement_Parts Part { get; set; }

        /// <summary>
        /// Reads true for the SendData, LogFile, UploadXml, EmployeeSignature and ProfileDocument
        /// parts whatever was set, so setting false on those parts still reads back as true.
        /// </summary>
        public bool Status
        {
            get => status || Part == FileManagement_Parts.SendData || Part == FileManagement_Parts.LogFile ||
                   Part == FileManagement_Parts.UploadXml || Part == FileManagement_Parts.EmployeeSignature || Part == FileManagement_Parts.ProfileDocument; set => status = value;
        }
        public Guid EntityGuid { get; set; }

        public string Url { get; set; }


        /// <summary>
        /// An empty tranName makes this call own a transaction named by a new GUID, which it
        /// commits or rolls back itself. A non-empty name only joins the caller's transaction and
        /// leaves commit or rollback to the caller.
        /// </summary>
        public async Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "SaveAsync").ConfigureAwait(false);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IFileInfo.SaveAsync(this, tryCount, tranName).ConfigureAwait(false));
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

                    // Skips commit or rollback when the cache or manager is null, so the finally
                    // block does not throw on top of an earlier failure.
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        // The exception added in catch sets HasError, so a thrown save leads to a
                        // rollback. The commit or rollback result is then added to the same ret.
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName).ConfigureAwait(false));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName).ConfigureAwait(false));
                        }


                    }
                }
            }

            return ret;
        }




        /// <summary>
        /// Maps synchronously into a new WebFileInfo. A mapper exception is logged and turned into
        /// a null result, so callers must handle null.
        /// </summary>
        public async Task<WebFileInfo> ToWebItemAsync()
        {
            try
            {
                return EntityCache.Mapping.BusinessMappers.FileInfoMapper.Instance.Map(this, new WebFileInfo());

            }
            catch
            (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
            return null;
        }


        /// <summary>
        /// Uses the same owned-or-joined transaction rule as SaveAsync and removes the record by
        /// this instance's Guid. The file on disk is left in place.
        /// </summary>
        public async Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "RemoveAsync").ConfigureAwait(false);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IFileInfo.RemoveAsync(Guid, tryCount, tranName).ConfigureAwait(false));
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
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName).ConfigureAwait(false));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName).ConfigureAwait(false));
                        }


                    }
                }


            }

            return ret;
        }


        /// <summary>
        /// Clears every record through the repository inside one transaction. Unlike the overload
        /// that takes a list, it deletes no files from disk.
        /// </summary>
        public static async Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "RemoveAllAsync").ConfigureAwait(false);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IFileInfo.RemoveAllAsync(tryCount, tranName).ConfigureAwait(false));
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

                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName).ConfigureAwait(false));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName).ConfigureAwait(false));
                        }


                    }
                }

            }

            return ret;
        }






        /// <summary>
        /// Returns a new GUID string on each call and leaves the Guid property unchanged.
        /// </summary>
        public string Random()
        {
            return Guid.NewGuid().ToString();
        }



        /// <summary>
        /// Every item goes through one repository call under one transaction. When this method owns
        /// the transaction, any error rolls back the whole batch.
        /// </summary>
        public static async Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<FileInfoBusiness> items, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();

            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "SaveRangeAsync").ConfigureAwait(false);
                }




                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IFileInfo.SaveRangeAsync(items, tryCount, tranName)
                                                      .ConfigureAwait(false));


            }
            catch (Exception e)
            {
                // Adds to the log whether DatabaseManager was null, which tells a missing manager
                // apart from a repository failure.
                WebErrorLog.ErrorLogInstance.StartLog(e, $"ClsCache.StaticCache.DatabaseManager is null:{ClsCache.StaticCache?.DatabaseManager == null}");
                ret.AddReturnedValue(e);
            }
            finally
            {

                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName).ConfigureAwait(false));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName).ConfigureAwait(false));
                        }


                    }
                }

            }



            return ret;
        }


        /// <summary>
        /// Returns the repository task directly; exceptions reach the caller without being logged
        /// or wrapped.
        /// </summary>
        public static Task<List<FileInfoBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IFileInfo.GetAllAsync();
        }




        /// <summary>
        /// Passes the GUID list to the repository's KeepRangeAsync under the usual owned-or-joined
        /// transaction rule.
        /// </summary>
        public static async Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "KeepRangeAsync").ConfigureAwait(false);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IFileInfo.KeepRangeAsync(items, tryCount, tranName)
                                                      .ConfigureAwait(false));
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
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName).ConfigureAwait(false));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName).ConfigureAwait(false));
                        }


                    }
                }


            }

            return ret;
        }



        /// <summary>
        /// Static with a limit of one, so calls to the list-based RemoveAllAsync run one at a time
        /// across all instances and threads. No other method waits on it.
        /// </summary>
        private static SemaphoreSlim _databaseSemaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Removes each listed record and records its disk path, then commits. Files are deleted
        /// only after the transaction succeeds, so a rollback leaves the files on disk in step with
        /// the restored records.
        /// </summary>
        public static async Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> RemoveAllAsync(IEnumerable<FileInfoBusiness> deleted, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            var paths = new List<string>();

            try
            {
                // The semaphore is taken before the transaction begins, so the release in the
                // finally block always has a matching wait.
                await _databaseSemaphore.WaitAsync();
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "RemoveAllAsync").ConfigureAwait(false);
                }

                // A null or empty list removes nothing; an owned transaction is still begun and
                // committed, and no files are touched.
                if (deleted != null && deleted.Any())
                {
                    foreach (var item in deleted)
                    {
                        // Null entries are skipped and add no path.
                        if (item != null)
                        {
                            //Exceute
                            ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IFileInfo.RemoveAsync(item.Guid, tryCount, tranName).ConfigureAwait(false));

                            //remember file to remove once the records are removed
                            string path = Nito.AsyncEx.AsyncContext.Run(() =>
                            {
                                // Blocks on path resolution inside the async method; it resolves
                                // the same location as the item's LocalFullPath.
                                return clsFileInfo.GetFilePathAsync(item.Part, item.FileName, ClsCache.StaticCache, item.SubDirectory);
                            });
                            // The path is collected even if that removal returned an error, but
                            // the deletion loop below runs only when the whole result is free of
                            // errors.
                            paths.Add(path);
                        }
                    }

                }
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
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName).ConfigureAwait(false));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName).ConfigureAwait(false));
                        }


                    }
                }
                // Release runs on every exit path and stays paired with the WaitAsync above for
                // the one-at-a-time rule to hold.
                _databaseSemaphore.Release();
            }

            // HasError also reflects the commit or rollback result added in finally. A failed
            // commit therefore keeps every file, and a joined transaction deletes files before the
            // caller has committed.
            if (!ret.HasError)
            {
                foreach (var filePath in paths)
                {
                    // Missing files are skipped. Delete failures are swallowed and are not
                    // reported in ret, so a record can be gone while its file remains.
                    if (File.Exists(filePath))
                    {
                        try
                        {
                            File.Delete(filePath);
                        }
                        catch { }
                    }
                }
            }

            return ret;
        }




        /// <summary>
        /// Repository lookup by record GUID, with no added error handling.
        /// </summary>
        public static Task<FileInfoBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IFileInfo.GetAsync(guid);
        }

        /// <summary>
        /// Returns all records of one part straight from the repository.
        /// </summary>
        public static Task<List<FileInfoBusiness>> GetFilesByPartAsync(FileManagement_Parts part)
        {
            return ClsCache.StaticCache.CacheRepository.IFileInfo.GetFilesByPartAsync(part);
        }




        /// <summary>
        /// Returns the first SliderBanner record whose FileName contains "banner". Contains is
        /// ordinal and case-sensitive, so "Banner.png" does not match. Returns null when nothing
        /// matches.
        /// </summary>
        public static async Task<FileInfoBusiness> GetBannerSiteUrlAsync()
        {

            return
                (await ClsCache.StaticCache.CacheRepository.IFileInfo?.GetFilesByPartAsync(FileManagement_Parts.SliderBanner))
                .FirstOrDefault(w => w.FileName.Contains("banner"));
        }

        /// <summary>
        /// Blocking wrapper that runs the async lookup on its own AsyncContext.
        /// </summary>
        public static FileInfoBusiness GetBannerSiteUrl()
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetBannerSiteUrlAsync());
        }

        /// <summary>
        /// Same search as the banner lookup inside the SliderBanner part, matching "favicon"
        /// instead.
        /// </summary>
        public static async Task<FileInfoBusiness> GetIconSiteUrlAsync()
        {
            return
                (await ClsCache.StaticCache.CacheRepository.IFileInfo.GetFilesByPartAsync(FileManagement_Parts.SliderBanner))
                .FirstOrDefault(w => w.FileName.Contains("favicon"));
        }

        /// <summary>
        /// Same search inside the SliderBanner part, matching "logo". A name such as
        /// "logo-banner.png" would also match the banner lookup.
        /// </summary>
        public static async Task<FileInfoBusiness> GetLogoSiteUrlAsync()
        {
            return
                (await ClsCache.StaticCache.CacheRepository.IFileInfo.GetFilesByPartAsync(FileManagement_Parts.SliderBanner))
                .FirstOrDefault(w => w.FileName.Contains("logo"));
        }

        /// <summary>
        /// SliderImage records sorted by FileName with the default string comparer.
        /// Null-conditional operators turn a null repository result into null rather than an
        /// exception.
        /// </summary>
        public static async Task<List<FileInfoBusiness>> GetListSliderSiteAsync()
        {
            return (await ClsCache.StaticCache.CacheRepository.IFileInfo.GetFilesByPartAsync(FileManagement_Parts.SliderImage))
                   ?.OrderBy(p => p.FileName)?.ToList();
        }

        /// <summary>
        /// Posts the source and department id as JSON, deserializes a list of WebFileInfo, maps it
        /// to this type, and has clsFileInfo save the files before returning the mapped list. It
        /// returns null for an empty reply, for cancellation, and for any other exception, and only
        /// the last case is logged.
        /// </summary>
        public static async Task<List<FileInfoBusiness>> GetSliderSyteFromWebService(ENSource eNSource, short depId, CancellationToken token)
        {
            try
            {
                var param = new FileReadEventArgs()
                {
                    EnSource = eNSource,
                    DepId = depId,
                };
                // Starts empty; deserialization can still replace it with null, which the check
                // below covers.
                List<WebFileInfo> files = new List<WebFileInfo>();
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri("http://webservice.example/Webservice/File/GetAll");
                    var content = new StringContent(JsonConvert.SerializeObject(param), Encoding.UTF8, "application/json");
                    var result = await client.PostAsync(client.BaseAddress, content);
                    string resultContent = await result.Content.ReadAsStringAsync();
                    if (resultContent != null)
                        files = JsonConvert.DeserializeObject<List<WebFileInfo>>(resultContent);
                }

                // An empty or null reply gives null, not an empty list, so callers cannot tell it
                // apart from a failure.
                if (files != null && files.Any())
                {
                    var info = EntityCache.Mapping.BusinessMappers.FileInfoMapper.Instance
                                          .MapList(files, new List<FileInfoBusiness>());
                    // The token reaches only the file save, so cancellation shows up here as
                    // OperationCanceledException and yields null.
                    await clsFileInfo.SaveFileAsync(info, ClsCache.StaticCache, token);
                    return info;
                }
                return null;
            }
            catch (OperationCanceledException)
            {
                return null;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }



        /// <summary>
        /// Returns the cached value when it is non-zero, 0 when the local file does not exist, and
        /// otherwise the CRC-32 of the whole file. A file whose checksum really is 0 is recomputed
        /// on every read. Errors are logged and the current field value is returned.
        /// </summary>
        public long Crc 
        {
            get
            {
                try
                {
                    if (crc != 0)
                        return crc;

                    if (!File.Exists(LocalFullPath))
                        return 0;

                    // Reads the entire file into memory, so the cost grows with file size on the
                    // first read.
                    var file = File.ReadAllBytes(LocalFullPath);
                    // A length that was already set is kept, even if the file on disk now differs.
                    if (fileLen == 0)
                        fileLen = file.Length;
                    crc = Crc32Algorithm.Compute(file);
                    file = null;

                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }

                return crc;
            }
            // Setting a stored checksum avoids any disk read, as long as the value is non-zero.
            set => crc = value;
        }
        /// <summary>
        /// Blocking wrapper around the logo lookup.
        /// </summary>
        public static FileInfoBusiness GetLogoSiteUrl()
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetLogoSiteUrlAsync());
        }
        /// <summary>
        /// Caches the byte count after the first read. Unlike Crc, there is no existence check or
        /// catch, so an exception from File.ReadAllBytes, for example on a missing file, reaches
        /// the caller.
        /// </summary>
        public long FileLen 
        {  
            get
            {

                if (fileLen != 0)
                    return fileLen;

                var file = File.ReadAllBytes(LocalFullPath);
                fileLen = file.Length;
                file = null;
                return fileLen;
            }
            set => fileLen = value;
        }
        /// <summary>
        /// Blocking wrapper around the icon lookup.
        /// </summary>
        public static FileInfoBusiness GetIconSiteUrl()
        {
            return Nito.AsyncEx.AsyncContext.Run(GetIconSiteUrlAsync);
        }


        public string FileName
        {
            get => _fileName;
            // Normalized on set, so UniqueKey, path resolution and the extension check in IsValid
            // all see the fixed string.
            set => _fileName = PacketParser.Text.FixString(value);
        }

        /// <summary>
        /// Resolved again on every read with a blocking call and no caching, so methods that use it
        /// several times resolve the path each time.
        /// </summary>
        public string LocalFullPath
        {
            get
            {
                var path = Nito.AsyncEx.AsyncContext.Run(() =>
                {
                    return clsFileInfo.GetFilePathAsync(Part, FileName, ClsCache.StaticCache, SubDirectory);
                });

                return path;
            }
        }
        /// <summary>
        /// An explicit value wins. Otherwise it returns the local path when the file exists and the
        /// public URL from clsFileInfo.GetUrl when it does not.
        /// </summary>
        public string FullPath
        {
            get
            {

                //اگر فایل به صورت مجازی پر شده باشد اجرا می شود.
                if (!string.IsNullOrEmpty(_fullPath))
                    return _fullPath;
                var path =

                 Nito.AsyncEx.AsyncContext.Run(() =>
               {

                    //Return Full Local Path
                    return clsFileInfo.GetFilePathAsync(Part, FileName, ClsCache.StaticCache, SubDirectory);
               });


                // A missing local file falls back to the URL, so the result may be either a disk
                // path or a URL.
                if (!File.Exists(path))

                    // Return Url
                    return clsFileInfo.GetUrl(Part, FileName, ClsCache.StaticCache, SubDirectory);

                return path;
            }
            // Setting null or empty brings back the resolution above.
            set { _fullPath = value; }
        }

        #endregion Props ========================================================


        /// <summary>
        /// Repository lookup by the same three parts that make up UniqueKey.
        /// </summary>
        public static Task<FileInfoBusiness> GetAsync(string name, string subDirectory, FileManagement_Parts part)
        {
            return ClsCache.StaticCache.CacheRepository.IFileInfo.GetAsync(name, subDirectory, part);
        }



        /// <summary>
        /// Checks, in this order, that the local file exists, is non-empty, has an allowed image
        /// extension and loads as a Bitmap. The first failing check returns its error; unexpected
        /// exceptions are logged and added to the result.
        /// </summary>
        public ReturnedSaveFuncInfo IsValid()
        {
            using (var p = new PerfMonitor(nameof(IsValid)))
            {

                var ret = new ReturnedSaveFuncInfo();
                try
                {
                    if (!File.Exists(LocalFullPath))
                    {
                        return ret.AddError($"file not exists:{LocalFullPath}");
                    }
                    if (new FileInfo(LocalFullPath).Length <= 0)
                    {
                        return ret.AddError($"file Contents is empty:{LocalFullPath}");
                    }


                    // The extension comes from FileName rather than from the local path. For
                    // example, "Photo.JPG" becomes ".jpg" after the trim and lower-casing below.
                    var ext = new FileInfo(FileName)?.Extension ?? "";
                    ext = PacketParser.Text.FixString(ext).Trim().ToLower();


                    // The length check allows three to five characters including the dot, such as
                    // ".png" or ".jpeg".
                    if (string.IsNullOrEmpty(ext) ||
                        ext.Length <= 2 ||
                        ext.Length > 5)
                    {
                        return ret.AddError($"file extention lenght is not valid:{LocalFullPath}");
                    }

                    // Only these five lower-case extensions pass; ".jpg" and ".jpeg" are both
                    // accepted.
                    if (ext != ".jpeg" && ext != ".png" && ext != ".jpg" && ext != ".gif" && ext != ".bmp")
                    {
                        return ret.AddError($"file extention mus be in ('jpeg,jpg,gif,bmp') :{LocalFullPath}");
                    }




                    try
                    {
                        // The Bitmap is built and disposed at once, only to prove that
                        // System.Drawing can decode the file.
                        using (var img = new Bitmap(LocalFullPath))
                        {
                        }
                    }
                    catch (Exception e)
                    {
                        return ret.AddError($"could not load file on bitmap object:{LocalFullPath}//{e.Message}");
                    }


                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, $"Name:{FileName}");
                    ret.AddReturnedValue(e);
                }
                return ret;
            }
        }



        /// <summary>
        /// Blocking wrapper around the name, subdirectory and part lookup.
        /// </summary>
        public static FileInfoBusiness Get(string name, string subDirectory, FileManagement_Parts part)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAsync(name, subDirectory, part));
        }


        /// <summary>
        /// Blocking wrapper around the sorted slider list; it can return null like the async
        /// version.
        /// </summary>
        public static List<FileInfoBusiness> GetListSliderSite()
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetListSliderSiteAsync());
        }
    }
}
