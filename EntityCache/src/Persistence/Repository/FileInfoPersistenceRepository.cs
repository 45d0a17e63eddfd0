/*
 * Reads file records from a SQLite table and converts them between the database entity and the
 * business object. Both lookups work the same way: one filters by part alone, the other by name,
 * subdirectory and part. Each throws if the object has been disposed, times itself with a
 * PerfMonitor, and passes rows to one nested mapper that converts in both directions. Query
 * failures are logged and returned as null, so a null from the single-row lookup can mean either
 * no match or an error. Dispose clears the mapper, so the mapping properties return null
 * afterwards.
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
    internal class FileInfoPersistenceRepository : PersistenceRepository<FileInfoBusiness, Entities.FileInfo>, IFileInfoRepository
    {
        /// <summary>
        /// One mapper instance converts in both directions. Dispose sets it to null, and
        /// MapFromDatabase and MapToDatabase read it from here.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        public FileInfoPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context) { }
        
        /// <summary>
        /// Returns every row whose Part equals the given part, mapped into a new list. A query
        /// error is logged and becomes null, so null means failure, not an empty result.
        /// </summary>
        public async Task<List<FileInfoBusiness>> GetFilesByPartAsync(FileManagement_Parts part)
        {
            // The disposal check sits outside the try, so ObjectDisposedException reaches the
            // caller instead of being logged.
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using (new PerfMonitor("GetFilesByPartAsync"))
            {
                try
                {
                    var lst = await AsyncConnection.Table<Entities.FileInfo>()
                      .Where(x => x.Part == part)?.ToListAsync();

                    return MapFromDatabase.MapList(lst, new List<FileInfoBusiness>());
                }
                catch (System.Threading.ThreadAbortException) { }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, ""); }
                return null;
            }
        }


        /// <summary>
        /// Finds the first row that matches part, file name and subdirectory together.
        /// FirstOrDefaultAsync yields null when nothing matches, and Map passes that null straight
        /// through.
        /// </summary>
        public async Task<FileInfoBusiness> GetAsync(string name, string subDirectory, FileManagement_Parts part)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);


            using (new PerfMonitor("GetAsync"))
            {
                try
                {
                    var e = await AsyncConnection.Table<Entities.FileInfo>()
                       .FirstOrDefaultAsync(p => p.Part == part && p.FileName == name && p.SubDirectory == subDirectory);

                    return MapFromDatabase.Map(e);
                }
                catch (System.Threading.ThreadAbortException) { }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, ""); }
                return null;
            }
        }



        #region IDisposable Support


        public bool IsDisposed { get; private set; } 

        /// <summary>
        /// Marks the object disposed before releasing anything, so a second call returns at once.
        /// An error from the base Dispose is logged, not thrown.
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

        public override IItemMapper<Entities.FileInfo, FileInfoBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<FileInfoBusiness, Entities.FileInfo> MapToDatabase => Mapper;
        /// <summary>
        /// Each Map copies fields one by one. A null source gives null, a null destination is
        /// replaced by a new object, and a given destination is filled in place and returned.
        /// </summary>
        private class mapper : IItemMapper<FileInfoBusiness, EntityCache.Entities.FileInfo>, IItemMapper<EntityCache.Entities.FileInfo, FileInfoBusiness>
        {
            public EntityCache.Entities.FileInfo Map(FileInfoBusiness source, EntityCache.Entities.FileInfo destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new EntityCache.Entities.FileInfo();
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
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, ""); }
                // If a copy throws, the error is logged and the partly filled destination is still
                // returned.
                return destination;
            }
            public FileInfoBusiness Map(EntityCache.Entities.FileInfo source, FileInfoBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new FileInfoBusiness();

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
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, ""); }
                return destination;
            }

            /// <summary>
            /// Both list overloads pass the work to MapperUtilities.MapList, with this mapper as
            /// the per-item converter.
            /// </summary>
            public List<EntityCache.Entities.FileInfo> MapList(IEnumerable<FileInfoBusiness> source, List<EntityCache.Entities.FileInfo> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<FileInfoBusiness> MapList(IEnumerable<EntityCache.Entities.FileInfo> source, List<FileInfoBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
