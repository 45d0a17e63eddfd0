/*
 * Converts backup time entries between the business model and the stored SQLite record for a
 * generic repository base. A nested mapper implements both directions and is returned by both
 * mapping properties, and Dispose clears it and the base state once. Each entry copies Guid,
 * Modified, ParentId, DayOfWeek and DateTime unchanged, so the mapper itself sets no new Guid or
 * Modified value.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities;
using EntityCache.Business;
using EntityCache.Core.Repository;
using PacketParser.Mapping;
using EntityCache.Entities;
using SQLite;

namespace EntityCache.Persistence.Repository
{
    public class BackupTimePersistenceRepository : PersistenceRepository<BackupTimeBusiness, BackupTime>, IBackupTimeRepository
    {
        /// <summary>
        /// Shared by both mapping properties and set to null by Dispose.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        public BackupTimePersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
           
        }

        public bool IsDisposed { get; private set; }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // Marking the object disposed first makes repeated calls do nothing, including
                // after a base Dispose that threw and was logged.
                IsDisposed = true;

                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// The same object answers both directions, so after Dispose both properties return null.
        /// </summary>
        public override IItemMapper<BackupTime, BackupTimeBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<BackupTimeBusiness, BackupTime> MapToDatabase => Mapper;

        class mapper : IItemMapper<BackupTimeBusiness, BackupTime>, IItemMapper<BackupTime, BackupTimeBusiness>
        {
            public BackupTime Map(BackupTimeBusiness source, BackupTime destination = null)
            {
                try
                {
                    // Null in gives null out, and any destination passed in is discarded.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    // Writing into a supplied destination updates an existing record in place
                    // instead of allocating one.
                    destination = destination ?? new BackupTime();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.ParentId = source.ParentId;
                    destination.DayOfWeek = source.DayOfWeek;
                    destination.DateTime = source.DateTime;
                }
                catch (Exception ex)
                {
                    // Exceptions end here and the method still returns destination, which may be
                    // only partly filled.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public BackupTimeBusiness Map(BackupTime source, BackupTimeBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    // Mirrors the other direction: an existing business object is overwritten
                    // field by field.
                    destination = destination ?? new BackupTimeBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.ParentId = source.ParentId;
                    destination.DayOfWeek = source.DayOfWeek;
                    destination.DateTime = source.DateTime;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public List<BackupTime> MapList(IEnumerable<BackupTimeBusiness> source, List<BackupTime> destination = null)
            {
                // Each item is converted by passing this mapper to the shared list helper.
                return MapperUtilities.MapList<BackupTimeBusiness, BackupTime>(source, this, destination);
            }
            public List<BackupTimeBusiness> MapList(IEnumerable<BackupTime> source, List<BackupTimeBusiness> destination = null)
            {
                return MapperUtilities.MapList<BackupTime, BackupTimeBusiness>(source, this, destination);
            }
        }
    }
}
