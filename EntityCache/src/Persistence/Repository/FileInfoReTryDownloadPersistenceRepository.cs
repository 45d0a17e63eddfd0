/*
 * Stores files whose download is to be tried again in a SQLite table, each with a retry count and
 * a next-try time, and converts rows to and from business objects. Besides lookups by part and by
 * name, subdirectory and part, it returns the rows that are due for another try. To do that it
 * first deletes, under the shared database semaphore, every row that has reached ten tries, then
 * reads the remaining rows whose next-try time has passed. That method retries itself after a
 * one-second delay on errors. One nested mapper serves both directions and is cleared by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EntityCache.Core.Repository;
using EntityCache.Business;
using PacketParser.Mapping;
using EntityCache.Entities;
using PacketParser.Entities;
using SQLite;

namespace EntityCache.Persistence.Repository
{
    internal class FileInfoReTryDownloadPersistenceRepository : PersistenceRepository<FileInfoReTryDownloadBusiness, Entities.FileInfoReTryDownload>, IFileInfoReTryDownloadRepository
    {
        /// <summary>
        /// The single mapper behind both MapFromDatabase and MapToDatabase; it is null after
        /// Dispose.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        public FileInfoReTryDownloadPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context) { }
        
        /// <summary>
        /// Returns all rows for the given part, mapped into a new list. A logged query error
        /// returns null instead, so callers must tell null apart from an empty list.
        /// </summary>
        public async Task<List<FileInfoReTryDownloadBusiness>> GetFilesByPartAsync(FileManagement_Parts part)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using (new PerfMonitor("GetFilesByPartAsync"))
            {
                try
                {
                    var lst = await AsyncConnection.Table<Entities.FileInfoReTryDownload>()
                       .Where(x => x.Part == part).ToListAsync();

                    return MapFromDatabase.MapList(lst, new List<FileInfoReTryDownloadBusiness>());
                }
                catch (System.Threading.ThreadAbortException) { }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, ""); }
                return null;
            }
        }


        /// <summary>
        /// Matches on file name, part and subdirectory together. A missing row gives null through
        /// Map, and so does a logged error.
        /// </summary>
        public async Task<FileInfoReTryDownloadBusiness> GetAsync(string name, string subDirectory, FileManagement_Parts part)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);


            using (new PerfMonitor("GetAsync"))
            {
                try
                {
                    var e = await AsyncConnection.Table<Entities.FileInfoReTryDownload>()
                       .FirstOrDefaultAsync(p => p.FileName == name && p.Part == part && p.SubDirectory == subDirectory);

                    return MapFromDatabase.Map(e);
                }
                catch (System.Threading.ThreadAbortException) { }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, ""); }
                return null;
            }
        }


        /// <summary>
        /// tryCount only counts retries on error. With the default of 10, a failing call runs up to
        /// eleven times, waiting one second before each repeat, then logs the last exception and
        /// returns null.
        /// </summary>
        public async Task<List<FileInfoReTryDownloadBusiness>> GetAllForDownloadAsync(short tryCount = 10)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using (new PerfMonitor("GetAllForDownloadAsync"))
            {
                try
                {
                    //first remove tried items
                    try
                    {
                        // The delete holds the shared database semaphore so it does not overlap
                        // other code that takes the same lock. The finally releases it even when
                        // the delete throws.
                        await Locks.DbSemaphore.WaitAsync();
                        await AsyncConnection.Table<Entities.FileInfoReTryDownload>()
                            .DeleteAsync(p => p.ReTryCount >= 10);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }

                    // This read runs after the semaphore is released. It keeps rows with fewer
                    // than 10 tries whose NextTryCount is earlier than the local time now. For
                    // example, a row at try 3 that was due a minute ago is returned, while one at
                    // try 3 due in an hour is not.
                    var lst = await AsyncConnection.Table<Entities.FileInfoReTryDownload>()
                         .Where(p => p.ReTryCount < 10 && p.NextTryCount < DateTime.Now).ToListAsync();

                    return MapFromDatabase.MapList(lst, new List<FileInfoReTryDownloadBusiness>());
                }
                catch (System.Threading.ThreadAbortException) { }
                catch (Exception ex)
                {
                    // This catch runs after the finally above has released the semaphore, so the
                    // one-second wait never holds the lock. Each repeat passes tryCount minus one,
                    // so 10, 9 and so on down to 0; a failure at 0 is logged and yields null.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await GetAllForDownloadAsync(--tryCount);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                }
                return null;
            }
        }

        #region IDisposable Support


        public bool IsDisposed { get; private set; } 

        /// <summary>
        /// Sets the disposed flag first, so a repeated call returns at once. It then drops the
        /// mapper and calls the base Dispose, logging any error instead of throwing.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                IsDisposed = true;

                Mapper = null;           
                base.Dispose();
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, ""); }
        }
        #endregion

        public override IItemMapper<Entities.FileInfoReTryDownload, FileInfoReTryDownloadBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<FileInfoReTryDownloadBusiness, Entities.FileInfoReTryDownload> MapToDatabase => Mapper;
        /// <summary>
        /// Both Map methods copy the shared file fields plus ReTryCount and NextTryCount. A null
        /// source returns null, a null destination is replaced by a new object, and a supplied
        /// destination is overwritten in place.
        /// </summary>
        private class mapper : IItemMapper<FileInfoReTryDownloadBusiness, EntityCache.Entities.FileInfoReTryDownload>, IItemMapper<EntityCache.Entities.FileInfoReTryDownload, FileInfoReTryDownloadBusiness>
        {
            public EntityCache.Entities.FileInfoReTryDownload Map(FileInfoReTryDownloadBusiness source, EntityCache.Entities.FileInfoReTryDownload destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new EntityCache.Entities.FileInfoReTryDownload();
                    destination.Guid = source.Guid;
                    destination.Crc = source.Crc;
                    destination.FileLen = source.FileLen;
                    destination.FileName = source.FileName;
                    destination.Part = source.Part;
                    destination.SubDirectory = source.SubDirectory;
                    destination.Status = source.Status;
                    destination.EntityGuid = source.EntityGuid;
                    destination.LocalFullPath = source.LocalFullPath;
                    destination.FullPath = source.FullPath;
                    destination.Modified = source.Modified;
                    destination.Url = source.Url;

                    destination.ReTryCount = source.ReTryCount;
                    destination.NextTryCount = source.NextTryCount;
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, ""); }
                // An exception during the copy is logged, and whatever was filled in so far is
                // returned.
                return destination;
            }
            public FileInfoReTryDownloadBusiness Map(EntityCache.Entities.FileInfoReTryDownload source, FileInfoReTryDownloadBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new FileInfoReTryDownloadBusiness();

                    destination.Guid = source.Guid;
                    destination.Crc = source.Crc;
                    destination.FileLen = source.FileLen;
                    destination.FileName = source.FileName;
                    destination.Part = source.Part;
                    destination.SubDirectory = source.SubDirectory;
                    destination.Status = source.Status;
                    destination.EntityGuid = source.EntityGuid;
                    destination.FullPath = source.FullPath;
                    destination.Modified = source.Modified;
                    destination.Url = source.Url;

                    destination.ReTryCount = source.ReTryCount;
                    destination.NextTryCount = source.NextTryCount;
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, ""); }
                return destination;
            }

            public List<EntityCache.Entities.FileInfoReTryDownload> MapList(IEnumerable<FileInfoReTryDownloadBusiness> source, List<EntityCache.Entities.FileInfoReTryDownload> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            /// <summary>
            /// Both list overloads use MapperUtilities.MapList, passing this mapper to convert each
            /// item.
            /// </summary>
            public List<FileInfoReTryDownloadBusiness> MapList(IEnumerable<EntityCache.Entities.FileInfoReTryDownload> source, List<FileInfoReTryDownloadBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
