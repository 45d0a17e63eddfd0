/*
 * Translates backup time entries between the business type and the web type, and copies one
 * business entry onto another. The three Map overloads share the same steps. A null source returns
 * null. Otherwise the code reuses or creates the destination, assigns Guid, Modified, ParentId,
 * DayOfWeek and DateTime, and returns it, while any exception is logged through WebErrorLog rather
 * than raised. MapList sends whole sequences through MapperUtilities.MapList with this object as
 * the item mapper.
 */
namespace EntityCache.Mapping.BusinessMappers.Upload
{
    using System;
    using System.Collections.Generic;
    using EntityCache.Business;
    using PacketParser.Entities;
    using PacketParser.Mapping;

    public class BackupTimeMapper : IItemMapper<BackupTimeBusiness, WebBackupTime>
        , IItemMapper<BackupTimeBusiness, BackupTimeBusiness>
        , IItemMapper<WebBackupTime, BackupTimeBusiness>
    {
        /// <summary>
        /// Shared instance, created once; callers use it instead of constructing their own.
        /// </summary>
        public static BackupTimeMapper Instance { get; private set; } = new BackupTimeMapper();

        public WebBackupTime Map(BackupTimeBusiness source, WebBackupTime destination = null)
        {
            try
            {
                if (source == null)
                {
                    // Null in gives null out, whatever destination was supplied.
                    destination = null;
                    return destination;
                }

                // When a destination is supplied, it is modified in place and returned, so the
                // caller's reference and the return value are the same object.
                destination = destination ?? new WebBackupTime();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                // ParentId is copied as a plain value. Nothing here checks that it refers to an
                // existing record.
                destination.ParentId = source.ParentId;
                destination.DayOfWeek = source.DayOfWeek;
                destination.DateTime = source.DateTime;
            }
            catch (Exception ex)
            {
                // After logging, execution falls through to the return. The caller cannot tell
                // from the result alone that copying stopped early.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public List<WebBackupTime> MapList(IEnumerable<BackupTimeBusiness> source, List<WebBackupTime> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Copies one business time entry onto another, or into a fresh instance when no
        /// destination is supplied.
        /// </summary>
        public BackupTimeBusiness Map(BackupTimeBusiness source, BackupTimeBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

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

        public List<BackupTimeBusiness> MapList(IEnumerable<BackupTimeBusiness> source, List<BackupTimeBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This overload reads from the web type and assigns the same five properties in the same
        /// order.
        /// </summary>
        public BackupTimeBusiness Map(WebBackupTime source, BackupTimeBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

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

        public List<BackupTimeBusiness> MapList(IEnumerable<WebBackupTime> source,
            List<BackupTimeBusiness> destination = null)
        {
            // The source element type WebBackupTime selects the web-to-business overload for each
            // item.
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
