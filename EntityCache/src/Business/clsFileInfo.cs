using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Business
{
    /// <summary>
    /// Where the app's files live: locally under the cache's image folder, one folder per part
    /// (and sub-directory), and on the server at the Url the server's file list gives for them.
    /// </summary>
    public static class clsFileInfo
    {
        /// <summary>
        /// The server's file list, as last received.
        /// </summary>
        public static List<FileInfoBusiness> ServerFiles { get; set; } = new List<FileInfoBusiness>();

        /// <summary>
        /// The local folder of a part, made when missing.
        /// </summary>
        public static Task<ReturnedSaveFuncInfoWithValue<string>> GetDirectoryAsync(FileManagement_Parts part, ClsCache cache, string subDirectory = "")
        {
            var ret = new ReturnedSaveFuncInfoWithValue<string>();
            try
            {
                ret.value = Path.Combine(cache.imagePath, part.ToString(), subDirectory ?? "");
                Directory.CreateDirectory(ret.value);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return Task.FromResult(ret);
        }

        public static async Task<string> GetFilePathAsync(FileManagement_Parts part, string fileName, ClsCache cache, string subDirectory = "")
        {
            return Path.Combine((await GetDirectoryAsync(part, cache, subDirectory)).value ?? "", fileName ?? "");
        }

        /// <summary>
        /// The server address of a file; empty when the server's list does not hold it.
        /// </summary>
        public static string GetUrl(FileManagement_Parts part, string fileName, ClsCache cache, string subDirectory = "")
        {
            var key = $"{part}//{fileName}//{subDirectory ?? ""}";
            return ServerFiles?.LastOrDefault(x => x?.UniqueKey == key)?.Url ?? "";
        }

        /// <summary>
        /// Keeps the last entry of each file.
        /// </summary>
        public static void RemoveDuplicates(List<FileInfoBusiness> files)
        {
            if (files == null)
                return;
            var last = files.Where(x => x != null).GroupBy(x => x.UniqueKey).Select(g => g.Last()).ToList();
            files.Clear();
            files.AddRange(last);
        }

        public static Task<ReturnedSaveFuncInfo> SaveFileAsync(List<FileInfoBusiness> files, ClsCache cache, CancellationToken token)
        {
            if (token.IsCancellationRequested)
                return Task.FromResult(new ReturnedSaveFuncInfo().AddErrorTokenIsCancelled());
            RemoveDuplicates(files);
            return FileInfoBusiness.SaveRangeAsync(files);
        }

        /// <summary>
        /// Adds the files known only locally to the server's list, so saving the list keeps them.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SyncToServer(ClsCache cache, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled();
                ServerFiles = ServerFiles ?? new List<FileInfoBusiness>();
                var known = ServerFiles.Select(x => x.UniqueKey).ToList();
                ServerFiles.AddRange((await cache.CacheRepository.IFileInfo.GetAllAsync() ?? new List<FileInfoBusiness>()).Where(x => !known.Contains(x.UniqueKey)));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
    }
}
