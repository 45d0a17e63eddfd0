/*
 * Downloads a file described by a FileInfoBusiness into a directory through a shared singleton,
 * and checks it before it replaces any existing copy. DownloadAsync holds a semaphore obtained for
 * the file name, validates the arguments, resolves and contains the optional subdirectory, then
 * asks IsDataReadyForDownloadAsync for a temporary path (the target plus ".tmp"). The file is
 * fetched into that temporary path, and AfterDownload checks that it decodes as an image and
 * matches the expected CRC-32 before moving it over the target. A failed check triggers one retry
 * from a replacement link supplied by a web service. Results travel as ReturnedSaveFuncInfo
 * objects whose errors stop the later steps, and a leftover temporary file is deleted in the
 * background by DeleteFileAsync.
 */
using Force.Crc32;
using EntityCache.Business;
using PacketParser;
using PacketParser.Assistance;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace EntityCache.Download
{
    public class Downloader
    {
        /// <summary>
        /// Holds the single Downloader that Instance returns; its static field is created during
        /// the runtime's type initialization, so no lock is needed.
        /// </summary>
        class nestedDownloader
        {
            internal static readonly Downloader Instance = new Downloader();
        }
        public static Downloader Instance
        {
            get { return nestedDownloader.Instance; }
        }
        /// <summary>
        /// Collects argument errors instead of throwing, so several can be reported together; a
        /// null directory is reported both as relative and as empty, because Path.IsPathRooted
        /// returns false for null.
        /// </summary>
        ReturnedSaveFuncInfo CheckValidation(FileInfoBusiness fileInfo, string directory)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (!Path.IsPathRooted(directory))
                {
                    ret.AddReturnedValue(ReturnedState.Error, $"directory is relative path. directory is:" + directory);
                }
                if (fileInfo == null)
                {
                    ret.AddReturnedValue(ReturnedState.Error, $"fileInfo is null. fileInfo");
                }
                if (string.IsNullOrEmpty(directory))
                {
                    ret.AddReturnedValue(ReturnedState.Error, $"directory is null or empty");
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        /// <summary>
        /// Returns the temporary download path in value; for example, directory C:\cache\img with
        /// FileName a.png gives C:\cache\img\a.png.tmp. An existing target is first waited on until
        /// it is free, then compared by CRC-32 and by date, and each outcome adds only an
        /// information message; a missing target adds a warning.
        /// </summary>
        private async Task<ReturnedSaveFuncInfoWithValue<string>> IsDataReadyForDownloadAsync(FileInfoBusiness fileInfo, string directory, CancellationToken token, short tryCount = 10)
        {
            ReturnedSaveFuncInfoWithValue<string> res = new ReturnedSaveFuncInfoWithValue<string>();
            try
            {
                string downloadPath = Path.Combine(directory, fileInfo.FileName);
                if (File.Exists(downloadPath))
                {
                    await FileUtility.Instance.WaitForFileAsync(downloadPath, token);
                    if (fileInfo.Crc == Crc32Algorithm.Compute(File.ReadAllBytes(downloadPath)))
                    {
                        res.AddInformation($"فایل {fileInfo.FileName} به دلیل تطابق Crc دانلود نشد");
                    }
                    else if (fileInfo.Modified < File.GetLastAccessTime(downloadPath))
                    {
                        res.AddInformation($"فایل {fileInfo.FileName} به دلیل بروز بودن دانلود نشد");
                    }
                }
                else
                {
                    res.AddReturnedValue(ReturnedState.Warning, $"{downloadPath} موجود نیست must be downloaded!");
                }
                // For these two sources an error is added, which makes DownloadAsync return before
                // anything is fetched.
                if (ClsCache.StaticCache.Source == ENSource.SefareshgiriDesktop
                    || ClsCache.StaticCache.Source == ENSource.SefareshgiriWeb)
                {
                    res.AddError("sefareshgitr download is disabled!");
                }
                res.value = downloadPath + ".tmp";
            }
            catch (Exception ex)
            {
                // Any exception is retried after one second with tryCount reduced by one; with the
                // default of 10 that allows up to 11 attempts before the exception is logged and
                // returned.
                if (tryCount > 0)
                {
                    await Task.Delay(1000);
                    return await IsDataReadyForDownloadAsync(fileInfo, directory, token, (short)(tryCount - 1));
                }
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                res.AddReturnedValue(ex);
            }
            return res;
        }
        /// <summary>
        /// Checks the fetched temporary file and, if it passes, moves it over the final path in
        /// directory; the line counter marks progress for the error log.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> AfterDownload(FileInfoBusiness fileInfo, string downloadPathTemp, string directory)
        {
            int line = 0;
            ReturnedSaveFuncInfo res = new ReturnedSaveFuncInfo();
            try
            {
                await Task.Delay(1000);
                line = 1;
                string downloadPath = Path.Combine(directory, fileInfo.FileName);
                if (!File.Exists(downloadPathTemp))
                {
                    res.AddError($"File not exists:{downloadPathTemp}");
                    return res;
                }
                line = 2;
                try
                {
                    // Every file except one whose temporary name ends in .ico.tmp (compared in
                    // lower case, so .ICO.tmp matches too) must load as a Bitmap. Loading and
                    // disposing it proves that it decodes, and a failure becomes an error that
                    // ends the method.
                    if (!downloadPathTemp.ToLower().EndsWith(".ico.tmp"))
                    {
                        using (Bitmap bmpTemp = new Bitmap(downloadPathTemp))
                        { }
                    }
                }
                catch (Exception ex)
                {
                    res.AddReturnedValue(ex);
                }
                if (res.HasError)
                {
                    return res;
                }
                await Task.Delay(100);
                if (!File.Exists(downloadPathTemp))
                {
                    res.AddError($"File not exists:{downloadPathTemp}");
                    return res;
                }
                // A CRC-32 mismatch with fileInfo.Crc deletes the temporary file and returns an
                // error, which DownloadAsync answers with the replacement-link retry.
                if (fileInfo.Crc != Crc32Algorithm.Compute(File.ReadAllBytes(downloadPathTemp)))
                {
                    line = 4;
                    File.Delete(downloadPathTemp);
                    line = 5;
                    res.AddReturnedValue(ReturnedState.Error, "crc not matched");
                    line = 6;
                    return res;
                }
                line = 7;
                // The old target is deleted first because File.Move fails when the destination
                // already exists.
                if (File.Exists(downloadPath))
                {
                    File.Delete(downloadPath);
                }
                File.Move(downloadPathTemp, downloadPath);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $" Error In Line{line}");
                res.AddReturnedValue(ex);
            }
            return res;
        }
        /// <summary>
        /// Fetches one file end to end and returns every error, warning and exception collected on
        /// the way rather than throwing.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> DownloadAsync(FileInfoBusiness fileInfo, string directory, CancellationToken token)
        {
            var monitor = new PerfMonitor(nameof(DownloadAsync));
            // line records the last step reached and is written to the error log for unexpected
            // exceptions.
            int line = 0;
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            ReturnedSaveFuncInfoWithValue<string> dataReadyForDownload = null;
            // The semaphore comes from Locks for this file name; it is awaited inside try and
            // released in finally, so early returns release it too.
            var semaphor = Locks.LocksInstance.GetSemaphore(fileInfo.FileName);
            try
            {
                line = 1;
                await semaphor.WaitAsync();
                line = 2;
                ret.AddReturnedValue(CheckValidation(fileInfo, directory));
                line = 3;
                if (ret.HasError)
                {
                    return ret;
                }
                line = 4;
                using (WebClient webClient = new WebClient())
                {
                    line = 5;
                    if (!Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }
                    line = 6;
                    // An empty SubDirectory keeps the root directory; otherwise the file is placed
                    // under directory/SubDirectory.
                    string targetDirectory = string.IsNullOrEmpty(fileInfo.SubDirectory)
                        ? directory
                        : Path.Combine(directory, fileInfo.SubDirectory);
                    string targetFile = Path.Combine(targetDirectory, fileInfo.FileName);
                    // Both checks are needed: the first rejects a SubDirectory that climbs out of
                    // the root, the second a FileName that climbs out of the subdirectory. For
                    // example, root C:\cache with SubDirectory ..\other resolves to C:\other\a.png
                    // and fails the first check.
                    if (!IsInsideDirectory(directory, targetFile) || !IsInsideDirectory(targetDirectory, targetFile))
                    {
                        ret.AddError($"File path is outside of directory:{directory}");
                        return ret;
                    }
                    // From here on, directory means the resolved subdirectory, both for the
                    // readiness check and AfterDownload and in the error log.
                    directory = targetDirectory;
                    line = 7;
                    if (!Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }
                    line = 8;
                    // Cancellation is checked only here; the token also reaches the file waits,
                    // but not the web download.
                    if (token.IsCancellationRequested)
                    {
                        line = 9;
                        ret.AddReturnedValue(ReturnedState.Error, "canceel!");
                        return ret;
                    }
                    line = 10;
                    dataReadyForDownload = await IsDataReadyForDownloadAsync(fileInfo, directory, token);
                    // File access on the temporary path is adjusted before the readiness result is
                    // examined, and the outcome is merged into ret.
                    ret.AddReturnedValue(await FileUtility.Instance.FixeFileAccessAsync(dataReadyForDownload.value));
                    line = 11;
                    if (dataReadyForDownload.HasError || string.IsNullOrEmpty(dataReadyForDownload.value))
                    {
                        line = 12;
                        ret.AddReturnedValue(dataReadyForDownload);
                        return ret;
                    }
                    line = 13;
                    // A leftover temporary file from an earlier attempt is waited on until it is
                    // free and then removed before the new download.
                    if (File.Exists(dataReadyForDownload.value))
                    {
                        ret.AddReturnedValue(await FileUtility.Instance.WaitForFileAsync(dataReadyForDownload.value, token));
                        if (ret.HasError)
                        {
                            return ret;
                        }
                        File.Delete(dataReadyForDownload.value);
                    }
                    // Fetches synchronously into the temporary path; the final file is replaced
                    // only later, by AfterDownload.
                    webClient.DownloadFile(fileInfo.Url, dataReadyForDownload.value);
                    line = 141;
                    var downloadResult = await AfterDownload(fileInfo, dataReadyForDownload.value, directory);
                    line = 142;
                    // When verification fails, the web service is asked for a replacement link for
                    // the URL-encoded original, and one more download and verification is made; a
                    // failed request adds an error instead.
                    if (downloadResult.HasError)
                    {
                        line = 143;
                        string webServiceRoot = "http://files.example/Department/File/";
                        line = 144;
                        WebResponse<string> newLink = await Utilities.GetFromApi<string>($"{webServiceRoot}GetNewLink/{HttpUtility.UrlEncode(fileInfo.Url)}");
                        line = 145;
                        if (newLink.ResponseStatus == ResponseStatus.OK)
                        {
                            line = 146;
                            webClient.DownloadFile(newLink.Data, dataReadyForDownload.value);
                            line = 14;
                            downloadResult = await AfterDownload(fileInfo, dataReadyForDownload.value, directory);
                        }
                        else
                        {
                            ret.AddError($"File download failed for firs try. in second try on GetNewLink error is :{newLink.Describtion}");
                        }
                    }
                    // Only the last verification result is merged, so a successful retry leaves no
                    // error from the first attempt.
                    ret.AddReturnedValue(downloadResult);
                }
            }
            catch (TimeoutException ex)
            {
                // Timeouts, cancellations and web errors are only recorded in the result; all
                // other exceptions are also logged with line, URL and directory.
                ret.AddReturnedValue(ex);
            }
            catch (OperationCanceledException ex)
            {
                ret.AddReturnedValue(ex);
            }
            catch (WebException ex)
            {
                ret.AddReturnedValue(ex);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"line:{line}//fileUrl:{fileInfo?.Url}//filePath:{directory}");
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // After a run with no error, the temporary path is waited on and, if that also
                // succeeds, deleted in a background task that is not awaited; when the file was
                // already moved, DeleteFileAsync finds nothing and returns.
                if (!string.IsNullOrEmpty(dataReadyForDownload?.value) && !ret.HasError)
                {
                    ret.AddReturnedValue(await FileUtility.Instance.WaitForFileAsync(dataReadyForDownload.value, token));
                    if (!ret.HasError)
                    {
                        Task.Run(() => DeleteFileAsync(dataReadyForDownload.value));
                    }
                }
                semaphor.Release();
                monitor.Dispose();
            }
            return ret;
        }
        /// <summary>
        /// Resolves both paths and requires path to lie strictly below baseDirectory, compared
        /// case-insensitively. The base gets one trailing separator, so C:\data does not accept
        /// C:\database\x, and the length test rejects the directory itself. C:\data with
        /// C:\data\a.png is true; with C:\data\..\a.png, which resolves to C:\a.png, it is false.
        /// </summary>
        private static bool IsInsideDirectory(string baseDirectory, string path)
        {
            string basePath = Path.GetFullPath(baseDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.Length > basePath.Length && fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Deletes a temporary file if it exists and can be waited on without error; otherwise it
        /// returns quietly.
        /// </summary>
        async Task DeleteFileAsync(string downloadPathTemp, short tryCount = 10)
        {
            try
            {
                if (string.IsNullOrEmpty(downloadPathTemp))
                {
                    return;
                }
                if (!File.Exists(downloadPathTemp))
                {
                    return;
                }
                if ((await FileUtility.Instance.WaitForFileAsync(downloadPathTemp, CancellationToken.None)).HasError)
                {
                    return;
                }
                File.Delete(downloadPathTemp);
            }
            catch (Exception ex)
            {
                // On an exception it waits ten seconds and tries again, up to tryCount more times;
                // the exception is logged in every case once the retry chain has finished.
                if (tryCount > 0)
                {
                    await Task.Delay(10000);
                    await DeleteFileAsync(downloadPathTemp, (short)(tryCount - 1));
                }
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
