/*
 * Converts backup schedule records between the BackupSchedule entity stored in SQLite and
 * BackupScheduleBusiness, and declares no queries of its own. A single nested mapper, held in
 * Mapper, implements both directions and is exposed through MapFromDatabase and MapToDatabase.
 * Dispose can run more than once: it flags the repository, drops the mapper, then disposes the
 * base.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;

namespace EntityCache.Persistence.Repository
{
    public class BackupSchedulePersistenceRepository : PersistenceRepository<BackupScheduleBusiness, BackupSchedule>,
       IBackupScheduleRepository
    {
        #region Properties

        /// <summary>
        /// Shared by both mapper properties. It is null after Dispose, so those properties then
        /// return null too.
        /// </summary>
        mapper Mapper { get; set; } = new mapper();

        #endregion

        #region Ctors

        public BackupSchedulePersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) :
            base(asyncConnection, context)
        {
        }
        #endregion

        #region Dispose Methods

        public bool IsDisposed { get; private set; }
        /// <summary>
        /// The flag is set before base.Dispose, so a repeated call exits early even when the base
        /// threw on the first call. Exceptions are handed to WebErrorLog rather than rethrown.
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
        /// One object serves both directions, and the source argument's type chooses which Map
        /// overload runs.
        /// </summary>
        public override IItemMapper<BackupSchedule, BackupScheduleBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<BackupScheduleBusiness, BackupSchedule> MapToDatabase => Mapper;

        class mapper :
            IItemMapper<BackupScheduleBusiness, BackupSchedule> ,
            IItemMapper<BackupSchedule, BackupScheduleBusiness>
        {
            /// <summary>
            /// A null source returns null without touching destination. A supplied destination is
            /// updated in place and returned as the same instance; otherwise a new BackupSchedule
            /// is created.
            /// </summary>
            public BackupSchedule Map(BackupScheduleBusiness source, BackupSchedule destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination == null ? new BackupSchedule() : destination;

                    // Guid and Modified are copied along with the six schedule fields,
                    // ConnectionString and Houre among them, unchanged.
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Title = source.Title;
                    destination.ConnectionString = source.ConnectionString;
                    destination.BackupType = source.BackupType;
                    destination.Houre = source.Houre;
                    destination.CreateDate = source.CreateDate;
                    destination.BackupPath = source.BackupPath;

                }
                catch (Exception ex)
                {
                    // A throwing setter leaves destination partly filled. It is still returned
                    // after WebErrorLog receives the exception.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;


            }
            /// <summary>
            /// Reverse direction, with identical null, in-place and error rules, copying the same
            /// eight fields into BackupScheduleBusiness.
            /// </summary>
            public BackupScheduleBusiness Map(BackupSchedule source, BackupScheduleBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination == null ? new BackupScheduleBusiness() : destination;

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Title = source.Title;
                    destination.ConnectionString = source.ConnectionString;
                    destination.BackupType = source.BackupType;
                    destination.Houre = source.Houre;
                    destination.CreateDate = source.CreateDate;
                    destination.BackupPath = source.BackupPath;


                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Delegates to MapperUtilities.MapList with this mapper. The element type of source
            /// selects the list overload.
            /// </summary>
            public List<BackupSchedule> MapList(IEnumerable<BackupScheduleBusiness> source, List<BackupSchedule> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<BackupScheduleBusiness> MapList(IEnumerable<BackupSchedule> source, List<BackupScheduleBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
