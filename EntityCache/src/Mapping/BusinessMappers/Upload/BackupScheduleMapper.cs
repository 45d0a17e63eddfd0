/*
 * Converts backup schedule records from the business type to the web type and back, and copies one
 * business instance onto another, through three Map overloads that share one shape. Each Map
 * returns null for a null source. Otherwise it fills the destination it was given, or a new one,
 * with Guid, Modified, Title, ConnectionString, Houre, CreateDate and BackupPath, and returns it.
 * Exceptions thrown while copying are logged through WebErrorLog and not rethrown. Each MapList
 * hands the shared instance to MapperUtilities.MapList, and the element types of the source and
 * destination lists select the matching Map.
 */
namespace EntityCache.Mapping.BusinessMappers.Upload
{
    using System;
    using System.Collections.Generic;
    using EntityCache.Business;
    using PacketParser.Entities;
    using PacketParser.Mapping;

    /// <summary>
    /// Implementing all three IItemMapper pairings on one class lets a single object be passed as
    /// the mapper for any of the three directions below.
    /// </summary>
    public class BackupScheduleMapper : IItemMapper<BackupScheduleBusiness, WebBackupSchedule>
        , IItemMapper<BackupScheduleBusiness, BackupScheduleBusiness>
        , IItemMapper<WebBackupSchedule, BackupScheduleBusiness>
    {
        /// <summary>
        /// Built once when the type is first used, and the private setter stops outside code from
        /// swapping it. The class keeps no fields, so this instance carries no state between calls.
        /// </summary>
        public static BackupScheduleMapper Instance { get; private set; } = new BackupScheduleMapper();

        public WebBackupSchedule Map(BackupScheduleBusiness source, WebBackupSchedule destination = null)
        {
            try
            {
                if (source == null)
                {
                    // A null source gives null even when a destination was supplied. The caller's
                    // destination object is not cleared; it is just not returned.
                    destination = null;
                    return destination;
                }

                // A supplied destination is updated in place. Any of its properties not assigned
                // below keep the values they already had.
                destination = destination ?? new WebBackupSchedule();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Title = source.Title;
                destination.ConnectionString = source.ConnectionString;
                destination.Houre = source.Houre;
                destination.CreateDate = source.CreateDate;
                destination.BackupPath = source.BackupPath;
            }
            catch (Exception ex)
            {
                // The exception is swallowed after logging. If a setter throws after Title is set,
                // the caller gets an object with Guid, Modified and Title copied and the later
                // properties untouched.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public List<WebBackupSchedule> MapList(IEnumerable<BackupScheduleBusiness> source, List<WebBackupSchedule> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This overload copies one business record onto another or into a fresh instance. Passing
        /// the same object as both arguments just assigns each property to itself.
        /// </summary>
        public BackupScheduleBusiness Map(BackupScheduleBusiness source, BackupScheduleBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new BackupScheduleBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Title = source.Title;
                destination.ConnectionString = source.ConnectionString;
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

        public List<BackupScheduleBusiness> MapList(IEnumerable<BackupScheduleBusiness> source, List<BackupScheduleBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This overload reads from the web type and assigns the same seven properties, in the same
        /// order, as the other two overloads.
        /// </summary>
        public BackupScheduleBusiness Map(WebBackupSchedule source, BackupScheduleBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new BackupScheduleBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Title = source.Title;
                destination.ConnectionString = source.ConnectionString;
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

        public List<BackupScheduleBusiness> MapList(IEnumerable<WebBackupSchedule> source,
            List<BackupScheduleBusiness> destination = null)
        {
            // Because the source elements are WebBackupSchedule and the result is a business list,
            // this call uses the web-to-business Map defined just above.
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
