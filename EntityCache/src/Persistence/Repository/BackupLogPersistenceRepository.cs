/*
 * Maps backup log rows between the stored BackupLog entity and BackupLogBusiness, and looks one up
 * by file and checksum. One nested mapper instance, held in Mapper, handles both directions. The
 * base repository gets it through MapFromDatabase and MapToDatabase. GetAsync queries the SQLite
 * table and maps the hit. It turns any exception into a null result after handing it to
 * WebErrorLog. Dispose flags the repository and drops the mapper, so GetAsync checks IsDisposed
 * before it does anything.
 */
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Entities;

namespace EntityCache.Persistence.Repository
{
    public class BackupLogPersistenceRepository :
       PersistenceNoGuidRepository<BackupLogBusiness , BackupLog> ,
       IBackupLogRepository
    {


        #region Properties

        /// <summary>
        /// Created once per repository and returned by both mapper properties. Dispose sets it to
        /// null, after which those properties yield null.
        /// </summary>
        mapper Mapper { get; set; } = new mapper();


        #endregion

        #region Ctors

        public BackupLogPersistenceRepository(SQLiteAsyncConnection asyncConnection , WebContextHolder context) :
            base(asyncConnection , context)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns null in two cases: when no row has this FileId and TotalCrc pair, because the
        /// mapper turns a null source into null, and when the query throws. A null result alone
        /// does not tell the two apart.
        /// </summary>
        public async Task<BackupLogBusiness> GetAsync(Guid fileId , long crc)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(GetAsync)))
            {

                try
                {
                    // No ordering is applied, so if several rows share the pair, the one returned
                    // is whichever the query yields first.
                    var e = await AsyncConnection.Table<BackupLog>().FirstOrDefaultAsync(f => f.FileId == fileId && f.TotalCrc == crc);
                    return MapFromDatabase.Map(e , null);
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);


                }


                // Reached only after an exception. The using block still ends the monitor on this
                // path.
                return null;

            }
        }

        #endregion


        #region Dispose Methods

        public bool IsDisposed { get; private set; }
        /// <summary>
        /// IsDisposed is raised before base.Dispose runs, so a second call returns at once even if
        /// the base threw the first time. Such exceptions go to WebErrorLog and are not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                IsDisposed = true;
                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion

        /// <summary>
        /// Both properties return the same object. The source argument's type picks the Map
        /// overload: BackupLog for reading, BackupLogBusiness for writing.
        /// </summary>
        public override IItemMapper<BackupLog , BackupLogBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<BackupLogBusiness , BackupLog> MapToDatabase => Mapper;

        class mapper :
            IItemMapper<BackupLogBusiness , BackupLog> ,
            IItemMapper<BackupLog , BackupLogBusiness>
        {
            /// <summary>
            /// A null source yields null and leaves any passed destination untouched. Otherwise a
            /// supplied destination is overwritten in place and returned, so caller and result
            /// share one instance; without one, a new BackupLog is built.
            /// </summary>
            public BackupLog Map(BackupLogBusiness source , BackupLog destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new BackupLog();
                    destination.Id = source.Id;
                    destination.DPId = source.DPId;
                    destination.FileId = source.FileId;
                    destination.LastBackup = source.LastBackup;
                    destination.Status = source.Status;
                    destination.Path = source.Path;
                    destination.LastStateChange = source.LastStateChange;
                    destination.Message = source.Message;
                    destination.RetryCount = source.RetryCount;
                    destination.TotalCrc = source.TotalCrc;
                    destination.URL = source.URL;
                    destination.FileName = source.FileName;
                    destination.BackupType = source.BackupType;
                    destination.IsDelete = source.IsDelete;
                }
                catch (Exception ex)
                {
                    // If a setter throws, the exception goes to WebErrorLog and the destination
                    // comes back holding only the fields set before the throw.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;


            }
            /// <summary>
            /// Reverse direction, with the same null, in-place and error rules, copying the same
            /// fourteen fields into BackupLogBusiness.
            /// </summary>
            public BackupLogBusiness Map(BackupLog source , BackupLogBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new BackupLogBusiness();
                    destination.Id = source.Id;
                    destination.DPId = source.DPId;
                    destination.FileId = source.FileId;
                    destination.LastBackup = source.LastBackup;
                    destination.Status = source.Status;
                    destination.Path = source.Path;
                    destination.LastStateChange = source.LastStateChange;
                    destination.Message = source.Message;
                    destination.RetryCount = source.RetryCount;
                    destination.TotalCrc = source.TotalCrc;
                    destination.URL = source.URL;
                    destination.FileName = source.FileName;
                    destination.BackupType = source.BackupType;
                    destination.IsDelete = source.IsDelete;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Hands this mapper to MapperUtilities.MapList. The element type of source decides
            /// which of the two list overloads applies.
            /// </summary>
            public List<BackupLog> MapList(IEnumerable<BackupLogBusiness> source , List<BackupLog> destination = null)
            {
                return MapperUtilities.MapList(source , this , destination);
            }

            public List<BackupLogBusiness> MapList(IEnumerable<BackupLog> source , List<BackupLogBusiness> destination = null)
            {
                return MapperUtilities.MapList(source , this , destination);
            }
        }
    }
}
