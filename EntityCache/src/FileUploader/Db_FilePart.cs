using System;
using System.Linq;
using System.Threading.Tasks;
using ClientHub;
using Force.Crc32;
using PacketParser;
using PacketParser.Entities;
using SharedFileUploader;
using SQLite;

namespace FileUploader
{
    /// <summary>
    /// One row per uploaded chunk of a file. Order gives insertion order, IsSent and NextTry drive
    /// the send queue, and the parts of a file are linked by FileId.
    /// </summary>
    [SQLite.Table("Db_FilePart")]
    public class Db_FilePart : IDisposable
    {
        private static string subDirectory;
        private static readonly int SendCount;

        /// <summary>
        /// Defaults to creation time, so a newly stored part can be picked at once.
        /// </summary>
        public DateTime NextTry { get; set; } = DateTime.Now;

        [SQLite.Indexed]
        public Guid Guid { get; set; }

        [PrimaryKey, AutoIncrement]
        public long Order { get; set; }

        [Indexed]
        public int FileId { get; set; }

        public byte[] Bytes { get; set; }

        public short RetryCount { get; set; }
        public bool IsSent { get; set; }

        private async Task<string> GetSubDirectoryAsync()
        {
            using (var monitor = new PerfMonitor("GetSubDirectoryAsync"))
            {
                try
                {
                    // subDirectory is static, so the first value looked up is reused by every
                    // instance whatever its FileId. A failed lookup returns "" and is not cached.
                    if (subDirectory == null)
                    {
                        subDirectory = await Db_File.GetSubDirectoryAsync(FileId);
                    }

                    return subDirectory;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return "";
                }
            }
        }

        internal async Task<bool> SaveAsync()
        {
            using (var monitor = new PerfMonitor("SaveAsync"))
            {
                try
                {
                    // Writes are serialized through Semaphor.Lock, and the finally block always
                    // releases it.
                    Semaphor.Lock.Wait();
                    return await DatabaseHelper.Instance.ConnectionAsync.InsertOrReplaceAsync(this) > 0;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return false;
                }
                finally
                {
                    Semaphor.Lock.Release();
                }
            }
        }

        internal static async Task<bool> SaveAsync(System.Collections.Generic.IEnumerable<Db_FilePart> dbFileParts, Guid filepartGuid, int fileId = 0)
        {
            using (var monitor = new PerfMonitor("SaveAsync"))
            {
                try
                {
                    Semaphor.Lock.Wait();
                    var returnValue = await DatabaseHelper.Instance.ConnectionAsync.InsertAllAsync(dbFileParts) > 0;

                    // PartCount and the delete only run when both a file id and a part guid are
                    // given.
                    if (fileId > 0 && filepartGuid != Guid.Empty)
                    {
                        var mapping = new TableMapping( typeof(Db_File));
                        var query = $"UPDATE Db_File SET PartCount=? WHERE Id=?";
                        var ct = DatabaseHelper.Instance.ConnectionAsync;
                        // dbFileParts is enumerated by both InsertAllAsync and Count(), so it must
                        // yield the same items each time.
                        var count = dbFileParts.Count();
                        var myDbFile = await Db_File.GetFileAsync(fileId);
                        // Adds the inserted parts to the stored count. Three existing parts plus
                        // four inserted gives a PartCount of 7.
                        await ct.ExecuteAsync(query, count + myDbFile.PartCount, fileId);
                        await DatabaseHelper.Instance.ConnectionAsync.DeleteAsync<Db_FilePart>(filepartGuid);
                    }

                    return returnValue;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return false;
                }
                finally
                {
                    Semaphor.Lock.Release();
                }
            }
        }

        internal static async Task<System.Collections.Generic.List<Db_FilePart>> GetLastFilePartAsync(short Count)
        {
            using (var monitor = new PerfMonitor("GetLastFilePartAsync"))
            {
                try
                {
                    // Only unsent parts whose retry time has passed are picked, at most Count of
                    // them.
                    var dbFileParts = await DatabaseHelper.Instance.ConnectionAsync.Table<Db_FilePart>()
                        .Where(w => !w.IsSent && w.NextTry <= DateTime.Now).Take(Count).ToListAsync();
                    foreach (var item in dbFileParts)
                    {
                        // Pushes NextTry five minutes ahead before returning, so a part picked at
                        // 10:00 and never marked sent is picked again only from 10:05. Repeated
                        // calls inside that window skip it.
                        item.NextTry = DateTime.Now.AddMinutes(5);
                        await item.SaveAsync();
                    }
                    return dbFileParts;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    // Returns null on failure, not an empty list, so callers must tell the two
                    // apart.
                    return null;
                }
            }
        }

        internal static async Task<System.Collections.Generic.IEnumerable<string>> GetFileOrderAsync(long FileId)
        {
            using (var monitor = new PerfMonitor("GetFileOrderAsync"))
            {
                try
                {
                    return (await DatabaseHelper.Instance.ConnectionAsync.Table<Db_FilePart>()
                            .Where(w => w.FileId == FileId).OrderBy(o => o.Order).ToListAsync())
                        .Select(s => s.Guid.ToString() + ".tmp");
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        internal static async Task<Db_File> MarkAsSentAsync(Db_FilePart filepart, ClientHub.Buffer buffer)
        {
            using (var monitor = new PerfMonitor())
            {
                Db_File ret = null;
                try
                {
                    if (filepart == null)
                    {
                        return null;
                    }

                    filepart.IsSent = true;
                    await filepart.SaveAsync();
                    ret = await Db_File.GetFileAsync(filepart.FileId);
                    // The commit is sent only after every part of the file is sent. Until then
                    // null is returned even though ret was loaded.
                    if (!await Db_File.IsSentCompiteAsync(filepart.FileId))
                    {
                        return null;
                    }

                    var commitpacket = WebFileInfo.GenerateCommitRequest(
                        await Db_FilePart.GetFileOrderAsync(filepart.FileId),
                        System.IO.Path.GetFileName(ret.Name), ret.FileManagementParts,
                        ret.Guid, ret.Crc);
                    await buffer.SendData(commitpacket);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }

                // After an exception, ret holds the file if it had been loaded before the failure,
                // otherwise null.
                return ret;
            }
        }

        internal static async Task RemoveAllAsync()
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    Semaphor.Lock.Wait();

                    // The predicate matches every row, so the whole table is cleared.
                    await DatabaseHelper.Instance?.ConnectionAsync?.Table<Db_FilePart>()
                        ?.DeleteAsync(p => p.Order >= 0 || p.Order<=0);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
                finally
                {
                    Semaphor.Lock.Release();
                }
            }
        }

        internal async Task<Packet> CreatePacketAsync()
        {
            using (var monitor = new PerfMonitor("CreatePacketAsync"))
            {
                try
                {
                    var fileInfo = new WebFileInfo
                    {
                        FileName = Guid + ".tmp",
                        Crc = Crc32Algorithm.Compute(Bytes),
                        Content = Bytes,
                        SubDirectory = await GetSubDirectoryAsync(),
                        Part = await Db_File.GetFilePartAsync(FileId)
                    };
                    return WebFileInfo.GenerateWriteRequest(fileInfo);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    // Rethrows, unlike the other methods, so a caller never gets a packet built
                    // from partial data.
                    throw;
                }
            }
        }

        internal static async Task SetPartCountAsync(int fileId)
        {
            using (var monitor = new PerfMonitor("SetPartCountAsync"))
            {
                try
                {
                    var file = await DatabaseHelper.Instance.ConnectionAsync.Table<Db_File>()
                        .FirstOrDefaultAsync(w => w.Id == fileId);
                    var count = await DatabaseHelper.Instance.ConnectionAsync.Table<Db_FilePart>()
                        .CountAsync(w => w.FileId == fileId);
                    if (file != null)
                    {
                        // Recounts from the stored rows instead of adding to the old count as the
                        // static SaveAsync does.
                        file.PartCount = count;
                        await file.SaveAsync();
                    }
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }

        public static async Task ResetFileAsync(int fileId)
        {
            using (var monitor = new PerfMonitor("ResetFileAsync"))
            {
                try
                {
                    Semaphor.Lock.Wait();

                    // Only IsSent is cleared. Each part becomes eligible again once its NextTry
                    // has passed.
                    await DatabaseHelper.Instance.ConnectionAsync.ExecuteAsync(
                        "UPDATE Db_FilePart Set IsSent=0 WHERE FileId = ?", fileId);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
                finally
                {
                    Semaphor.Lock.Release();
                }
            }
        }

        public static async Task<Db_FilePart> GetItemAsync(Guid guid)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    return await DatabaseHelper.Instance.ConnectionAsync.Table<Db_FilePart>()
                        .Where(p => p.Guid == guid).FirstOrDefaultAsync();
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool disposed;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
            }

            disposed = true;
        }
    }
}
