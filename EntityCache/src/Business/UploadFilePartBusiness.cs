/*
 * Stores and sends one chunk of an upload file. Almost every member passes its work to
 * StaticCache.CacheRepository.IUploadFilePart. Save, mark-sent and remove calls open their own
 * named transaction when the caller gives no name, then commit or roll back in a finally block
 * depending on the result. GetLastFilePartAsync fetches parts and pushes each one's retry time
 * five minutes ahead. CreatePacketAsync builds a write request from a part's bytes, CRC,
 * subdirectory and part slot. After a send, MarkAsSentAsync flags the part and, once the whole
 * file is complete, queues a high-priority commit request.
 */
#region using

using Force.Crc32;
using EntityCache.Core;


using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

#endregion

namespace  EntityCache.Business
{
    /// <summary>
    /// The properties are plain auto-properties: Guid identifies this part and FileId links it to
    /// its parent upload file.
    /// </summary>
    public class UploadFilePartBusiness : Serializable<UploadFilePartBusiness>, IUploadFilePart, IHasGuid, IDisposable
    {
        #region Methods

        #region Delete
        /// <summary>
        /// Removes every part through the repository's INoGuidRepository view. When tranName is
        /// given, the caller's transaction is used and is neither committed nor rolled back here,
        /// so the caller owns it.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync (short tryCount = 10, string tranName = "")
        {
            // Records the last step reached so the error log shows where an exception happened.
            int line = 0;
            var autoTran = string.IsNullOrEmpty (tranName);
            {
                line = 1;
                if (autoTran)
                {
                    // A fresh GUID string gives this call a transaction name that no other call
                    // shares.
                    tranName = Guid.NewGuid ().ToString ();
                }
                line = 2;
                var ret = new ReturnedSaveFuncInfo ();
                try
                {
                    if (autoTran)
                        await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                    line = 3;

                    // The cast throws if the repository does not implement INoGuidRepository; the
                    // catch below then records that exception.
                    ret.AddReturnedValue (await ((INoGuidRepository<UploadFilePartBusiness>) StaticCache.CacheRepository.IUploadFilePart).RemoveAllAsync (tryCount, tranName));
                }
                catch (Exception ex)
                {
                    // Adding the exception to ret makes HasError true, which sends the finally
                    // block down the rollback branch.
                    WebErrorLog.ErrorLogInstance.StartLog (ex, $" Error has in Line :{line}");
                    ret.AddReturnedValue (ex);
                }
                finally
                {
                    // Only a transaction opened by this call is ended here. The null check keeps
                    // the finally block from throwing again when the database manager was never
                    // set up. The commit or rollback outcome is also appended to ret.
                    if (autoTran && StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue (await StaticCache.DatabaseManager.RollBackTransactionAsync (tranName));
                        else
                            ret.AddReturnedValue (await StaticCache.DatabaseManager.CommitTransactionAsync (tranName));
                    }
                }
                return ret;
            }
        }
        #endregion

        #region Get

        /// <summary>
        /// Reads the stored bytes for this part by its Guid; a null result makes CreatePacketAsync
        /// fall back to the temp file.
        /// </summary>
        public Task<byte[]> GetBytesAsync () => StaticCache.CacheRepository.IUploadFilePart.GetBytesAsync (Guid);

        /// <summary>
        /// Fetches up to top parts, then awaits SetRetryAsync one part at a time for each non-null
        /// part. For example, a fetch at 10:00 sets each part's retry time to 10:05. A null or
        /// empty list is returned unchanged.
        /// </summary>
        public static async Task<List<UploadFilePartBusiness>> GetLastFilePartAsync (int top)
        {
            var ret = await StaticCache.CacheRepository.IUploadFilePart.GetLastFilePartAsync (top);
            if (ret?.Count > 0)
                foreach (var part in ret.Where(part => part != null))
                    await part.SetRetryAsync (DateTime.Now.AddMinutes (5));
            return ret;
        }
        #endregion

        #region SetRetry

        /// <summary>
        /// Despite the parameter name, this passes an absolute time, not a count of minutes.
        /// </summary>
        Task SetRetryAsync (DateTime addMinutes) => StaticCache.CacheRepository.IUploadFilePart.SetRetryAsync (addMinutes, Guid);

        #endregion

        #endregion

        #region Properties

        public Guid Guid { get; set; }
        public long Order { get; set; }
        public DateTime Modified { get; set; } = DateTime.Now;
        public Guid FileId { get; set; }

        public DateTime NextTry { get; set; } = DateTime.Now;
        public short   RetryCount { get; set; }

        public bool IsSent { get; set; }

        #endregion

        #region SubDirectory

        /// <summary>
        /// Leaves Guid and FileId empty and sets Modified and NextTry to the creation time.
        /// </summary>
        public UploadFilePartBusiness()
        {
            
        }

        /// <summary>
        /// Per-instance cache for the parent file's subdirectory; null means it has not been looked
        /// up yet.
        /// </summary>
        string subDirectory;

        async  Task <string> GetSubDirectoryAsync ()
        {
            using PerfMonitor _ = new (nameof(GetSubDirectoryAsync));
            try
            {
                // ??= queries only once; a null lookup is stored as "" so it is not repeated. If
                // the lookup throws, the field stays null and the next call tries again.
                subDirectory ??= (await UploadFileBusiness.GetSubDirectoryAsync (FileId)) ?? "";
                return subDirectory;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog (ex);
                return "";
            }
        }
        #endregion

        /// <summary>
        /// Returns null unless "{Guid}.tmp" exists under tempPath, even when the repository holds
        /// the bytes. With the default "", Path.Combine yields just the file name, resolved against
        /// the current directory. Any exception is logged and also gives null.
        /// </summary>
        public async Task<Packet> CreatePacketAsync (string tempPath = "")
        {
            int line = 0;
            using PerfMonitor _ = new (nameof(CreatePacketAsync));
            try
            {
                line = 1;
                if (!File.Exists(Path.Combine(tempPath, $"{Guid}.tmp")))
                    return null;
                line = 2;
                // Bytes from the repository win; the temp file is read only when the repository
                // returns null.
                var bytes = await GetBytesAsync () ??  File.ReadAllBytes(Path.Combine(tempPath,$"{Guid}.tmp"));
                line = 3;
                var file = new WebFileInfo
                           {
                               FileName = $"{Guid}.tmp"
                           };
                line = 4;
                // The CRC32 is computed over exactly the bytes placed in Content, so the receiver
                // can check them.
                file.Crc = Crc32Algorithm.Compute (bytes);
                line = 5;
                file.Content = bytes;
                line = 6;
                file.SubDirectory = await GetSubDirectoryAsync();
                line = 7;
                var filePart = await UploadFileBusiness.GetByFileIdAsync (FileId);
                // When the parent file is not found, the part slot defaults to
                // file_Management_Part1.
                file.Part = filePart?.FileManagementParts ?? FileManagement_Parts.file_Management_Part1;
                line = 8;
                return WebFileInfo.GenerateWriteRequest (file);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog (ex, $"Line ========= {line} ");
                return null;
            }

        }

        #region GetAsync

        /// <summary>
        /// Loads a single part by its Guid.
        /// </summary>
        public static Task<UploadFilePartBusiness> GetAsync (Guid parse) => StaticCache.CacheRepository.IUploadFilePart.GetAsync (parse);
        #endregion

        #region MarkAsSentAsync

        /// <summary>
        /// Marks the part as sent before checking completeness, so this part is included in the
        /// check. Returns Guid.Empty when the part has no file, the file record is missing, or an
        /// error occurs. Otherwise it returns fileId, whether or not a commit request was sent.
        /// </summary>
        public static async Task<Guid> MarkAsSentAsync (Guid filePart, ClientHub.Buffer buffer)
        {
            var line = 1;
            using PerfMonitor _ = new (nameof(MarkAsSentAsync));
            try
            {
                line = 2;
                await SetSentAsync (filePart);
                line = 3;
                var fileId = await GetFileIdAsync (filePart);
                line = 4;
                if (fileId == Guid.Empty)
                    return Guid.Empty;
                line = 5;
                // While other parts remain unsent, no commit is sent and the caller still gets the
                // fileId.
                if (!await UploadFileBusiness.IsSentCompleteAsync (fileId))
                    return fileId;
                line = 6;
                var file = await UploadFileBusiness.GetByFileIdAsync (fileId);
                line = 7;
                if (file == null)
                    return Guid.Empty;
                line = 8;
                // The commit request carries the ordered part list, the file name with its
                // directory stripped, the part slot, the CRC and the entity Guid.
                var packet = WebFileInfo.GenerateCommitRequest ( await GetFileOrderAsync(fileId), Path.GetFileName(file.Name), file.FileManagementParts, file.Guid, file.Crc, file.EntityGuid, file.Guid);
                line = 9;
                // A null packet skips the send, but fileId is still returned.
                if (packet != null)
                    await buffer.SendData (packet, Priority.High);
                line = 10;
                file.Dispose();
                line = 11;
                return fileId;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog (ex, $"Error in Line {line}");
                return Guid.Empty;
            }
        }
        #endregion
        #region GetFileId

        /// <summary>
        /// Resolves the parent file of a part; MarkAsSentAsync treats Guid.Empty as "no file".
        /// </summary>
        static Task <Guid> GetFileIdAsync (Guid filePart) => StaticCache.CacheRepository.IUploadFilePart.GetFileIdAsync (filePart);
        #endregion

        #region SetSent

        /// <summary>
        /// Uses the same transaction pattern as RemoveAllAsync: it opens and ends its own
        /// transaction only when tranName is empty.
        /// </summary>
        static async Task<ReturnedSaveFuncInfo> SetSentAsync (Guid filePart,  short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty (tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid ().ToString ();
            }
            var ret = new ReturnedSaveFuncInfo ();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue (await StaticCache.CacheRepository.IUploadFilePart.SetSentAsync (filePart, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog (ex);
                ret.AddReturnedValue (ex);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue (await StaticCache.DatabaseManager.RollBackTransactionAsync (tranName));
                    else
                        ret.AddReturnedValue (await StaticCache.DatabaseManager.CommitTransactionAsync (tranName));
                }
            }
            return ret;
        }
        #endregion

        #region FileOrder

        /// <summary>
        /// Returns the ordered list of part strings that MarkAsSentAsync puts into the commit
        /// request.
        /// </summary>
        public static Task<List<string>> GetFileOrderAsync (Guid fileId) => StaticCache.CacheRepository.IUploadFilePart.GetFileOrderAsync (fileId);
        #endregion

        #region ReSend

        /// <summary>
        /// Unlike the save and remove methods, this opens no transaction of its own and passes
        /// tranNmae, even when empty, straight to ResetSentAsync.
        /// </summary>
        public static Task ResetFileAsync (Guid fileId, short tryCount = 10, string tranNmae = "") =>
            StaticCache.CacheRepository.IUploadFilePart.ResetSentAsync (fileId, tryCount, tranNmae);
        #endregion

        #region Save

        /// <summary>
        /// Saves this part's fields together with its content bytes, inside its own transaction
        /// when tranName is empty.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync (byte[] bytes, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty (tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid ().ToString ();
            }
            var ret = new ReturnedSaveFuncInfo ();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue (await StaticCache.CacheRepository.IUploadFilePart.SaveAsync (this, bytes, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog (ex);
                ret.AddReturnedValue (ex);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue (await StaticCache.DatabaseManager.RollBackTransactionAsync (tranName));
                    else
                        ret.AddReturnedValue (await StaticCache.DatabaseManager.CommitTransactionAsync (tranName));
                }
            }

            return ret;
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Once set, this flag makes further Dispose calls return at once; no resources are
        /// released.
        /// </summary>
        bool disposed;

        public void Dispose()
        {
            Dispose (true);
            GC.SuppressFinalize (this);
        }

        protected virtual void Dispose (bool disposing)
        {
            if (disposed) return;
            disposed = true;
        }
        #endregion

        #region Count

        /// <summary>
        /// Total number of parts recorded for the file.
        /// </summary>
        public static Task<int> GetTotalPartCountAsync (Guid fileId)
        {
            return StaticCache.CacheRepository.IUploadFilePart.GetTotalPartCountAsync (fileId);
        }
        /// <summary>
        /// Number of those parts already marked as sent.
        /// </summary>
        public static  Task<int> GetPartSentCountAsync(Guid fileId)
        {
            return StaticCache.CacheRepository.IUploadFilePart.GetPartSentCountAsync (fileId);
        }
 
        #endregion

        #region Queue

        /// <summary>
        /// Returns every upload file from the IUploadFile repository, not file parts.
        /// </summary>
        public static Task<List<UploadFileBusiness>> GetFileQueueAsync() => StaticCache.CacheRepository.IUploadFile.GetAllAsync ();

        #endregion

        #region Delete

        /// <summary>
        /// Removes only the parts of one file. The logged message reports whether DatabaseManager
        /// was null, which tells a failed transaction start apart from a failed removal.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync (Guid fileid, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty (tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid ().ToString ();
            }

            var ret = new ReturnedSaveFuncInfo ();
            int line = 0;
            try
            {
                line = 1;
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                line = 2;

                ret.AddReturnedValue (await StaticCache.CacheRepository.IUploadFilePart.RemoveAllAsync (fileid, tryCount, tranName));
                line = 3;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog (ex,$"(fileid,tryCount,tranName)\\Line:{line}\\ClsCache.StaticCache.DatabaseManager is null:{StaticCache?.DatabaseManager==null}");
                ret.AddReturnedValue (ex);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue (await StaticCache.DatabaseManager.RollBackTransactionAsync (tranName));
                    else
                        ret.AddReturnedValue (await StaticCache.DatabaseManager.CommitTransactionAsync (tranName));
                }
            }


            return ret;
        } 
        #endregion
    }
}
